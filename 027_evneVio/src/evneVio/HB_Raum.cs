/*
 * A room stores only links: GUIDs of its geometry object, parent floor, walls and plasters, which
 * it resolves on each call. Drawing draws the geometry and, for room geometry, each outline edge
 * as a short-lived segment. Serialization reads three versions and turns the raw GUIDs of versions
 * 1 and 2 into link objects after reading. Calculation and deletion first set Fachkonzept's active
 * floor, building and list type to this room's, then delegate. Copying records an old-to-new ID
 * pair and can register the copied plaster and geometry in the global lists.
 */
using System;
using System.ComponentModel;
using valtenia.VectorGeometry;
using GeometrieManager;
using torvaRel;
using prirozo;
using solsaBex;
using solvino;
using lorlaZa;
using caldero;
using fennoNor;
using galnono;
using static galnono.CoordinateSystemTool;

namespace evneVio
{
	/*! \brief HB-Raum
	   */
	public class HB_Raum : HB_ObjectBase, garvotor_interface_drawable, SerializationInterface, garvotor_interface_node_iconname
	{
		#region constructors
		/*! \brief Klassenkonstruktor
		*/
		public HB_Raum() { }
		#endregion
		#region methods
		#region get&set methods
		
		/*! \brief Getter von _GeoLink
		   *
		   * \returns Link zum zugeordneten Geometrieobject.
		   */
		[Category("Objektdaten"), ReadOnly(true), Browsable(false), DisplayName("Geo-Link"), Description("Link zum zugeordneten geometrischen Objekt")]
		public HB_GuidGeoObject _GeoLink
		{
			get
			{
				return geoLink;
			}
			
			set
			{
				geoLink = value;
			}
		}
		
		[Browsable(false), Category("Objektdaten"), ReadOnly(true)]
		public GeoPoint _StartPoint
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
		
		/*! \brief Getter von _ParentGeschosslink
		   *
		   * \returns Link zum Eltern-Geschoss.
		   */
		[DisplayName("Eltern-Link"), ReadOnly(true), Browsable(false), Category("Objektdaten"), Description("Link zum übergeordneten Eltern-Objekt")]
		public HB_GuidGeschoss _ParentGeschossLink
		{
			get
			{
				return parentGeschossLink;
			}
			
			set
			{
				parentGeschossLink = value;
			}
		}
		
		/*! \brief Getter von wandList
		   *
		   * \returns Liste der für diesen Raum zugeordneten Wände.
		   */
		[ReadOnly(true), Browsable(false), Category("Objektdaten")]
		public HB_GuidList _WandList
		{
			get
			{
				return wandList;
			}
			
			set
			{
				wandList = value;
			}
		}
		
		/*! \brief Getter von putzList
		   *
		   * \returns Liste der für diesen Raum zugeordneten Putze.
		   */
		[Browsable(false), Category("Objektdaten"), ReadOnly(true)]
		public HB_GuidList _PutzList
		{
			get
			{
				return putzList;
			}
			
			set
			{
				putzList = value;
			}
		}
		#endregion
		
		/// <summary>
		/// Only plasters whose link resolves and that are active are exported; the cast assumes
		/// every putzList entry is an HB_GuidSchicht.
		/// </summary>
		public override void PerformExportCPIXML(CpixmlExportTool tool, CpixmlExportTool.Part mainpart, ICPIXMLExportOptions options)
		{
			HB_Schicht putz = null;
			foreach (var putzguid in putzList._InternalList)
			{
				putz = ((HB_GuidSchicht)putzguid).GetSchicht();
				if (putz != null && putz._IsActive)
				{
					putz.PerformExportCPIXML(tool, mainpart, options);
				}
			}
		}
		
		public override HB_Geschoss GetParentGeschoss()
		{
			return parentGeschossLink.GetGeschoss();
		}

		public override GeoPoint3D GetStartPoint()
		{
			return new GeoPoint3D(startPoint);
		}

		public override Guid GetGeoID()
		{
			return geoLink._InternalGuid;
		}
		
		public override HB_GeoBase GetGeoObject()
		{
			return geoLink.GetGeoObject();
		}
		
		/// <summary>
		/// The geometry link must resolve, since the result is dereferenced directly; GetCoordSys3D
		/// has the same requirement.
		/// </summary>
		public override CoordinateSystem3D GetCoordSys()
		{
			return GetGeoObject()._CoordSys;
		}
		
		public override CoordinateSystem3D GetCoordSys3D()
		{
			return GetGeoObject()._CoordSys3D;
		}
		
		public override bool CalculateMe()
		{
			var geo = GetGeoObject();
			return CalculateMe(geo);
		}
		
		/*! \brief Zeichnet die Objektgruppe in geschoss.
		   *
		   * \returns true.
		   */
		public bool drawObject(localDisplayList GL)
		{
			return drawMe(GL, true);
		}
		
		/*! \brief Wird beim serialisieren aufgerufen und definiert das Geometrieobjekt
		*/
		public override void DefineSerializationData(SerializationCallback cb)
		{
			cb.HandleVersion(3);
			// Keeps the version handled for this class; it is copied into SerializationVersion
			// after the branches and decides below whether legacy GUIDs are converted.
			int tmpVersion = cb.SerializationVersion;
			// These locals only receive the raw GUIDs and lists of versions 1 and 2; for version 3
			// they stay empty.
			var guid_geo = new Guid();
			var guid_parentgeschoss = new Guid();
			var guidstringWallList = new HB_GuidList();
			var guidstringPutzList = new HB_GuidList();
			// Version 3 stores the link objects themselves, then the base object data.
			if (cb.SerializationVersion == 3)
			{
				geoLink = cb.AddObjectNullable<HB_GuidGeoObject>(geoLink);
				startPoint = cb.AddObjectNullable<GeoPoint>(startPoint);
				parentGeschossLink = cb.AddObjectNullable<HB_GuidGeschoss>(parentGeschossLink);
				wandList = cb.AddObjectNullable<HB_GuidList>(wandList);
				putzList = cb.AddObjectNullable<HB_GuidList>(putzList);
				base.DefineSerializationData(cb);
			}
			else if (cb.SerializationVersion == 2)
			{
				guid_geo = cb.AddGUID(guid_geo);
				startPoint = cb.AddObjectNullable<GeoPoint>(startPoint);
				guid_parentgeschoss = cb.AddGUID(guid_parentgeschoss);
				guidstringWallList = cb.AddObjectNullable<HB_GuidList>(guidstringWallList);
				guidstringPutzList = cb.AddObjectNullable<HB_GuidList>(guidstringPutzList);
				base.DefineSerializationData(cb);
			}
			else if (cb.SerializationVersion == 1)
			{
				myID = cb.AddGUID(myID);
				cb.AddString(ref name);
				guid_geo = cb.AddGUID(guid_geo);
				startPoint = cb.AddObjectNullable<GeoPoint>(startPoint);
				guid_parentgeschoss = cb.AddGUID(guid_parentgeschoss);
				guidstringWallList = cb.AddObjectNullable<HB_GuidList>(guidstringWallList);
				guidstringPutzList = cb.AddObjectNullable<HB_GuidList>(guidstringPutzList);
				cb.AddBool(ref isVisible);
			}
			SerializationVersion = tmpVersion;
			// Only when reading version 1 or 2: a geometry GUID read into guid_geo becomes
			// geoLink, the floor GUID becomes parentGeschossLink, and the wall and plaster lists
			// pass through UpdateLinkingList into wandList and putzList.
			if (cb.IsReadMode() && SerializationVersion < 3)
			{
				geoLink = new HB_GuidGeoObject(guid_geo);
				parentGeschossLink = new HB_GuidGeschoss(guid_parentgeschoss);
				Fachkonzept._Instance.UpdateLinkingList(guidstringWallList, ref wandList);
				Fachkonzept._Instance.UpdateLinkingList(guidstringPutzList, ref putzList);
			}
		}
		
		public override void PerformCalculateObject()
		{
			// The floor must be set first because the active building is taken from it;
			// calculateRaum then runs in this context.
			Fachkonzept._Instance._HBData._ActGeschoss = GetParentGeschoss();
			Fachkonzept._Instance._HBData._ActGebaeude = Fachkonzept._Instance._HBData._ActGeschoss.GetParentGebaeude();
			Fachkonzept._Instance._HBData._ActListType = HB_Geschoss.ListType.Raum;
			Fachkonzept._Instance.calculateRaum(this);
		}
		
		public override void PerformDeleteObject(HB_GeoBase geoBase, bool doSecurityQuery = true)
		{
			var parentGeschoss = GetParentGeschoss();
			var messageText = GetDeleteMessage(parentGeschoss, geoBase);
			if (!doSecurityQuery || Fachkonzept._Instance.OpenQuestionMessage(messageText))
			{
				// The same active context as for calculation is set before the room is deleted by
				// its ID.
				Fachkonzept._Instance._HBData._ActGeschoss = parentGeschoss;
				Fachkonzept._Instance._HBData._ActGebaeude = Fachkonzept._Instance._HBData._ActGeschoss.GetParentGebaeude();
				Fachkonzept._Instance._HBData._ActListType = HB_Geschoss.ListType.Raum;
				Fachkonzept._Instance.deleteRaum(myID);
			}
		}
		
		/*! \brief Zeichnet den Raum neu
		   *
		   * \returns true.
		   */
		public bool drawMe(localDisplayList GL, bool isTemp)
		{
			var hbgeo = GetGeoObject();
			return drawMe(GL, hbgeo, isTemp);
		}
		
		/// <summary>
		/// The geometry is drawn in a group owned by this room; only HB_GeoRaum geometry also gets
		/// its outline drawn as segments.
		/// </summary>
		public bool drawMe(localDisplayList GL, HB_GeoBase geoBase, bool isTemp)
		{
			GL.StartGroup(this);
			GeoToolHB.DrawGeoObject(GL, geoBase, isTemp);
			GL.StopGroup();
			if (geoBase is HB_GeoRaum)
			{
				var lineIsClockwise = false;
				CommonDataNamedLine namedLine = getActualHullcurve(geoBase);
				if (namedLine != null)
				{
					// Starting at 1 pairs each vertex with its predecessor, so n vertices give n-1
					// edges; with 4 vertices, edges 0-1, 1-2 and 2-3 are drawn, and fewer than 2
					// draw nothing.
					for (int index = 1; index < namedLine.VertexList.Count; index++)
					{
						var pSegment = new HB_Segment();
						pSegment._ParentLink = new HB_GuidParent(myID);
						// The clockwise test covers the whole outline; for a clockwise line each
						// edge keeps vertex order, otherwise start and end are exchanged.
						if (GeoToolHB.isNamedLineClockwise(namedLine))
						{
							pSegment._StartPoint = new GeoPoint3D(namedLine.VertexList[index - 1].X, namedLine.VertexList[index - 1].Y, 0);
							pSegment._EndPoint = new GeoPoint3D(namedLine.VertexList[index].X, namedLine.VertexList[index].Y, 0);
						}
						else
						{
							pSegment._StartPoint = new GeoPoint3D(namedLine.VertexList[index].X, namedLine.VertexList[index].Y, 0);
							pSegment._EndPoint = new GeoPoint3D(namedLine.VertexList[index - 1].X, namedLine.VertexList[index - 1].Y, 0);
						}
						// The bulge is always taken from the earlier vertex of the pair, whichever
						// way the points were set.
						pSegment._Radius = namedLine.VertexList[index - 1].Radius;
						// The segment is not stored anywhere; it exists only for this draw and
						// points back to this room through its parent link.
						lineIsClockwise = pSegment.drawMe(GL, isTemp);
					}
				}
			}
			return true;
		}
		
		public bool CalculateMe(HB_GeoBase geoBase)
		{
			CreateCoordSystem(geoBase);
			GeoToolHB.CalculateGeoObject(geoBase);
			return true;
		}
		
		public void recalculate()
		{
			var geoBase = GetGeoObject();
			recalculate(geoBase);
		}
		
		/// <summary>
		/// Recalculates the room, then its plasters: if the parent floor has a pass point, each
		/// plaster's 3D start and end are recomputed relative to the pass and direction points, and
		/// plaster without parent walls, i.e. room plaster, is recalculated as well.
		/// </summary>
		public void recalculate(HB_GeoBase geoBase)
		{
			var parent = GetParentGeschoss();
			var calculate = CalculateMe();
			foreach (var putzGuid in _PutzList._InternalList)
			{
				var putz = ((HB_GuidSchicht)putzGuid).GetSchicht();
				if (putz != null)
				{
					if (parent._PassPoint != null)
					{
						putz._StartPoint3D = GeoToolHB.transformPointToPasspoint(putz._StartPoint, parent._PassPoint, parent._DirectionPoint);
						putz._EndPoint3D = GeoToolHB.transformPointToPasspoint(putz._EndPoint, parent._PassPoint, parent._DirectionPoint);
					}
					if (putz._ParentWandIDList.Count == 0) //Putz eines Raumes
					{
						putz.recalculate();
					}
				}
			}
		}
		
		public HB_Raum CreateCopy()
		{
			return CreateCopy(false);
		}
		
		public HB_Raum CreateCopy(bool addData)
		{
			var raum = new HB_Raum();
			// The pair of original and new ID goes into Fachkonzept's temporary copy-link list.
			var copyLink = new HB_CopyLink(myID, raum.myID);
			Fachkonzept._Instance._HBData._TempCopyLinkList.Add(copyLink);
			raum.name = name;
			if (startPoint != null)
			{
				raum.startPoint = new GeoPoint(startPoint.X, startPoint.Y);
			}
			raum.parentGeschossLink = (HB_GuidGeschoss)parentGeschossLink.CreateCopy();
			// Walls are not copied; the new room refers to the same wall GUIDs.
			foreach (HB_GuidBauteil wall in wandList._InternalList)
			{
				raum.wandList.AddGuid(wall._InternalGuid);
			}
			foreach (var putz0 in putzList._InternalList)
			{
				var putztmp = ((HB_GuidSchicht)putz0).GetSchicht();
				// Plasters whose link no longer resolves are skipped, so the copy can have fewer
				// plasters.
				if (putztmp == null)
				{
					continue;
				}
				var putz = putztmp.CreateCopy(addData);
				// A copied plaster without a floor link takes the floor of the copied room.
				if (putz._ParentGeschossLink._InternalGuid == Guid.Empty)
				{
					putz._ParentGeschossLink._InternalGuid = raum.parentGeschossLink._InternalGuid;
				}
				raum.putzList.AddGuid(putz._MyID);
				// With addData the plaster copy is registered in _SchichtList under its ID, and
				// LinkingPlaster runs on the original plaster with two empty references.
				if (addData)
				{
					Fachkonzept._Instance._HBData._SchichtList.Add(putz._MyID, putz);
					HB_Schicht upwardsPlaster = null;
					HB_Schicht downwardsPlaster = null;
					Fachkonzept._Instance.LinkingPlaster(putztmp, ref upwardsPlaster, ref downwardsPlaster);
				}
			}
			// The geometry object is always copied but is added to _GeoBaseList only when addData
			// is set.
			var geo = GetGeoObject().CreateCopy(addData);
			raum.geoLink = new HB_GuidGeoObject(geo._MyID);
			if (addData)
			{
				Fachkonzept._Instance._HBData._GeoBaseList.Add(geo._MyID, geo);
			}
			return raum;
		}
		
		public CommonDataNamedLine getActualHullcurve()
		{
			var geoBase = GetGeoObject();
			return getActualHullcurve(geoBase);
		}
		
		public CommonDataNamedLine getActualHullcurve(HB_GeoBase geoBase)
		{
			return geoBase.getActualHullcurve();
		}
		
		public string GetNodeIconName()
		{
			return "Raum";
		}
		#endregion
		#region members
		
		GeoPoint startPoint;
		
		HB_GuidGeoObject geoLink = new HB_GuidGeoObject();
		
		HB_GuidGeschoss parentGeschossLink = new HB_GuidGeschoss();
		
		/// <summary>
		/// Created as a wall GUID list; CreateCopy casts its entries to HB_GuidBauteil.
		/// </summary>
		HB_GuidList wandList = new HB_GuidBauteilList();
		
		/// <summary>
		/// Created as a layer GUID list; its entries are cast to HB_GuidSchicht wherever plasters
		/// are resolved.
		/// </summary>
		HB_GuidList putzList = new HB_GuidSchichtList();
		#endregion
	}
}
