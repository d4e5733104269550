/*
 * Models a rectangular access pit at one station on a supply pipe, with a length, width and depth.
 * Its outline is built from the pipe's axis point, axis direction and soil elevation at that
 * station. The same 3D polyline drives extents, transforms, drawing and the flat horizons used for
 * volumes. calcQuantitysOfLayers walks the pavement layers the pipe reports at the station,
 * creating quantity rows through createQuantity and triangulated layer volumes through
 * createVolume, which draw3D later renders. The parent pipe is reached through a link by ID, so it
 * must resolve before any outline or quantity work. A stored version lets older files rebuild the
 * link and station after loading.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using talneRa;
using solvino;
using gardeZo;
using selneVo;
using torvaRel;
using callator;
using solsaBex;
using quavoVan;
using System.Windows.Forms;
using DevExpress.XtraBars;
using lorlaZa;
using caldero;
using galnono;
using zalroRia;
using GeometrieManager;
using zendaZa;


namespace brisaVia
{
    /// <summary>
    /// Implements the supply-object, formula, plan-frame, extent, serialization, split-station and
    /// transform contracts for one pit. Start and end station are the same object, so the pit
    /// behaves as a point on the pipe.
    /// </summary>
    public class accessPit : ISupplyObject, IFormulaProvider, garvotor_interface_node_iconname, IPlanFrameAssignedObject,IGeoExtentable,SerializationInterface, isl_interface_SplitStationItem, garvotor_interface_transformable
    {       
        #region MyMembers

        private string name = "";
        public double myLength;
        public double myWidth;
        public double myDepth;
        private bool _isVisible = true;
        /// <summary>
        /// Version of the data last read. It stays 2 for new objects and drops below 2 only after
        /// reading older data, which tells RestoreStationAfterLoading to rebuild the station.
        /// </summary>
        private int serializationVersion = 2;
        /// <summary>
        /// Raw station value read from data older than version 2. It is held until
        /// RestoreStationAfterLoading can turn it into a Station on the resolved pipe.
        /// </summary>
        private double serializationStationValue;

        private UserFormulaManager formulaManager;

        public SupplyPipeLink myParentPipeLink = new SupplyPipeLink();
        public SupplyPipe.Station myStation = new SupplyPipe.Station();

        /// <summary>
        /// Closed four-corner outline at soil elevation; it stays empty until CreatePolylineSurface
        /// runs.
        /// </summary>
        private GeoObjectPolyline3D myShape3D = new GeoObjectPolyline3D();
        private string plotFrameName = "";
        private clsPositionContainerList positionListContainer = new clsPositionContainerList();

        /// <summary>
        /// Quantity rows created by createQuantity; the container's ClearAllQuantitys empties it.
        /// </summary>
        private List<Datenart11> mengenListe = new List<Datenart11>();

        /// <summary>
        /// Volume objects created by createVolume, rendered by draw3D and emptied by clearVolumes.
        /// </summary>
        private List<volumePitCalcObjects> volObjList = new List<volumePitCalcObjects>();


        /// <summary>
        /// Outward offset for cutback horizons, copied from the parent pipe by
        /// setCutBackAndActPipe.
        /// </summary>
        private double cutBackValue;

        /// <summary>
        /// Pipe read by calcQuantitysOfLayers. Only setCutBackAndActPipe assigns it, so that method
        /// must have run before any call with isCut false.
        /// </summary>
        private SupplyPipe actPipe;

        #endregion
        public accessPit()
        {

        }

        /// <summary>
        /// The link stores only the pipe ID, and CreatePolylineSurface resolves it at once. The
        /// pipe must therefore be reachable by that ID when this constructor runs.
        /// </summary>
        public accessPit(SupplyPipe parentPipe, string newName, double length, double depth, double width, SupplyPipe.Station stat)
        {
            myParentPipeLink = new SupplyPipeLink(parentPipe.ID);
            myLength = length;
            myDepth = depth;
            myWidth = width;
            myStation = stat;
            name = newName;

            CreatePolylineSurface();
        }
        public string SupplyName
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }

        public string ObjectType
        {
            get
            {
                return ScSupplyObjectTypes.AccessPit;
            }
        }

        #region Anzeigenamen

        public override string ToString()
        {
            // The same text serves as quantity name, quantity description, display name and node
            // name, so changing it changes all four.
            return "PIT: " + name + "-" + formatTool.formatedStr(myStation.DisplayStationValue,3);
        }
        #endregion

        #region ISupplyObject implementation
        [Browsable(false)]
        public bool IsVisible
        {
            get { return _isVisible; }
            set { _isVisible = value; }
        }

        [Browsable(false)]
        public IReadOnlyList<ISupplyObject> SubObjects
        {
            get
            {
                // Pits have no children; each call returns a new empty list.
                return new List<ISupplyObject>();
            }
        }

        [Browsable(false)]
        public List<Datenart11> MengenListe
        {
            get { return mengenListe; }
        }

        #endregion

        #region IFormulaProvider implemetation

        [Browsable(false)]
        public UserFormulaManager FormulaManager
        {
            // Created lazily with this pit as owner. Setting null makes the next read build a
            // fresh FormulaManagerVL.
            get
            {
                if (formulaManager == null)
                {
                    formulaManager = new FormulaManagerVL(this);
                }
                return formulaManager;
            }
            set { formulaManager = value; }
        }
        #endregion

        #region Positionsliste
        [Browsable(false)]
        public clsPositionContainerList PositionListContainer
        {
            get { return positionListContainer; }
        }
        #endregion

        #region Kopieren
        public virtual accessPit CreateCopy()
        {
            return CreateCopy(null);
        }

        /// <summary>
        /// With no parent pipe, the link and station are copied as they are; with one, the copy is
        /// attached to that pipe's ID. Quantities, volumes, the outline, the plot frame name and
        /// the formula manager are not carried over. The copy therefore needs CreatePolylineSurface
        /// before any geometry use; drawMe runs it on demand.
        /// </summary>
        public virtual accessPit CreateCopy(SupplyPipe parentPipe)
        {
            accessPit newAccess = new accessPit();
            if (parentPipe == null)
                newAccess.myParentPipeLink = (SupplyPipeLink)myParentPipeLink.CreateCopy();
            else
            {
                newAccess.myParentPipeLink = new SupplyPipeLink(parentPipe.ID);
            }
            newAccess.name = name;
            newAccess.myLength = myLength;
            newAccess.myWidth = myWidth;
            newAccess.myDepth = myDepth;
            newAccess.myStation = (SupplyPipe.Station)myStation.CreateCopy(parentPipe);
            newAccess.positionListContainer = positionListContainer.CreateCopy(parentPipe);
            return newAccess;
        }
        #endregion

        #region Serialisierungsinterface
        /// <summary>
        /// HandleVersion(2) runs first so that cb.SerializationVersion reports the version being
        /// read or written. Version 2 stores the parent link and the station objects; older data
        /// stored a parent GUID and a bare station value instead. On reading, the old version is
        /// remembered and a pre-2 GUID is turned into a link. The station is rebuilt later by
        /// RestoreStationAfterLoading, once pipes can be resolved.
        /// </summary>
        public void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(2);

            int oldVersion = cb.SerializationVersion;

            var tmpID = new Guid();
            if (cb.SerializationVersion == 2)
            {
                cb.AddString(ref name);
                myParentPipeLink = cb.AddObjectNullable(myParentPipeLink);
                cb.AddDouble(ref myLength);
                cb.AddDouble(ref myWidth);
                cb.AddDouble(ref myDepth);
                myStation = cb.AddObjectNullable(myStation);
                cb.AddGenericObjectList(positionListContainer.PosList);
            }
            else
            {
                cb.AddString(ref name);
                tmpID = cb.AddGUID(tmpID);
                cb.AddDouble(ref myLength);
                cb.AddDouble(ref myWidth);
                cb.AddDouble(ref myDepth);
                cb.AddDouble(ref serializationStationValue);
                cb.AddGenericObjectList(positionListContainer.PosList);
            }
            if (cb.IsReadMode())
            {
                serializationVersion = oldVersion;
                if (oldVersion < 2)
                {
                    myParentPipeLink = new SupplyPipeLink(tmpID);
                }
            }
        }
        /// <summary>
        /// Call this after loading, when the parent pipe can be found; pre-2 data then gets a
        /// Custom-origin station from the saved value. The version is set to 2 even if no pipe was
        /// found, so a second call never retries.
        /// </summary>
        public void RestoreStationAfterLoading()
        {
            if (serializationVersion < 2)
            {
                var pipe = GetParentPipe();
                if (pipe != null)
                {
                    myStation = new SupplyPipe.Station(pipe, serializationStationValue, IAxisStation.StationOrigins.Custom);
                }
                serializationVersion = 2;
            }
        }
        #endregion

        #region Funktionen für Mengen

        public void clearVolumes()
        {
            volObjList.Clear();
        }
        #endregion

        #region garvotor_interface_da11
        public string GetQuantityName()
        {
            return ToString();
        }

        public string GetQuantityDescription()
        {
            return GetQuantityName();
        }
        #endregion

        #region IConduit3D implementation

        public SupplyPipe GetParentPipe()
        {
            if (myParentPipeLink != null)
            {
                return myParentPipeLink.GetPipe();
            }
            return null;
        }

        #endregion

        public GeoExtents GetExtents()
        {
            var commonData = new CommonDataNamedLine(myShape3D);
            return commonData.GetExtents();
        }

        public void Transform(transformationDefinitionBase transformation)
        {
            myShape3D.Transform(transformation);
        }

        public void TransformProject(transformationDefinitionBase transformation)
        {
            myShape3D.TransformProject(transformation);
        }

		public PropertyList GetPropertyList()
		{
		    return new PropertyList();
		}

        public PropertyList CreatePropertyListWithValues()
        {
            return new PropertyList();
        }

        public string GetNodeIconName()
        {
            return "AccessPit";
        }

        public double GetOwnValue()
        {
            return 1d;
        }

        /// <summary>
        /// With groupPos true, only the first position for each OZ is kept. For example, positions
        /// with OZ values A, B, A return the first A and B.
        /// </summary>
        public System.Collections.Generic.List<IPositionFormula> GetFullFormulaList(bool groupPos = true)
        {
            System.Collections.Generic.List<IPositionFormula> retList = new System.Collections.Generic.List<IPositionFormula>();
            foreach(PositionContainer pos in positionListContainer.PosList)
            {
                if (groupPos)
                {
                    //Gruppiere Position
                    if (retList.Any(p => p.OZ == pos.OZ))
                        continue;
                }
                retList.Add(pos);
            }
            return retList;
        }

        /// <summary>
        /// Returns a new list holding the same quantity objects, so adding or removing entries
        /// leaves mengenListe unchanged.
        /// </summary>
        public System.Collections.Generic.List<Datenart11> GetFullMengenList()
        {
            System.Collections.Generic.List<Datenart11> retList = new System.Collections.Generic.List<Datenart11>();
            retList.AddRange(mengenListe);
            return retList;
        }

        #region IAssignedObject Implementation
        public bool IsPipe()
        {
            return false;
        }

        public string GetDisplayName()
        {
            return ToString();
        }
            
        public string GetObjectNodeName()
        {
            return ToString();
        }

        #endregion

        #region IGeoExtentable implementation

        /// <summary>
        /// Uses the centre of the outline's bounding box when that point lies inside the outline.
        /// Otherwise it uses the vertex that GetClosestVertexUniversal returns for a default
        /// GeoPoint. If that call returns false, the default-constructed point is returned.
        /// </summary>
        public GeoPoint GetPosflagPoint()
        {
            GeoPoint retPoint = new GeoPoint();

            //Mittelpunkt des Linienzugs berechnen
            var polyline2D = myShape3D.Create2DPolyline();
            GeoToolInside insideTool = new GeoToolInside();
            insideTool.AddLine(polyline2D);

            CommonDataNamedLine commonData = new CommonDataNamedLine();
            commonData.AddPolyline3D(myShape3D);
            var ext = commonData.GetExtents();
            if (insideTool.CheckPointInside(ext.CenterPoint))
            {
                //wenn der Schwerpunkt im Kasten liegt
                retPoint.set(ext.CenterPoint);
            }
            else
            {
                //ansonsten
                //lege den Kastenpunkt mit der kürzesten Entfernung zurück
                if (myShape3D.CreateConnectedCurve().GetClosestVertexUniversal(new GeoPoint(), ref retPoint))
                {

                }
            }
            return retPoint;
        }
        #endregion

        #region IPlanFrameAssignedObject
        public string GetPlotFrameName()
        {
            return plotFrameName;
        }

        public void SetPlotFrameName(string name)
        {
            plotFrameName = name;
        }
        #endregion

        #region Flächen
        /// <summary>
        /// Rebuilds the outline as a rectangle centred on the pipe axis point at this station, with
        /// length along the axis direction and width across it. All four corners sit at the soil
        /// elevation there, and a resolvable parent pipe is required.
        /// </summary>
        public void CreatePolylineSurface()
        {
            myShape3D.PL.Clear();


            var myPipe = GetParentPipe();
            GeoPoint3D axisPoint = myPipe.GetAxisPointAtStation(myStation);
            double axisRiwi = myPipe.getAxisRiwiAtStation(axisPoint, myStation);

            // The half-diagonal angle is converted from radians to gon, where 200 gon equals pi.
            // Example: length 2 and width 2 give atan(1) = pi/4, which is 50 gon, and dist =
            // sqrt(8)/2 ≈ 1.414. The corners then lie at axis direction +50, +150, +250 and -50
            // gon.
            double dirAngle = Math.Atan(myWidth / myLength) * 200.0d / Math.PI;
            double dist = Math.Sqrt(myWidth * myWidth + myLength * myLength) / 2d;
            double soilElev = myPipe.GetSoilElevationAtStation(myStation);

            // Each corner lies dist from the axis point. The corners are taken in order around the
            // rectangle, so the closed polyline does not cross itself.
            var p1 = GeodeticTools.GetNewPointByDirectionAndAngle(axisPoint, dist, GeodeticTools.AddToDirectionAngle(axisRiwi, dirAngle));
            var p2 = GeodeticTools.GetNewPointByDirectionAndAngle(axisPoint, dist, GeodeticTools.AddToDirectionAngle(axisRiwi, 200.0d - dirAngle));
            var p3 = GeodeticTools.GetNewPointByDirectionAndAngle(axisPoint, dist, GeodeticTools.AddToDirectionAngle(axisRiwi, 200.0d + dirAngle));
            var p4 = GeodeticTools.GetNewPointByDirectionAndAngle(axisPoint, dist, GeodeticTools.AddToDirectionAngle(axisRiwi, 0.0 - dirAngle));

            myShape3D.PL.Add(new GeoPoint3D(p1, soilElev));
            myShape3D.PL.Add(new GeoPoint3D(p2, soilElev));
            myShape3D.PL.Add(new GeoPoint3D(p3, soilElev));
            myShape3D.PL.Add(new GeoPoint3D(p4, soilElev));

            //Polyline schließen
            bool bc = myShape3D.Close();

            //setzt Uvalue neu. Nachträgliche Änderungen an der Pit-Polyline führen ansonsten zu falschen Uvalue am Pit
            bool bf = FormulaManager.DefineProperties();
        }

        /// <summary>
        /// Triangulates the space between the upper and lower horizons into a volume named after
        /// the lower layer and this pit, coloured like the lower layer. It is stored with the
        /// quantity, the display station and the place name for the parent pipe's OrtID. A
        /// triangulation exception only shows a message, and the volume is still added.
        /// </summary>
        private void createVolume(accessPitHorizon upperLayer, accessPitHorizon lowerLayer, WeldeLin.QuantityContainer mainQuantity)
        {

            VolumeObject3D _3dVol = null;
            TriangulationToolConnectObjects tempTool = null;

            _3dVol = new VolumeObject3D();
            _3dVol._Name = lowerLayer.name + "-PIT:" + ToString();
            tempTool = new TriangulationToolConnectObjects();
            try
            {
                tempTool.PerformWithoutCheck(upperLayer.horizon, lowerLayer.horizon, _3dVol._Container);
            }
            catch (Exception e)
            {
                var result = garvotorMessageBox.ShowMessage(ToString() + "Error creating Volumelayer border:" + e.Message, "Triangulation Error", null);
            }

            _3dVol._Color = lowerLayer.myColor;

            var kostTraeger = GetParentPipe().KostentraegerID;
            var ortName = exportD11._Instance.GetOrtNameByID(GetParentPipe().OrtID);


            volumePitCalcObjects volObj = new volumePitCalcObjects(_3dVol, mainQuantity, myStation.DisplayStationValue, ortName);

            volObjList.Add(volObj);
        }

        /// <summary>
        /// Captures the parent pipe and its cutback. A null parent pipe leads to an exception when
        /// CutBack is read.
        /// </summary>
        public void setCutBackAndActPipe()
        {
            actPipe = GetParentPipe();
            cutBackValue = actPipe.CutBack;
        }

        /// <summary>
        /// In the cut case, the pipe, cutback and outline are refreshed first. Layers are walked
        /// from top to bottom, starting at the outline's elevation. Each layer with at least one
        /// position adds quantity rows and one volume between an upper and a lower flat horizon.
        /// Any exception stops the remaining layers and is only shown as a message.
        /// </summary>
        public void calcQuantitysOfLayers(bool isCut)
        {
            if (isCut)
            {
                setCutBackAndActPipe();
                CreatePolylineSurface();
            }

            if (myShape3D.PL.Count == 0)
            {
                GARVOTOR_errorList._Instance.addError("PIT: " + name + " no data. irgnore this PIT.");
                return;
            }

            // All corners share the soil elevation, so the first vertex gives the top of the first
            // layer.
            double parentTopLevel = myShape3D.PL[0].Z;


            garvotor_interface_oberbauten3D_sewerPavement myOberbauten = actPipe.getLayersAtStation(myStation, isCut);

            string baseName = "Calculate packlayers";
            if (myOberbauten == null)
            {
                if(isCut)
                    baseName = "Breakout calculate packlayers";
                GARVOTOR_errorList._Instance.addError("PIT: " + name + " no " + baseName + ". ignore this PIT.");
                return;
            }

            accessPitHorizon upperLayer = null;
            accessPitHorizon lowerLayer = null;

            Datenart11 mainQuantity = null;

            int index = 0;
            bool isUnderLayer = false;

            bool lastPosIsUnderLayer = false;

            try
            {
                garvotor_interface_oberbauten3D_oberbau actOberau = myOberbauten.IF_GetOberbau();
                if (actOberau != null)
                {
                    foreach (var actLayer in actOberau.IF_GetSchichten())
                    {
                        // Reset for each layer so that a layer without positions is reported
                        // rather than given the previous layer's quantity.
                        mainQuantity = null;
                        //Volumen
                        foreach (garvotor_interface_oberbauten3D_Position actPos in actLayer.IF_GetPositionlistVolumen().IF_GetPositionList())
                        {
                            // Every volume position creates and registers a quantity with the
                            // layer thickness; the last one becomes the main quantity.
                            mainQuantity = createQuantity(actPos, actLayer.IF_GetName(), false, actLayer.IF_GetDicke());
                        }

                        //obere Fläche (Schulfter)
                        foreach (garvotor_interface_oberbauten3D_Position actPos in actLayer.IF_GetPositionlistOberflaeche().IF_GetPositionList())
                        {
                            //da gibt es noch eine Positionsliste die nicht verwendet wird!
                            if (mainQuantity == null)
                            {
                                // Surface and underside positions are created as areas with
                                // thickness 0. They supply the main quantity only when the layer
                                // had no volume position; otherwise they are still registered as
                                // extra rows.
                                mainQuantity = createQuantity(actPos, actLayer.IF_GetName(), true, 0.0d);
                            }
                            else
                            {
                                //da gibt es noch eien Positionsliste die nicht verwendet wird!
                                var q = createQuantity(actPos, actLayer.IF_GetName(), true, 0.0d);
                            }
                        }
                        //untere Fläche (Planum)
                        foreach (garvotor_interface_oberbauten3D_Position actPos in actLayer.IF_GetPositionlistUnterseite().IF_GetPositionList())
                        {
                            if (mainQuantity == null)
                            {
                                mainQuantity = createQuantity(actPos, actLayer.IF_GetName(), true, 0.0d);
                            }
                            else
                            {
                                var q = createQuantity(actPos, actLayer.IF_GetName(), true, 0.0d);
                            }
                        }

                        if (mainQuantity == null)
                        {
                            GARVOTOR_errorList._Instance.addError(actLayer.IF_GetName() + " no positions.");
                        }
                        else
                        {
                            //3D-Position=============================
                            if (actLayer.IF_GetInternalTyp() == garvotor_interface_oberbauten3D_Definition.SchichtTyp.Untergrund)
                            {
                                // Untergrund layers keep the previous upper horizon, so
                                // consecutive Untergrund layers all span from the same top. Other
                                // layers after the first start at the previous lower horizon.
                                isUnderLayer = true;
                            }
                            else
                            {
                                isUnderLayer = false;
                                if (index > 0)
                                {
                                    upperLayer = lowerLayer;
                                }
                            }
                            lowerLayer = new accessPitHorizon();
                            // Untergrund horizons use the outline widened by cutBackValue, because
                            // this flag is passed as getSoilLayer's isCutBack. The horizon height
                            // uses the layer's own thickness, not the thicknes set below.
                            // getSoilLayer returns null when triangulation reports an error.
                            lowerLayer.horizon = getSoilLayer(parentTopLevel - actLayer.IF_GetDicke(), isUnderLayer);
                            lowerLayer.myColor = actLayer.IF_GetFarbe();
                            lowerLayer.name = actLayer.IF_GetName();
                            if (actLayer.IF_GetInternalTyp() == garvotor_interface_oberbauten3D_Definition.SchichtTyp.SelektiverAushub)
                            {
                                if (isCut)
                                {
                                    // Selective excavation thickness is the pit depth minus the
                                    // pavement thickness; outside the cut case, the pipe zone is
                                    // also subtracted. Example: depth 2.0, pavement 0.6 and pipe
                                    // zone 0.3 give 1.4 when cutting and 1.1 otherwise, rounded to
                                    // 3 decimals.
                                    lowerLayer.thicknes = Math.Round(myDepth - myOberbauten.IF_GetDickeOberbau(), 3);
                                }
                                else
                                {
                                    lowerLayer.thicknes = Math.Round(myDepth - myOberbauten.IF_GetDickeOberbau() - myOberbauten.IF_GetDickeLeitungsZone(), 3);
                                }
                            }
                            else
                            {
                                lowerLayer.thicknes = actLayer.IF_GetDicke();
                            }
                            // A fresh upper horizon at the current top is made for the first
                            // counted layer. The same happens whenever layers switch between
                            // Untergrund and other types, since the two kinds use different
                            // outlines.
                            if ((index == 0) || (lastPosIsUnderLayer != isUnderLayer))
                            {
                                upperLayer = new accessPitHorizon();
                                upperLayer.horizon = getSoilLayer(parentTopLevel, isUnderLayer);
                            }

                            //Volumen
                            WeldeLin.QuantityContainer v = new WeldeLin.QuantityContainer("", Einheiten.Einheit.m3, "", WeldeLin.QtoTypes.Aushub, new clsCalculationLink(), false);
                            v.D11valueRow = mainQuantity;
                            createVolume(upperLayer, lowerLayer, v);

                            lastPosIsUnderLayer = isUnderLayer;
                            // index counts only layers that produced a quantity, so if the first
                            // layer is skipped, the next one is treated as first.
                            index++;
                        }
                        // Runs for skipped layers too, so the next layer's top stays correct.
                        parentTopLevel -= actLayer.IF_GetDicke();
                    }
                }
            }
            catch (Exception e)
            {
                var result = garvotorMessageBox.ShowMessage(baseName + " has an error, because" + ToString() + e.Message, "Triangulation Error", null);
            }
        }

        /// <summary>
        /// Builds one quantity row for the pit footprint. Unit and short text come from the
        /// catalogue entry for the position number; without one, the unit defaults to m² for areas
        /// and m³ for volumes, with the layer name as text. The row is added both to this pit's
        /// list and to the shared quantity collection under the plot frame name.
        /// </summary>
        private Datenart11 createQuantity(garvotor_interface_oberbauten3D_Position pos, string description, bool isArea, double thickness)
        {
            if (pos == null)
                return null;

            da11SupplyBase newQuantity = new da11SupplyBase();
            newQuantity.ParentPipe = GetParentPipe();

            string oz = pos.IF_GetPosNr();
            sytaTec.PositionStufe usedPosition = sytaTec.Leistungsverzeichnis.Instance.GetStufe(oz);

            newQuantity.position.oz = oz;
            if (usedPosition != null)
            {
                newQuantity.position.unit = usedPosition.Einheit.ToString();
                newQuantity.position.ShortText = usedPosition.Kurztext;
            }
            else
            { //es gibt keine Position
                if (isArea)
                {
                    newQuantity.position.unit = "m²";
                }
                else
                {
                    newQuantity.position.unit = "m³";
                }
                newQuantity.position.ShortText = description;
            }

            if (isArea)
            {
                // Areas always pass 0 as the last value, whatever thickness the caller gave.
                newQuantity.CreateFormula4Values(myLength, myWidth, description, 0.0d);
            }
            else
            {
                newQuantity.CreateFormula4Values(myLength, myWidth, description, thickness);
            }

            // A "TO" unit can only come from a catalogue entry, because the fallback units are m²
            // and m³, so usedPosition is not null here. A specific weight below 0.001 opens the
            // input dialog before the weight becomes the factor.
            if (newQuantity.position.unit == "TO")
            {
                if (usedPosition.SpezifischesGewicht < 0.001)
                {
                    EditSpecificWeight(usedPosition);
                }
                newQuantity.factor = usedPosition.SpezifischesGewicht;
            }

            newQuantity.formula = "1 : 1";
            newQuantity.objectName = GetQuantityName();
            newQuantity.description = GetQuantityDescription();
            newQuantity.flag = Datenart11.Kennzeichen.Abdichtung;

            mengenListe.Add(newQuantity);
            SupplyPipes._Instance.mengenCollection.AddQuantityObject(newQuantity, IsPipe(), plotFrameName);

            return newQuantity;
        }

        /// <summary>
        /// Shows the specific-weight input for the position as a modal dialog; createQuantity reads
        /// SpezifischesGewicht after it closes.
        /// </summary>
        private void EditSpecificWeight(sytaTec.PositionStufe tonPosition)
        {
            var defTonWeigth = new norsaNo.xctrlEingabeSpezGewicht(tonPosition);
            var neForm = new garvotorForm(norsaNo.xctrlEingabeSpezGewicht.SPECIFICWEIGHT_FORMTITLE, false, false, defTonWeigth);
            var res = neForm.ShowDialog();
        }

        /// <summary>
        /// Builds a flat triangulated horizon at the given height from the outline corners. When
        /// isCutBack is set, it uses the outline offset outward by cutBackValue instead. Returns
        /// null if triangulation reports an error.
        /// </summary>
        private zalroRia.TriangulationContainer getSoilLayer(double height, bool isCutBack)
        {
            GeoObjectPolyline3D newPl = null;
            if (isCutBack)
            {
                newPl = myShape3D.CreateParallelOutSide(cutBackValue);
            }
            else
            {
                newPl = myShape3D;
            }

            var cont = new TriangulationContainer();
            var tt = new zalroRia.TriangulationTool();
            tt.SetTriangulationContainer(cont);
            foreach (GeoPoint actp in newPl.PL)
            {                
                tt.AddPoint(actp.X, actp.Y, height);
            }
            tt.Triangulate();
            if (!tt.HasError())
            {
                tt.CreateHullByPoints();
                return cont;
            }
            return null;
        }

        public void CalculateOwnQuantities()
        {
            PositionListContainer.CalculateOwnPositions(mengenListe, this);
        }

        /// <summary>
        /// The parent pipe becomes the next selection even when it is null. Removal goes through
        /// that pipe's pit container.
        /// </summary>
        public void DeleteYourself(out ISupplyObject nextSelectedObject)
        {
            var pipe = GetParentPipe();
            nextSelectedObject = pipe;
            if (pipe == null)
                return;
            var result = pipe.PitContainer.DeletePit(this);
        }

        public void RefreshVisibility(bool parentVisibility)
        {

        }
        #endregion

        #region Zeichnen
        public void draw3D(localDisplayList GL)
        {
            foreach (volumePitCalcObjects act in volObjList)
            {
                act.drawMe(GL);
            }
        }

        /// <summary>
        /// Builds the outline first if it is empty, which needs a resolvable parent pipe. Temporary
        /// drawings use magenta and light gray, normal ones black.
        /// </summary>
        public void drawMe(localDisplayList GL, bool isTemp)
        {
            if (myShape3D.PL.Count == 0)
            {
                CreatePolylineSurface();
            }
            displayObjectGroup group = GL.StartGroup(this);

            GL.AddBorderFillModes(true, false);

            if (isTemp)
            {
                GL.AddColorDef(System.Drawing.Color.Magenta, System.Drawing.Color.LightGray);
            }
            else
            {
                GL.AddColorDef(System.Drawing.Color.Black, System.Drawing.Color.Black);
            }

            GL.AddPolyline2D(myShape3D.Create2DPolyline(), 0.01);
            GL.StopGroup();
        }
        #endregion

        public object GetKey()
        {
            return name;
        }

        public IStation GetStartStation()
        {
            return myStation;
        }

        public IStation GetEndStation()
        {
            return myStation;
        }

        /// <summary>
        /// A missing station is replaced by a default one before reading, so the value always comes
        /// from a station object.
        /// </summary>
        public double GetStartStationValue()
        {
            if (myStation == null)
            {
                myStation = new SupplyPipe.Station();
            }
            return myStation.StationValue;
        }

        public void SetStartStationValue(double station)
        {
            if (myStation == null)
            {
                myStation = new SupplyPipe.Station();
            }
            myStation.StationValue = station;
        }

        /// <summary>
        /// A pit has a single station, so the end value is the start value.
        /// </summary>
        public double GetEndStationValue()
        {
            return GetStartStationValue();
        }

        public void SetEndStationValue(double station)
        {
            SetStartStationValue(station);
        }

        public void UpdateInternalData()
        {
            
        }
    }
}
