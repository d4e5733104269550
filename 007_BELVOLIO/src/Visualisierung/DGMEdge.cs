/*
 * Pairs an edge name with its 3D polyline geometry in a plain mutable holder that has no behavior
 * beyond getting and setting.
 */
namespace BELVOLIO.Visualisierung
{
	/// <summary>
	/// Summary description for DGMEdge.
	/// </summary>
	public class DGMEdge 
	{
		string edgeName = "";
		/// <summary>
		/// Starts as a new polyline, so the getter returns an object even if the setter is never
		/// called.
		/// </summary>
		GeometrieManager.GeoObjectPolyline3D geoObjectPolyline = new GeometrieManager.GeoObjectPolyline3D();

		public DGMEdge()
		{
		}

		public string EdgeName
		{
			get
			{
				return edgeName;
			}
			set
			{
				edgeName = value;
			}
		}


		public GeometrieManager.GeoObjectPolyline3D GeoObjectPolyline
		{
			get
			{
				return geoObjectPolyline;
			}
			set
			{
				geoObjectPolyline = value;
			}
		}
	}
}
