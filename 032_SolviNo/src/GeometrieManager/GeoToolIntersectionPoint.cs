/*
 * A GeoPoint carrying its meet classification and, for axis cuts, the axis station and side.
 */
namespace GeometrieManager {
	public class GeoToolIntersectionPoint : GeoPoint {
		#region ================== General ==================
		public GeoTool.MeetPointDef MeetPointDef;
		public double OnAxisStation;
		public GeoTool.SideDef OnAxisSide;
		#endregion ================== General ==================
	}
}
