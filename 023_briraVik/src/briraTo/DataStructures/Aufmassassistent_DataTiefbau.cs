/*
 * Holds the data objects behind the DGM display: a notification wrapper, a drawable and
 * serializable DGM object with its property editor, a Stempelfeld drawn beside it, an obsolete DGM
 * wrapper, and per-sheet option lists. PointAndLineDGM.drawObject draws the internal horizon and
 * then walks the project's data options. Depending on each option's enum type, it labels single
 * triangle areas or single edge lengths, or it collects total-area lines into a flag text anchored
 * at firstPoint. If the flag is set, it also creates a Stempelfeld once and draws it on every
 * call. The property editor copies values from the object and writes them back only in
 * SaveChanges. InternalDataOptionObjekt persists each option's enum as a type string and a value
 * string, rebuilds the enum when reading, and bases equality on the enum text and the enum type.
 */
using System;
using System.Collections.Generic;
using valtenia.VectorGeometry;
using GeometrieManager;
using solsaBex;
using lorlaZa;
using caldero;
using static talbeNia.filterFramework;
using zalroRia;
using dalbetia;
using fennoNor;
using galnono;
using brilaLor;

namespace briraTo.DataStructures
{
    /// <summary>
    /// Sends an object through the notification manager and keeps the last sent object, which
    /// receivers can read back through InternalObject.
    /// </summary>
    public class NotificationAufmassassistent_LineSegment_Class : NotificationBaseClass
    {
        object internalObject;
        public NotificationAufmassassistent_LineSegment_Class() { }
        public object InternalObject { get { return internalObject; } }

        public bool CallAufmassassistentNotification(object obj)
        {
            // Stored before firing so that receivers reading InternalObject during
            // FireNotification already see the current object.
            internalObject = obj;
            // When the manager reports that nothing was fired and obj implements
            // dalbetia_interface, the object is notified directly with null data and the call
            // counts as handled. Only an unfired object without that interface returns false.
            if (!NotificationObjectManager._Instance.FireNotification(obj, this))
            {
                if (obj is dalbetia_interface)
                {
                    ((dalbetia_interface)obj).CallOnNotification(null);       // versenden und aufruf von notification-routine veranlassen   
                    return true;
                }
            }
            else
                return true;
            return false;
        }
    }

    /// <summary>
    /// A PointAndLineBase object whose geometry is an internal horizon. firstPoint anchors both the
    /// flag text and the Stempelfeld.
    /// </summary>
    public class PointAndLineDGM : PointAndLineBase, SerializationInterface, solsaBex.isl_interface_property, lorlaZa.garvotor_interface_drawable,
        dalbetia_interface, IFilterSpatialInsidePolygon, IFilterBase
    {
        /// <summary>
        /// Created lazily in drawObject the first time showStempelfeld is set, and reused
        /// afterwards. Its insert point is copied from firstPoint only at creation, so later
        /// changes to firstPoint don't move it.
        /// </summary>
        private Aufmassassistent_StempelFeld stempel;
        /// <summary>
        /// Persisted in serialization and switched through the property editor's ShowStempelFeld
        /// entry.
        /// </summary>
        private bool showStempelfeld;

        /// <summary>
        /// Creates the point and the horizon up front, so a new object can be drawn, edited or
        /// serialized without further setup.
        /// </summary>
        public PointAndLineDGM()
        {
            firstPoint = new PointAndLinePoint();
            internaldgm = solsaBex.InterfaceModuleDGM._Instance.IF_CreateHorizon();
        }

        public override void DefineSerializationData(SerializationCallback cb)
        {
            // Version 1 stores showStempelfeld and then firstPoint, in the same order when reading
            // and writing, before the base data. A new field needs a new version branch, or older
            // data would be read out of order.
            cb.HandleVersion(1);
            if (cb.SerializationVersion == 1)
            {
                showStempelfeld = cb.AddBool(showStempelfeld);
                firstPoint = (PointAndLinePoint)cb.AddObject(firstPoint);
            }
            base.DefineSerializationData(cb);
        }

        #region properties
        public PointAndLinePoint firstPoint { get; set; }
        public solsaBex.isl_interface_dgmHorizon internaldgm { get; set; }
        #endregion

        #region functions

        /// <summary>
        /// Only the Normal and ShortInfo modes get an editor; any other data mode returns null.
        /// </summary>
        public override solsaBex.garvotor_interface_graphicInteractivePropertyData GetPropertyData(solsaBex.garvotor_interface_property_data info)
        {
            graphicInteractivePropertyData propertyData = null;
            switch (info.DataMode)
            {
                case solsaBex.garvotor_interface_property_data.DataModeDef.Normal:
                case solsaBex.garvotor_interface_property_data.DataModeDef.ShortInfo:
                    propertyData = graphicInteractivePropertyData.Create(new PropertyDataPointAndLineDGM(this));
                    break;
            }
            return propertyData;
        }

        public override void CallOnNotification(NotificationBaseClass data)
        {
            base.CallOnNotification(data);
        }

        public bool drawObject(localDisplayList graphiclist)
        {
            // The horizon is drawn inside a group tied to this object, so picking the drawn
            // triangles resolves to this object.
            graphiclist.StartGroup(this);
            internaldgm.IF_DrawObject(graphiclist);
            graphiclist.StopGroup();

            System.Text.StringBuilder flagText = new System.Text.StringBuilder();
            List<InternalDataOptionObjekt> dataOptions = Aufmassassistent_DataPROJECTManagement._Instance.getDataOption();
            // The flag text starts with the base class's string for the current options; the
            // total-area lines below are appended to it.
            flagText.Append(getBaseStreamBuilderString(dataOptions));
            GeoTool geoTool = GeoTool.Get();

            // The area calculation must run before the calculation data is read. Both areas are
            // read once here and reused for every total-area option. The cast throws if the
            // calculation data is not a TriangulationNeighbourTool.
            internaldgm.IF_CalculateAreaData();
            string area2D = string.Format("{0}", ((TriangulationNeighbourTool)internaldgm.IF_GetInternalCalculationData()).AreaValue2D);
            string area3D = string.Format("{0}", ((TriangulationNeighbourTool)internaldgm.IF_GetInternalCalculationData()).AreaValue3D);

            foreach (InternalDataOptionObjekt option in dataOptions)
            {
                // These two option types produce no labels in this method.
                if (option.typeOfEnumeration == typeof(Aufmassassistent_DataAttributeBase.AlleElemente)
                    || option.typeOfEnumeration == typeof(Aufmassassistent_DataAttributeBase.DGM))
                    continue;

                // Single-area option: each triangle's area is written at its centre with text
                // height 0.2, but only when the option value is zweiDimensional. Any other value
                // still runs the loop and draws nothing.
                if (option.typeOfEnumeration == typeof(Aufmassassistent_DataAttributeBase.DGM_Einzelflaechen))
                {
                    foreach (valtenia.VectorGeometry.Triangle triangle in internaldgm.IF_GetTriangleList())
                    {
                        valtenia.VectorGeometry.Point center = triangle.Center;
                        string triangleArea = string.Format("{0}", triangle.Area);
                        // The option value is parsed from its text by the option's enum type. The
                        // parse gives the same result for every triangle; it throws if the text is
                        // not a member of that enum.
                        Aufmassassistent_DataAttributeBase.DGM_Einzelflaechen areaOption = (Aufmassassistent_DataAttributeBase.DGM_Einzelflaechen)
                            Enum.Parse(option.typeOfEnumeration, option.enumObject.EnumerationValue.ToString());
                        if (areaOption == Aufmassassistent_DataAttributeBase.DGM_Einzelflaechen.zweiDimensional)
                            graphiclist.AddText2D("" + triangleArea, center.X, center.Y, 0.2);
                    }
                    continue;
                }

                // Single-length option: each neighbour edge gets both its 2D and its 3D point
                // distance computed, and the one matching the option value is drawn along the
                // edge. The two calls differ only in the text and in the fifth argument (2 or 8).
                if (option.typeOfEnumeration == typeof(Aufmassassistent_DataAttributeBase.DGM_Einzellaengen))
                {
                    foreach (TriangulationNeighbourTool.NeighbourEdge edge in ((TriangulationNeighbourTool)internaldgm.IF_GetInternalCalculationData()).ListOfNeighbourEdges)
                    {
                        string length3D = string.Format("{0}", geoTool.PointDistance3D(edge.StartPoint, edge.EndPoint));
                        string length2D = string.Format("{0}", geoTool.PointDistance(edge.StartPoint, edge.EndPoint));
                        Aufmassassistent_DataAttributeBase.DGM_Einzellaengen lengthOption = (Aufmassassistent_DataAttributeBase.DGM_Einzellaengen)
                            Enum.Parse(option.typeOfEnumeration, option.enumObject.EnumerationValue.ToString());
                        if (lengthOption == Aufmassassistent_DataAttributeBase.DGM_Einzellaengen.zweiDimensional)
                            graphiclist.AddTextOnLine2D("" + length2D, edge.StartPoint, edge.EndPoint, 0.2, 2, true, false, true, true);
                        else if (lengthOption == Aufmassassistent_DataAttributeBase.DGM_Einzellaengen.dreiDimensional)
                            graphiclist.AddTextOnLine2D("" + length3D, edge.StartPoint, edge.EndPoint, 0.2, 8, true, false, true, true);
                    }
                    continue;
                }

                // Total-area option: each matching option adds one line to the flag text. A line
                // break is inserted only when text already exists, so there is no leading break.
                // Example: an empty base string plus options zweiDimensional and dreiDimensional
                // gives "<area2D>" NewLine "<area3D>".
                if (option.typeOfEnumeration == typeof(Aufmassassistent_DataAttributeBase.DGM_Gesamtflaeche))
                {
                    string totalText = null;
                    switch ((Aufmassassistent_DataAttributeBase.DGM_Gesamtflaeche)Enum.Parse(option.typeOfEnumeration, option.enumObject.EnumerationValue.ToString()))
                    {
                        case Aufmassassistent_DataAttributeBase.DGM_Gesamtflaeche.zweiDimensional:
                            totalText = "" + area2D;
                            break;
                        case Aufmassassistent_DataAttributeBase.DGM_Gesamtflaeche.dreiDimensional:
                            totalText = "" + area3D;
                            break;
                        case Aufmassassistent_DataAttributeBase.DGM_Gesamtflaeche.minHoehe:
                            totalText = "" + area3D;
                            break;
                        case Aufmassassistent_DataAttributeBase.DGM_Gesamtflaeche.mittlereHoehe:
                            totalText = "" + area3D;
                            break;
                        case Aufmassassistent_DataAttributeBase.DGM_Gesamtflaeche.maxHoehe:
                            totalText = "" + area3D;
                            break;
                    }
                    // An enum value not covered by the switch leaves totalText null and adds
                    // nothing.
                    if (totalText != null)
                    {
                        if (flagText.Length > 0)
                            flagText.Append(Environment.NewLine);
                        flagText.Append(totalText);
                    }
                }
            }

            // The flag is drawn only when some text was collected. Its point lies 0.2 to the right
            // of and 0.2 above firstPoint; for example, firstPoint (100, 50) puts the flag at
            // (100.2, 50.2). The text height is 0.2 and the flag offset 0.005.
            if (flagText.Length > 0)
            {
                InterFacePointBaseFactory flagPoint = InterFacePointBaseFactory.CreateInterfacePointBaseObject();
                flagPoint.X = firstPoint.X + 0.2;
                flagPoint.Y = firstPoint.Y + 0.2;
                double textHeight = 0.2;
                double flagOffset = 0.005;
                drawPosFlag(graphiclist, flagText, textHeight, flagOffset, firstPoint, firstPoint, flagPoint);
            }

            if (showStempelfeld)
            {
                // The Stempelfeld receives a new GeoPoint rather than firstPoint itself, so moving
                // it by grip never changes firstPoint.
                if (stempel == null)
                    stempel = new Aufmassassistent_StempelFeld(stempelfeld._Instance, new GeoPoint(firstPoint.X, firstPoint.Y));
                stempel.drawStempel(graphiclist);
                // Connects the Stempelfeld to this object in the notification manager on every
                // draw in which it is shown.
                NotificationObjectManager.AddConnection(stempel, this);
            }
            return true;
        }

        /// <summary>
        /// Uses only the first hull of the horizon. Without any hull it returns false and adds
        /// nothing. Otherwise it returns true whether or not the object was added. Only X and Y of
        /// the hull vertices are copied, so the inside test is two-dimensional.
        /// </summary>
        public bool FilterSpatialInsidePolygon(filterSpatialInsidePolygon filter)
        {
            List<isl_interface_dgmHorizonHull> hullList = internaldgm.IF_GetHullList();
            if (hullList.Count == 0)
                return false;

            List<IFGeometricCurveVertex> vertexList = hullList[0].IF_GetVertexList();
            GeoPoint[] hullPoints = new GeoPoint[vertexList.Count];
            for (int i = 0; i < vertexList.Count; i++)
                hullPoints[i] = new GeoPoint(vertexList[i].X, vertexList[i].Y);

            // The object is added only when the whole hull lies inside the filter polygon, not
            // when it merely overlaps it.
            if (filter.CheckInsideComplete(hullPoints))
                filter.addObject(this);
            return true;
        }

        /// <summary>
        /// Overwrites the coordinates of the existing firstPoint in place; the point itself is not
        /// replaced. It relies on firstPoint being set, which the constructor does.
        /// </summary>
        public void importPointCoord(double x, double y, double z)
        {
            firstPoint.x_Koord = x;
            firstPoint.y_Koord = y;
            firstPoint.z_Koord = z;
        }

        /// <summary>
        /// Property-grid editor that works on copies. Grid edits change only the local fields until
        /// SaveChanges writes them to the object.
        /// </summary>
        [System.ComponentModel.DefaultProperty("")]
        public class PropertyDataPointAndLineDGM : PointAndLineBase.PropertyDataPointAndLineBase
        {
            PointAndLineDGM currentDataObject;

            double xKoord = 0;
            double yKoord = 0;
            double zKoord = 0;
            YesNoDef showStempel;

            public PropertyDataPointAndLineDGM(PointAndLineDGM dataObjectBase) : base(dataObjectBase)
            {
                currentDataObject = dataObjectBase;

                // Snapshot taken at construction; later changes to the object are not reflected in
                // an editor that is already open.
                xKoord = currentDataObject.firstPoint.x_Koord;
                yKoord = currentDataObject.firstPoint.y_Koord;
                zKoord = currentDataObject.firstPoint.z_Koord;

                // Maps the boolean flag to the YesNoDef values shown in the grid.
                showStempel = currentDataObject.showStempelfeld == true ? YesNoDef.ja : YesNoDef.nein;
            }

            #region properties

            [System.ComponentModel.Description("der DGM Punkt")]
            [System.ComponentModel.DisplayName("DGM-Punkt-X")]
            [System.ComponentModel.Category("DGM - Punkt")]
            public double XKoord
            {
                get { return xKoord; }
                set { xKoord = value; }
            }

            [System.ComponentModel.Description("der DGM Punkt")]
            [System.ComponentModel.DisplayName("DGM-Punkt-Y")]
            [System.ComponentModel.Category("DGM - Punkt")]
            public double YKoord
            {
                get { return yKoord; }
                set { yKoord = value; }
            }

            [System.ComponentModel.Description("der DGM Punkt")]
            [System.ComponentModel.Category("DGM - Punkt")]
            [System.ComponentModel.DisplayName("DGM-Punkt-Z")]
            public double ZKoord
            {
                get { return zKoord; }
                set { zKoord = value; }
            }

            [System.ComponentModel.DisplayName("Stempelfeld anzeigen")]
            [System.ComponentModel.Category("Darstellung")]
            [System.ComponentModel.Description("das Stempelfeld am DGM")]
            public YesNoDef ShowStempelFeld
            {
                get { return showStempel; }
                set { showStempel = value; }
            }

            #endregion

            /// <summary>
            /// Base changes are saved first, then the coordinates and the flag. The flag becomes
            /// true only for YesNoDef.ja; every other value turns it off.
            /// </summary>
            public override void SaveChanges()
            {
                base.SaveChanges();
                currentDataObject.firstPoint.x_Koord = xKoord;
                currentDataObject.firstPoint.y_Koord = yKoord;
                currentDataObject.firstPoint.z_Koord = zKoord;
                currentDataObject.showStempelfeld = showStempel == YesNoDef.ja;
            }
        }
        #endregion
    }

    /// <summary>
    /// A Stempelfeld placed at InsertVertex, with grip support for moving and rotating it.
    /// </summary>
    public class Aufmassassistent_StempelFeld : brilaLor.stempelfeld, lorlaZa.garvotor_interface_grip
    {
        brilaLor.stempelfeld internStempelfeld;

        /// <summary>
        /// The constructor replaces this default with the caller's GeoPoint instance itself. Grip
        /// moves change that instance in place through set().
        /// </summary>
        public GeometrieManager.GeoPoint InsertVertex = new GeometrieManager.GeoPoint(0.0, 0.0);
        public double TextSize = 1.0;
        public double Rotation = 0.0;
        private double TemporaryTextLength = 2.0;
        localDisplayList graphicListObjekt;

        /// <summary>
        /// Stores the given stempelfeld, then writes default variables to
        /// brilaLor.stempelfeld._Instance. drawObject passes that same instance as stempel.
        /// </summary>
        public Aufmassassistent_StempelFeld(brilaLor.stempelfeld stempel, GeometrieManager.GeoPoint insertVertex)
        {
            internStempelfeld = stempel;
            this.InsertVertex = insertVertex;
            initializeStandardStempelfeld();
        }

        public void GripFunction(graphicInteractiveGripTool.GripDataObject grip)
        {

            {
                // When grip data is requested, exactly one grip is offered: index 0 at
                // InsertVertex. The method then returns.
                if (grip.gripTool.currentFunction == graphicInteractiveGripTool.CurrentFunctionDef.GetObjectGripData)
                {
                    grip.AddGripPoint(this.InsertVertex, 0);
                    return;
                }

                // When grips are changed, index 0 moves InsertVertex and index 1 sets Rotation
                // from the grip's angle. Other indexes and other grip functions are ignored.
                if (grip.gripTool.currentFunction == graphicInteractiveGripTool.CurrentFunctionDef.ChangeObjectByGrip)
                {
                    foreach (graphicInteractiveGripTool.GripPoint changedPoint in grip.ChangedGrippoints)
                    {
                        if (changedPoint.index == 0)
                        {
                            this.InsertVertex.set(changedPoint);
                        }
                        else if (changedPoint.index == 1)
                        {
                            this.Rotation = changedPoint.GetRotationAngle();
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Initialisierung von Standardinformationen, wie das aktuelle Handzeichen, 
        /// den Transformation des Textes.
        /// </summary>
        private void initializeStandardStempelfeld()
        {
            // Project data is loaded from the Stempel configuration path before any variable is
            // set.
            brilaLor.ProjectData.Instance.Load(WelvaNix.Pfade._Instance._KonfigurationspfadStempel + "");

            // The date variable holds today's date in the current culture's short date format.
            bool valueChange = brilaLor.stempelfeld._Instance.setVariableByType(
            solsaBex.InterfaceModuleStempelfeld.VariablenTypen.Datum,
                        System.DateTime.Now.ToShortDateString());

            //Standardgroesse
            double sizeValue = 1;
            // Size and rotation are set to the defaults 1 and 0, written as text.
            valueChange = stempelfeld._Instance.setVariableByType(
            solsaBex.InterfaceModuleStempelfeld.VariablenTypen.Size,
            sizeValue.ToString());

            //Standardwinkel
            valueChange = stempelfeld._Instance.setVariableByType(
                        solsaBex.InterfaceModuleStempelfeld.VariablenTypen.Rotation, "0");

            // Bekanntgabe des Handschrift ueber der Auswahl eines Text o. ae.
            valueChange = stempelfeld._Instance.setVariableByType(
                        solsaBex.InterfaceModuleStempelfeld.VariablenTypen.Handzeichen, "");

            // The editor variable takes the user name of the operating-system account running the
            // process.
            valueChange = brilaLor.stempelfeld._Instance.setVariableByType(
               InterfaceModuleStempelfeld.VariablenTypen.Bearbeiter, System.Environment.UserName);

            return;
        }

        /// <summary>
        /// Informationen  über das Stempelfeld zeichnen.
        /// </summary>
        /// <param name="graphiclist">Anzeigeliste.</param>
        public void drawStempel(localDisplayList graphiclist)
        {
            {
                // Keeps the parent list and draws into a child display list, which is added to the
                // parent before it is filled. Border and fill are both enabled in black.
                graphicListObjekt = graphiclist;
                localDisplayList unit = new localDisplayListImplementation();
                graphicListObjekt.AddDisplayList(unit, null);
                unit.AddBorderFillModes(true, true);
                unit.AddColorDef(System.Drawing.Color.Black, System.Drawing.Color.Black);
                // The group is tied to this object, so picking the Stempelfeld reaches
                // GripFunction.
                displayObjectGroup dog = unit.StartGroup(this);

                brilaLor.DrawFunctions._Instance.drawGeometry(unit, false);
                unit.StopGroup();

                // The transform is applied after all geometry has been drawn into the child list.
                // The whole Stempelfeld is therefore scaled by 0.01 and moved to InsertVertex
                // together.
                transformationDefinitionMoveRotateScale2D trans = new transformationDefinitionMoveRotateScale2D();
                trans.SetTranslation(this.InsertVertex.X, this.InsertVertex.Y);
                trans.SetScaleXY(0.01);
                unit.Transform(trans);
            }
        }

    }

    /// <summary>
    /// Wraps a horizon for drawing and serialization; drawing needs a horizon to be set.
    /// </summary>
    [Obsolete]
    public class Aufmassassistent_DataDGM : Aufmassassistent_DataObjectBase,
       SerializationInterface, lorlaZa.garvotor_interface_drawable, solsaBex.isl_interface_property
    {
        public solsaBex.isl_interface_dgmHorizon internalDGM;

        #region constructors

        public Aufmassassistent_DataDGM()
        {

        }
        public Aufmassassistent_DataDGM(solsaBex.isl_interface_dgmHorizon dgm)
        {
            internalDGM = dgm;
        }
        #endregion

        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);

            if (cb.SerializationVersion == 1)
            {

                // The horizon is stored as a nullable object, so an unset horizon is written and
                // read back as null. A non-null horizon must implement SerializationInterface for
                // the cast to succeed.
                internalDGM = (solsaBex.isl_interface_dgmHorizon)cb.AddObjectNullable((SerializationInterface)internalDGM);
            }
            base.DefineSerializationData(cb);
        }

        public override bool drawObject(localDisplayList GL)
        {
            internalDGM.IF_DrawObject(GL);
            return true;
        }

        public override solsaBex.garvotor_interface_graphicInteractivePropertyData GetPropertyData(solsaBex.garvotor_interface_property_data info)
        {
            // Every data mode gets the generic base editor.
            return graphicInteractivePropertyData.Create(new PropertyDataBase(this));
        }
    }

    /// <summary>
    /// Holds one sheet's list of data options and serializes it before the base data.
    /// </summary>
    public class Aufmassassistent_DataOptionBySheet : Aufmassassistent_DataOptionsBase, SerializationInterface
    {
        /// <summary>
        /// Starts empty, so a new object already has a list to hand out through
        /// InternalDataOptions.
        /// </summary>
        List<InternalDataOptionObjekt> internalDataptions = new List<InternalDataOptionObjekt>();
        public Aufmassassistent_DataOptionBySheet()
        {
        }

        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            if (cb.SerializationVersion == 1)
            {
                cb.AddGenericObjectList(internalDataptions);
            }

            base.DefineSerializationData(cb);
        }

        internal List<InternalDataOptionObjekt> InternalDataOptions
        {
            get { return internalDataptions; }
            set { internalDataptions = value; }
        }
    }

    /// <summary>
    /// One display option: a checked flag plus an enum value and its enum type.
    /// </summary>
    public class InternalDataOptionObjekt : SerializationInterface
    {
        public InternalDataOptionObjekt()
        {
        }
        /// <summary>
        /// Version 1 stores Ischecked first and then two strings, the enum type and the enum value,
        /// in the same order in both modes.
        /// </summary>
        public void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            if (cb.SerializationVersion == 1)
            {
                Ischecked = cb.AddBool(Ischecked);

                string enumType = string.Empty;
                string enumSelectedObject = string.Empty;
                // In read mode the enum is rebuilt from the two strings. If they no longer resolve
                // to an enum, enumObject and typeOfEnumeration keep their previous values.
                if (cb.IsReadMode())
                {
                    cb.AddString(ref enumType);
                    cb.AddString(ref enumSelectedObject);
                    Enum enumObj = Aufmassassistent_DataAttributeBase.GetEnumFromTypeAndValue(enumType, enumSelectedObject);
                    if (enumObj != null)
                    {
                        this.enumObject = new fennoNor.OwnEnumValue(enumObj);
                        // The type is taken from the rebuilt enum's runtime type, so after
                        // reading, the type and the value always belong together.
                        typeOfEnumeration = enumObj.GetType();
                    }
                }
                else if (cb.IsWriteMode())
                {
                    // Writes the full type name; a null type is written as a null string.
                    enumType = typeOfEnumeration?.ToString();
                    enumSelectedObject = enumObject.EnumerationValue?.ToString();
                    cb.AddString(ref enumType);
                    cb.AddString(ref enumSelectedObject);
                }
            }
        }

        internal bool Ischecked { get; set; }
        internal fennoNor.OwnEnumValue enumObject { get; set; }
        internal Type typeOfEnumeration { get; set; }
        public string DescriptionName { get { return descriptionString(); } }

        /// <summary>
        /// Builds the display text in one of three forms. With a sub-enumeration it is "sub-type
        /// description: type description: value description". With detailed info it is "type
        /// description: value description". Otherwise it is enumObject's own text.
        /// </summary>
        string descriptionString()
        {
            if (Aufmassassistent_DataAttributeBase.IsDetailedEnumerationInfo(typeOfEnumeration, enumObject.EnumerationValue?.ToString()))
            {
                Enum subEnum = null;
                if (Aufmassassistent_DataAttributeBase.IsSubEnumeration(typeOfEnumeration, enumObject.EnumerationValue?.ToString(), out subEnum))
                    return subEnum.GetEnumerationTypeDescription() + ": " + enumObject.EnumerationValue.GetEnumerationTypeDescription() +
                        ": " + enumObject.EnumerationValue.GetDescription();
                return enumObject.EnumerationValue.GetEnumerationTypeDescription() + ": " + enumObject.EnumerationValue.GetDescription();
            }
            return enumObject.ToString();
        }

        /// <summary>
        /// Two options are equal when their enum values are the same reference or have the same
        /// text, and their enum types match. The checked flag plays no part. A missing enumObject
        /// on either side always gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            InternalDataOptionObjekt objAsPart = obj as InternalDataOptionObjekt;
            if (objAsPart == null || enumObject == null || objAsPart.enumObject == null)
                return false;
            else
            {
                if (enumObject == objAsPart.enumObject || enumObject.ToString() == objAsPart.enumObject.ToString())
                {
                    return typeOfEnumeration == objAsPart.typeOfEnumeration;
                }
                return false;
            }
        }

        /// <summary>
        /// Typed overload with the same rules as Equals(object).
        /// </summary>
        public bool Equals(InternalDataOptionObjekt obj)
        {
            InternalDataOptionObjekt objAsPart = obj as InternalDataOptionObjekt;
            if (objAsPart == null || enumObject == null || objAsPart.enumObject == null)
                return false;
            else
            {
                if (enumObject == objAsPart.enumObject || enumObject.ToString() == objAsPart.enumObject.ToString())
                {
                    return typeOfEnumeration == objAsPart.typeOfEnumeration;
                }
                return false;
            }
        }

        /// <summary>
        /// Combines the hashes of the enum value and the enum type with XOR. It needs both
        /// properties to be set, or the call throws a NullReferenceException.
        /// </summary>
        public override int GetHashCode()
        {
            return enumObject.GetHashCode() ^ typeOfEnumeration.GetHashCode();
        }
    }
}
