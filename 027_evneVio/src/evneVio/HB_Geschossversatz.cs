/*
 * Models a floor offset: a signed height offset with a direction, an outline stored relative to a
 * start point, an edge line, and links to the parent floor, layer definitions, a ground plate and
 * the wall components it generates. CalculateMe drives the work. It rebuilds the coordinate system
 * from the parent floor and can first recalculate the ground plate, the ground layers, and the
 * walls of this floor and the next lower floor that lie inside the outline. It then regenerates
 * one wall per inside edge if LoadMe has run, or else recalculates the walls already listed.
 * GetNettoHeightOffset (the absolute offset minus the ground plate thickness) decides which edge
 * line is used for drawing, the 2D view and the wall checks. DefineSerializationData reads layouts
 * 1 to 5 and turns older plain GUIDs into link objects after reading.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GeometrieManager;
using static galnono.CoordinateSystemTool;
using solsaBex;
using caldero;
using lorlaZa;
using torvaRel;
using prirozo;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking;
using solvino;
using System.Drawing;
using DevExpress.XtraEditors;

namespace evneVio
{
	// class for HB_Geschossversatz-objects
	public class HB_Geschossversatz : HB_ObjectBase, lorlaZa.garvotor_interface_drawable, SerializationInterface, HB_interface_deleteObject, HB_interface_heightOffsetObject
	{

		#region Constructor
		/// <summary>
		/// Leaves every field at its initializer: zero offset, direction down, no start point, edge
		/// line or coordinate system, and loaded false.
		/// </summary>
		public HB_Geschossversatz()
		{
		}
		#endregion

		#region Attribute

		#region internal Attribute
		/// <summary>
		/// Signed offset. createWallAtEdge lowers the wall bottom only when it is negative, and
		/// GetNettoHeightOffset uses its absolute value.
		/// </summary>
		private double hoehenversatz = 0;
		/// <summary>
		/// Default for objects read from layouts 1 and 2, which store no direction.
		/// </summary>
		private HB_HeightOffset.OffsetDirection versatzrichtung = HB_HeightOffset.OffsetDirection.down;
		/// <summary>
		/// Origin to which getActualHullcurve moves the stored outline.
		/// GetTransformedAussparungsLine and isPointInside both rely on that moved outline.
		/// </summary>
		private GeoPoint3D startPoint = null;
		private HB_GuidLayerDef mauerwerkModelLink = new HB_GuidLayerDef();
		private CommonDataNamedLine hullcurve = new CommonDataNamedLine();
		/// <summary>
		/// Provides the normal and overlapping lines chosen by the sign of GetNettoHeightOffset.
		/// Its edges also drive wall generation in CalculateMe.
		/// </summary>
		private HB_FloorEdgeLine myEdgeLine = null;
		/// <summary>
		/// Built by CreateCoordSystem from the parent floor's pass and direction points. It keeps
		/// its previous value when no parent floor or origin is available.
		/// </summary>
		private galnono.CoordinateSystemTool.CoordinateSystem3D coordSys = null;
		private HB_GuidGeschoss parentGeschossLink = new HB_GuidGeschoss();
		private bool bauteileAreVisible = true;
		/// <summary>
		/// Declared as HB_GuidList but started as HB_GuidBauteilList. Every loop over it casts each
		/// entry to HB_GuidBauteil.
		/// </summary>
		private HB_GuidList bauteilList = new HB_GuidBauteilList();
		/// <summary>
		/// Wall names by edge order. CalculateMe reuses them so regenerated walls keep their names,
		/// and new names are drawn only for extra edges.
		/// </summary>
		private List<string> bauteilNameList = new List<string>();
		private HB_GuidLayerDef layerModelLink = new HB_GuidLayerDef();
		/// <summary>
		/// Cached by GetGround the first time a plate is found through the parent floor.
		/// </summary>
		private HB_GuidGeoObject bodenplatteLink = new HB_GuidGeoObject();
		/// <summary>
		/// False until LoadMe runs. CalculateMe regenerates the walls only when it is true;
		/// otherwise it recalculates the existing walls and then sets it. So only the first call
		/// after construction recalculates rather than regenerates.
		/// </summary>
		private bool loaded = false;
		#endregion

		#region public Attribute

		#region CPIType-defining attributes

		/// <summary>
		/// Shown read-only in the property grid. Its sign, not _Versatzrichtung, decides wall
		/// bottom, wall height and which edge line IsWallInside uses.
		/// </summary>
		[ReadOnly(true), Browsable(true)]
		[DisplayName("Höhenversatz")]
		[Category("Objektdaten")]
		[Description("Versatz zur Höhe des Geschosses")]
		public double _Hoehenversatz 
		{ 
			get{ return hoehenversatz;} 
			set{ hoehenversatz = value; } 
		}

		/// <summary>
		/// Read by IsWallInside when the offset is zero and by GetTransformedCustomAussparungsLine,
		/// which widens the outline only for the up direction.
		/// </summary>
		[ReadOnly(true), Browsable(true)]
		[DisplayName("Versatzrichtung")]
		[Description("Höhenrichtung des Geschossversatzes")]
		[Category("Objektdaten")]
		public HB_HeightOffset.OffsetDirection _Versatzrichtung
		{ 
			get{ return versatzrichtung;} 
			set{ versatzrichtung = value; } 
		}

		#endregion

		#region Interne Zwischenspeicherfelder

		/// <summary>
		/// Hidden from the property grid. This layer definition supplies GetMauerwerkThickness and
		/// is the layer given to every wall createWallAtEdge builds.
		/// </summary>
		[Browsable(false)]
		[ReadOnly(true)]
		[Category("Objektdaten")]
		public HB_GuidLayerDef _MauerwerkModelLink
		{ 
			get{ return mauerwerkModelLink;} 
			set{ mauerwerkModelLink = value; } 
		}

		[Category("Objektdaten")]
		[Browsable(false)]
		[ReadOnly(true)]
		public GeoPoint3D _StartPoint
		{ 
			get{ return startPoint;}
			set{ startPoint = value; } 
		}

		[Browsable(false)]
		[ReadOnly(true)]
		[Category("Objektdaten")]
		public CommonDataNamedLine _Hullcurve
		{ 
			get{ return hullcurve;} 
			set{ hullcurve = value; } 
		}

		/// <summary>
		/// Hidden cache of the edge line. SetTransformedEdgeLine fills it with points converted
		/// back out of floor coordinates.
		/// </summary>
		[Browsable(false)]
		[ReadOnly(true)]
		[Category("Objektdaten")]
		public HB_FloorEdgeLine _EdgeLine
		{ 
			get{ return myEdgeLine;} 
			set{ myEdgeLine = value; } 
		}

		[Browsable(false)]
		[Category("Objektdaten")]
		[ReadOnly(true)]
		public override galnono.CoordinateSystemTool.CoordinateSystem3D _CoordSys
		{ 
			get{ return coordSys;} 
			set{ coordSys = value; } 
		}

		[Browsable(false)]
		[ReadOnly(true)]
		[Category("Objektdaten")]
		public HB_GuidGeschoss _ParentGeschossLink
		{ 
			get{ return parentGeschossLink;} 
			set{ parentGeschossLink = value; } 
		}

		[Browsable(false)]
		[ReadOnly(true)]
		[Category("Objektdaten")]
		public bool _BauteileAreVisible
		{ 
			get{ return bauteileAreVisible;} 
			set{ bauteileAreVisible = value; } 
		}

		/// <summary>
		/// Hidden list of generated walls. CalculateMe clears and refills it, and export and
		/// drawing iterate it.
		/// </summary>
		[ReadOnly(true)]
		[Category("Objektdaten")]
		[Browsable(false)]
		public HB_GuidList _BauteilList
		{ 
			get{ return bauteilList;} 
			set{ bauteilList = value; } 
		}

		[Browsable(false)]
		[ReadOnly(true)]
		[Category("Objektdaten")]
		public HB_GuidLayerDef _LayerModelLink
		{ 
			get{ return layerModelLink;} 
			set{ layerModelLink = value; } 
		}

		/// <summary>
		/// Hidden ground plate link. GetGround may overwrite it as a side effect of a lookup.
		/// </summary>
		[Browsable(false)]
		[ReadOnly(true)]
		[Category("Objektdaten")]
		public HB_GuidGeoObject _BodenplatteLink
		{ 
			get{ return bodenplatteLink;} 
			set{ bodenplatteLink = value; } 
		}

		#endregion

		#endregion

		#endregion

		#region Methods

		#region Cpixml

		/// <summary>
		/// Exports the CPIXML.
		/// </summary>
		/// <param name="tool">The CPIXML export tool.</param>
		/// <param name="mainpart">The mainpart.</param>
		/// <param name="options">The options.</param>
		public override void PerformExportCPIXML(CpixmlExportTool tool, CpixmlExportTool.Part mainpart, solsaBex.ICPIXMLExportOptions options)
		{
            // Exports nothing of its own: each listed wall that resolves and is active exports
            // itself into the same main part, and missing or inactive walls are skipped.
            foreach (HB_Guid id in _BauteilList._InternalList)
            {
                HB_Bauteil aw = ((HB_GuidBauteil)id).GetBauteil();
                if (aw != null && aw._IsActive)
                {
                    aw.PerformExportCPIXML(tool, mainpart, options);
                }
            }            
		}

		/// <summary>
		/// Gets the CPI TType.
		/// </summary>
		public override string GetCPIType()
		{
			return "HB_Geschossversatz";
		}

        /// <summary>
        /// Convert the value to string
        /// </summary>
        public override String ToString()
        {
            // Prefixes the base name field with the fixed label, e.g. a name "A" gives
            // "Geschossversatz A".
            return "Geschossversatz " + this.name;
        }

        #endregion

        #region Get

        /// <summary>
        /// Returns parent floor.
        /// </summary>
        /// <returns>
        /// HB_Geschoss
        /// </returns>
        public override HB_Geschoss GetParentGeschoss()
        {
            // Resolves the stored floor link on every call. Most other methods reach the floor
            // through here.
            return parentGeschossLink.GetGeschoss();
        }

        /// <summary>
        /// Gets the start point.
        /// </summary>
        /// <returns>
        /// The start point.
        /// </returns>
        public override GeometrieManager.GeoPoint3D GetStartPoint()
        {
            return this.startPoint;
        }

        /// <summary>
        /// Gets the transformed aussparungs line.
        /// </summary>
        /// <param name="coordSystem_Object">The coord system_ object.</param>
        /// <returns>
        /// 
        /// </returns>
        public override CommonDataNamedLine GetTransformedAussparungsLine(HB_interface_coordSystemObject coordSystem_Object)
        {
            // Uses the outline moved to startPoint, so the result depends on startPoint being set.
            return this.GetTransformedCustomAussparungsLine(this.getActualHullcurve(), coordSystem_Object);
        }

        /// <summary>
        /// Gets the transformed custom aussparungs line.
        /// </summary>
        /// <param name="cndl">    datastructure 'CommonDataNamedLine'.</param>
        /// <param name="coordSystem_Object"> Object of the HB_interface_coordSystemObject-interface.</param>
        /// <returns>
        /// 
        /// </returns>
        public override CommonDataNamedLine GetTransformedCustomAussparungsLine(CommonDataNamedLine line, HB_interface_coordSystemObject coordSystem_Object)
        {
            // The outline is widened only for a floor build-up target, direction up and a net
            // offset of zero or more. The parallel distance is the masonry thickness, negated when
            // the line is not clockwise so the offset side follows the winding: 0.24 on a
            // counter-clockwise line becomes -0.24. Each vertex then goes through the parent
            // floor's TransformIn and afterwards the target's, in that order.
            HB_Geschoss parentGeschoss = this.GetParentGeschoss();
            if (coordSystem_Object is HB_GeoBodenaufbau)
            {
                if (this._Versatzrichtung == HB_HeightOffset.OffsetDirection.up)
                {
                    if (this.GetNettoHeightOffset() >= 0)
                    {
                        double thick = this.GetMauerwerkThickness();
                        if (!GeoToolHB.isNamedLineClockwise(line))
                        {
                            thick *= -1;
                        }
                        line = GeoToolHB.ConvertPolylineToNamedLine(GeoToolHB.ConvertNamedLineToPolyline3D(line).CreateParallel(thick, true));
                    }
                }
            }
            foreach (CommonDataLineVertex point in line.VertexList)
            {
                parentGeschoss._CoordSys.TransformIn(point);
                coordSystem_Object._CoordSys3D.TransformIn(point);
            }
            return line;
        }

        /// <summary>
        /// Gets the coord sys.
        /// </summary>
        /// <returns>
        /// 
        /// </returns>
        public override galnono.CoordinateSystemTool.CoordinateSystem3D GetCoordSys()
        {
            return this.coordSys;
        }

        /// <summary>
        /// Performs the calculate object.
        /// </summary>
        public override void PerformCalculateObject()
        {
            // Sets the active floor, building and list type on the shared data before calling the
            // central calculation. PerformDeleteObject sets the same three values before deleting.
            Fachkonzept._Instance._HBData._ActGeschoss = this.GetParentGeschoss();
            Fachkonzept._Instance._HBData._ActGebaeude = Fachkonzept._Instance._HBData._ActGeschoss.GetParentGebaeude();

            Fachkonzept._Instance._HBData._ActListType = HB_Geschoss.ListType.Geschossversatz;
            Fachkonzept._Instance.calculateGeschossversatz(this);
        }

        /// <summary>
        /// Wants to calculate.
        /// </summary>
        public override bool CalculateMe()
        {
            // Full calculation, so linked ground objects and walls inside the outline are
            // recalculated too.
            return CalculateMe(true);
        }

        /// <summary>
        /// Creates the coord system.
        /// </summary>
        public override void CreateCoordSystem()
        {
            // Does nothing when the floor link does not resolve, so coordSys keeps whatever it
            // held before.
            HB_Geschoss parentFloor = this.GetParentGeschoss();
            if (parentFloor != null)
            {
                this.CreateCoordSystem(parentFloor._PassPoint, parentFloor._DirectionPoint);
            }
        }

        /// <summary>
        /// Gets the view2 DP polylines.
        /// </summary>
        /// <returns>
        /// 
        /// </returns>
        public override List<GeoObjectPolyline> GetView2DPolylines()
        {
            // A net offset of zero or more selects the overlapping line, otherwise the normal
            // line. Offset -0.5 with a 0.3 plate gives 0.2, so overlapping; offset 0.2 with a 0.3
            // plate gives -0.1, so normal.
            if (this.GetNettoHeightOffset() >= 0)
            {
                return new List<GeoObjectPolyline>() { GeoToolHB.ConvertNamedLineToPolyline(myEdgeLine.GetOverlappingLine()) };
            }
            else
            {
                return new List<GeoObjectPolyline>() { GeoToolHB.ConvertNamedLineToPolyline(myEdgeLine.GetNormalLine()) };
            }
        }
        #endregion

        #region Graphics

        /// <summary>
        /// Method for drawing the object.
        /// </summary>
        /// <param name="GL">The local display list.</param>
        public bool drawObject(localDisplayList GL)
        {
            // Passes isTemp true, so only the magenta outline group is drawn and the listed walls
            // are not.
            return this.drawMe(GL, true);
        }

        #endregion

        #region Serialization

        /// <summary>
        /// Definition of the data to be saved
        /// </summary>
        /// <param name="cb">Callback-object</param>
        public override void DefineSerializationData(SerializationCallback cb)
        {
            // Declares 5 as the current layout. The branches below pick the field sequence by
            // cb.SerializationVersion, and each must keep the same order as the data it reads.
            cb.HandleVersion(5);

            // The base call may handle its own version. The value is therefore captured here and
            // written back afterwards, so the upgrade check at the end tests this class's version.
            int savedVersion = cb.SerializationVersion;

            // Receive fields that older layouts stored as bare GUIDs or as an unlinked GUID list.
            // They are converted into link objects after base serialization; for layout 5 they
            // stay unused.
            HB_GuidList dummy_BauteilList = new HB_GuidList();
            Guid dummy_MauerwerkModelLink = new Guid();
            Guid dummy_ParentGeschossLink = new Guid();
            Guid dummy_LayerModelLink = new Guid();
            Guid dummy_BodenplatteLink = new Guid();
            
            if (cb.SerializationVersion == 5)
            {
                // Layout 5 stores every link as a nullable object, so each returned value replaces
                // the field directly.
                cb.AddDouble(ref this.hoehenversatz);

                this.mauerwerkModelLink = cb.AddObjectNullable<HB_GuidLayerDef>(this.mauerwerkModelLink);
                this.startPoint = cb.AddObjectNullable<GeoPoint3D>(this.startPoint);
                this.hullcurve = cb.AddObjectNullable<CommonDataNamedLine>(this.hullcurve);
                this.myEdgeLine = cb.AddObjectNullable<HB_FloorEdgeLine>(this.myEdgeLine);
                this.parentGeschossLink = cb.AddObjectNullable<HB_GuidGeschoss>(this.parentGeschossLink);

                cb.AddBool(ref bauteileAreVisible);

                this.bauteilList = cb.AddObjectNullable<HB_GuidList>(this.bauteilList);

                cb.AddGenericValueListString(ref this.bauteilNameList);

                this.versatzrichtung = (HB_HeightOffset.OffsetDirection)cb.AddEnum((int)this.versatzrichtung);

                this.layerModelLink = cb.AddObjectNullable<HB_GuidLayerDef>(this.layerModelLink);
                this.bodenplatteLink = cb.AddObjectNullable<HB_GuidGeoObject>(this.bodenplatteLink);
            }
            else if (cb.SerializationVersion == 4)
            {
                // Layout 4: links are bare GUIDs and the ground plate GUID is the last field.
                cb.AddDouble(ref this.hoehenversatz);

                dummy_MauerwerkModelLink = cb.AddGUID(dummy_MauerwerkModelLink);
                this.startPoint = cb.AddObjectNullable<GeoPoint3D>(this.startPoint);
                this.hullcurve = cb.AddObjectNullable<CommonDataNamedLine>(this.hullcurve);
                this.myEdgeLine = cb.AddObjectNullable<HB_FloorEdgeLine>(this.myEdgeLine);
                dummy_ParentGeschossLink = cb.AddGUID(dummy_ParentGeschossLink);

                cb.AddBool(ref bauteileAreVisible);

                //prepare for old files (<5)
                dummy_BauteilList = cb.AddObjectNullable<HB_GuidList>(dummy_BauteilList);   

                cb.AddGenericValueListString(ref this.bauteilNameList);

                this.versatzrichtung = (HB_HeightOffset.OffsetDirection)cb.AddEnum((int)this.versatzrichtung);

                dummy_LayerModelLink = cb.AddGUID(dummy_LayerModelLink);
                dummy_BodenplatteLink = cb.AddGUID(dummy_BodenplatteLink);
            }
            else if (cb.SerializationVersion == 3)
            {
                // Layout 3: as layout 4 without the ground plate GUID.
                cb.AddDouble(ref this.hoehenversatz);

                dummy_MauerwerkModelLink = cb.AddGUID(dummy_MauerwerkModelLink);
                this.startPoint = cb.AddObjectNullable<GeoPoint3D>(this.startPoint);
                this.hullcurve = cb.AddObjectNullable<CommonDataNamedLine>(this.hullcurve);
                this.myEdgeLine = cb.AddObjectNullable<HB_FloorEdgeLine>(this.myEdgeLine);
                dummy_ParentGeschossLink = cb.AddGUID(dummy_ParentGeschossLink);

                cb.AddBool(ref bauteileAreVisible);

                //prepare for old files (<5)
                dummy_BauteilList = cb.AddObjectNullable<HB_GuidList>(dummy_BauteilList);  

                cb.AddGenericValueListString(ref this.bauteilNameList);

                this.versatzrichtung = (HB_HeightOffset.OffsetDirection)cb.AddEnum((int)this.versatzrichtung);

                dummy_LayerModelLink = cb.AddGUID(dummy_LayerModelLink);
            }
            else if (cb.SerializationVersion == 2)
            {
                // Layout 2 adds only the name list. The direction keeps its default down.
                cb.AddDouble(ref this.hoehenversatz);

                dummy_MauerwerkModelLink = cb.AddGUID(dummy_MauerwerkModelLink);
                this.startPoint = cb.AddObjectNullable<GeoPoint3D>(this.startPoint);
                this.hullcurve = cb.AddObjectNullable<CommonDataNamedLine>(this.hullcurve);
                this.myEdgeLine = cb.AddObjectNullable<HB_FloorEdgeLine>(this.myEdgeLine);
                dummy_ParentGeschossLink = cb.AddGUID(dummy_ParentGeschossLink);

                cb.AddBool(ref bauteileAreVisible);

                //prepare for old files (<5)
                dummy_BauteilList = cb.AddObjectNullable<HB_GuidList>(dummy_BauteilList);

                cb.AddGenericValueListString(ref this.bauteilNameList);
            }
            else if (cb.SerializationVersion == 1)
            {
                // Layout 1 has no name list, so bauteilNameList stays as it was and the non-loaded
                // path of CalculateMe rebuilds it from the walls.
                cb.AddDouble(ref this.hoehenversatz);

                dummy_MauerwerkModelLink = cb.AddGUID(dummy_MauerwerkModelLink);
                this.startPoint = cb.AddObjectNullable<GeoPoint3D>(this.startPoint);
                this.hullcurve = cb.AddObjectNullable<CommonDataNamedLine>(this.hullcurve);
                this.myEdgeLine = cb.AddObjectNullable<HB_FloorEdgeLine>(this.myEdgeLine);
                dummy_ParentGeschossLink = cb.AddGUID(dummy_ParentGeschossLink);

                cb.AddBool(ref bauteileAreVisible);

                //prepare for old files (<5)
                dummy_BauteilList = cb.AddObjectNullable<HB_GuidList>(dummy_BauteilList);
            }
            // Base data follows this class's fields, so this order is part of every layout.
            base.DefineSerializationData(cb);

            this.SerializationVersion = savedVersion;

            if (cb.IsReadMode())
            {
                //prepare for old files(<5)
                if (this.SerializationVersion < 5)
                {
                    // For layouts below 5 the old wall list is relinked into bauteilList, and each
                    // GUID is wrapped in the matching link type. Layouts that lack a field pass
                    // the dummy's default Guid.
                    Fachkonzept._Instance.UpdateLinkingList(dummy_BauteilList, ref this.bauteilList);
                    this.mauerwerkModelLink = new HB_GuidLayerDef(dummy_MauerwerkModelLink);
                    this.parentGeschossLink = new HB_GuidGeschoss(dummy_ParentGeschossLink);
                    this.layerModelLink = new HB_GuidLayerDef(dummy_LayerModelLink);
                    this.bodenplatteLink = new HB_GuidGeoObject(dummy_BodenplatteLink);
                }
            }
        }

        #endregion

        #region Delete

        /// <summary>
        /// Delete.
        /// </summary>
        public override void PerformDeleteObject(Boolean doSecurityQuery = true)
        {
            // Fetched before the question so the message and the active-floor setup use the same
            // floor.
            HB_Geschoss parentFloor = this.GetParentGeschoss();

            // Skips the confirmation when doSecurityQuery is false. Otherwise deletion goes ahead
            // only if the question is answered positively.
            if (!doSecurityQuery || Fachkonzept._Instance.OpenQuestionMessage(this.GetDeleteMessage(parentFloor, this)))
            {
                Fachkonzept._Instance._HBData._ActGeschoss = parentFloor;
                Fachkonzept._Instance._HBData._ActGebaeude = Fachkonzept._Instance._HBData._ActGeschoss.GetParentGebaeude();

                Fachkonzept._Instance._HBData._ActListType = HB_Geschoss.ListType.Geschossversatz;
                // Deletes by this object's ID after the active context is set, the same order
                // PerformCalculateObject uses.
                Fachkonzept._Instance.deleteGeschossversatz(this.myID);
            }
        }

        /// <summary>
        /// Gets the delete message.
        /// </summary>
        /// <param name="parentGeschoss">The parent floor.</param>
        /// <param name="baseObject">The base object.</param>
        /// <returns>
        /// 
        /// </returns>
        public virtual string GetDeleteMessage(HB_Geschoss parentGeschoss, HB_ObjectBase baseObject)
        {
            // The text is built from _Name alone; subclasses can override it to use the floor or
            // object.
            return "Soll der Geschossversatz " + this._Name + " wirklich gelöscht werden?";
        }

        #endregion
        #region Get
        /// <summary>
        /// Gets the thickness.
        /// </summary>
        /// <returns>
        /// 
        /// </returns>
        public double GetThickness()
        {
            // Thickness of the layer behind layerModelLink, or 0 when the link does not resolve.
            double thick = 0;
            garvotor_interface_oberbauten3D_oberbau layer = this.layerModelLink.GetLayerDef();
            if (layer != null)
            {
                thick = layer.IF_GetDicke();
            }
            return thick;
        }
        /// <summary>
        /// Gets the ground thickness.
        /// </summary>
        /// <returns>
        /// 
        /// </returns>
        public double GetGroundThickness()
        {
            // Thickness of the plate found by GetGround, or 0 when none is found; this lookup can
            // also cache the plate link.
            double thick = 0;
            HB_GeoPlatte plate = GetGround();
            if(plate!=null)
            {
                thick = plate._Thickness;
            }
            return thick;
        }
        #endregion

        #region Bool-Methoden

        /// <summary>
        /// Determines whether [is wall inside] [the specified wall list].
        /// </summary>
        /// <param name="wallList">The wall list.</param>
        /// <param name="mainStationAreaList">The main station area list.</param>
        /// <param name="parallelStationAreaList">The parallel station area list.</param>
        /// <returns>
        ///   <c>true</c> if [is wall inside] [the specified wall list]; otherwise, <c>false</c>.
        /// </returns>
        public bool IsWallInside(
            HB_Bauteil wall,
            out List<HB_Stationsbereich> mainStationAreaList,
            out List<HB_Stationsbereich> parallelStationAreaList, bool doUK)
        {

            // A zero offset yields no match, with empty lists, when checking this floor (doUK)
            // with direction down, or the lower floor with direction up. doUK is true for the
            // parent floor's walls and false for the next lower floor's in
            // calculateLinkObjectsAnew.
            if((doUK && this._Hoehenversatz == 0 && this._Versatzrichtung == HB_HeightOffset.OffsetDirection.down) ||
                    (!doUK && this._Hoehenversatz == 0 && this._Versatzrichtung == HB_HeightOffset.OffsetDirection.up))
            {
                mainStationAreaList = new List<HB_Stationsbereich>();
                parallelStationAreaList = new List<HB_Stationsbereich>();
                return false;
            }
            HB_Geschoss parentFloor = this.GetParentGeschoss();
            HB_Geschoss wallFloor = wall.GetParentGeschoss();
            HB_GeoBase wallGeo = (HB_GeoBase)wall.GetGeoObject();
            // Stays an empty line when there is no edge line, so the station-area searches get an
            // empty outline.
            CommonDataNamedLine actualHullcurve = new CommonDataNamedLine();
            if(_EdgeLine != null)
            {
                // The normal line is used when the offset points toward the floor being checked:
                // negative for doUK, positive otherwise. Example: doUK with -0.5 gives the normal
                // line. doUK with 0.4 and a 0.3 plate gives net 0.1, so the overlapping line.
                if (
                    (doUK && _Hoehenversatz < 0) ||
                    (!doUK && _Hoehenversatz > 0)
                    )                    
                {
                    actualHullcurve = this._EdgeLine.GetNormalLine();
                } 
                else
                {
                    if (this.GetNettoHeightOffset() >= 0)
                    {
                        actualHullcurve = this._EdgeLine.GetOverlappingLine();
                    }
                    else
                    {
                        actualHullcurve = this._EdgeLine.GetNormalLine();
                    }
                }
            }
            
            // Moves the chosen line into the parent floor's coordinates to compare it with the
            // wall lines built below.
            CommonDataNamedLine actualNamedLine = GeoToolHB.TransformLineIN(actualHullcurve, parentFloor);
            GeoPoint3D wallStartPoint = new GeoPoint3D(wall._StartPoint);
            GeoPoint3D wallEndPoint = new GeoPoint3D(wall._EndPoint);
            // The length is measured before the points are transformed into floor coordinates.
            double wallDistance = GeoTool.Get().PointDistance(wallStartPoint, wallEndPoint);
            // Extensions at each end come from the wall geometry. Length 5 with
            // _EndOffsetXInclusiveWidth 5.2 gives an end value of 0.2, and _StartOffsetX 0.1 gives
            // a start value of -0.1.
            double mainLineEndDistance = wallGeo._EndOffsetXInclusiveWidth - wallDistance;
            double mainLineStartDistance = wallGeo._StartOffsetX * -1;
            wallFloor._CoordSys.TransformIn(wallStartPoint);
            wallFloor._CoordSys.TransformIn(wallEndPoint);
            GeoLine mainLine = new GeoLine(wallStartPoint, wallEndPoint);
            mainLine.ChangeLength(mainLineStartDistance, mainLineEndDistance);
            // A second line at the wall thickness stands for the other face. Both faces are tested
            // against the outline.
            GeoLine parallelLine = mainLine.CreateParallel(wall.GetThickness());

            mainStationAreaList = GeoToolHB.getLinkedWallStationAreaList(this, actualNamedLine, mainLine);
            parallelStationAreaList = GeoToolHB.getLinkedWallStationAreaList(this, actualNamedLine, parallelLine);

            // The wall counts as inside only if both face lines produced at least one station
            // area.
            if (mainStationAreaList.Count == 0 || parallelStationAreaList.Count == 0)
            {
                return false;
            }
            return true;

            
        }

        #endregion

        #region Draw
        /// <summary>
        /// Method for drawing the object.
        /// </summary>
        /// <param name="GL">The local display list.</param>
        /// <param name="isTemp">Determines whether this object is a temporate object (e.g. for rubber band).</param>
        /// <returns>
        /// 
        /// </returns>
        public bool drawMe(localDisplayList GL, bool isTemp)
        {
            // Adaptive modes are off and the configured line width is set for everything added to
            // this group.
            displayObjectGroup myGroup = GL.StartGroup(this);
            GL.AddAdaptiveModes(false, false);
            GL.AddLineWidth(HB_Options._LineWidth);
            // The temporary path draws the outline border in magenta, unfilled, choosing the edge
            // line by the sign of the net offset as GetView2DPolylines does.
            if(isTemp)
            {
                GL.AddBorderFillModes(true, false);
                GL.AddColorDef(Color.Magenta);
                if (this.GetNettoHeightOffset() >= 0)
                {
                    GL.AddPolyline2D(GeoToolHB.ConvertNamedLineToPolyline(myEdgeLine.GetOverlappingLine()));
                }
                else
                {
                    GL.AddPolyline2D(GeoToolHB.ConvertNamedLineToPolyline(myEdgeLine.GetNormalLine()));
                }                
            }
            // The group is closed before the walls draw themselves, so they are not part of this
            // object's group.
            GL.StopGroup();
            if (!isTemp)
            {
                // Only walls whose geometry is a wall geometry and which are visible are drawn.
                // Each is marked active first, which also changes its export state.
                foreach (HB_Guid wallId in this._BauteilList._InternalList)
                {
                    HB_Bauteil wall = ((HB_GuidBauteil)wallId).GetBauteil();
                    if (wall != null)
                    {
                        HB_GeoBase wallGeo = wall.GetGeoObject();
                        if(wallGeo != null && wallGeo is HB_GeoWand && wall._IsVisible)
                        {
                            wall._IsActive = true;
                            bool erg = wall.drawMe(GL, wallGeo,isTemp);
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Method for drawing the temporate object (e.g. for rubber band).
        /// </summary>
        /// <param name="GL">The local display list.</param>
        /// <returns>
        /// 
        /// </returns>
        public bool drawMeTemp(localDisplayList GL)
        {
            // Draws nothing and always reports success.
            return true;
        }
        #endregion

        #region Set
        /// <summary>
        /// Load corresponding objects.
        /// </summary>
        public void LoadMe()
        {
            // Only sets the flag; the wall regeneration it enables happens in the next
            // CalculateMe.
            this.loaded = true;
        }

        /// <summary>
        /// The full calculation of the floor offset.
        /// </summary>
        /// <param name="fullCalculation">if set to <c>true</c> [full calculation] Also the objects will be recalculated which are linked to this floor offset.</param>
        public bool CalculateMe(bool fullCalculation)
        {
            // The coordinate system comes first, then the linked objects, and only then the walls
            // are rebuilt or recalculated.
            CreateCoordSystem();

            if (fullCalculation)
            {
                calculateLinkObjectsAnew();

            }

            // Loaded branch: every listed wall's objects are deleted and the list is cleared
            // before new walls are built, so no old walls remain beside the new ones.
            if (this.loaded)
            {
                foreach (HB_Guid bauteilID in this.bauteilList._InternalList)
                {
                    HB_GuidBauteil guidBauteil = (HB_GuidBauteil)bauteilID;
                    Fachkonzept._Instance.deleteBauteilObjects(guidBauteil._InternalGuid, this);
                }
                this.bauteilList.Clear();
                List<String> newNameList = new List<string>();
                // Walls are generated only for a strictly positive net offset. For example, a 0.3
                // offset over a 0.3 plate gives 0, leaving no walls and an empty name list.
                if (this.GetNettoHeightOffset() > 0)
                {
                    for (int edgeIndex = 0; edgeIndex < this._EdgeLine.EdgeList.Count; edgeIndex++)
                    {
                        HB_FloorEdge edge = this._EdgeLine.EdgeList[edgeIndex];
                        String wallName = "";
                        // The name at the same edge index is reused if there is one; otherwise a
                        // fresh name is drawn.
                        if (edgeIndex < this.bauteilNameList.Count)
                        {
                            wallName = this.bauteilNameList[edgeIndex];
                        }
                        else
                        {
                            wallName = Fachkonzept._Instance.getNextBauteilName();
                        }
                        if (createWallAtEdge(edge, wallName))
                        {
                            newNameList.Add(wallName);
                        }

                    }
                }

                // Holds names only for edges that produced a wall, in edge order.
                this.bauteilNameList = newNameList;
            }
            else
            {
                // Not-loaded branch: nothing is rebuilt. Each resolvable wall is fully
                // recalculated and its name recorded, which replaces any stored name list.
                this.bauteilNameList.Clear();
                foreach (HB_Guid wallID in this.bauteilList._InternalList)
                {
                    HB_Bauteil wall = ((HB_GuidBauteil)wallID).GetBauteil();
                    if (wall != null)
                    {
                        bool erg = wall.CalculateMe(true);
                        this.bauteilNameList.Add(wall._Name);
                    }
                }
            }
            // Marks the object loaded so the next calculation regenerates the walls.
            this.LoadMe();
            return true;
        }

        /// <summary>
        /// Recalculate this object.
        /// </summary>
        /// <param name="fullCalculation">Flag if the objects depending to this object also have to be calculate.</param>
        public void recalculate(bool fullCalculation)
        {
            // The result of CalculateMe is not used.
            bool erg = this.CalculateMe(fullCalculation);
        }

        /// <summary>
        /// Calculate the objects which are linked to this floor offset.
        /// </summary>
        public void calculateLinkObjectsAnew()
        {
            HB_Geschoss parentFloor = this.GetParentGeschoss();
            // The component that owns the ground plate is recalculated first, before the floor's
            // ground layers.
            HB_GeoPlatte plate = this.GetGround();
            if (plate != null)
            {
                HB_Bauteil wall = (HB_Bauteil)plate.GetObjectBase();
                if (wall != null)
                {
                    wall.CalculateMe(true);
                }
            }
            foreach (HB_Bauteil wall in Fachkonzept._Instance.getAllGroundLayerAtFloor(parentFloor))
            {
                bool erg = wall.CalculateMe(true);
            }
            // Walls of this floor are checked with doUK true and walls of the next lower floor
            // with doUK false. IsWallInside then picks the edge line that fits each side of the
            // offset.
            List<HB_Bauteil> newWallsList = Fachkonzept._Instance.getAllWallsAtFloor(parentFloor);
            HB_Geschoss nextFloor = parentFloor.GetParentGebaeude().GetNextLowerFloor(parentFloor);
            List<HB_Bauteil> oldWallsList = Fachkonzept._Instance.getAllWallsAtFloor(nextFloor);

            CheckIfWallsAreInside(newWallsList, true);
            CheckIfWallsAreInside(oldWallsList, false);
        }

        #endregion

        private bool createWallAtEdge(HB_FloorEdge edge, String wallName)
        {
            // Only edges flagged Inside get a wall; others return false, so their names are not
            // kept.
            if (edge.Inside)
            {
                HB_Bauteil wall = new HB_Bauteil();
                wall._Name = wallName;
                wall._Priority = 1;
                HB_GeoWand wallGeo = new HB_GeoWand();
                // The wall takes the masonry layer, not layerModelLink, and its segment belongs to
                // the parent floor, while the wall itself belongs to this offset.
                wallGeo._LayerModelLink = new HB_GuidLayerDef(this.mauerwerkModelLink._InternalGuid);
                HB_Segment segment = new HB_Segment();
                segment._StartPoint = new GeoPoint3D(edge.SP);
                segment._EndPoint = new GeoPoint3D(edge.EP);
                segment._ParentLink = new HB_GuidParent(this.parentGeschossLink._InternalGuid);
                HB_Geschoss parentFloor = this.GetParentGeschoss();
                wall._ParentLink = new HB_GuidParent(this.myID);
                wall._IsActive = this._IsActive;
                // The bottom starts at the floor's _OKBodenplatte and drops by a negative offset
                // only. Example: 0.0 with offset -0.8 gives -0.8; with offset +0.8 it stays 0.0.
                double utkWall = parentFloor._OKBodenplatte;
                if (this.hoehenversatz < 0)
                {
                    utkWall += this.hoehenversatz;
                }
                HB_GeoPlatte ground = this.GetGround();
                // Height is the absolute offset minus the plate thickness, clamped at 0. Offset
                // ±0.8 with a 0.25 plate gives 0.55; with a 1.0 plate it gives 0.
                double wallHeight = this.hoehenversatz;
                if (wallHeight < 0)
                {
                    wallHeight *= -1;
                }
                if (ground != null)
                {
                    wallHeight -= ground._Thickness;
                }
                if (wallHeight < 0)
                {
                    wallHeight = 0;
                }
                Fachkonzept._Instance.createWandAtGeschossversatz(segment, this, utkWall, wallHeight, wall, wallGeo);
                return true;
            }
            return false;
        }

        private bool checkExtend(
            GeoPoint point, GeoPoint cutPoint, List<HB_Bauteil> geschossWandList)
        {
            // Returns false when either point is null.
            bool doShow = false;
            if (cutPoint != null && point != null)
            {
                double wallThick = 0;
                // Takes the thickness of the first floor wall whose axis or parallel face line
                // lies within 0.01 of cutPoint.
                foreach (HB_Bauteil geschossWall in geschossWandList)
                {
                    HB_GeoWand geschossWallGeo = (HB_GeoWand)geschossWall.GetGeoObject();
                    GeoObjectPolyline pl = new GeoObjectPolyline();
                    pl.PL.Add(new GeoPoint(((GeoPoint)geschossWall._StartPoint).X, ((GeoPoint)geschossWall._StartPoint).Y));
                    pl.PL.Add(new GeoPoint(((GeoPoint)geschossWall._EndPoint).X, ((GeoPoint)geschossWall._EndPoint).Y));
                    GeoObjectPolyline leftPeelPL = pl.CreateParallel(geschossWallGeo._Thickness);
                    GeoPoint cutPointCheck = new GeoPoint();
                    double distance = 1;
                    GeoTool.MeetPointDef check = GeoTool.Get().CheckPointOnLineDistance(pl.PL[0], pl.PL[1], cutPoint, ref cutPointCheck, out distance);
                    if (distance <= 0.01)
                    {
                        wallThick = geschossWallGeo._Thickness;
                        break;
                    }

                    GeoTool.MeetPointDef check2 = GeoTool.Get().CheckPointOnLineDistance(leftPeelPL.PL[0], leftPeelPL.PL[1], cutPoint, ref cutPointCheck, out distance);
                    if (distance <= 0.01)
                    {
                        wallThick = geschossWallGeo._Thickness;
                        break;
                    }

                }
                // True when point lies within that thickness of cutPoint. With no matching wall
                // the thickness stays 0, so only coinciding points qualify.
                if (GeoTool.Get().PointDistance(cutPoint, point) <= wallThick)
                {
                    doShow = true;
                }
            }
            return doShow;
        }

        /// <summary>
        /// Creates the copy.
        /// </summary>
        /// <returns>
        /// HB_Geschossversatz
        /// </returns>
        public HB_Geschossversatz CreateCopy()
        {
            return this.CreateCopy(false);
        }

        /// <summary>
        /// Creates the copy.
        /// </summary>
        /// <param name="addData">if set to <c>true</c> [add data].</param>
        /// <returns>
        /// HB_Geschossversatz
        /// </returns>
        public HB_Geschossversatz CreateCopy(bool addData)
        {
            // The old-to-new ID pair is recorded in the temporary copy link list.
            HB_Geschossversatz offset = new HB_Geschossversatz();

            HB_CopyLink link = new HB_CopyLink(this.myID, offset.myID);
            Fachkonzept._Instance._HBData._TempCopyLinkList.Add(link);

            // Geometry and links are copied through CreateCopy. The wall list, name list and
            // ground plate link keep fresh defaults, and the start point is rebuilt from its X, Y
            // and Z.
            offset.name = this.name;

            offset.hoehenversatz = this.hoehenversatz;
            offset.versatzrichtung = this.versatzrichtung;

            if (this.startPoint != null)
            {
                offset.startPoint = new GeoPoint3D(((GeoPoint)this.startPoint).X, ((GeoPoint)this.startPoint).Y, ((GeoPoint)this.startPoint).Z);
            }

            offset.hullcurve = this.hullcurve.CreateCopy();
			offset.myEdgeLine = this.myEdgeLine.CreateCopy();
			offset.layerModelLink = (HB_GuidLayerDef)this.layerModelLink.CreateCopy();
			offset.mauerwerkModelLink = (HB_GuidLayerDef)this.mauerwerkModelLink.CreateCopy();
			offset.parentGeschossLink = (HB_GuidGeschoss)this.parentGeschossLink.CreateCopy();
            offset.bauteileAreVisible = this.bauteileAreVisible;

            // Marks the copy loaded, so its first CalculateMe builds its own walls instead of
            // recalculating a list it does not have.
            offset.LoadMe();

            return offset;
        }

        #region Set
        /// <summary>
        /// Creates the cordinate system.
        /// </summary>
        /// <param name="origin">Space-point to base the cordinate system on.</param>
        /// <param name="direction">Direction-point for rotating the cordinate system.</param>
        public void CreateCoordSystem(GeoPoint3D origin, GeoPoint3D direction)
        {
            // With a null origin coordSys is left unchanged. Without a direction, the plane is
            // defined by the origin alone.
            if (origin != null)
            {
                this.coordSys = new galnono.CoordinateSystemTool.CoordinateSystem3D();
                galnono.PlaneDefinition plDef = new galnono.PlaneDefinition();
                if (direction == null)
                {
                    plDef.CreateByOrigin(origin);
                }
                else
                {
                    plDef.CreateByOriginAndRotation(origin, direction);
                }
                coordSys.Define3D(plDef);
            }
        }

        #endregion
        /// <summary>
        /// Gets the mauerwerk thickness.
        /// </summary>
        /// <returns>
        /// 
        /// </returns>
        public double GetMauerwerkThickness()
        {
            // Thickness of the layer behind mauerwerkModelLink, or 0 when unresolved. It is used
            // to widen outlines and as the layer of generated walls.
            double thick = 0;
            garvotor_interface_oberbauten3D_oberbau layer = this.mauerwerkModelLink.GetLayerDef();
            if (layer != null)
            {
                thick = layer.IF_GetDicke();
            }
            return thick;
        }

        /// <summary>
        /// Gets the bodenplatte.
        /// </summary>
        /// <returns>
        /// 
        /// </returns>
        public HB_GeoPlatte GetBodenplatte()
        {
            // The as-cast yields null when the linked object is not a plate.
            HB_GeoPlatte plate = this.bodenplatteLink.GetGeoObject() as HB_GeoPlatte;
            if (plate != null)
            {
                return plate;
            }
            return null;
        }

        /// <summary>
        /// Gets the ground.
        /// </summary>
        /// <returns>
        /// 
        /// </returns>
        public HB_GeoPlatte GetGround()
        {
            // Falls back to asking the parent floor for the plate under the moved outline and
            // caches its ID. Later calls use the cached link even if the outline changes.
            HB_GeoPlatte ground = GetBodenplatte();
            if (ground == null)
            {
                HB_Geschoss parentFloor = GetParentGeschoss();
                if (parentFloor != null)
                {
                    ground = (HB_GeoPlatte)parentFloor.GetGroundByCheckingLine(this.getActualHullcurve());
                    if (ground != null)
                    {
                        this.bodenplatteLink = new HB_GuidGeoObject(ground._MyID);
                    }
                }
            }
            return ground;
        }

        /// <summary>
        /// Gets the netto height offset.
        /// </summary>
        /// <returns>
        /// 
        /// </returns>
        public double GetNettoHeightOffset()
        {
            // Example: offset -0.6 with a 0.2 plate gives 0.4; offset 0.1 with a 0.2 plate gives
            // -0.1; offset -0.6 with no plate gives 0.6.
            HB_GeoPlatte ground = GetGround();
            double netlHeightOffest = this.hoehenversatz;
            if (this.hoehenversatz < 0)
            {
                netlHeightOffest = netlHeightOffest * (-1);
            }
            if (ground != null)
            {
                return netlHeightOffest - ground._Thickness;
            }
            return netlHeightOffest;
        }

        /// <summary>
        /// Gets the actual hullcurve.
        /// </summary>
        /// <returns>
        /// 
        /// </returns>
        public CommonDataNamedLine getActualHullcurve()
        {
            // Moves the stored outline to startPoint; getActual3DHullcurve uses a floor's start
            // point instead.
            return GeoToolHB.TransformToStartPoint(this.hullcurve, this.startPoint);
        }

        /// <summary>
        /// Gets the actual3 d hullcurve.
        /// </summary>
        /// <returns>
        /// 
        /// </returns>
        public CommonDataNamedLine getActual3DHullcurve()
        {
            HB_Geschoss parentFloor = null;
            // Searches the active building rather than the parent floor and takes the first floor
            // whose level is EG.
            foreach (HB_Geschoss floor in Fachkonzept._Instance._HBData._ActGebaeude._GeschossList)
            {
                if(floor._MyEbene == HB_Geschoss.Ebene.EG)
                {
                    parentFloor = floor;
                    break;
                }
            }
            CommonDataNamedLine actualHullcurve = null;
            if(parentFloor != null)
            {
                // Without an EG floor, the stored outline is returned unmoved.
                actualHullcurve = GeoToolHB.TransformToStartPoint(this.hullcurve, parentFloor._StartPoint);
            } else
            {
                actualHullcurve = this.hullcurve;
            }

            return actualHullcurve;
        }

        /// <summary>
        /// Sets the transformed edge line.
        /// </summary>
        /// <param name="edgeLine">The edge line.</param>
        /// <param name="coordSystem_Object">The coord system_ object.</param>
        public void SetTransformedEdgeLine(HB_FloorEdgeLine edgeLine, HB_interface_coordSystemObject coordSystem_Object)
        {
            HB_FloorEdgeLine transEdge = new HB_FloorEdgeLine();
            HB_Geschoss floor = this.GetParentGeschoss();

            // The new object is replaced at once: the passed edge line itself is transformed and
            // stored.
            transEdge = edgeLine;

            // Points leave the target's system first and the floor's system second, the reverse of
            // the order used in GetTransformedCustomAussparungsLine.
            foreach (HB_FloorEdge edge in transEdge.EdgeList)
            {
                coordSystem_Object._CoordSys3D.TransformOut(edge.SP);
                coordSystem_Object._CoordSys3D.TransformOut(edge.EP);
                floor._CoordSys.TransformOut(edge.SP);
                floor._CoordSys.TransformOut(edge.EP);
            }
            myEdgeLine = transEdge;


        }
        /// <summary>
        /// Recalculates the walls which lie inside this floor offset.
        /// </summary>
        public bool CheckIfWallsAreInside(
            List<HB_Bauteil> wallList, bool doUK)
        {
            bool isInside = false;
            // Each wall found inside is fully recalculated. The result is true if any wall was
            // inside, and false for an empty list.
            foreach (HB_Bauteil wall in wallList)
            {
                List<HB_Stationsbereich> mainStationAreaList = new List<HB_Stationsbereich>();
                List<HB_Stationsbereich> parallelStationAreaList = new List<HB_Stationsbereich>();
                if (this.IsWallInside(
                    wall,
                    out mainStationAreaList,
                    out parallelStationAreaList, doUK))
                {
                    bool erg = wall.CalculateMe(true);
                    isInside = true;
                }
            }
            return isInside;
        }

        /// <summary>
        /// Determines whether [is point inside] [the specified point].
        /// </summary>
        /// <param name="point">The point.</param>
        /// <returns>
        /// 
        /// </returns>
        public bool isPointInside(GeoPoint point)
        {
            // Tolerance 0.0, so points on the moved outline also count as inside.
            if (GeoToolHB.isPointInsideOrOnPolyline(this.getActualHullcurve(), point, 0.0))
            {
                return true;
            }
            return false;
        }
        #endregion
    }
}
