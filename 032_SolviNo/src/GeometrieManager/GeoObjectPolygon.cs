/*
 * Adds a copy method to the polyline base: CreateCopyPolygon builds a new polygon from createCopy
 * of each point in PL, keeping their order.
 */
#pragma warning disable 1591


namespace GeometrieManager
	{
		/// <summary>
		/// Definition der Polygonklasse 
		/// </summary>
		public class GeoObjectPolygon : GeoObjectPolyline
		{
	
			#region public constructor

	

				public GeoObjectPolygon():base()
				{

					}
					#endregion


					#region public methods

		
				public GeoObjectPolygon CreateCopyPolygon()
				{
				  GeoObjectPolygon copypolygon= new GeoObjectPolygon();
					foreach (GeoPoint point in PL)
					{
						copypolygon.AddPoint(point.createCopy());
					}

					return(copypolygon);
				}

				#endregion
		}
}
