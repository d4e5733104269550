#pragma warning disable 1591
using GeometrieManager; 


namespace GeometrieManager
	{
		/// <summary>
		/// Definition des spezielles Punktobjekts auf einer Kurve für die Abbildung des Layoutpunkts auf der Layoutkurve
		/// enthält Laufpunkt (normaler Punkt) und Laufstrecke und -winkel
		/// </summary>
		public class GeoPointOnCurve: GeoPoint
		{
	
			/// <summary>
			/// Distance and angle along the curve start at 0.0 until set, alongside the point
			/// coordinates inherited from GeoPoint.
			/// </summary>
			private double distance = 0.0;
			private double angle = 0.0;
	
			#region public constructor

			public GeoPointOnCurve () : base()
			{
			
			}
	
			#endregion





				#region public properties


				public double DIST
				{
					get
					{
						return(distance);
					}
					set
					{
						 distance = value;
					}
				}
				public double ANGLE
				{
					get
					{
						return(angle);
					}
					set
					{
						 angle = value;
					}
				}



				#endregion


		}
}
