/*
 * Coordinates the surface designer's user actions with the shared data object held in ism:
 * surfaces, ramp stations, cross profiles, points and undo steps are created or edited here, and
 * the results are exported, loaded and saved. Almost every change ends in setActObject, which
 * stores the new selection in ism, passes the most specific selected object to setPropertyGrid and
 * calls actualiseControl. actualiseControl then runs refreshSurface and refreshElevation, which
 * recompute point positions and elevations and rebuild the DGM and slopes of each surface that has
 * a border line, then redraw. While the active surface has a _SurfaceCopy, both refresh steps work
 * on that copy. The empty virtual Show/set methods are the places where a derived class supplies
 * dialogs and controls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraLayout;
using GeometrieManager;
using valtenia.VectorGeometry;
using LanbeTec;
using zalroRia;
using caltaBex;
using torvaRel;
using solsaBex;
using ixderen;
using ixderen.LineDataFunctions;
using bridaVik;
using bridaVik.DataStructures;
using ralvelin;
using System.IO;
using System.Linq;
using DevExpress.XtraBars;
using fennoNor;

namespace TorlaVia
{
    /// <summary>
    /// A lazily created shared instance is reachable through _Instance, but the constructor is
    /// public, so separate instances can also exist. The _Instance setter accepts any Fachkonzept,
    /// including a derived one that overrides the virtual hooks.
    /// </summary>
    public class Fachkonzept
    {
        /// <summary>
        /// Captured once when the object is built. Other members read TorlaViaCLS._Instance
        /// directly, and the code uses both for the same data.
        /// </summary>
        public TorlaViaCLS ism = TorlaViaCLS._Instance;
        /// <summary>
        /// Only getFileName assigns this, and only when the user picks a non-empty file name.
        /// </summary>
        private string activeFileName = "";

        /// <summary>
        /// Drawing flag toggled by TriangleColor and passed to drawObjects on every redraw.
        /// </summary>
        public bool isColorTriangles = false;
        /// <summary>
        /// Toggle state for TriangleColor: true means the next call switches triangle colouring on.
        /// </summary>
        public bool isFirstTime = true;
        /// <summary>
        /// Passed unchanged to every drawObjects call. This class only reads it.
        /// </summary>
        public bool isFirstCall = true;
        /// <summary>
        /// PointElevation resets this to false after ShowPointElevation returns.
        /// </summary>
        public bool PointElevationIsCanceled = true;
        public bool PointPositionIsCanceled = true;
        /// <summary>
        /// Created once by getDataviewLaengsschnitt and reused on every later call.
        /// </summary>
        DataView dvLaengsschnitt;
        /// <summary>
        /// Set to true by actualiseControl, so it becomes true after the first refresh and is
        /// exposed through IsDataLoaded.
        /// </summary>
        private bool isDataLoaded = false;
        public double actPickProfileWidth = 2;
        /// <summary>
        /// Holds the table that initDataSetLaengsschnitt creates. It is exposed read-only through
        /// DS.
        /// </summary>
        System.Data.DataSet locDS = new DataSet();

        #region Initialisierung

        public Fachkonzept()
        {
        }

        public bool IsDataLoaded
        {
            get
            {
                return isDataLoaded;
            }
            set
            {
                this.isDataLoaded = value;
            }
        }


        private static Fachkonzept instance;

        public System.Data.DataSet DS { get { return locDS; } }

        /// <summary>
        /// The first read creates a plain Fachkonzept when nothing was assigned. Assigning a
        /// derived instance before that read makes every _Instance call reach its overrides.
        /// </summary>
        public static Fachkonzept _Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new Fachkonzept();
                }
                return instance;
            }

            set
            {
                instance = value;
            }
        }
        #endregion

        #region virtuelle Funktionen
        /// <summary>
        /// In this class every hook is empty, so on a base instance the Show calls do nothing.
        /// ShowSurfDesignerOptions reports true and ShowUndoList reports true with no selection.
        /// </summary>
        public virtual void ShowSurfaceDefinition()
        {
        }

        public virtual void ShowSurfaceEdit()
        {
        }

        public virtual void ShowSurfaceGrundrissEdit()
        {
        }

        public virtual void ShowSurfaceAufrissEdit()
        {
        }

        public virtual void ShowPointPosition()
        {
        }

        public virtual void ShowNewPoint()
        {
        }

        public virtual void ShowPointElevation()
        {
        }

        public virtual void SelectPoint()
        {
        }

        public virtual void ShowConstructionList()
        {
        }

        /// <summary>
        /// The return value decides whether SurfDesignerOptions redraws: true triggers drawObjects.
        /// </summary>
        public virtual bool ShowSurfDesignerOptions()
        {
            return true;
        }

        /// <summary>
        /// UndoList dispatches on the exact runtime type of SelectedUndo. The null returned here
        /// makes UndoList restore nothing.
        /// </summary>
        public virtual bool ShowUndoList(out object SelectedUndo)
        {
            SelectedUndo = null;
            return true;
        }

        public virtual void ShowBreakLineEditor()
        {
        }

        public virtual void ShowStationDefinition()
        {
        }

        public virtual void ShowRampProfile()
        {
        }

        public virtual void ShowRampProfileEdit()
        {
        }

        public virtual void ShowChooseDGM()
        {
        }

        public virtual void ShowChangeHeightInRegion()
        {
        }

        /// <summary>
        /// setzt die Datenbindung des ComboBox Controls auf das aktuelle Surface
        /// </summary>
        public virtual void setDataSource()
        {
        }
        /// <summary>
        /// Called at the end of every actualiseControl, so after each refresh.
        /// </summary>
        public virtual void setButtonsEnabled()
        {
        }
        public virtual void setButtonsDisabled()
        {
        }

        /// <summary>
        /// setActObject passes the object with the highest priority: point, then profile, then
        /// station, then volume, otherwise the surface.
        /// </summary>
        public virtual void setPropertyGrid(Object ActObject)
        {
        }

        public virtual void setRegionStation(double station, int count)
        {
        }

        /// <summary>
        /// NewPoint passes true when the active surface has no points yet, and false otherwise.
        /// </summary>
        public virtual void addNewPoint(bool isFirstPoint)
        {
        }

        /// <summary>
        /// PointPosition calls this with isNew false and with whether the active point is the first
        /// point of its surface.
        /// </summary>
        public virtual void callPPDialog(bool isNew, bool isFirstPoint)
        {
        }
        #endregion

        #region Funktionen

        #region tool aktualisierung

        /// <summary>
        /// The parameters shadow the fields of the same name, and every caller in this class passes
        /// those fields. drawSurfaces receives isFirstCall before isColorTriangles, plus a fixed
        /// true.
        /// </summary>
        public void drawObjects(bool isColorTriangles, bool isFirstCall)
        {
            TorlaViaCLS._Instance.drawSurfaces(SurfaceModuleInterface.GI.GL, isFirstCall, isColorTriangles, true);
        }

        public void highlightAllChildrenOff(GARVOTOR_SurfacePoint actPoint, bool isElevation)
        {
            TorlaViaCLS._Instance.highlightAllChildrenOff(SurfaceModuleInterface.GI.TGL, actPoint, isElevation);
        }

        public void highlightTempPointElevation(GARVOTOR_SurfacePoint sP, bool initTemp)
        {
            TorlaViaCLS._Instance.highlightTempPointElevation(sP, initTemp);
        }
        /// <summary>
        /// The temporary construction is drawn first and only then is RedrawTemp requested, so the
        /// redraw includes it.
        /// </summary>
        public void drawTemp(GARVOTOR_SurfacePoint basePoint)
        {
            ism.drawTempPointConstruction(SurfaceModuleInterface.GI.TGL, basePoint);
            SurfaceModuleInterface.GI.RedrawTemp();
        }

        #endregion

        #region Surface / Station Funktionen

        /// <summary>
        /// The return value tells the definition form whether it may close. Cancelling, a duplicate
        /// name or a failed ramp axis all return false. Ramps go through newRamp. Every other type
        /// is registered at once, made active (which triggers a full refresh) and then ShowNewPoint
        /// is called so the first point can be entered.
        /// </summary>
        public bool SurfaceDefinition(bool isCanceled, string _SurfaceName, string _SurfaceKZ,
                                     GARVOTOR_Surface.SurfaceType _Type, dgmSelectionBase _DgmToCut,
                                     string _UnitCut, string _UnitFill, double _SlopeFill, double _SlopeCut,
                                     double _HeightStartStation, double _HeightEndStation,
                                     bool _DGMforAxisHeight, dgmSelectionBase _dgmSelectionBaseForAxisHeight)
        {
            // Nothing is created or changed on cancel.
            if (isCanceled == true)
            {
                return false;
            }
            // A name already used as a key in _SurfaceList is rejected before any surface object
            // is added.
            if (ism._SurfaceList.ContainsKey(_SurfaceName))
            {
                MessageBox.Show("Oberfläche " + _SurfaceName + "existiert bereits.", "Eingabefehler", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false; // das Form wird nicht geschlossen
            }
            else
            {
                // The ramp result is passed on unchanged, so a cancelled axis drawing also keeps
                // the form open.
                if (_Type == GARVOTOR_Surface.SurfaceType.Rampe)
                {
                    if (newRamp(_SurfaceName, _SurfaceKZ, _Type, _DgmToCut, _UnitCut, _UnitFill, _SlopeFill, _SlopeCut,
                                    _HeightStartStation, _HeightEndStation, _DGMforAxisHeight, _dgmSelectionBaseForAxisHeight ))
                    {
                        return true;
                    }
                    return false;
                }
                else
                {
                    // The surface is added under its name before its KZ and cut/fill settings are
                    // assigned. The same object is then changed through the reference.
                    GARVOTOR_Surface sur = new GARVOTOR_Surface();
                    ism.addSurface(_SurfaceName, ref sur);
                    sur.KzREB = _SurfaceKZ;
                    sur.setDgmToCut ( _DgmToCut, _UnitCut, _UnitFill, _SlopeFill, _SlopeCut);
                    // Selecting the surface with node type Keine shows the surface itself in the
                    // property grid and runs actualiseControl.
                    this.setActObject(sur, GARVOTOR_Surface.NodeType.Keine, null, null, null, null);
                    ShowNewPoint();
                }
                return true;
            }
        }

        /// <summary>
        /// The axis must first be created interactively into sur._MyAchse. Only when
        /// CreateNewLineLocal returns true is the surface registered, typed as the given type and
        /// given axis heights; otherwise sur is dropped and false is returned. The heights come
        /// either from the selected DGM or from the two station heights, and
        /// interpolateAxisPointsElevation then runs in both cases.
        /// </summary>
        public bool newRamp(string _SurfaceName, string _SurfaceKZ,
                                     GARVOTOR_Surface.SurfaceType _Type, dgmSelectionBase _DgmToCut,
                                     string _UnitCut, string _UnitFill, double _SlopeFill, double _SlopeCut,
                                     double _HeightStartStation, double _HeightEndStation,
                                     bool _DGMforAxisHeight, dgmSelectionBase _dgmSelectionBaseForAxisHeight
            )
        {
            GARVOTOR_Surface sur = new GARVOTOR_Surface();
            if (baseModuleLineEdit._Instance.CreateNewLineLocal(true, false, false, false, false, false, sur._MyAchse) == true)
            {
                ism.addSurface(_SurfaceName, ref sur);
                sur.KzREB = _SurfaceKZ;
                sur.setDgmToCut(_DgmToCut, _UnitCut, _UnitFill, _SlopeFill, _SlopeCut);
                sur._SurfaceType = _Type;
                sur._DGMforAxisHeight = _DGMforAxisHeight;
                if (sur._DGMforAxisHeight)
                {
                    sur._dgmSelectionBaseForAxisHeight = _dgmSelectionBaseForAxisHeight;
                    sur.setAxisHeightByDGM();
                }
                else
                {
                    // Only the first and last axis vertices receive Z here. With a single vertex
                    // both indexes are 0, so the end height overwrites the start height.
                    sur._MyAchse.VertexList[0].Z = _HeightStartStation;
                    sur._MyAchse.VertexList[sur._MyAchse.VertexList.Count - 1].Z = _HeightEndStation;
                }
                // This runs in both branches, after the endpoint heights are set.
                sur.interpolateAxisPointsElevation();
                this.setActObject(sur, GARVOTOR_Surface.NodeType.Keine, null, null, null, null);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Stations are named in list order by getNextStationName and appended to the active
        /// surface's _StationList.
        /// </summary>
        public void defineStations(List<GARVOTOR_RampStation> tempStationList)
        {
             foreach (GARVOTOR_RampStation station in tempStationList)
             {
                station._Name = ism._ActSurface.getNextStationName();
                ism._ActSurface._StationList.Add(station);
             }
             // With several new stations the Stationen node is selected without a specific
             // station. With exactly one, that station is selected and shown in the property grid.
             if (tempStationList.Count > 1)
             {
                 this.setActObject(ism._ActSurface, GARVOTOR_Surface.NodeType.Stationen, null, null, null, null);
             }
             else
             {
                 this.setActObject(ism._ActSurface, GARVOTOR_Surface.NodeType.Stationen, tempStationList[0], null, null, null);
             }
            
        }

        /// <summary>
        /// The profile gets the next profile name and its geometry values. Two new points are also
        /// created on the active surface, and their names are stored in the profile's
        /// _PointNameList in creation order. The coordinates of these points are not set here. For
        /// ramp surfaces, refreshSurface calls ism.createProfilePoints.
        /// </summary>
        public void createProfile(GARVOTOR_RampProfile profile, double width, double slope, GARVOTOR_RampProfile.Drainage side)
        {
            profile._Name = ism._ActSurface.getNextProfileName();
            profile._Width = width;
            profile._Slope = slope;
            profile._Drainage = side;
            GARVOTOR_SurfacePoint sP = new GARVOTOR_SurfacePoint();
            sP._PointName = ism.getNextNewPointName(ism._ActSurface);
            sP._SurfaceName = ism._ActSurface._SurfaceName;
            // The first point is added to the surface before the second name is requested.
            ism._ActSurface.addSurfacePoint(sP);
            profile._PointNameList.Add(sP._PointName);

            GARVOTOR_SurfacePoint sP2 = new GARVOTOR_SurfacePoint();
            sP2._PointName = ism.getNextNewPointName(ism._ActSurface);
            sP2._SurfaceName = ism._ActSurface._SurfaceName;
            ism._ActSurface.addSurfacePoint(sP2);
            profile._PointNameList.Add(sP2._PointName);
            // The profile is appended only after both points exist. It is then selected, so it
            // appears in the property grid and a full refresh runs.
            ism._ActSurface._ProfileList.Add(profile);
            this.setActObject(ism._ActSurface, GARVOTOR_Surface.NodeType.Querschnitte, null, profile, null, null);
        }

        /// <summary>
        /// Changes the profile in place without touching its name or point list. Reselecting it
        /// reruns the full refresh.
        /// </summary>
        public void editProfile(GARVOTOR_RampProfile profile, double width, double slope, GARVOTOR_RampProfile.Drainage side)
        {
            profile._Width = width;
            profile._Slope = slope;
            profile._Drainage = side;
            this.setActObject(ism._ActSurface, GARVOTOR_Surface.NodeType.Querschnitte, null, profile, null, null);
        }

        /// <summary>
        /// The ramp branch is chosen by the passed _Type, not by the type stored on sur. After the
        /// settings are applied, actualiseControl refreshes without changing the current selection.
        /// </summary>
        public void editSurface(GARVOTOR_Surface sur, string _SurfaceName, string _SurfaceKZ,
                             GARVOTOR_Surface.SurfaceType _Type, dgmSelectionBase _DgmToCut,
                             string _UnitCut, string _UnitFill, double _SlopeFill, double _SlopeCut,
                             double _HeightStartStation, double _HeightEndStation,
                             bool _DGMforAxisHeight, dgmSelectionBase _dgmSelectionBaseForAxisHeight)
        {
            sur._SurfaceName = _SurfaceName;
            if (_Type == GARVOTOR_Surface.SurfaceType.Rampe)
            {
                editRamp(sur, _SurfaceName, _HeightStartStation, _HeightEndStation, _DGMforAxisHeight, _dgmSelectionBaseForAxisHeight);

            }
            sur.KzREB = _SurfaceKZ;
            sur.setDgmToCut(_DgmToCut, _UnitCut, _UnitFill, _SlopeFill, _SlopeCut);
            actualiseControl();  
        }

        /// <summary>
        /// The axis endpoint heights are recorded first so the interpolation can be skipped when
        /// nothing changed. For example, old heights 10 and 12 with new inputs 10 and 12 leave the
        /// axis as it is. An input of 10 and 13 changes the end, so interpolateAxisPointsElevation
        /// runs. In the DGM case the comparison uses the heights after setAxisHeightByDGM.
        /// </summary>
        public void editRamp(GARVOTOR_Surface sur, string _SurfaceName,
                                      double _HeightStartStation, double _HeightEndStation,
                                     bool _DGMforAxisHeight, dgmSelectionBase _dgmSelectionBaseForAxisHeight
            )
        {
            double oldElevationStart = sur._MyAchse.VertexList[0].Z;
            double oldElevationEnd = sur._MyAchse.VertexList[sur._MyAchse.VertexList.Count - 1].Z;
            sur._DGMforAxisHeight = _DGMforAxisHeight;
            if (sur._DGMforAxisHeight)
            {
                sur._dgmSelectionBaseForAxisHeight = _dgmSelectionBaseForAxisHeight;
                sur.setAxisHeightByDGM();
            }
            else
            {
                sur._MyAchse.VertexList[0].Z = _HeightStartStation;
                sur._MyAchse.VertexList[sur._MyAchse.VertexList.Count - 1].Z = _HeightEndStation;
            }
            // The exact != comparison means any difference at either end, however small, triggers
            // the interpolation.
            if ((oldElevationStart != sur._MyAchse.VertexList[0].Z) ||
                (oldElevationEnd != sur._MyAchse.VertexList[sur._MyAchse.VertexList.Count - 1].Z))
            {
                sur.interpolateAxisPointsElevation();
            }

        }
 
        /// <summary>
        /// Builds a new surface from the horizon selected in dgmSB. The cast requires
        /// SelectedObject to be a dgmHorizon, otherwise an InvalidCastException is thrown. Unlike
        /// SurfaceDefinition, the surface is put straight into _SurfaceList instead of going
        /// through ism.addSurface.
        /// </summary>
        public void loadDataFromDGM(dgmSelectionBase dgmSB)
        {
            dgmHorizon hori = (dgmHorizon)dgmSB.SelectedObject; ;
            GARVOTOR_Surface sur = new GARVOTOR_Surface();
            sur._SurfaceName = hori.InternalPropertyData.Name;
            // On a duplicate name nothing is added and the selection stays unchanged.
            if (ism._SurfaceList.ContainsKey(sur._SurfaceName))
            {
                MessageBox.Show("Oberfläche " + sur._SurfaceName + "existiert bereits.", "Eingabefehler", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            sur.KzREB = hori.InternalPropertyData.Kennziffer;
            ism._SurfaceList.Add(sur._SurfaceName, sur);

            // Each referenced triangulation point becomes a surface point with absolute position
            // and absolute height, copied from its X, Y and Z.
            foreach(TriangulationPoint tP in hori.InternalTriangulation.GetReferencedPoints())
            {
                GARVOTOR_SurfacePoint garvotor_sP = new GARVOTOR_SurfacePoint();
                garvotor_sP._PointName = tP.GetOriginal().IF_GetName();
                // A blank or whitespace-only name, for example "  ", is replaced by "p_" followed
                // by the next new point name for this surface.
                if (garvotor_sP._PointName.Trim() == "")
                {
                    garvotor_sP._PointName = "p_" + ism.getNextNewPointName(sur);
                }
                garvotor_sP._SurfaceName = sur._SurfaceName;
                garvotor_sP._PositionX = tP.X;
                garvotor_sP._PositionY = tP.Y;
                garvotor_sP._PositionZ = tP.Z;
                garvotor_sP._LageTyp = GARVOTOR_SurfacePoint.positionType.absolut;
                garvotor_sP._HoehenTyp =  GARVOTOR_SurfacePoint.elevationType.absolut;
                sur.addSurfacePoint(garvotor_sP);
            }
            // Only the first hull becomes the border line. Without a hull the surface has no
            // border line, and refreshElevation then builds no DGM for it.
            if (hori.InternalTriangulation.InternalHullData.ListOfHulls.Count > 0)
            {
                GeometrieManager.GeoObjectPolyline crossSection = hori.InternalTriangulation.InternalHullData.ListOfHulls[0].CreatePolyline2D();
                sur.PolylineToBorderline(crossSection);
            }
            if (hori.InternalTriangulation.InternalEdgeData.internalEdgeList.Count > 0)
            {
                // Break lines are copied only when the user answers Yes.
                if (MessageBox.Show("Bruchkanten vom DGM übernehmen ?", "DGM laden", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    foreach (constrainedTriangulationEdge cEdge in hori.InternalTriangulation.InternalEdgeData.internalEdgeList)
                    {
                        GARVOTOR_VerticalBreakLine vBreak = new GARVOTOR_VerticalBreakLine();
                        foreach (TriangulationPoint tP in cEdge.VertexList)
                        {
                            // Each edge vertex is matched by name first and by coordinates second.
                            // A vertex that matches neither is left out of the break line.
                            GARVOTOR_SurfacePoint sP = sur.getSurfacePointByName(tP.Name);
                            if (sP == null)
                            {
                                sP = sur.getSurfacePointByPointCoord(tP);
                            }
                            if (sP != null)
                            {
                                vBreak.addPoint(sP, sP._PositionZ);
                            }
                        }
                        // An edge with no matched vertex produces no break line.
                        if (vBreak._PointList.Count > 0)
                        {
                            sur.addVerticalBreakLine(vBreak, true, 0);
                        }
                    }
                }
            }
            // The new surface becomes active and a full refresh runs.
            setActObject(sur, GARVOTOR_Surface.NodeType.Keine, null, null, null, null);
        }
        #endregion

        #region control events
        /// <summary>
        /// Both guards show a warning and return, so the dialog opens only when there is an active
        /// surface and an active point.
        /// </summary>
        public void PointPosition()
        {
            if (ism._ActSurface == null)
            {
                MessageBox.Show("Legen Sie eine Oberfläche an.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (ism._ActPoint == null)
            {
                MessageBox.Show("Neuen Punkt anlegen.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The position hook runs before callPPDialog, and callPPDialog is told this is an
            // existing point.
            ShowPointPosition();
            callPPDialog(false, ism.isPointFirstOfSurface());
        }

        /// <summary>
        /// Requires an active surface: unlike PointPosition, it reads _ActSurface._SurfacePointList
        /// without a null check.
        /// </summary>
        public void NewPoint()
        {
            this.ShowPointPosition();
            if (ism._ActSurface._SurfacePointList.Count > 0)
            {
                addNewPoint(false);
            }
            else
            {
                addNewPoint(true);
            }
        }

        /// <summary>
        /// Alternates on each call: the first call turns colouring on, the second turns it off, and
        /// so on. Each call redraws with the new value.
        /// </summary>
        public void TriangleColor()
        {
            if (this.isFirstTime == true)
            {
                this.isColorTriangles = true;
                this.isFirstTime = false;
            }
            else
            {
                this.isColorTriangles = false;
                this.isFirstTime = true;
            }
            this.drawObjects(this.isColorTriangles, this.isFirstCall);
        }

        public void SlopeAssistant()
        {
            this.ShowNewPoint();
        }

        /// <summary>
        /// This is the common refresh path used by setActObject, editSurface and the line-edit
        /// callback. It marks data as loaded, recomputes and redraws, then enables the buttons.
        /// </summary>
        public void actualiseControl()
        {
            isDataLoaded = true;
            this.refreshSurface();
            this.setButtonsEnabled();
        }

        /// <summary>
        /// Recomputes positions before refreshElevation handles heights, DGMs and drawing. For
        /// ramps the profile points are created first, so they are included in the position
        /// calculation.
        /// </summary>
        public void refreshSurface()
        {
            GARVOTOR_Surface sur = ism._ActSurface;
            // While a region change is prepared, the refresh works on the copy instead of the
            // stored surface.
            if (ism._ActSurface != null) { if (ism._ActSurface._SurfaceCopy != null) { sur = ism._ActSurface._SurfaceCopy; } }

            // Receives the error text from calcSurfacePointsPosition.
            string e = "";
            // The data-source hook runs before the recalculation, even when no surface is active.
            setDataSource();
            if (sur != null)
            {
                if (sur._SurfaceType == GARVOTOR_Surface.SurfaceType.Rampe)
                {
                   ism.createProfilePoints(sur);
                }
                if (sur._SurfacePointList.Count > 0)
                {
                    // When the position calculation fails, the warning is shown and the method
                    // returns before refreshElevation, so nothing is recalculated or redrawn.
                    if (!ism.calcSurfacePointsPosition(out e))
                    {
                        MessageBox.Show(e, "Lagebestimmung", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
                
            }
            // wichtig
            refreshElevation();
        }

        /// <summary>
        /// Computes point elevations and, for ramps, station points on the active surface or its
        /// copy. It then rebuilds slope break lines, DGM and slopes for every surface with a border
        /// line, and finally redraws.
        /// </summary>
        public void refreshElevation()
        {
            GARVOTOR_Surface sur = ism._ActSurface;
            if (ism._ActSurface != null) { if (ism._ActSurface._SurfaceCopy != null) { sur = ism._ActSurface._SurfaceCopy; } }

            // With no active surface the method returns without drawing. The graphics are cleared
            // and fully redrawn only when no surfaces exist at all.
            if (sur == null)
            {
                if (ism._SurfaceList.Count == 0)
                {
                    SurfaceModuleInterface.GI.GL.Clear();
                    SurfaceModuleInterface.GI.RedrawAll();
                }
                return;
            }
            if (sur != null)
            {
                if (sur._SurfacePointList.Count > 0)
                {
                    string e = "";
                    // A failed elevation calculation shows its message and stops before any DGM is
                    // rebuilt or anything is redrawn.
                    if (!ism.calcSurfacePointsElevation(out e))
                    {
                        MessageBox.Show(e, "Höhenberechnung", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
                if (sur._SurfaceType == GARVOTOR_Surface.SurfaceType.Rampe)
                {
                    ism.interpolateStationPoints(sur);
                }
            }
            // All surfaces are rebuilt, not only the active one.
            foreach (GARVOTOR_Surface sF in TorlaViaCLS._Instance._SurfaceList.Values)
            {
                GARVOTOR_Surface _sur = sF;
                // The active surface is swapped for the surface computed above, which is its copy
                // while one exists.
                if (sF == ism._ActSurface) { _sur = sur; }

                {
                    // Surfaces without a border line are skipped and get no DGM or slopes.
                    if (_sur._BorderLine != null)
                    {
                        TorlaViaCLS._Instance.createSlopeBreakLines(_sur);
                        TorlaViaCLS._Instance.createAndAddDGM(_sur);
                        TorlaViaCLS._Instance.calcAllSlopes(_sur);
                    }
                }
            }
            this.drawObjects(this.isColorTriangles, this.isFirstCall);
        }

        /// <summary>
        /// Runs the same three steps, in the same order as the loop in refreshElevation, but only
        /// for the stored active surface. It does not substitute the copy, check the border line or
        /// redraw.
        /// </summary>
        public void calcDGM()
        {
                TorlaViaCLS._Instance.createSlopeBreakLines(ism._ActSurface);
                TorlaViaCLS._Instance.createAndAddDGM(ism._ActSurface);
                TorlaViaCLS._Instance.calcAllSlopes(ism._ActSurface);
        }

        /// <summary>
        /// Requires an active point. After the elevation hook returns, the cancel flag is reset to
        /// false.
        /// </summary>
        public void PointElevation()
        {
            if (ism._ActPoint == null)
            {
                MessageBox.Show("Neuen Punkt anlegen.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            ShowPointElevation();
            bool p = this.PointElevationIsCanceled;
            this.PointElevationIsCanceled = false;
        }

        public void SurfDesignerOptions()
        {
            if (ShowSurfDesignerOptions() == true)
            {
                drawObjects(this.isColorTriangles, this.isFirstCall);
            }
        }

        /// <summary>
        /// The object passed in is replaced by the out value. Each branch compares the exact
        /// runtime type, so a subclass of a backup class matches none of them. After a successful
        /// undo the matching node is selected, which refreshes everything. A surface undo selects
        /// the backed-up surface; the other kinds stay on the active surface.
        /// </summary>
        public void UndoList()
        {
            object SelectedUndo = new object();
            if (ShowUndoList(out SelectedUndo) == true)
            {
                if (SelectedUndo != null)
                {
                    if (SelectedUndo.GetType() == typeof(GARVOTOR_SurfaceBackUp)) //surface
                    {
                        GARVOTOR_SurfaceBackUp backup = (GARVOTOR_SurfaceBackUp)SelectedUndo;

                        if (TorlaViaCLS._Instance.performSurfaceUndo(backup))
                        {
                            this.setActObject(backup._Surface, GARVOTOR_Surface.NodeType.Keine, null, null, null, null);
                        }
                    }
                    else  if (SelectedUndo.GetType() == typeof(GARVOTOR_SurfaceBackUpPoint)) //point
                    {
                        GARVOTOR_SurfaceBackUpPoint backup = (GARVOTOR_SurfaceBackUpPoint)SelectedUndo;

                        if (TorlaViaCLS._Instance.performPointUndo(backup))
                        {
                            this.setActObject(ism._ActSurface, GARVOTOR_Surface.NodeType.Punkte, null, null, null, backup._Point);
                        }
                    }
                    else if (SelectedUndo.GetType() == typeof(GARVOTOR_RampBackUpStation)) //station
                    {
                        GARVOTOR_RampBackUpStation backup = (GARVOTOR_RampBackUpStation)SelectedUndo;

                        if (TorlaViaCLS._Instance.performStationUndo(backup))
                        {
                            this.setActObject(ism._ActSurface, GARVOTOR_Surface.NodeType.Stationen, backup._Station, null, null, null);
                        }
                    }
                    else if (SelectedUndo.GetType() == typeof(GARVOTOR_RampBackUpProfile)) //Profile
                    {
                        GARVOTOR_RampBackUpProfile backup = (GARVOTOR_RampBackUpProfile)SelectedUndo;

                        if (TorlaViaCLS._Instance.performProfileUndo(backup))
                        {
                            this.setActObject(ism._ActSurface, GARVOTOR_Surface.NodeType.Querschnitte, null, backup._Profile, null, null);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Picks a point with getPickedPoint(true, false). If locPoint is an elevation child of the
        /// picked point, an information message lists both points, but the picked point is still
        /// returned to the caller.
        /// </summary>
        public GARVOTOR_SurfacePoint pickRefPoint(GARVOTOR_SurfacePoint locPoint)
        {
            GARVOTOR_SurfacePoint garvotor_sP = TorlaViaCLS._Instance.getPickedPoint(true, false);
            if (locPoint != null)
            {
                if (locPoint.isElevationChildOf(garvotor_sP))
                {
                    MessageBox.Show("Referenz innerhalb der Höhenbeziehung! \r 1) Referenz-Punkt " + garvotor_sP._PointName + "\r 2) Punkt " + locPoint._PointName + ".", "Punkt auswählen", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            return garvotor_sP;
        }

        /// <summary>
        /// markiert den ausgewählten Punkt
        /// liefert den markierten Punkt
        /// </summary>
        public bool selObject(out GARVOTOR_SurfacePoint garvotor_sP)
        {
            // Uses getPickedPoint(false, false), unlike pickRefPoint's (true, false). The result
            // is true exactly when a point was picked.
            garvotor_sP = ism.getPickedPoint(false, false);
            if (garvotor_sP != null)
            {
                return true;
            }
            return false;

        }

        /// <summary>
        /// Requires an active surface. When it has no border line, nothing starts. The callback is
        /// registered before editing starts, so each reported line change runs actualiseControl.
        /// </summary>
        public void startEditBorderLine()
        {
            if (ism._ActSurface._BorderLine == null)
            {
                return;
            }
            baseModuleLineEdit.SetEditLineCallback(EditLineObjectCallback);
            baseModuleLineEdit._Instance.EditLineWithoutStyle(ism._ActSurface._BorderLine);
        }
        /// <summary>
        /// The callback is removed first, so stopping the edit no longer triggers refreshes.
        /// </summary>
        public void stopEditBorderLine()
        {
            baseModuleLineEdit.RemoveEditLineCallback();
            this.removeControlFromDockPanel();
        }

        /// <summary>
        /// The line argument is ignored, and the whole control is refreshed from the current state.
        /// </summary>
        private void EditLineObjectCallback(CommonDataNamedLine line)
        {
            actualiseControl();
        }

        public void removeControlFromDockPanel()
        {
             baseModuleLineEdit._Instance.StopEditLineLocal();
        }

        /// <summary>
        /// Edits the ramp axis with the same refresh callback. If the axis heights come from a DGM,
        /// setAxisHeightByDGM runs right after EditLineWithoutStyle returns.
        /// </summary>
        public void editRampGrundriss()
        {
            if (ism._ActSurface._MyAchse == null)
            {
                return;
            }
            baseModuleLineEdit.SetEditLineCallback(EditLineObjectCallback);
            baseModuleLineEdit._Instance.EditLineWithoutStyle(ism._ActSurface._MyAchse);
            if (ism._ActSurface._DGMforAxisHeight)
            {
                ism._ActSurface.setAxisHeightByDGM();
            }
        }

        #endregion

        #region datenaustausch

        /// <summary>
        /// The active surface is replaced only when it is a different reference. Node type,
        /// station, profile, point and volume are always overwritten, including with null. For
        /// example, defineStations with one station leaves only _ActStation set, so the station is
        /// shown. Every call ends in actualiseControl, so each selection change causes a full
        /// recompute and redraw.
        /// </summary>
        public void setActObject(GARVOTOR_Surface tempSurface, GARVOTOR_Surface.NodeType tempNodetype, GARVOTOR_RampStation tempStation, GARVOTOR_RampProfile tempProfile, GARVOTOR_Volume tempVolume, GARVOTOR_SurfacePoint tempPoint)
        {
            if (tempSurface != ism._ActSurface)
            {
                ism._ActSurface = tempSurface;
            }
            ism._ActNodetype = tempNodetype;
            ism._ActStation = tempStation;
            ism._ActProfile = tempProfile;
            ism._ActPoint = tempPoint;
            ism._ActVolume = tempVolume;
            // Only a selected point is also highlighted with its elevation relations.
            if (ism._ActPoint != null)
            {
                this.setPropertyGrid(ism._ActPoint);
                this.highlightTempPointElevation(ism._ActPoint, true);
            }
            else if (ism._ActProfile != null)
            {
                this.setPropertyGrid(ism._ActProfile);
            }
            else if (ism._ActStation != null)
            {
                this.setPropertyGrid(ism._ActStation);
            }
            else if (ism._ActVolume != null)
            {
                this.setPropertyGrid(ism._ActVolume);
            }
            else
            {
                this.setPropertyGrid(ism._ActSurface);
            }
            actualiseControl();
        }

        public void exportREB()
        {
            if (ism._ActSurface == null)
            {
                garvotorMessageBox.ShowMessage("keine Oberfäche aktiv", "Export als REB", null);
                return;
            }
            // The dialog result is ignored: an empty FileName is treated as a cancel.
            System.Windows.Forms.SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = "Rahmenentwurf (*.reb)|*.reb";
            saveFileDialog1.ShowDialog();
            if (saveFileDialog1.FileName == "")
            { return; }
            ism._ActSurface.writeREB_File(saveFileDialog1.FileName);
        }

        public void exportDXF()
        {
            if (ism._ActSurface == null)
            {
                garvotorMessageBox.ShowMessage("keine Oberfäche aktiv", "Export als REB", null);
                return;
            }
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Title = "Export: Dreiecksvermaschung als DXF";
            saveFileDialog1.Filter = "Drawing2009 (*.dxf)|*.dxf";
            saveFileDialog1.ShowDialog();
            if (saveFileDialog1.FileName == "")
            { return; }
            ism._ActSurface.writeDGM_DXF(saveFileDialog1.FileName);
        }

        public void exportXML()
        {
            if (ism._ActSurface == null)
            {
                garvotorMessageBox.ShowMessage("keine Oberfäche aktiv", "Export als REB", null);
                return;
            }
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Title = "Export: Oberfläche als Landxml";
            saveFileDialog1.Filter = "Landxml (*.xml)|*.xml";
            saveFileDialog1.ShowDialog();
            if (saveFileDialog1.FileName == "")
            { return; }
            string error="";
            // On failure the text from error is appended to the message.
            if (ism._ActSurface.writeLandXML(saveFileDialog1.FileName, out error))
            {
                garvotorMessageBox.ShowMessage("Die Oberfläche wurde als Landxml exportiert.", "Export", null);
            }
            else
            {
                garvotorMessageBox.ShowMessage("Fehler beim Export!\r" + error, "Export als REB", null);
            }
        }

        public void exportCSV()
        {
            if (ism._ActSurface == null)
            {
                garvotorMessageBox.ShowMessage("keine Oberfäche aktiv", "Export als REB", null);
                return;
            }
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Title = "Export: Oberfläche als CSV";
            saveFileDialog1.Filter = "CSV (*.csv)|*.csv";
            saveFileDialog1.ShowDialog();
            if (saveFileDialog1.FileName == "")
            { return; }
            string error="";
            // On success the text returned through error is shown as the message.
            if (ism._ActSurface.writeCSV(saveFileDialog1.FileName, out error))
            {
                garvotorMessageBox.ShowMessage(error, "Export", null);
            }
            else
            {
                garvotorMessageBox.ShowMessage("Fehler beim Export!\r" + error, "Export als REB", null);
            }
        }

        public void highlightTempPoint()
        {
            ism.highlightTempPoint(SurfaceModuleInterface.GI.TGL);
        }
        #endregion
        #region File functions
        /// <summary>
        /// Returns false and leaves activeFileName unchanged when no file name was chosen.
        /// </summary>
        private bool getFileName()
        {
            System.Windows.Forms.SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = "xml (*.xml)|*.xml";
            saveFileDialog1.ShowDialog();
            if (saveFileDialog1.FileName == "")
            {
                return false;
            }
            else
            {
                activeFileName = saveFileDialog1.FileName;
                return true;
            }
        }

        /// <summary>
        /// Only the error text is shown, and only when saveData reports failure.
        /// </summary>
        public void SaveProject(string fileName)
        {

            string error;
            if (!TorlaViaCLS._Instance.saveData(fileName, out error))
            {
                garvotorMessageBox.ShowMessage(error, "Eingabefehler", null);
            }
        }

        /// <summary>
        /// Up to three sources next to fileName are tried, and only the first that exists is
        /// loaded. First comes the master project's file name plus SURFACE_DESIGNER_XML_EXTENSION
        /// in the same folder, then the "Structured" path, then fileName itself through
        /// loadSurfaceDataXML. A failed load shows its error and tries no other candidate.
        /// </summary>
        public void LoadProject(string fileName)
        {
            DirectoryInfo di = Directory.GetParent(fileName);
            string fromStructuredData = di.FullName + "\\Structured";
            string fromMasterProject = di.FullName + "\\" + projectManagermentInterface._Instance.CurrentMasterProject.ProjectFileNameWithoutExtension + SurfaceModuleInterface.SURFACE_DESIGNER_XML_EXTENSION;
            string error=""; 
            // File.Exists returns false for a directory, so each candidate counts only when it is
            // an existing file.
            if (File.Exists(fromMasterProject))
            {
                if (!TorlaViaCLS._Instance.loadData(fromMasterProject, out error))
                {
                    garvotorMessageBox.ShowMessage(error, "Eingabefehler", null);
                }
            }
            else if (File.Exists(fromStructuredData))
            {
                if (!TorlaViaCLS._Instance.loadData(fromStructuredData, out error))
                {
                    garvotorMessageBox.ShowMessage(error, "Eingabefehler", null);
                }
            }
            else if (File.Exists(fileName))
            {
                if (!TorlaViaCLS._Instance.loadSurfaceDataXML(fileName, out error))
                {
                    garvotorMessageBox.ShowMessage(error, "Eingabefehler", null);
                }
            }
            // This runs even when no candidate existed. The first entry in the surface list's
            // enumeration order becomes active, and a full refresh follows.
            if (ism._SurfaceList.Count > 0)
            {
                setActObject(ism._SurfaceList.ElementAt(0).Value, GARVOTOR_Surface.NodeType.Keine, null, null, null, null);
            }
        }

        #endregion

        #region weitere Funktionen Stützdeich

        /// <summary>
        /// The copy of the active surface's DGM gets the surface's KZ and name. If a cut DGM is set
        /// and the user agrees, the cut and fill horizons built from the slopes are added instead
        /// of the copy. The copy itself is added only when there is no cut DGM, the user declines
        /// or building the slope horizons fails. A complete refresh runs in every case.
        /// </summary>
        public void saveSurfaceAsDGM()
        {
            dgmHorizon dH = ism._ActSurface.GetDGM().CreateCopy(true, true);
            dH.InternalPropertyData.Kennziffer = ism._ActSurface.KzREB;
            dH.InternalPropertyData.Name = ism._ActSurface._SurfaceName;
            bool bSetSurface = false;
            if (ism._ActSurface._DgmToCut != null)
            {
                if (garvotorMessageBox.ShowMessage("DGM anhand der Böschungsdefinition erzeugen ?", (IWin32Window)null) == DialogResult.Yes)
                {
                    dgmHorizon cutHori;
                    dgmHorizon fillHori;
                    dgmHorizon dgmToCut = (dgmHorizon) ism._ActSurface._DgmToCut.SelectedObject;
                    string error;
                    // Both slopes are passed as _SlopeAsEinsZuN values of the surface's cut and
                    // fill slope definitions.
                    if (ism.createSlopeHorizons(dH, dgmToCut, ism._ActSurface._CutSlope._SlopeAsEinsZuN, ism._ActSurface._FillSlope._SlopeAsEinsZuN, 
                                                out cutHori, out fillHori, out error ))
                    {
                        // On success, each horizon is added only when it is not null.
                        if (cutHori != null)
                        {
                            dgmModuleInterface._Instance.AddHorizonNode(cutHori);
                        }
                        if (fillHori != null)
                        {
                            dgmModuleInterface._Instance.AddHorizonNode(fillHori);
                        }
                    }
                    else
                    {
                        garvotorMessageBox.ShowMessage(error, "Eingabefehler", null);
                        bSetSurface = true;
                    }
               }
                else
                {
                    bSetSurface = true;
                }
            }
            else
            {
                bSetSurface = true;
            }
            if (bSetSurface)
            {
                dgmModuleInterface._Instance.AddHorizonNode(dH);
            }
            dgmModuleInterface._Instance.PerformCompleteRefresh();
        }

        /// <summary>
        /// Can be called repeatedly: the table and its three double columns are created only while
        /// the DataSet has no table with that name, because the name indexer returns null for a
        /// missing table.
        /// </summary>
        public void initDataSetLaengsschnitt()
        {
            if (this.locDS.Tables[GeomUtil.D3_LAENGSSCHNITT] == null)
            {
                locDS.Tables.Add(GeomUtil.D3_LAENGSSCHNITT);
                locDS.Tables[GeomUtil.D3_LAENGSSCHNITT].Columns.Add(GeomUtil.D3_POINT_X, typeof(double));
                locDS.Tables[GeomUtil.D3_LAENGSSCHNITT].Columns.Add(GeomUtil.D3_POINT_Y, typeof(double));
                DataColumn radius = locDS.Tables[GeomUtil.D3_LAENGSSCHNITT].Columns.Add(GeomUtil.D3_POINT_RADIUS, typeof(double));
            }
        }

        /// <summary>
        /// The view binds to the table that exists at its first call, so initDataSetLaengsschnitt
        /// has to run first. Sorting by the X column lists rows by ascending X, whatever their
        /// insertion order.
        /// </summary>
        public DataView getDataviewLaengsschnitt()
        {
            if (dvLaengsschnitt == null)
            {
                dvLaengsschnitt = new DataView(this.DS.Tables[GeomUtil.D3_LAENGSSCHNITT]);
                dvLaengsschnitt.Sort = GeomUtil.D3_POINT_X;
            }
            return dvLaengsschnitt;
        }

        /// <summary>
        /// Replaces all rows with the line's vertices in vertex order, copying X, Y and radius.
        /// </summary>
        public void setDataviewLaengsschnitt(CommonDataNamedLine laengsschnitt)
        {
            try
            {
                this.DS.Tables[GeomUtil.D3_LAENGSSCHNITT].Rows.Clear();
                foreach (CommonDataLineVertex cdLineVertex in laengsschnitt.VertexList)
                {
                    DataRow row1 = this.DS.Tables[GeomUtil.D3_LAENGSSCHNITT].NewRow();
                    row1[GeomUtil.D3_POINT_X] = cdLineVertex.X;
                    row1[GeomUtil.D3_POINT_Y] = cdLineVertex.Y;
                    row1[GeomUtil.D3_POINT_RADIUS] = cdLineVertex.Radius;
                    this.DS.Tables[GeomUtil.D3_LAENGSSCHNITT].Rows.Add(row1);
                }
            }
            catch (Exception)
            {
            }
        }

        public void setLaengsschnittByDataview(CommonDataNamedLine laengsschnitt)
        {
            laengsschnitt.VertexList.Clear();
            foreach (DataRow dR in this.DS.Tables[GeomUtil.D3_LAENGSSCHNITT].Rows)
            {
                CommonDataLineVertex cdLineVertex = new CommonDataLineVertex();
                cdLineVertex.X = Convert.ToDouble(dR[GeomUtil.D3_POINT_X]);
                cdLineVertex.Y = Convert.ToDouble(dR[GeomUtil.D3_POINT_Y]);
                cdLineVertex.Z = Convert.ToDouble(dR[GeomUtil.D3_POINT_Y]);  // z wert die Rechtswerte
                if (dR[GeomUtil.D3_POINT_RADIUS] != DBNull.Value)
                {
                    cdLineVertex.Radius = Convert.ToDouble(dR[GeomUtil.D3_POINT_RADIUS]);
                }
                laengsschnitt.VertexList.Add(cdLineVertex);
            }
        }

        /// <summary>
        /// Does nothing when no Oberbau is selected.
        /// </summary>
        public void selectOberbau3D()
        {
            garvotor_interface_oberbauten3D_oberbau oberbau = InterfaceModuleOBERBAUTEN3D._Instance.IF_GetSelectedOberbau();
            if (oberbau != null)
            {
                createLayerVolumeBody(oberbau);
            }
        }
        /// <summary>
        /// layerVolumen nach erzeugtem Oberbau erzeugen
        /// </summary>
        /// <param name="oberbau"></param>
        public void createLayerVolumeBody(garvotor_interface_oberbauten3D_oberbau oberbau)
        {
            // Without an active surface only a message is shown, and no layers or lines are
            // created.
            if (ism._ActSurface == null)
            {
                DialogResult res =  MessageBox.Show ("Oberfläche definieren !");
                return;
            }
            if (oberbau != null)
            {
                VolumeLayerTool volumeTool = new VolumeLayerTool();
                // Layers are added in the order IF_GetSchichten returns them.
                foreach (garvotor_interface_oberbauten3D_schicht iF_Obar3DLayer in oberbau.IF_GetSchichten() )
                {
                    VolumeLayerTool.VolumeLayerToolData.LayerSource.Layer lay = volumeTool.AddLayer(iF_Obar3DLayer);
                }
                //Linien für Volume erzeugen
                List<GARVOTOR_SurfacePoint> leftPointList, rightPointList;
                leftPointList = null; rightPointList = null;
                // The left points form the first line and the right points the second, each begun
                // with StartNewLine and filled with the points' X, Y and Z.
                ism._ActSurface.getLeftAndRightPointList(out leftPointList, out rightPointList);
                
                volumeTool.StartNewLine();
                foreach (GARVOTOR_SurfacePoint sP in leftPointList)
                {
                    volumeTool.AddLinePoint(sP._PositionX, sP._PositionY, sP._PositionZ);
                }
                volumeTool.StartNewLine();
                foreach (GARVOTOR_SurfacePoint sP in rightPointList)
                {
                    volumeTool.AddLinePoint(sP._PositionX, sP._PositionY, sP._PositionZ);
                }
                // The surface's existing layer volumes are cleared only when CreateVolume reports
                // success.
                if (volumeTool.CreateVolume(true))
                {
                    ism._ActSurface._ListOfLayerVolume.Clear();
                }
            }
            
        }

        /// <summary>
        /// The copy receives the region change for the given stations. Because _SurfaceCopy is now
        /// set, refreshSurface and every later refresh compute and draw the copy instead of the
        /// stored surface. Nothing in this class clears _SurfaceCopy.
        /// </summary>
        public void prepareRegionChange(GARVOTOR_Surface surface, List<double>stationList)
        {
            surface._SurfaceCopy = surface.createCopy();
            surface._SurfaceCopy.prepareRegionChange(stationList);   
            refreshSurface();
        }
        #endregion

        #endregion

    }

}
