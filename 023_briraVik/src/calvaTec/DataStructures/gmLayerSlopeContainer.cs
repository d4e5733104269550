/*
 * Holds a slope angle and a slope offset for one layer, referenced through a layer link. The link
 * is made from the original layer by the OBERBAUTEN3D module interface. It can be serialized,
 * copied and compared, and the interface getters just return the properties.
 */
using System;
using solsaBex;
using caldero;

namespace calvaTec.DataStructures
{
	public class gmLayerSlopeContainer : SerializationInterface, garvotor_interface_gmLayerSlopeContainer, IEquatable<garvotor_interface_gmLayerSlopeContainer>
	{
		private garvotor_interface_oberbauten3D_schichtLink layerLink;

		private double slopeAngle;

		private double slopeOffset;

		public garvotor_interface_oberbauten3D_schichtLink LayerLink
		{
			get
			{
				return layerLink;
			}
			set
			{
				layerLink = value;
			}
		}

		public double SlopeAngle
		{
			get
			{
				return slopeAngle;
			}
			set
			{
				slopeAngle = value;
			}
		}

		public double SlopeOffset
		{
			get
			{
				return slopeOffset;
			}
			set
			{
				slopeOffset = value;
			}
		}

		public gmLayerSlopeContainer()
		{
		}

		public gmLayerSlopeContainer(garvotor_interface_oberbauten3D_schicht originalLayer)
		{
			layerLink = InterfaceModuleOBERBAUTEN3D._Instance.IF_CreateSichtLink(originalLayer);
		}

		public void DefineSerializationData(SerializationCallback cb)
		{
			cb.HandleVersion(1);
			// The link may be null and is written that way. On reading, the returned object
			// replaces the field.
			layerLink = (garvotor_interface_oberbauten3D_schichtLink)cb.AddObjectNullable((SerializationInterface)layerLink);
			cb.AddDouble(ref slopeAngle);
			cb.AddDouble(ref slopeOffset);
		}

		public gmLayerSlopeContainer CreateCopy()
		{
			// The copy builds a fresh link from the original layer instead of sharing the existing
			// link object.
			return new gmLayerSlopeContainer(layerLink.IF_GetOriginal())
			{
				slopeAngle = slopeAngle,
				slopeOffset = slopeOffset
			};
		}

		public garvotor_interface_oberbauten3D_schichtLink IF_GetLayerLink()
		{
			return LayerLink;
		}

		public double IF_GetSlopeAngle()
		{
			return SlopeAngle;
		}

		public double IF_GetSlopeOffset()
		{
			return SlopeOffset;
		}

		public garvotor_interface_gmLayerSlopeContainer IF_CreateCopy()
		{
			return CreateCopy();
		}

		public bool Equals(garvotor_interface_gmLayerSlopeContainer other)
		{
			// The angle and offset must match exactly, with no tolerance. Then the two links are
			// equal only when their GUIDs match.
			if (other != null && SlopeAngle == other.IF_GetSlopeAngle() && SlopeOffset == other.IF_GetSlopeOffset())
			{
				return LayerLink.Guid == other.IF_GetLayerLink().Guid;
			}
			return false;
		}
	}
}
