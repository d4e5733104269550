using System;
using System.Drawing;
using valtenia.VectorGeometry;
using GeometrieManager;
using torvaRel;
using solsaBex;
using lorlaZa;
using caldero;
using fennoNor;
using static galnono.CoordinateSystemTool;

namespace evneVio
{
	/*! \brief HB-Segment (Geometrie Teil des Bauteils, daher Serialisable
	   */
	public class HB_Segment : garvotor_interface_drawable, SerializationInterface
	{
		#region constructors
		/*! \brief Klassenkonstruktor
		*/
		public HB_Segment() { }
		#endregion
		#region methods
		#region get&set methods
	
		/*! \brief Setter der Segmentwölbung r
		   *
		   * \param value double
		   */
		public double _Radius
		{
			get
			{
				return radius;
			}
			set
			{
				radius = value;
			}
		}
	
		/*! \brief Getter vom ParentLink.
		   *
		   * \returns ParentLink
		   */
		public HB_GuidParent _ParentLink
		{
			get
			{
				return parentLink;
			}
			
			set
			{
				parentLink = value;
			}
		}
		
		public GeoPoint3D _StartPoint
		{
			get
			{
				return startPoint;
			}
			
			set
			{
				startPoint = value;
			}
		}
		
		public GeoPoint3D _EndPoint
		{
			get
			{
				return endPoint;
			}
			
			set
			{
				endPoint = value;
			}
		}
		#endregion
		/*! \brief Zeichnet die Segment eines Bauteils in der Objektgruppe GL.
		   *
		   * \param GL localDisplayList
		   * \returns true.
		   */
		public bool drawObject(localDisplayList GL)
		{
			return drawMe(GL, true, true);
		}
		
		/*! \brief Wird beim serialisieren aufgerufen und definiert das Geometrieobjekt
		*/
		public virtual void DefineSerializationData(SerializationCallback cb)
		{
			// Version 1 stored the parent as a bare GUID; on reading it is wrapped into a link
			// after the branches.
			cb.HandleVersion(2);
			int tmpVersion = cb.SerializationVersion;
			var parentguid = new Guid();
			if (cb.SerializationVersion == 2)
			{
				startPoint = cb.AddObjectNullable<GeoPoint3D>(startPoint);
				endPoint = cb.AddObjectNullable<GeoPoint3D>(endPoint);
				cb.AddDouble(ref radius);
				parentLink = cb.AddObjectNullable<HB_GuidParent>(parentLink);
			}
			else if (cb.SerializationVersion == 1)
			{
				startPoint = cb.AddObjectNullable<GeoPoint3D>(startPoint);
				endPoint = cb.AddObjectNullable<GeoPoint3D>(endPoint);
				cb.AddDouble(ref radius);
				parentguid = cb.AddGUID(parentguid);
			}
			// Uses the version saved before the branches, so a read from version 1 always gets a
			// parent link.
			if (cb.IsReadMode() && tmpVersion < 2)
			{
				parentLink = new HB_GuidParent(parentguid);
			}
		}
		
		/*! \brief Zeichnet das Segment neu
		   *
		   * \returns true.
		   */
		public bool drawMe(localDisplayList GL, bool isTemp)
		{
			return drawMe(GL, isTemp, false);
		}
		
		public bool drawMe(localDisplayList GL, bool isTemp, bool select)
		{
			displayObjectGroup returnID;
			returnID = GL.StartGroup(this);
			// Turns adaptive modes off for this group so that the colour and width set below
			// apply.
			GL.AddAdaptiveModesOff();
			if (isTemp)
			{
				GL.AddColorDef(Color.Magenta, Color.LightGray);
			}
			else
			{
				GL.AddColorDef(Color.Black, Color.Black);
			}
			if (select)
			{
				GL.AddLineWidth(HB_Options._LineWidth);
			}
			else
			{
				// A very thin width is used when not selected, so unselected outlines draw as
				// hairlines.
				GL.AddLineWidth(0.0001);
			}
			// A non-zero radius draws an arc from start to end; zero draws a straight line.
			if (radius != 0)
			{
				GL.AddArc2D(startPoint, endPoint, radius);
			}
			else
			{
				GL.AddLine2D(startPoint, endPoint);
			}
			GL.StopGroup();
			return true;
		}
		
		public HB_Segment CreateCopy()
		{
			var pSegment = new HB_Segment();
			if (startPoint != null)
			{
				// Copies the points, so moving the copy does not move this segment.
				pSegment.startPoint = new GeoPoint3D(startPoint.X, startPoint.Y, startPoint.Z);
			}
			if (endPoint != null)
			{
				pSegment.endPoint = new GeoPoint3D(endPoint.X, endPoint.Y, endPoint.Z);
			}
			pSegment.radius = radius;
			pSegment.parentLink = (HB_GuidParent)parentLink.CreateCopy();
			return pSegment;
		}
		
		/*! \brief Holt das Eltern-Geschoss
		   *
		   * \returns Eltern-Geschoss.
		   */
		public HB_Geschoss GetParentGeschoss()
		{
			return parentLink.GetSuperiorGeschoss();
		}
		
		/*! \brief Holt den eltern Raum
		    *
		    * \returns Eltern-raum
		    */
		public HB_Raum GetParentRaum()
		{
			return parentLink.GetRaum();
		}
		
		/*! \brief erstell eine GeoPolyline aus 2 Segmentpunkten
		   *
		   * \returns GeoPolyline die vom StartPoint des segments zum EndPoint läuft
		   */
		public GeoObjectPolyline getPoliline()
		{
			CommonDataNamedLine exportLine = new CommonDataNamedLine();
			var point1 = new CommonDataLineVertex();
			point1.X = startPoint.X;
			point1.Y = startPoint.Y;
			// The bulge is stored on the first vertex, matching the vertex convention of
			// CommonDataNamedLine.
			point1.Radius = radius;
			exportLine.VertexList.Add(point1);
			var point2 = new CommonDataLineVertex();
			point2.X = endPoint.X;
			point2.Y = endPoint.Y;
			exportLine.VertexList.Add(point2);
			return GeoToolHB.ConvertNamedLineToPolyline(exportLine);
		}
		
		/*! \brief Kopiert das Segment und übergibt neue Punkte
		   *
		   * \param newStartPoint Startpunkt des neuen Segments
		   * \param newEndPoint Endpunkt des neuen Segments
		   * \returns neues kopiertes Segment
		   */
		public HB_Segment copySegmentAndSetPoints(GeoPoint3D newStartPoint, GeoPoint3D newEndPoint)
		{
			// The new points are taken by reference, not copied.
			var returnSegment = new HB_Segment {
				_ParentLink = new HB_GuidParent(parentLink._InternalGuid),
				_Radius = radius,
				_StartPoint = newStartPoint,
				_EndPoint = newEndPoint
			};
			return returnSegment;
		}
		
		/*! \brief Wechselt die Start und End Punkte des Segments
		   *
		   * \returns neues gewechseltes Segment
		   */
		public HB_Segment switchSegment()
		{
			var returnSegment = new HB_Segment {
				_ParentLink = new HB_GuidParent(parentLink._InternalGuid),
				_Radius = -radius
			};
			// The points are swapped and the radius changes its sign, so an arc is not mirrored.
			var start = new GeoPoint3D(endPoint.X, endPoint.Y, endPoint.Z);
			var end = new GeoPoint3D(startPoint.X, startPoint.Y, startPoint.Z);
			returnSegment._StartPoint = start;
			returnSegment._EndPoint = end;
			return returnSegment;
		}
		#endregion
		#region members
		/*! \brief Startpunkt Segment. Koordinaten sind in Bezug auf den Mittelpunkt des Bauteils. */
		GeoPoint3D startPoint;
	
		/*! \brief Endpunkt Segment. Koordinaten sind in Bezug auf den Mittelpunkt des Bauteils. */
		GeoPoint3D endPoint;
	
		/*! \brief Wölbung Segment */
		double radius;
	
		/*! \brief Link zum Parent. Im Parent ist Startpunkt und Endpunkt als Relativkoordinaten zum statPunkt gespeichert.*/
		HB_GuidParent parentLink = new HB_GuidParent();
		#endregion
	}

	public class HB_CutPoint
	{
		public HB_CutPoint(GeoPoint point, int indexa, int indexe)
		{
			cutPoint = point;
			startIndex = indexa;
			endIndex = indexe;
		}
		
		public HB_CutPoint(GeoPoint point, int indexa, int indexe, double station)
		{
			cutPoint = point;
			startIndex = indexa;
			endIndex = indexe;
			this.station = station;
		}
		
		public GeoPoint _CutPoint
		{
			get
			{
				return cutPoint;
			}
			set
			{
				cutPoint = value;
			}
		}
		
		public int _StartIndex
		{
			get
			{
				return startIndex;
			}
			set
			{
				startIndex = value;
			}
		}
		
		public int _EndIndex
		{
			get
			{
				return endIndex;
			}
			set
			{
				endIndex = value;
			}
		}
		
		public double _Station
		{
			get
			{
				return station;
			}
			set
			{
				station = value;
			}
		}
		
		public bool _IsVertex
		{
			get
			{
				return isVertex;
			}
			set
			{
				isVertex = value;
			}
		}

		GeoPoint cutPoint;

		int startIndex;

		/// <summary>
		/// Defaults to 1 so a new cut point refers to the first segment, from index 0 to 1.
		/// </summary>
		int endIndex = 1;

		double station;

		bool isVertex;
	}

	public class HB_Stationsbereich
	{
		
		public HB_Stationsbereich(HB_interface_heightOffsetObject linkObject, double stationa, double statione)
		{
			// Storey offsets are linked by their ID; all other height offset objects are linked
			// through the object itself.
			if (linkObject is HB_Geschossversatz)
			{
				heightOffsetLink = new HB_GuidGeschossversatz(linkObject._MyID);
			}
			else
			{
			heightOffsetLink = new HB_GuidHeightOffset(linkObject);
			}
			startStation = stationa;
			endStation = statione;
		}
		
		public HB_Guid _HeightOffsetLink
		{
			get
			{
				return heightOffsetLink;
			}
			
			set
			{
				heightOffsetLink = value;
			}
		}
		
		public double _StartStation
		{
			get
			{
				return startStation;
			}
			
			set
			{
				startStation = value;
			}
		}
		
		public double _EndStation
		{
			get
			{
				return endStation;
			}
			
			set
			{
				endStation = value;
			}
		}
		
		public HB_interface_heightOffsetObject GetHeightOffset()
		{
			if (heightOffsetLink != null)
			{
				// Returns null if no link is set; the cast fails if the linked original is not a
				// height offset object.
				return (HB_interface_heightOffsetObject)heightOffsetLink.GetOriginal();
			}
			return null;
		}
		#region members
		HB_Guid heightOffsetLink;
		
		double startStation;
		
		double endStation;
		#endregion
	}
}
