/*
 * Pairs a manhole point with a middle point, and both start as null.
 */
using GeometrieManager;

namespace WeldeLin
{
	public class manHoleMoveCoord
	{
		public GeoPoint3D pManhole;
		public GeoPoint3D pMiddle;
		
		public manHoleMoveCoord()
		{
		}
	}
}
