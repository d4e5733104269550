#pragma warning disable 1591


namespace GeometrieManager
	{





		/// <summary>
		/// 3D-Polylinie mit durchgezogenen Segmenten und Lücken
		/// </summary>
		public class GeoObjectPolyline3DWithGaps : GeoObjectPolyline3D
		{

			

			#region public constructor

	

		
				public GeoObjectPolyline3DWithGaps():base()
				{
				}

				#endregion





				#region public methods


				/// <summary>
				/// Fügt einen Punkt mit durchgezogenem Segment hinzu
				/// </summary>
				public void AddSolidSegment ( double xc, double yc, double zc)
				{
					// Each point stores the type of its segment, so solid and gap parts can be
					// mixed in one list in the order they are added.
					GeoPoint3DWithType geoPoint3D= new GeoPoint3DWithType();
					geoPoint3D.setCoord(xc, yc, zc);
					geoPoint3D.SegmentType = GeoPoint3DWithType.SegmentTypeDef.Solid;
					PL.Add(geoPoint3D);
				}

				/// <summary>
				/// Fügt einen Punkt mit Lückensegment hinzu
				/// </summary>
				public void AddGapSegment ( double xc, double yc, double zc)
				{
					GeoPoint3DWithType geoPoint3D= new GeoPoint3DWithType();
					geoPoint3D.setCoord(xc, yc, zc);
					geoPoint3D.SegmentType = GeoPoint3DWithType.SegmentTypeDef.Gap;
					PL.Add(geoPoint3D);
				}

				#endregion

				/// <summary>
				/// Point type for this polyline; SegmentType defaults to Solid, the first enum
				/// value, when not set.
				/// </summary>
				public class GeoPoint3DWithType: GeoPoint3D
				{
					public enum SegmentTypeDef
					{Solid, Gap };


					public SegmentTypeDef	SegmentType;
	
				}

		}
}
