/*
 * Holds an x, y, z triple of doubles as a data contract. Each property is backed by its own
 * private field, and only these three members are serialized, as when ClientToBasicSurfaceServer
 * passes points by ref.
 */
using System.Runtime.Serialization;

namespace renreTra.DataStructures
{
	[DataContract]
	public class Point3D
	{
		[DataMember]
		public double XC
		{
			get
			{
				return this.m_xc;
			}
			set
			{
				this.m_xc = value;
			}
		}

		[DataMember]
		public double YC
		{
			get
			{
				return this.m_yc;
			}
			set
			{
				this.m_yc = value;
			}
		}

		[DataMember]
		public double ZC
		{
			get
			{
				return this.m_zc;
			}
			set
			{
				this.m_zc = value;
			}
		}

		private double m_xc;

		private double m_yc;

		private double m_zc;
	}
}
