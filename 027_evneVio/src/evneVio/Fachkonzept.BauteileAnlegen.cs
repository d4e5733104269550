/*
 * Creates building components in the shared model held by _HBData. Each creation method gets a
 * polygon or segment from an interactive pick or a default outline. It builds a geometry object
 * whose outline is stored through TransformToStartPointZero, and a component (HB_Bauteil or room)
 * that holds the absolute start point, a parent link and a link to that geometry. Both are
 * registered in the parent storey's GUID list and in the global dictionaries, then calculated, and
 * setActObject is called at the end. The active storey, department and building in _HBData choose
 * the parent, and several paths change the active storey before building. createGeschoss chains
 * the pieces: it makes the storey, then its ceiling and outer walls from the same outline, then
 * roof and plaster recalculation, while wall variants all pass through createWandTyp into the
 * createWandAtSegment overloads.
 */
using torvaRel;
using solsaBex;
using solvino;
using gardeZo;
using valtenia.VectorGeometry;
using GeometrieManager;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Utils;
using System.Linq;

namespace evneVio
{
    // Folgendes Vorgehen: Erstelle aus der Auswahl ein Namedline-Objekt -> wandle anschließend im gewünschten Area ein Polygon daraus, welches dann zum
    // HB_GeoPlatte oder HB_GeoWand abgelegt wird. Weise danach die grundlegenden Daten dieser Objekt zu und führe (wenn vorhanden) die Berechnung z.B. der Wandradien durch.    

    /// <summary>
    /// Stellt einige zusätzliche Funktionalitäten des Fachkonzepts zur Verfügung.
    /// </summary>
    public partial class Fachkonzept
    {
        #region Methods

        /// <summary>
        /// Legt ein neues Gebäude im System an.
        /// </summary>
        /// <param name="name"></param>
        public void createGebaeude(string name)
        {
            // The building only gets a name here; it is appended to the global building list so it
            // can be found alongside existing buildings.
            HB_Gebaeude neuesGebäude = new HB_Gebaeude();
            neuesGebäude._Name = name;
            _HBData._GebaeudeList.Add(neuesGebäude);
            // Hands the new building to setActObject, the same call the other creation methods use
            // at their end to select what they just made.
            setActObject(false, neuesGebäude);
        }

        /// <summary>
        /// Erszellt ein HB_Geschoss-Objekt, indem es eine Namedline erstellt, damit mehrere Geoobjekte und am Ende alle erforderlichen Bauteile.
        /// </summary>
        /// <param name="name"></param>
        /// <param name="okBodenplatte"></param>
        /// <param name="geschosshoehe"></param>
        /// <param name="layerIDWand"></param>
        /// <param name="layerIDDecke"></param>
        /// <param name="ebene"></param>
        /// <param name="ebenennummer"></param>
        public void createGeschoss(string name, double okBodenplatte, double geschosshoehe, Guid layerIDWand, Guid layerIDDecke, HB_Geschoss.Ebene ebene, int ebenennummer)
        {
            // Nimm eine Namedline aus den zwo Selektierten obersten Polylinien
            CommonDataNamedLine _Namedline_ = Fachkonzept._Instance.pickGeschossPolygon();
            // A null result means no outline was picked, and the method ends without creating
            // anything.
            if (_Namedline_ != null)
            {
                // Outlines with three vertices or fewer are ignored silently, so at least four
                // vertices are needed before a storey is created.
                if (_Namedline_.VertexList.Count > 3)
                {
                    // Neues Geschoss hinzufügen.                    
                    _HBData._ActGebaeude.AddGeschoss(name, okBodenplatte, geschosshoehe, ebene, ebenennummer);
                    // The new storey is taken as the last list entry, so this relies on
                    // AddGeschoss appending rather than inserting at another position.
                    HB_Geschoss _NewSubGeschoss = _HBData._ActGebaeude._GeschossList[_HBData._ActGebaeude._GeschossList.Count - 1];

                    // The storey ID is later turned into a string and stored as _Ort on the
                    // ceiling and on every outer wall created below.
                    _NewSubGeschoss._GeschossID = getNextGeschossID();
                    #region Innenradien für die Wände berechnen

                    // Berechne den Innenradius und hole einen Offset-Wert.
                    double offsetZurMittellinie = 0.0;
                    // The wall thickness of the chosen masonry layer becomes the distance between
                    // the picked outline and the ceiling outline; if no layer is found the
                    // distance stays 0 and the ceiling follows the picked outline exactly.
                    garvotor_interface_oberbauten3D_oberbau _Mauerwerk = InterfaceModuleOBERBAUTEN3D._Instance.IF_GetOberbauByGuid(layerIDWand);
                    if (_Mauerwerk != null)
                    {
                        offsetZurMittellinie = _Mauerwerk.IF_GetDicke();
                    }

                    // The sign of the offset follows the winding of the outline, so CreateParallel
                    // shifts to the same side for both orientations; for example, a thickness of
                    // 0.3 on a counter-clockwise outline becomes -0.3.
                    if (!GeoToolHB.isNamedLineClockwise(_Namedline_))
                    {
                        offsetZurMittellinie *= -1.0;
                    }

                    // Mache aus _Namedline_ eine falsche Mittellinie.
                    GeoPoint3D _Startpoint_ = new GeoPoint3D(_Namedline_.VertexList[0].X, _Namedline_.VertexList[0].Y, _NewSubGeschoss._OKBodenplatte);
                    // The storey keeps the absolute first vertex at its floor level as start
                    // point, while the hull curve below is stored in start-point-relative form;
                    // for example, a first vertex at (12, 5) with a floor level of 0.0 gives start
                    // point (12, 5, 0).
                    _NewSubGeschoss._StartPoint = _Startpoint_;
                    _NewSubGeschoss._Hullcurve = GeoToolHB.TransformToStartPointZero(_Namedline_);


                    // The picked outline, as a polyline, becomes the path for the outer walls, and
                    // its parallel at the wall offset becomes the ceiling outline.
                    GeoObjectPolyline _MittellinieAlternativ = GeoToolHB.ConvertNamedLineToPolyline(_Namedline_);
                    GeoObjectPolyline _ObereGrenzlinieAlternativ = _MittellinieAlternativ.CreateParallel(offsetZurMittellinie, true);

                    // Both points start as null and are filled by pickPassPoints through the ref
                    // parameters.
                    GeoPoint3D _ImrumpfPunktPass = null;
                    GeoPoint3D _ImrumpfPunktDir = null;

                    // The pass point and direction point found here are stored on the storey and
                    // later feed transformPointToPasspoint for the 3D points of every component
                    // created in this storey.
                    pickPassPoints(_Namedline_, offsetZurMittellinie, ref _ImrumpfPunktPass, ref _ImrumpfPunktDir);

                    _NewSubGeschoss._PassPoint = _ImrumpfPunktPass;
                    _NewSubGeschoss._DirectionPoint = _ImrumpfPunktDir;
                    #region Berechne die EckInnenAussen für das HB_Geschoss und bestimme die originale _Namedline für die Polyline _MittellinieAlternativ

                    // calculateGeschoss runs only after start point, hull curve, pass point and
                    // direction point are set on the storey, since it receives the storey as its
                    // only input.
                    GeoToolHB.calculateGeschoss(_NewSubGeschoss);

                    #endregion
                    #endregion

                    #region Decke des Geschosses.

                    // Bestimme Start- und Endpunkt-Infos der zu erstellenden Decke

                    // Decke liegt immer um die Geschosshöhe "oberhalb" der Geschossuntergefahr.
                    GeoPoint3D _Startpunkt_Decke = new GeoPoint3D(_ObereGrenzlinieAlternativ.PL[0].X,
                                                                     _ObereGrenzlinieAlternativ.PL[0].Y,
                                                                _NewSubGeschoss._OKBodenplatte + _NewSubGeschoss._Geschosshoehe);

                    // Call createDecke
                    // Benenne die Polylaine _MitellinieAlternativ in eine _Namedline um, welches die Berechnung der Offsetpunkte der Decke stark vereinfacht.
                    CommonDataNamedLine _NlTmpDecke =
                        GeoToolHB.ConvertPolylineToNamedLine(_ObereGrenzlinieAlternativ);
                    // The ceiling height is floor top plus storey height; for example, a floor top
                    // of 0.0 and a storey height of 2.75 give z = 2.75. The ceiling is created
                    // before the outer walls and with update left false, so as the first ceiling
                    // it is calculated on its own.
                    createDeckenplatte(getNextBauteilName(), _Startpunkt_Decke, _NlTmpDecke,
                                       layerIDDecke, _NewSubGeschoss);

                    #endregion
                    #region Wand erstellen

                    // Weil _MittellinieAlternativ keine Namedline ist, machen wir eine daraus.

                    createAussenwand(GeoToolHB.ConvertPolylineToNamedLine(_MittellinieAlternativ), layerIDWand, _NewSubGeschoss);
                    #endregion

                    //// Berechne oder erstelle das neue Dach
                    CalcDach(_HBData._ActGebaeude);

                    // Berechne oder erstelle den neuen Außenputz
                    CalcAussenputz(_HBData._ActGebaeude);

                    // The level type of the storey just created is remembered as the latest one.
                    _HBData._LatestEbene = ebene;

                    //Setze alles auf aussen zurück.
                    setActObject(true, _HBData._ActGebaeude, _NewSubGeschoss);


                    // A full recalculation follows only when the new storey is a ground floor and
                    // the building already has more than one storey or an attic storey; the first
                    // ground floor of an otherwise empty building skips it.
                    if (_NewSubGeschoss._MyEbene == HB_Geschoss.Ebene.EG)
                    {
                        if (_HBData._ActGebaeude._GeschossList.Count > 1 || _HBData._ActGebaeude.GetDachgeschoss() != null)
                        {
                            // refreshAll runs regardless of the result returned by calcAll.
                            bool succ = calcAll();
                            refreshAll();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Erszellt ein HB_Geschossversatz-Objekt, indem es eine Namedline erstellt, damit mehrere Geoobjekte und am Ende alle erforderlichen Bauteile.
        /// </summary>
        public void createGeschossversatz(double hoehenversatz, Guid layerIDMauerwerk)
        {
            // The direction follows the sign of the offset: a positive value means up, while zero
            // or a negative value means down.
            HB_HeightOffset.OffsetDirection richtung = HB_HeightOffset.OffsetDirection.down;

            if (hoehenversatz > 0.0)
            {
                richtung = HB_HeightOffset.OffsetDirection.up;
            }

            // No ceiling layer is passed here, so the main overload falls back to the layer of the
            // found ground slab.
            createGeschossversatz(hoehenversatz, richtung, Guid.Empty, layerIDMauerwerk);
        }
        /// <summary>
        /// Erszellt ein HB_Geschossversatz-Objekt, indem es eine Namedline erstellt, damit mehrere Geoobjekte und am Ende alle erforderlichen Bauteile.
        /// </summary>
        public void createGeschossversatz(HB_HeightOffset.OffsetDirection richtung, Guid layerIDDecke)
        {
            // This variant sets only the direction and ceiling layer; the height offset is 0 and
            // no masonry layer is set.
            createGeschossversatz(0, richtung, layerIDDecke, Guid.Empty);
        }

        /// <summary>
        /// Erszellt ein HB_Geschossversatz-Objekt, indem es eine Namedline erstellt, damit mehrere Geoobjekte und am Ende alle erforderlichen Bauteile.
        /// </summary>
        /// <param name="hoehenversatz"> Der Wert für den zukünftigen Höhenversatz der Bodenplatte relativ zur Hülline des ParentGGeschossversatz </param>
        /// <param name="richtung"> Wähle zwischen Hoch und Runter. </param>
        /// <param name="layerIDDecke"> Deckenplatte </param>
        /// <param name="layerIDMauerwerk"> Wand des Geschossversatzes </param>
        public void createGeschossversatz(double hoehenversatz, HB_HeightOffset.OffsetDirection richtung, Guid layerIDDecke, Guid layerIDMauerwerk)
        {
            // The offset uses the same storey-polygon pick as createGeschoss.
            CommonDataNamedLine _Hullcurve = pickGeschossPolygon();

            // A missing outline or one with fewer than four vertices ends the call silently.
            if (_Hullcurve == null || _Hullcurve.GetVertexCount() < 4)
            {
                return;
            }

            // The floor slab is looked up in the active storey by checking it against the picked
            // outline; an offset needs such a slab as its reference.
            HB_GeoPlatte boden = _HBData._ActGeschoss.GetGroundByCheckingLine(_Hullcurve);

            if (boden == null)
            {
                // Without a matching floor slab the user is shown a hint and nothing is created.
                DialogResult dlr = garvotorMessageBox.ShowMessage(HB_HilfeTexte.MessageBoxGeschossversatzFoundationMissing,
                                                                HB_HilfeTexte.HinweisBoxCaption);
                return;
            }
            // falls keine Decke angewählt wurde, nimm die Rohdeckenplatte aus dem Geschoss
            if (layerIDDecke == Guid.Empty)
            {
                // If the slab also has no layer link, the ceiling layer stays Guid.Empty.
                if (boden._LayerModelLink != null) layerIDDecke = boden._LayerModelLink._InternalGuid;
            }

            // The offset is anchored at the first picked vertex at the floor level of the active
            // storey, not at the shifted height.
            GeoPoint3D _Startpunkt = new GeoPoint3D(_Hullcurve.VertexList[0].X, _Hullcurve.VertexList[0].Y, _HBData._ActGeschoss._OKBodenplatte);

            // The same start-point-relative outline serves as the shape of both the offset's floor
            // slab and its ceiling.
            HB_Geschossversatz _GeschossVersatz = new HB_Geschossversatz()
            {
                _Name = getNextGeschossversatzName(),
                _Hoehenversatz = hoehenversatz,
                _Versatzrichtung = richtung,
                _BodenplatteLink = new HB_GuidGeoObject(boden._MyID), // Bezug zu den Oberkanten der Bodenplatte.
                _LayerModelLink = new HB_GuidLayerDef(layerIDDecke),// Neue Deckenplatte
                _MauerwerkModelLink = new HB_GuidLayerDef(layerIDMauerwerk),// Neue Wandplatten
                _ParentGeschossLink = new HB_GuidGeschoss(_HBData._ActGeschoss._MyID), //Punkt auf den sich der neue GV bezieht
                _StartPoint = _Startpunkt, // Punkt auf den sich der GV bezieht.
                _Hullcurve = GeoToolHB.TransformToStartPointZero(_Hullcurve), // Form der Bodenplatte SOWIE der Decke.
            };

            // The offset is registered both in the active storey's GUID list and in the global
            // offset dictionary under its own ID.
            _HBData._ActGeschoss._GeschossversatzList.AddGuid(_GeschossVersatz._MyID);

            _HBData._GeschossversatzList.Add(_GeschossVersatz._MyID, _GeschossVersatz);


            // Loading and calculation run only after both registrations, and setActObject then
            // selects the offset in the storey's offset list.
            _GeschossVersatz.LoadMe();
            _GeschossVersatz.CalculateMe(true);

            //Setze alles auf den Geschossversatz zurück.
            setActObject(true, _HBData._ActGebaeude, _HBData._ActGeschoss, _HBData._ActAbteilung, HB_Geschoss.ListType.Geschossversatz, null, null, null, null, _GeschossVersatz);
        }

        /// <summary>
        /// Returns Failed without an active storey, Canceled when the pick is aborted or yields no
        /// vertices, Failed combined with NotEnoughPoints for an open outline, and Success
        /// otherwise; the result of CalculateMe does not change the returned state.
        /// </summary>
        public ConstructionStates CreateBodenplatte(Guid layerID, double offset, bool pickFree)
        {
            // The component carries name, position and links, while the geometry object carries
            // the plate type, layer and outline.
            HB_Bauteil _Bodenplatte = new HB_Bauteil();
            HB_GeoBoden _GeoBoden = new HB_GeoBoden();
            HB_Geschoss _ActGeschoss = _HBData._ActGeschoss; // Wundere mich sehr, dass diese ohne Stzungsfehler hier geholt werden kann ;)

            if (_ActGeschoss == null)
            {
                return ConstructionStates.Failed;
            }

            _Bodenplatte._Name = Fachkonzept.HB_HilfeTexte.HBGruendungName;

            CommonDataNamedLine _HullCurve = null;

            //The (inner) hullcurve.
            List<HB_AussparungsHullcurve> innerHullcurveList = new List<HB_AussparungsHullcurve>();

            // With pickFree the user draws the outline; otherwise the storey supplies a default
            // outline derived from the given offset.
            if (pickFree)
            {
                _HullCurve = PickPolygon(_GeoBoden, _ActGeschoss);
            }
            else
            {
                // Only this branch fills innerHullcurveList, which holds the inner cut-out
                // outlines; after a free pick the list stays empty.
                _HullCurve = _ActGeschoss.GetDefaultHullcurveBodenplatte(offset, out innerHullcurveList);
            }
            // PickPolygon, pick action was aborted, stop action silently
            if (_HullCurve == null || !_HullCurve.VertexList.Any())
            {
                return ConstructionStates.Canceled;
            }

            // An outline that is not closed cannot form a slab, so it is rejected before anything
            // is linked or registered.
            if (!_HullCurve.IsClosed())
            {
                return ConstructionStates.Failed | ConstructionStates.NotEnoughPoints;
            }

            _Bodenplatte._ParentLink = new HB_GuidParent(_ActGeschoss._MyID);

            // The start point is the absolute first vertex at the storey's floor level, matching
            // the start-point-relative outline stored below.
            GeoPoint3D startpunkt = new GeoPoint3D(_HullCurve.VertexList[0].X, _HullCurve.VertexList[0].Y,
                _ActGeschoss._OKBodenplatte);

            _Bodenplatte._StartPoint = startpunkt;
            // The end point is only a direction marker 10 units along X from the start, as for
            // ceilings; for example, start (3, 4, 0) gives end (13, 4, 0).
            _Bodenplatte._EndPoint = new GeoPoint3D(startpunkt.X + 10, startpunkt.Y, startpunkt.Z);

            _GeoBoden._Typ = HB_GeoPlatte.Plattentyp.Boden;

            _GeoBoden._LayerModelLink = new HB_GuidLayerDef(layerID);

            _GeoBoden._HullcurveMain = GeoToolHB.TransformToStartPointZero(_HullCurve);

            //Innere Hullcurves
            _GeoBoden._InnerHullcurveList.AddRange(innerHullcurveList);

            //Hier findet die Verlinkung zu dem Bauteil statt
            _Bodenplatte._GeoLink = new HB_GuidGeoObject(_GeoBoden._MyID);
            // The link counter of the geometry object is raised for the component that now refers
            // to it.
            _GeoBoden._Verlinkungen++;

            // 3D points are set only when the storey has a pass point; otherwise StartPoint3D and
            // EndPoint3D keep whatever value they already had.
            if (_ActGeschoss._PassPoint != null)
            {
                _Bodenplatte._StartPoint3D = GeoToolHB.transformPointToPasspoint(_Bodenplatte._StartPoint,
                                                                                _ActGeschoss._PassPoint,
                                                                                      _ActGeschoss._DirectionPoint);
                _Bodenplatte._EndPoint3D = GeoToolHB.transformPointToPasspoint(_Bodenplatte._EndPoint,
                                                                                _ActGeschoss._PassPoint,
                                                                                      _ActGeschoss._DirectionPoint);
            }

            // Hier wird Geschossbodenplatte mit dem Geschoss verlinkt.
            _ActGeschoss._BodenplatteLink = new HB_GuidBauteil(_Bodenplatte._MyID);
            // The slab is stored as the storey's dedicated floor-slab link and also in the
            // storey's general component list.
            _ActGeschoss._BauteilList.AddGuid(_Bodenplatte._MyID);

            // Component and geometry object go into separate global dictionaries, each keyed by
            // its own ID.
            _HBData._BauteilList.Add(_Bodenplatte._MyID, _Bodenplatte);

            _Instance._HBData._GeoBaseList.Add(_GeoBoden._MyID, _GeoBoden);

            //Berechne die Bodenplatte
            bool succ = _Bodenplatte.CalculateMe(_GeoBoden, true);

            // Refreshe das GUI, um die neue Bodenplatte im Outlook auch anzeiegen zu lassen.
            setActObject(true, _HBData._ActGebaeude, _ActGeschoss, null, HB_Geschoss.ListType.keine, null, _Bodenplatte);


            // Success is returned even if CalculateMe reported failure.
            return ConstructionStates.Success;

        }
        /// <summary>
        /// Creates one wall per pair of consecutive vertices, so n vertices give n - 1 walls; a
        /// closed rectangle listed with five vertices, the last repeating the first, yields four
        /// walls.
        /// </summary>
        private void createAussenwand(CommonDataNamedLine hullcurve, Guid layerID, HB_Geschoss parentGeschoss)
        {
            HB_Bauteil _Wand = null;
            HB_GeoWand _GeoWall = null;

            // The loop starts at 1 because each wall runs between vertex i - 1 and vertex i.
            for (int i = 1; i < hullcurve.VertexList.Count; i++)
            {
                #region Erstelle das HB_Bauteil Objekt dem Wand

                _Wand = new HB_Bauteil();
                _Wand._Name = getNextBauteilName();
                // Outer walls made here get priority 2, while walls from createWandTyp get
                // priority 1.
                _Wand._Priority = 2;
                _Wand._Ort = parentGeschoss._GeschossID.ToString();
                _Wand._ParentLink = new HB_GuidParent(parentGeschoss._MyID);

                // For a clockwise outline each wall runs from the previous vertex to the current
                // one; otherwise start and end are swapped, so all walls share one orientation
                // whatever the winding.
                if (GeoToolHB.isNamedLineClockwise(hullcurve))
                {
                    _Wand._StartPoint = new GeoPoint3D(hullcurve.VertexList[i - 1].X,
                                                            hullcurve.VertexList[i - 1].Y,
                                                                parentGeschoss._OKBodenplatte);

                    _Wand._EndPoint = new GeoPoint3D(hullcurve.VertexList[i].X,
                                                            hullcurve.VertexList[i].Y,
                                                                parentGeschoss._OKBodenplatte);
                }
                else
                {
                    _Wand._StartPoint = new GeoPoint3D(hullcurve.VertexList[i].X,
                                                            hullcurve.VertexList[i].Y,
                                                                parentGeschoss._OKBodenplatte);

                    _Wand._EndPoint = new GeoPoint3D(hullcurve.VertexList[i - 1].X,
                                                            hullcurve.VertexList[i - 1].Y,
                                                                parentGeschoss._OKBodenplatte);
                }

                // As with the other components, 3D points exist only when the storey has a pass
                // point.
                if (parentGeschoss._PassPoint != null)
                {
                    _Wand._StartPoint3D = GeoToolHB.transformPointToPasspoint(_Wand._StartPoint,
                                                                                parentGeschoss._PassPoint,
                                                                                parentGeschoss._DirectionPoint);
                    _Wand._EndPoint3D = GeoToolHB.transformPointToPasspoint(_Wand._EndPoint,
                                                                                parentGeschoss._PassPoint,
                                                                                parentGeschoss._DirectionPoint);
                }
                #endregion

                #region Erstelle das Geoobjekt zur Wand

                _GeoWall = new HB_GeoWand();

                // The 2D distance between start and end gives the horizontal wall length; for
                // example, (0, 0) to (5, 0) gives 5.
                _GeoWall._Width =
                    GeoTool.Get().CoordDistance2D(_Wand._StartPoint.X,
                                                                                _Wand._StartPoint.Y,
                                                                            _Wand._EndPoint.X,
                                                                        _Wand._EndPoint.Y);

                // The wall height of the storey is stored in _Length, so a wall's _Length is its
                // vertical extent.
                _GeoWall._Length = parentGeschoss._Wandhoehe;

                _Wand._GeoLink = new HB_GuidGeoObject(_GeoWall._MyID);
                _GeoWall._Verlinkungen++;

                _GeoWall._LayerModelLink = new HB_GuidLayerDef(layerID);

                #endregion

                // The wall is registered in the storey and globally before linking, so
                // LinkingWalls can see it together with the existing walls.
                parentGeschoss._BauteilList.AddGuid(_Wand._MyID);

                _HBData._BauteilList.Add(_Wand._MyID, _Wand);

                _HBData._GeoBaseList.Add(_GeoWall._MyID, _GeoWall);

                // Verlinke neue Wand mit anderen Wänden
                List<HB_Bauteil> toSingleCalculateList = new List<HB_Bauteil>();
                // Both link objects start as null and stay null when LinkingWalls finds no
                // neighbouring wall.
                HB_WandLinkObject _StartPointListe = null;
                HB_WandLinkObject _EndPointListe = null;
                //Verlinke die neuen Wände (falls vorhanden)
                LinkingWalls(_Wand, parentGeschoss, ref toSingleCalculateList, ref _StartPointListe, ref _EndPointListe);

                // A wall with no neighbour is calculated alone with its own geometry; otherwise
                // every wall that LinkingWalls collected for recalculation is calculated instead.
                if (_StartPointListe == null && _EndPointListe == null)
                {
                    bool succ = _Wand.CalculateMe(_GeoWall, true);
                }
                else
                {
                    foreach (HB_Bauteil wandToCalc in toSingleCalculateList)
                    {
                        wandToCalc.CalculateMe(true);
                    }
                }
            }
        }
        /// <summary>
        /// Returns Failed without an active storey, Canceled when the pick is aborted or yields no
        /// vertices, Failed combined with NotEnoughPoints for an open outline, and Success
        /// otherwise.
        /// </summary>
        public ConstructionStates CreateDeckenplatte(string name, Guid layerID, double offset, bool pickFree)
        {
            HB_Geschoss _ActGeschoss = _HBData._ActGeschoss;

            if (_ActGeschoss == null)
            {
                return ConstructionStates.Failed;
            }


            CommonDataNamedLine _HullCurve = null;

            if (pickFree)
            {
                // A fresh HB_GeoDecke is passed only to steer the pick; it is not the geometry
                // object that gets stored.
                _HullCurve = PickPolygon(new HB_GeoDecke(), _ActGeschoss);
            }
            else
            {
                // The default ceiling outline comes from the storey with the given offset and,
                // unlike the floor slab, has no inner cut-outs.
                _HullCurve = _ActGeschoss.GetDefaultHullcurveDeckenplatte(offset);
            }
            // PickPolygon, pick action was aborted, stop action silently
            if (_HullCurve == null || !_HullCurve.VertexList.Any())
            {
                return ConstructionStates.Canceled;
            }

            if (!_HullCurve.IsClosed())
            {
                return ConstructionStates.Failed | ConstructionStates.NotEnoughPoints;
            }

            // The ceiling is placed at floor top plus storey height of the active storey.
            GeoPoint3D _Startpunkt = new GeoPoint3D(_HullCurve.VertexList[0].X,
                                                                        _HullCurve.VertexList[0].Y,
                                                            _ActGeschoss._OKBodenplatte + _ActGeschoss._Geschosshoehe);

            // update is true here, so the storey's wall heights are adapted and the whole storey
            // is recalculated instead of only the new ceiling.
            createDeckenplatte(name, _Startpunkt, _HullCurve, layerID, _ActGeschoss, true);

            // The ceiling is selected as the active component, which createDeckenplatte is
            // expected to have set through its own setActObject call.
            setActObject(true, _HBData._ActGebaeude, _HBData._ActGeschoss, _HBData._ActAbteilung,
                         HB_Geschoss.ListType.Bauteil, null, _HBData._ActBauteil);

            return ConstructionStates.Success;
        }

        /// <summary>
        /// Creates a ceiling in the given storey or department and places it in the component list
        /// ahead of the other components; update decides whether only this ceiling or the whole
        /// storey is recalculated.
        /// </summary>
        private void createDeckenplatte(string name, GeoPoint3D startPoint, CommonDataNamedLine hullcurve, Guid layerID, HB_Geschoss parentGeschoss, bool update = false)
        {
            HB_Bauteil _Decke = new HB_Bauteil();

            _Decke._Name = name;
            _Decke._Ort = parentGeschoss._GeschossID.ToString();
            // The order number is taken from the storey before the ceiling is inserted into its
            // list.
            _Decke._InternalOrder = parentGeschoss.GetNextDeckenOrder();

            _Decke._ParentLink = new HB_GuidParent(parentGeschoss._MyID);

            _Decke._StartPoint = startPoint;
            // The end point only marks the X direction, 10 units from the start point.
            _Decke._EndPoint = new GeoPoint3D(startPoint.X + 10, startPoint.Y, startPoint.Z);

            if (parentGeschoss._PassPoint != null)
            {
                _Decke._StartPoint3D = GeoToolHB.transformPointToPasspoint(_Decke._StartPoint,
                                                                            parentGeschoss._PassPoint,
                                                                                parentGeschoss._DirectionPoint);
                _Decke._EndPoint3D = GeoToolHB.transformPointToPasspoint(_Decke._EndPoint,
                                                                            parentGeschoss._PassPoint,
                                                                                parentGeschoss._DirectionPoint);
            }

            HB_GeoDecke _GeoDecke = new HB_GeoDecke();

            _GeoDecke._Typ = HB_GeoPlatte.Plattentyp.Decke;

            _GeoDecke._LayerModelLink = new HB_GuidLayerDef(layerID);

            // The outline is stored in start-point-relative form, and startPoint provides the
            // absolute position including the ceiling height.
            _GeoDecke._HullcurveMain = GeoToolHB.TransformToStartPointZero(hullcurve);

            _Decke._GeoLink = new HB_GuidGeoObject(_GeoDecke._MyID);
            _GeoDecke._Verlinkungen++;

            #region Bestimme Position der Decke

            // insertIndex stays -1 when the storey holds no components or only ceilings, and the
            // ceiling is then appended.
            int insertIndex = -1;

            // Decke im Geschoss unterhalb der Wände einfügen.
            for (int i = 0; i < parentGeschoss._BauteilList.Count; i++)
            {
                // Each list entry is cast to HB_GuidBauteil and resolved to its component.
                HB_Bauteil _Test = ((HB_GuidBauteil)parentGeschoss._BauteilList._InternalList[i]).GetBauteil();

                // The first component whose geometry is not a ceiling sets the insert position;
                // for example, in [ceiling, ceiling, wall, wall] the index is 2, so the new
                // ceiling goes in front of the walls.
                if (_Test.GetGeoObject() is HB_GeoDecke == false)
                {
                    insertIndex = i;
                    break;
                }
            }

            //Ist dies die erste Decke? Falls ja, weise für später Kennzeichen zu
            bool ersteDecke = true;

            // This check runs before the new ceiling is added, so it reflects whether the storey
            // already had a ceiling.
            if (parentGeschoss.GetDeckenplatte() != null)
            {
                ersteDecke = false;
            }
            #endregion

            // The wall-height update is prepared before the ceiling enters the storey list and is
            // finished in the update branch below.
            if (update)
            {
                parentGeschoss.InitializeUpdateWallHeight();
            }

            //Füge Decken nach ihrer Ordung ein.
            if (insertIndex >= 0)
            {
                // Inserting at insertIndex keeps all ceilings together ahead of the first
                // non-ceiling component.
                parentGeschoss._BauteilList.InsertGuid(insertIndex, _Decke._MyID);

            }
            else
            {
                parentGeschoss._BauteilList.AddGuid(_Decke._MyID);
            }


            _HBData._BauteilList.Add(_Decke._MyID, _Decke);

            _Instance._HBData._GeoBaseList.Add(_GeoDecke._MyID, _GeoDecke);


            //Berechne die Decke richtig, wenn es die erste ist.
            if (ersteDecke && !(update))
            {
                bool succ = _Decke.CalculateMe(_GeoDecke, true);
            }
            else
            {
                //Führe nun den zweiten Berechnungsschritt aus, falls es nicht die erste Decke ist.
                //Weil neue Decken das alles durcheinander schmeißen
                if (update)
                {
                    if (ersteDecke)
                    {
                        parentGeschoss.PerformUpdateWallHeight();
                    }

                    parentGeschoss.CalculateMe();
                }
            }

            // HB_Abteilung derives from HB_Geschoss; a department parent is passed as the
            // department argument, with the active storey kept as the storey.
            if (parentGeschoss is HB_Abteilung)
            {
                setActObject(false, _HBData._ActGebaeude, _HBData._ActGeschoss, (HB_Abteilung)parentGeschoss, HB_Geschoss.ListType.Bauteil, null, _Decke);
            }
            else
            {
                setActObject(false, _HBData._ActGebaeude, parentGeschoss, null, HB_Geschoss.ListType.Bauteil, null, _Decke);
            }
        }


        /// <summary>
        /// The caller supplies the room and its geometry object, and this method fills them from a
        /// picked outline.
        /// </summary>
        public void createRaum(string name, HB_Raum room, HB_GeoRaum geoRoom)
        {
            room._Name = name;


            HB_Geschoss _ActGeschoss = _Instance._HBData._ActGeschoss;
            // No storey is passed to the pick; the parent is chosen only after the outline exists.
            CommonDataNamedLine _RaumLine = _Instance.PickPolygon(geoRoom, null);

            if (_RaumLine != null)
            {
                // As with storeys, outlines with three vertices or fewer are ignored.
                if (_RaumLine.VertexList.Count > 3)
                {
                    _ActGeschoss = _Instance._HBData._ActGeschoss;

                    // An active department takes precedence over the active storey as the room's
                    // parent.
                    if (_Instance._HBData._ActAbteilung != null)
                    {
                        _ActGeschoss = _Instance._HBData._ActAbteilung;
                    }

                    // Without any parent the call ends before anything is linked or registered;
                    // only the name has been set on the room.
                    if (_ActGeschoss == null)
                    {
                        return; //Abbruch: es existiert kein Abteilungsparent oder Geschossparent im Raumtyp.
                    }

                    room._ParentGeschossLink = new HB_GuidGeschoss(_ActGeschoss._MyID);

                    // Rooms keep a 2D start point, and the outline is stored as the floor outline
                    // of the geometry.
                    GeoPoint startpunkt = new GeoPoint(_RaumLine.VertexList[0].X,
                                                            _RaumLine.VertexList[0].Y);

                    room._StartPoint = startpunkt;

                    geoRoom._HullcurveGround = GeoToolHB.TransformToStartPointZero(_RaumLine);

                    room._GeoLink = new HB_GuidGeoObject(geoRoom._MyID);
                    geoRoom._Verlinkungen++;
                }
                else
                {
                    return;
                }
            }
            else
            {
                return; //Abbruch: kein Polygon erstellt.
            }

            // Registration happens only after all return paths above, so aborted picks leave no
            // trace in the lists.
            _ActGeschoss._RaumList.AddGuid(room._MyID);

            _HBData._RaumList.Add(room._MyID, room);

            _HBData._GeoBaseList.Add(geoRoom._MyID, geoRoom);

            // The room is calculated before its walls are assigned.
            bool succ = room.CalculateMe(geoRoom);

            //Prüfe, welche Wände zu diesem Raum zugewiesen werden können
            foreach (HB_GuidBauteil _Guid in _ActGeschoss._BauteilList._InternalList)
            {
                HB_Bauteil _Wand = _Guid.GetBauteil();

                if (isWallAdjacent(_Wand, room, geoRoom))
                {
                    room._WandList.AddGuid(_Wand._MyID);
                }
            }
            setActObject(true, _HBData._ActGebaeude, _HBData._ActGeschoss, _HBData._ActAbteilung, HB_Geschoss.ListType.Raum, room);
        }

        /// <summary>
        /// Hiermit kann eine rechteckige Stuetze errechnet werden, welche auf ein Segment angewendet wird.
        /// </summary>
        /// <param name="typ">Welche Form soll der Grundriss der Stütze haben?</param>
        /// <param name="breite">Die Breite der noch zu bestimmenden Stuetze in Metern (nur Rechteckstütze).</param>
        /// <param name="laenge">Die Länge der noch zu bestimmenden Stuetze in Metern (nur Rechteckstütze).</param>
        /// <param name="durchmesser">Der Durchmesser der noch zu bestimmenden Stuetze in Metern (nur Rundstuetze).</param>
        /// <param name="stuetze">Bauteil</param>
        /// <param name="geoStuetze">GeoStuetze</param>
        public bool createStuetze(string name, HB_GeoStuetze.Stuetzentyp typ, double breite, double laenge,
        double durchmesser, HB_Bauteil stuetze, HB_GeoStuetze geoStuetze, bool pickByValues)
        {
            // Name and shape type are set before the pick, so they stay on the passed objects even
            // when the method later returns false.
            stuetze._Name = name;
            geoStuetze._Typ = typ;

            HB_Segment segment = null;

            // The pick returns the segment for the column and may change width, length and
            // diameter through the ref parameters.
            segment = _Instance.pickStuetze(typ, pickByValues, ref breite, ref laenge, ref durchmesser);

            // A column whose ID is already registered is rejected with false, after the pick has
            // taken place.
            if (_HBData._BauteilList.ContainsKey(stuetze._MyID))
            {
                return false;
            }


            HB_Geschoss parentGeschoss = _HBData._ActGeschoss;

            if (segment != null)
            {
                //Prüfe, ob Segment dem aktuellen Geschoss angehört, da uns z.B. ein Pseudosegment im Ungeschoss nichts bringt.
                HB_Geschoss _TmpGeschossToCheck = segment.GetParentGeschoss();

                // A segment without a parent storey cannot hold a column, so the method returns
                // false.
                if (_TmpGeschossToCheck == null)
                {
                    return false;
                }
                else
                {
                    // The segment's storey becomes the active one, and the parent link points to
                    // that storey.
                    setActGeschossByGuid(_TmpGeschossToCheck._MyID);
                }

                //Prüfe im nachhinein, ob das aktuelle Geschoss ein "echtes" GEsschoss ist, falls ja, behalte (falsches) Geschoss bei.
                //Ansonsten weise aktuelles Objekt zu.

                //Bestimme den parentGeschoss für die Stütze.

                stuetze._ParentLink = new HB_GuidParent(_TmpGeschossToCheck._MyID);

                parentGeschoss = _Instance._HBData._ActGeschoss;

                //Starte im Abteilungsbereich
                if (_Instance._HBData._ActAbteilung != null)
                {
                    // An active department then takes over as the storey in which the column is
                    // listed and from which floor level, wall height and pass point are taken.
                    parentGeschoss = _Instance._HBData._ActAbteilung;
                }

                stuetze._Ort = parentGeschoss._GeschossID.ToString();

                #region Hier wird geoStuetze Werte zugewiesen
                // A round column uses its diameter for width and length; a rectangular one uses
                // width and length, and the diameter is carried along unchanged.
                if (typ == HB_GeoStuetze.Stuetzentyp.rund)
                {
                    geoStuetze._Width = durchmesser;
                    geoStuetze._Length = durchmesser;
                    geoStuetze._Diameter = durchmesser;
                }
                else
                {
                    geoStuetze._Width = breite;
                    geoStuetze._Length = laenge;
                    geoStuetze._Diameter = durchmesser;
                }

                // The column height is the parent's wall height, stored in _Thickness.
                geoStuetze._Thickness = parentGeschoss._Wandhoehe;

                double currentHoehe = parentGeschoss._OKBodenplatte;

                // The layer comes from a macro looked up or created for length and width, so a
                // round column with diameter 0.3 uses a 0.3 by 0.3 macro.
                garvotor_interface_oberbauten3D_oberbau _StuetzenMakro = InterfaceModuleOBERBAUTEN3D._Instance.IF_GetOrCreateStuetzeMacro(geoStuetze._Length, geoStuetze._Width);

                geoStuetze._LayerModelLink = new HB_GuidLayerDef(_StuetzenMakro.ID);
           
                #endregion

                #region Hier wird STützenbauteil Werte zugewiesen

                // Start and end come from the picked segment's XY values at the parent's floor
                // level.
                stuetze._StartPoint = new GeoPoint3D(segment._StartPoint.X, segment._StartPoint.Y, currentHoehe);
                stuetze._EndPoint = new GeoPoint3D(segment._EndPoint.X, segment._EndPoint.Y, currentHoehe);

                if (parentGeschoss._PassPoint != null)
                {
                    stuetze._StartPoint3D = GeoToolHB.transformPointToPasspoint(stuetze._StartPoint,
                                                                                parentGeschoss._PassPoint,
                                                                                    parentGeschoss._DirectionPoint);
                    stuetze._EndPoint3D = GeoToolHB.transformPointToPasspoint(stuetze._EndPoint,
                                                                                parentGeschoss._PassPoint,
                                                                                    parentGeschoss._DirectionPoint);
                }

                stuetze._GeoLink = new HB_GuidGeoObject(geoStuetze._MyID);
                geoStuetze._Verlinkungen++;

                #endregion

            }
            else
            {
                return false;
            }

            parentGeschoss._BauteilList.AddGuid(stuetze._MyID);

            _HBData._BauteilList.Add(stuetze._MyID, stuetze);

            _Instance._HBData._GeoBaseList.Add(geoStuetze._MyID, geoStuetze);

            // After the column is calculated, the floor structure of its parent is recalculated
            // for it.
            bool succ = stuetze.CalculateMe(geoStuetze, true);

            CalculateFloorStructureAnewByPillar(parentGeschoss, stuetze);

            setActObject(true, _HBData._ActGebaeude, _HBData._ActGeschoss, _HBData._ActAbteilung,
                            HB_Geschoss.ListType.Bauteil, null, stuetze);

            // True is returned once the column is registered, whatever CalculateMe reported.
            return true;
        }

        /// <summary>
        /// A plain wall uses createWandTyp with no UK height and no extra wall height.
        /// </summary>
        public bool createWand(string name, Guid layerID, HB_GeoWand.Konstruktion konstruktion)
        {
            HB_GeoWand.Typ wallType = HB_GeoWand.Typ.Wand;

            //On the creator all actions not associated with unterzug
            return createWandTyp(name, layerID, wallType, konstruktion);
        }

        /// <summary>
        /// The UK height is passed as ukHeight and later stored on the geometry of each freely
        /// picked wall of type Unterzug.
        /// </summary>
        public bool createUnterzug(string name, Guid layerID, double UKHoehe, HB_GeoWand.Konstruktion konstruktion)
        {
            HB_GeoWand.Typ wallType = HB_GeoWand.Typ.Unterzug;
            double ukHeight = UKHoehe;

            return createWandTyp(name, layerID, wallType, konstruktion, ukHeight);
        }

        /// <summary>
        /// Foundations need an active storey with a floor slab and are always picked freely.
        /// </summary>
        public bool createFundament(string name, Guid layerID, double hoehe)
        {
            HB_Geschoss _ParentGeschoss = _HBData._ActGeschoss;
            if (_ParentGeschoss == null)
            {
                return false;
            }

            HB_Bauteil _Boden = _ParentGeschoss.GetBodenplatte();

            if (_Boden == null)
            {
                return false;
            }

            HB_GeoWand.Typ wallType = HB_GeoWand.Typ.Fundament;

            // negative foundation heights downwards and positive foundation heights are upwards
            double bottomLeftPoint = -_Boden.GetThickness() - hoehe;
            double localHoehe = hoehe;
            // The bottom lies below the slab by the foundation height: slab thickness 0.25 and
            // height 0.8 give -1.05, and with a floor top of 0.0 the foundation then spans -1.05
            // to -0.25, ending at the slab's underside.
            return createWandTyp(name, layerID, wallType, HB_GeoWand.Konstruktion.frei_picken, bottomLeftPoint, localHoehe);

        }


        /// <summary>
        /// Hiermit kann eine Trennwand oder aber eine statische Wand herbeizaubern.
        /// </summary>
        /// <param name="name">Name</param>
        /// <param name="layerID">LayerID</param>
        /// <param name="konstruktion">wie wird interaktiv eine Wand erzeugt?</param>
        /// <param name="ukHeight">Höhenversatz, zu wem müsste hier noch herausgefunden werden</param>
        /// <returns></returns>
        private bool createWandTyp(string name, Guid layerID, HB_GeoWand.Typ wallType, HB_GeoWand.Konstruktion konstruktion, double ukHeight = 0, double wallHeight = 0)
        {
            // This first component and geometry object are used by the two segment-based modes;
            // the free-pick mode creates fresh pairs per segment.
            HB_Bauteil _Wand = new HB_Bauteil();
            HB_GeoWand _GeoWall = new HB_GeoWand();

            bool oldLogicUsage = true;
            // oldLogicUsage is true only when the passed name equals the next automatic component
            // name.
            if (name != getNextBauteilName())
            {
                oldLogicUsage = false;
            }

            _Wand._Name = name;
            _Wand._Priority = 1;
            _GeoWall._LayerModelLink = new HB_GuidLayerDef(layerID);
            _GeoWall._WallType = wallType;
            // createWand
            HB_Segment _Segment = null;

            double thickness = 0.0;

            // Along an existing wall: one segment is picked and the wall takes the current wall
            // name.
            if (konstruktion == HB_GeoWand.Konstruktion.entlang_existierender_Wand)
            {
                //2 MouseClicks zum gewünschten Segment
                _Segment = _Instance.pickWandSegment();
                _Wand._Name = GetCurrentWallName();
                if (_Wand._Name == "")
                {
                    // An empty current name ends the call with true and creates nothing.
                    return true;
                }
                return createWandAtSegment(_Segment, _Wand, _GeoWall);
            }
            else if (konstruktion == HB_GeoWand.Konstruktion.über_zwei_Wandseiten)
            {
                // Between two wall sides: the pick also yields the wall thickness for the chosen
                // layer.
                _Segment = _Instance.pickWandBetweenTwoSegments(layerID, out thickness);
                _GeoWall._Thickness = thickness;
                _GeoWall._LayerModelLink = new HB_GuidLayerDef(layerID); // Legt die aktuell ausgewählte Wandmaterialschicht fest.
                _Wand._Name = GetCurrentWallName();

                if (_Wand._Name == "")
                {
                    return true;
                }

                return createWandAtSegment(_Segment, _Wand, _GeoWall);
            }
            else if (konstruktion == HB_GeoWand.Konstruktion.frei_picken)
            {
                //Picke von beliebigen Punkt zu beliebigen Endpunkt eine Wand.
                List<HB_Segment> _Segmente = pickWandFrei(_GeoWall._WallType, _GeoWall._Thickness);

                // An empty pick result falls through to the final return false.
                if (_Segmente.Count > 0)
                {
                    //kann jede Wand einzeln fehlschlagen
                    bool createWallSuccess = true;


                    // Each picked segment gets its own component and geometry object.
                    for (int i = 0; i < _Segmente.Count; i++)
                    {
                        _Wand = new HB_Bauteil();
                        _GeoWall = new HB_GeoWand();

                        if (oldLogicUsage)
                        {
                            //benutze Automatische Zählung
                            _Wand._Name = getNextBauteilName();
                        }
                        else
                        {
                            //benutze HB-Manager Zählung.
                            _Wand._Name = name;
                            if (_Segmente.Count > 1)
                            {
                                //zähle aufsteigend
                                _Wand._Name += " (" + (i + 1) + ")";
                            }
                        }

                        // The final name is the passed name, suffixed with the 1-based segment
                        // number when more than one segment was picked; for example, "Wand" with
                        // three segments gives "Wand (1)", "Wand (2)" and "Wand (3)".
                        _Wand._Name = name;
                        if (_Segmente.Count > 1)
                        {
                            //zähle aufsteigend
                            _Wand._Name += " (" + (i + 1) + ")";
                        }
                        _Wand._Priority = 1;
                        _GeoWall._LayerModelLink = new HB_GuidLayerDef(layerID);
                        _GeoWall._WallType = wallType;

                        //Unterzugparameter hinzufügen
                        if (_GeoWall._WallType == HB_GeoWand.Typ.Unterzug)
                        {
                            // Only walls of type Unterzug receive the UK height.
                            _GeoWall._UKHeight = ukHeight;
                        }

                        _Segment = _Segmente[i];
                        // Foundations use their own bottom and height values, while every other
                        // type takes floor level and wall height from its storey.
                        if (_GeoWall._WallType != HB_GeoWand.Typ.Fundament)
                        {
                            createWallSuccess = createWandAtSegment(_Segment, _Wand, _GeoWall);
                        }
                        else
                        {
                            createWallSuccess = createFundamentAtSegment(_Segment, ukHeight, wallHeight, _Wand, _GeoWall);
                        }
                        // Walls already created for earlier segments remain registered when a
                        // later segment fails.
                        if (!createWallSuccess)
                        {
                            break;
                        }
                    }

                    // The free-pick branch reports whether every segment was created; creation
                    // stops at the first failed segment.
                    return createWallSuccess;
                }
            }

            // Reached when the free pick returns no segments or when the construction mode matches
            // none of the branches.
            return false;
        }

        /// <summary>
        /// Places a foundation in the active storey, with its bottom at floor top plus wallUK and
        /// the given height.
        /// </summary>
        private bool createFundamentAtSegment(HB_Segment segment, double wallUK, double wallHeight, HB_Bauteil wall, HB_GeoWand geoWall)
        {
            HB_Geschoss _ParentGeschoss = _HBData._ActGeschoss;

            // The parent link is set before the segment is checked, so it stays on the wall even
            // when false is returned.
            wall._ParentLink = new HB_GuidParent(_ParentGeschoss._MyID);

            if (segment != null)
            {
                // No room is passed, and the final flag is false, unlike
                // createWandAtGeschossversatz, which passes true.
                return createWandAtSegment(segment, _ParentGeschoss, null, _ParentGeschoss._OKBodenplatte + wallUK, wallHeight, wall, geoWall, false);
            }
            return false;
        }
        /// <summary>
        /// Determines parent and active storey from the picked segment, then creates the wall at
        /// the storey's floor level with its wall height.
        /// </summary>
        private bool createWandAtSegment(HB_Segment segment, HB_Bauteil wall, HB_GeoWand geoWall)
        {
            HB_Raum _ParentRaum = null;
            HB_Geschoss parentGeschoss = _HBData._ActGeschoss;

            if (segment != null)
            {
                //Prüfe, ob Segment einem Raum angehäört, falls nein bestimme das  Geschoss.
                _ParentRaum = segment.GetParentRaum();

                // Without a room the segment's own storey is used; a segment with neither room nor
                // storey gives false.
                if (_ParentRaum == null)
                {
                    HB_Geschoss _ParentGeschoss = segment.GetParentGeschoss();

                    if (_ParentGeschoss == null)
                    {
                        return false; //Kein ehemaliges Element gewählt.
                    }

                    setActGeschossByGuid(_ParentGeschoss._MyID);

                    wall._ParentLink = new HB_GuidParent(_ParentGeschoss._MyID);
                }
                else
                {
                    //Setze das Geschoss auf das Parentgeschossmodell, aber setze den Parentlink auf den Raum.
                    setActGeschossByGuid(_ParentRaum._ParentGeschossLink._InternalGuid);
                    // For a room segment the wall's parent is the room's parent storey, and the
                    // wall is also added to the room's wall list.
                    wall._ParentLink = new HB_GuidParent(_ParentRaum._ParentGeschossLink._InternalGuid);

                    //Füge Wand in den den Raum ein.
                    _ParentRaum._WandList.AddGuid(wall._MyID);
                }

                //Prüfe im nachhinein, ob das aktuelle Geschoss ein "echtes" GEsschoss ist, falls ja, behalte (falsches) Geschoss bei.
                //Ansonsten weise aktuelles Objekt zu.
                parentGeschoss = _Instance._HBData.GetActualGeschoss();
                // Floor level and wall height come from the storey returned by GetActualGeschoss
                // after the active storey was changed above.
                return createWandAtSegment(segment, parentGeschoss,
                    _ParentRaum, parentGeschoss._OKBodenplatte,
                    parentGeschoss._Wandhoehe, wall, geoWall, false);
            }
            return false;
        }
        /// <summary>
        /// Entry point for walls on a storey offset: the caller provides absolute bottom height and
        /// wall height, no room is involved, and the final flag is true.
        /// </summary>
        public bool createWandAtGeschossversatz(HB_Segment segment, HB_Geschossversatz parentGeschossversatz, double wallUK, double wallHeight, HB_Bauteil wall, HB_GeoWand geoWall)
        {
            return createWandAtSegment(segment, parentGeschossversatz, null, wallUK, wallHeight,  wall, geoWall, true);
        }
        #endregion

    }
}
