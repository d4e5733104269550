/*
 * Builds the geometry for a profile plot: horizon lines clipped to the configured plot width,
 * station surfaces as filled polylines, a color lookup for horizon names, and a station filter.
 * BuildHorizonDrawing reads one horizon's points ordered by Y and marks those beyond the width
 * limits so they are not drawn. It then inserts crossing points at the limits and draws connecting
 * lines into SecondaryGeometries and geomList, recording each drawn point as a segment of a new
 * section in the draw set. BuildStationSurfaces adds polylines to geomList and registers each
 * surface name once in Horizons. Both methods scale heights with GetHeightScale(geomList) and set
 * a draw style on the lists before adding geometry to them.
 */
using System;
using System.Drawing;
using System.Data;
using System.Runtime.CompilerServices;
using GraphicManager_EQPPLT;
using GeometrieManager;
using System.Collections.Generic;
using System.Windows.Forms;
namespace DataPrinting
{
	partial class DataHelpers
	{
		/// <summary>
		/// Liest die Punkte eines Horizonts, ergänzt die Schnittpunkte an den Plotbreiten
		/// und legt die Zeichenabschnitte im übergebenen Zeichensatz ab.
		/// </summary>
		/// <param name="stationRow">Datensatz der Station</param>
		/// <param name="horizonRow">Datensatz des Horizonts</param>
		/// <param name="drawSet">Zeichensatz, der den Abschnitt aufnimmt</param>
		[ MethodImpl(MethodImplOptions.NoInlining) ]
		private void BuildHorizonDrawing ( DataRowView stationRow , DataRowView horizonRow , DataHelpers.HorizonDrawSet drawSet )
		{
			Double lastY = 0.0 ;
			Double lastHeight = 0.0 ;
			Double fromWidth ;
			Double toWidth ;
			Double.TryParse ( plotData.PROPFromWidth , out fromWidth ) ;
			Double.TryParse ( plotData.PROPToWidth , out toWidth ) ;
			// An absolute limit below 0.1 counts as "no limit", and so does a failed TryParse,
			// which leaves 0. For example, "0" gives -999999999 here.
			if ( Math.Abs ( fromWidth ) < 0.1 )
			{
				fromWidth = - 999999999.0 ;
			}
			if ( Math.Abs ( toWidth ) < 0.1 )
			{
				toWidth = 999999999.0 ;
			}
			// Quotes in the ID are doubled so the value can sit inside the quoted filter literal.
			// Sorting by Y ascending is needed for the neighbour-pair crossing search and the line
			// drawing below.
			DataView pointView = ( DataView ) SelectRows ( datasetHelper , "Punkt" , "Horizont_ID = '" + horizonRow.Row [ "Horizont_ID" ].ToString ().Replace ( "'" , "''" ) + "'" , "Y ASC" , "PunktSel" , null ) ;
			if ( pointView.Count <= 0 )
			{
				return ;
			}
			List < MeasuredValue > points = new List < MeasuredValue > ( ) ;
			foreach ( DataRowView pointRow in pointView )
			{
				MeasuredValue point = new MeasuredValue () ;
				point.Magnitude = ParseValue ( pointRow.Row [ "Y" ].ToString () ) ;
				point.Tolerance = ParseValue ( pointRow.Row [ "Z" ].ToString () ) ;
				points.Add ( point ) ;
			}
			Double minY = Double.MaxValue ;
			Double maxY = Double.MinValue ;
			Boolean cutAtFrom = true ;
			Boolean cutAtTo = true ;
			foreach ( MeasuredValue point in points )
			{
				minY = Math.Min ( minY , point.Magnitude ) ;
				maxY = Math.Max ( maxY , point.Magnitude ) ;
				// Only negative Y is checked against fromWidth and only non-negative Y against
				// toWidth. With fromWidth -10, a point at -12 is hidden and a point at -8 stays
				// visible.
				if ( point.Magnitude < 0 )
				{
					if ( point.Magnitude < fromWidth )
					{
						point.IsValid = false ;
					}
				}
				else if ( point.Magnitude > toWidth )
				{
					point.IsValid = false ;
				}
				// If a vertex already lies within 0.001 of a limit, no crossing point is added
				// there, so the same position does not appear twice.
				if ( Math.Abs ( point.Magnitude - fromWidth ) < 0.001 )
				{
					cutAtFrom = false ;
				}
				if ( Math.Abs ( point.Magnitude - toWidth ) < 0.001 )
				{
					cutAtTo = false ;
				}
			}
			GeoPoint lineStart = new GeoPoint () ;
			GeoPoint lineEnd = new GeoPoint () ;
			GeoPoint cutStart = new GeoPoint () ;
			GeoPoint cutEnd = new GeoPoint () ;
			GeoPoint meetPoint = new GeoPoint () ;
			List < MeasuredValue > cutPoints = new List < MeasuredValue > () ;
			if ( minY < fromWidth && cutAtFrom )
			{
				for ( Int32 index = 1 ; index < points.Count ; index ++ )
				{
					MeasuredValue previous = points [ index - 1 ] ;
					MeasuredValue next = points [ index ] ;
					// This takes the first neighbour pair that strictly straddles the limit. The
					// segment is intersected with a vertical line at x = fromWidth, from height 0
					// to 1000. For Y -12 and -8 with fromWidth -10, the crossing is at Y -10.
					if ( previous.Magnitude < fromWidth && next.Magnitude > fromWidth )
					{
						SetPoint ( lineStart , previous.Magnitude , previous.Tolerance ) ;
						SetPoint ( lineEnd , next.Magnitude , next.Tolerance ) ;
						SetPoint ( cutStart , fromWidth , 0.0 ) ;
						SetPoint ( cutEnd , fromWidth , 1000.0 ) ;
						GetGeoTool ().GetMeetPoint ( lineStart , lineEnd , cutStart , cutEnd , ref meetPoint ) ;
						MeasuredValue cutPoint = new MeasuredValue () ;
						cutPoint.Magnitude = GetPointX ( meetPoint ) ;
						cutPoint.Tolerance = GetPointY ( meetPoint ) ;
						cutPoints.Add ( cutPoint ) ;
						break ;
					}
				}
			}
			// This mirrors the fromWidth search for the right-hand limit.
			if ( maxY > toWidth && cutAtTo )
			{
				for ( Int32 index = 1 ; index < points.Count ; index ++ )
				{
					MeasuredValue previous = points [ index - 1 ] ;
					MeasuredValue next = points [ index ] ;
					if ( previous.Magnitude < toWidth && next.Magnitude > toWidth )
					{
						SetPoint ( lineStart , previous.Magnitude , previous.Tolerance ) ;
						SetPoint ( lineEnd , next.Magnitude , next.Tolerance ) ;
						SetPoint ( cutStart , toWidth , 0.0 ) ;
						SetPoint ( cutEnd , toWidth , 1000.0 ) ;
						GetGeoTool ().GetMeetPoint ( lineStart , lineEnd , cutStart , cutEnd , ref meetPoint ) ;
						MeasuredValue cutPoint = new MeasuredValue () ;
						cutPoint.Magnitude = GetPointX ( meetPoint ) ;
						cutPoint.Tolerance = GetPointY ( meetPoint ) ;
						cutPoints.Add ( cutPoint ) ;
						break ;
					}
				}
			}
			if ( cutPoints.Count > 0 )
			{
				// The crossing points are appended and then re-sorted, so they fall between the
				// two points they split.
				points.AddRange ( cutPoints ) ;
				SortPoints ( points ) ;
			}
			Color lineColor = GetDefaultColor () ;
			TryGetHorizonColor ( horizonRow.Row [ "Horizontname" ].ToString () , ref lineColor ) ;
			Pen thinPen = new Pen ( lineColor , 0.1f ) ;
			SetDrawStyle ( SecondaryGeometries , thinPen , null ) ;
			SetDrawStyle ( geomList , thinPen , null ) ;
			// The section is added to drawSet before it receives any points. Its segments link
			// back to it through Section.
			HorizonDrawInfo drawInfo = new HorizonDrawInfo () ;
			drawInfo.Footer = horizonRow.Row [ "Horizontname" ].ToString () ;
			try
			{
				// A missing HMeaning column is swallowed here, and Header then keeps its initial
				// value.
				drawInfo.Header = horizonRow.Row [ "HMeaning" ].ToString () ;
			}
			catch
			{
			}
			drawInfo.FillColor = GetDefaultColor () ;
			// The same color lookup as lineColor is done again, so the fill and the line match
			// unless no color is found. In that case both use the default.
			TryGetHorizonColor ( drawInfo.Footer , ref drawInfo.FillColor ) ;
			drawInfo.BorderPen = new Pen ( drawInfo.FillColor , 1.0f ) ;
			drawInfo.FillBrush = new SolidBrush ( drawInfo.FillColor ) ;
			drawSet.Sections.Add ( drawInfo ) ;
			Int32 count = 0 ;
			foreach ( MeasuredValue point in points )
			{
				if ( ! point.IsValid )
				{
					continue ;
				}
				Double posY = point.Magnitude ;
				Double height = point.Tolerance ;
				// BaseHeight tracks the lowest unscaled height over all drawn points, across
				// calls.
				BaseHeight = Math.Min ( BaseHeight , height ) ;
				height = height * GetHeightScale ( geomList ) ;
				// A line is only drawn from the second visible point on. Hidden points are
				// skipped, so the line joins the visible points on either side of them.
				if ( count > 0 )
				{
					AddLine ( SecondaryGeometries , lastY , lastHeight , posY , height ) ;
					AddLine ( geomList , lastY , lastHeight , posY , height ) ;
				}
				// Each segment stores the scaled position and height for drawing, together with
				// the raw Y and Z values.
				HorizonSegment segment = new HorizonSegment ( posY , height , point.Magnitude , point.Tolerance ) ;
				segment.Section = drawInfo ;
				drawInfo.Points.Add ( segment ) ;
				lastY = posY ;
				lastHeight = height ;
				count ++ ;
			}
		}
		/// <summary>
		/// Übernimmt die Flächen der Station als Polylinien und ergänzt die Liste der Horizonte.
		/// </summary>
		/// <param name="stationRow">Datensatz der Station</param>
		/// <param name="horizonRow">Datensatz des Horizonts</param>
		[ MethodImpl(MethodImplOptions.NoInlining ) ]
		private void BuildStationSurfaces ( DataRowView stationRow , DataRowView horizonRow )
		{
			Color surfaceColor = GetStationColor () ;
			Brush surfaceBrush = new SolidBrush ( surfaceColor ) ;
			
			String surfaceName = "" ;
			try
			{
				GeoObjectPolyline polyline ;
				Pen surfacePen ;
				Boolean found ;
				HorizonInfo info ;
				foreach ( EQPPLT.EQPPLTSurface surface in ProfileData.SurfaceList )
				{
					// Surfaces with two points or fewer are skipped, as are surfaces whose station
					// name does not match under culture-sensitive CompareTo.
					if ( ( GetStationName ( surface ) ).CompareTo ( stationRow.Row [ "Stationsname" ].ToString () ) == 0 && CountPoints ( surface.PointList ) > 2 )
					{
						GetSurfaceStyle ( ( String ) GetSurfaceName ( surface ) , ref surfaceColor , ref surfaceBrush , out surfaceName ) ;
						// This overwrites the name returned by GetSurfaceStyle with the surface's
						// own name, which becomes the key in Horizons.
						surfaceName = ( String ) GetSurfaceName ( surface ) ;
						surfacePen = new Pen ( surfaceColor , 1.0f ) ;
						SetDrawStyle ( geomList , surfacePen , surfaceBrush ) ;
						polyline = new GeoObjectPolyline () ;
						foreach ( EQPPLT.EQPPLTSurfacePoint surfacePoint in surface.PointList )
						{
							// Only the height is multiplied by the scale. X is taken as stored.
							AddVertex ( polyline , GetSurfacePointX ( surfacePoint ) , GetSurfacePointY ( surfacePoint ) * GetHeightScale ( geomList ) ) ;
						}
						AddGeometry ( geomList , polyline ) ;
						found = false ;
						// Only the first surface with a given name registers its weight, pen and
						// brush. Later surfaces with the same name leave that entry unchanged.
						foreach ( HorizonInfo existing in Horizons )
						{
							if ( existing.Key.CompareTo ( surfaceName ) == 0 )
							{
								found = true ;
								break ;
							}
						}
						if ( found == false )
						{
							info = new HorizonInfo () ;
							info.Key = surfaceName ;
							info.Weight = GetSurfaceWeight ( surface ) ;
							info.StrokePen = surfacePen ;
							info.TextBrush = surfaceBrush ;
							Horizons.Add ( info ) ;
						}
					}
				}
				
			}
			catch
			{
				
			}
			
		}
		/// <summary>
		/// Ermittelt die Farbe zum übergebenen Namen aus der Farbtabelle der Horizonte.
		/// </summary>
		/// <param name="name">Flächenname</param>
		/// <param name="color">Farbe, Rückgabewert</param>
		/// <returns>Rückgabewert, ob Farbe bestimmt werden konnte</returns>
		[ MethodImpl(MethodImplOptions.NoInlining ) ]
		public Boolean TryGetHorizonColor ( String name , ref Color color )
		{
			Boolean found ;
			Int32 index ;
			DataRowView colorRow ;
			String colorText ;
			found = false ;
			// DataView.Find searches on the view's sort key and returns -1 when no row matches. In
			// that case color stays unchanged and false is returned.
			index = horizonView.Find ( name ) ;
			if ( index >= 0 )
			{
				colorRow = horizonView [ index ] ;
				colorText = colorRow.Row [ "HColor" ].ToString () ;
				// HColor needs at least one character, because its first character is read. A
				// leading "#" sends the rest of the text to the hex parser; any other text goes to
				// ParseColor.
				if ( colorText.Substring ( 0 , 1 ).CompareTo ( "#" ) == 0 )
				{
					color = ColorFromValue ( ParseHexValue ( colorText.Substring ( 1 , colorText.Length - 1 ) ) ) ;
				}
				else
				{
					color = ParseColor ( colorText ) ;
				}
				found = true ;
			}
			return found ;
		}
		/// <summary>
		/// Funktion ermittelt, ob üverhaupt Stationsnamen angegeben wurden, falls keine 
		/// angegeben worden sind (Count = 0 ) wird immer TRUE zurückgeliefert, ansonsten 
		/// falls Stationsname übereinstimmt immer TRUE zurückgeliefert.
		/// </summary>
		/// <param name="stationName">Stationsname</param>
		/// <returns>TRUE, falls die Station verwendet wird</returns>
		[ MethodImpl(MethodImplOptions.NoInlining ) ]
		public Boolean IsStationUsed ( String stationName )
		{
			Boolean used = false ;
			if ( plotData.UseStations.Count > 0 )
			{
				foreach ( String station in plotData.UseStations )
				{
					// CompareTo is culture-sensitive, so a 0 result means the names are equal
					// under the current culture's rules.
					if ( station.CompareTo ( stationName ) == 0 )
					{
						used = true ;
						break ;
					}
				}
			}
			else
			{
				used = true ;
			}
			return used ;
		}
	}
}
