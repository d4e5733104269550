/*
 * Shows the project's profile cut definitions in a checked list, with an embedded profile preview
 * control below it, and runs actions on whichever entry is selected. Each entry's check box
 * mirrors its cut's PermanentVisible flag, and selecting or clicking an entry highlights that cut
 * in the graphics and loads it into the preview. The public Perform methods edit, reselect objects
 * for, remove, graphically edit, display, plot, print or export the selected cut, and most of them
 * swallow every exception. Plotting, printing and export share one pattern: run a
 * dgmFunctionProfileCut for each station, skip stations with no valid compound, and turn each area
 * compound into a closed polyline with an absolute area. One shared instance comes from _Instance,
 * and the static CutTool links PerformDisplayCut to DisplayStationData.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Export;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraPrinting;
using EQPPLT;
using GeometrieManager;
using ixderen;
using talneRa;
using callator;
using bridaVik;
using bridaVik.DataStructures;
using bridaVik.FunctionHorizonCut;
using lorlaZa;
using sytaTec;
using caltaBex;
using fennoNor;
using lorsaTra.Common;
using WelvaNix;

namespace lorsaTra
{
    public sealed partial class xctrleasyDGMQuerprofile : XtraUserControl
    {


        #region auto properties
        /// <summary>
        /// Stays null until ClearData builds it; ClearData then attaches it to the list box.
        /// </summary>
        ContextMenu contextMenu = null;

        #endregion
        /// <summary>
        /// List entry wrapping one cut definition; the list box shows whatever ToString returns, so
        /// each entry appears under its cut's name.
        /// </summary>
        class selectItem
        {
            /// <summary>
            /// Shared with the project data, not copied: PermanentVisible, Name and CutObjectList
            /// are all changed through this reference.
            /// </summary>
            public dgmProfileCutDefinition CutDef;

            public override string ToString()
            {
                return CutDef.Name;
            }

        }

        /// <summary>
        /// Backing field for the shared control, created on first access to _Instance.
        /// </summary>
        private static xctrleasyDGMQuerprofile _instance = null;
        /// <summary>
        /// Creates the control on first access and returns that same object on every later access;
        /// the constructor is private, so this is the only way to get one.
        /// </summary>
        public static xctrleasyDGMQuerprofile _Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new xctrleasyDGMQuerprofile();

                return _instance;
            }
        }



        #region private constructor
        /// <summary>
        /// Only builds the designer layout; the list is filled later by the Load handler.
        /// </summary>
        private xctrleasyDGMQuerprofile()
        {
            InitializeComponent();
        }

        #endregion


        #region private methods


        /// <summary>
        /// Empties the list and replaces the context menu with a new one holding a single entry, so
        /// calling it again does not stack up duplicate menu entries.
        /// </summary>
        public void ClearData()
        {
            this.listBoxControlSchnitte.Items.Clear();



            this.contextMenu = new System.Windows.Forms.ContextMenu();

            MenuItem menuDefinition = new MenuItem("Profil entlang von Objekten anzeigen");
            // The handler only forwards to PerformDisplayCurrentCut.
            menuDefinition.Click += new System.EventHandler(  this.callDisplayCut );
            int empty = this.contextMenu.MenuItems.Add(menuDefinition);

            // Attaching the menu to the list box lets a right click on the list open it.
            this.listBoxControlSchnitte.ContextMenu = this.contextMenu;


        }
        #endregion


        #region public methods


        private void callDisplayCut(object sender,EventArgs e)
        {
            PerformDisplayCurrentCut();
        }

        public void PerformDisplayCurrentCut()
        {

        }

        /// <summary>
        /// Opens the cut editing dialog for the selected cut. With nothing selected, the Value
        /// access throws and the empty catch turns the call into a no-op.
        /// </summary>
        public void PerformChangeCurrentCutData()
        {
            try
            {
                // The list holds CheckedListBoxItem wrappers whose Value is the selectItem added
                // in LoadData or AddCutData.
                selectItem actItem = (selectItem)((CheckedListBoxItem)this.listBoxControlSchnitte.SelectedItem).Value;

                xctrlEasyDGMQuerprofil.CallDialog(actItem.CutDef);

            }
            catch { }

        }

        /// <summary>
        /// Lets the user rename the selected cut and choose its objects again in a modal dialog,
        /// then rebuilds the list. With nothing selected, or if any step throws, nothing changes.
        /// </summary>
        public void PerformChangeSettings()
        {
            try
            {
                selectItem actItem = (selectItem)((CheckedListBoxItem)this.listBoxControlSchnitte.SelectedItem).Value;
                //create selection dialog            
                xctrlEasyDGMObjectSelection XCS = new xctrlEasyDGMObjectSelection();
                // The dialog starts from the cut's current definition.
                XCS.CurrentCutDef = actItem.CutDef;

                frmDialog fDlg = new frmDialog("Schnittdefinition anpassen", false, false, XCS);
                fDlg.ShowDialog();

                // On cancel the cut is left exactly as it was.
                if (!XCS.IsCancelled)
                {
                    //set new cut name
                    actItem.CutDef.Name = XCS.UserDefinedName;

                    //remove all old selection-objects
                    actItem.CutDef.CutObjectList.Clear();
                    //set selected object definitions to new cut
                    foreach (dgmSelectionBase sb in XCS.UserSelectionList)
                        actItem.CutDef.CutObjectList.Add(sb);

                    // Rebuilding the list moves the selection to the last entry, not to the cut
                    // that was just edited.
                    LoadData();
                }
            }
            catch { }
        }

        /// <summary>
        /// Draws one station of the cut most recently opened by PerformDisplayCut. If
        /// PerformDisplayCut has not run yet, CutTool is null and the call does nothing.
        /// </summary>
        public static void DisplayStationData(dgmProfileCutDefinition.StationData station)
        {
            try
            {
                if (CutTool != null)
                {
                    CutTool.Perform(station);
                    // Perform only computes; redrawing the shared display afterwards is what shows
                    // the new station.
                    lorsaTra.easyDGM.xctrleasyDGMAnzeigeSchnitt._Instance.DrawResult(true);
                }
            }
            catch { }

        }


        /// <summary>
        /// Written by PerformDisplayCut and read by DisplayStationData, so the displayed cut and
        /// later station requests use the same tool.
        /// </summary>
        private static dgmFunctionProfileCut CutTool;

        /// <summary>
        /// Opens the display for the selected cut with a new profile cut tool, which replaces any
        /// earlier one in CutTool.
        /// </summary>
        public void PerformDisplayCut()
        {
            try
            {
                selectItem actItem = (selectItem)((CheckedListBoxItem)this.listBoxControlSchnitte.SelectedItem).Value;

                // A new tool per call, so DisplayStationData always works on the cut shown last.
                CutTool = new dgmFunctionProfileCut();
                //set data manually
                CutTool.SetData(actItem.CutDef);

                //start display ..
                lorsaTra.easyDGM.xctrleasyDGMAnzeigeSchnitt.CallDialog(CutTool.internalTool, true);
            }
            catch { }
        }

        /// <summary>
        /// Runs the interactive grip tool on the selected cut, then closes the context it created.
        /// </summary>
        public void PerformChangeCurrentCutGraphic()
        {

            try
            {
                selectItem actItem = (selectItem)((CheckedListBoxItem)this.listBoxControlSchnitte.SelectedItem).Value;
                // The context is created right here and closed in the next line, so it lives only
                // for this one edit.
                graphicInteractiveGripTool._Instance.PerformWithSingleObject(baseModuleInterface.GI.CreateInteractiveContext(), actItem.CutDef, true, null);
                graphicInteractiveGripTool._Instance.GC.CloseContext();
            }
            catch { }
        }
        
        /// <summary>
        /// Asks for confirmation, then removes the selected cut from the project, redraws the
        /// graphics and rebuilds the list. Answering No leaves everything as it was.
        /// </summary>
        public void PerformRemoveCurrentCut()
        {

            try
            {
                selectItem actItem = (selectItem)((CheckedListBoxItem)this.listBoxControlSchnitte.SelectedItem).Value;

                if (MessageBox.Show("Schnitt '" + actItem.CutDef.Name + "' löschen?", "Schnitt löschen", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {

                    // The project list is the source LoadData reads, so removing the cut there is
                    // what takes it off the list.
                    dgmProjectData._Instance.RemoveDefinition(actItem.CutDef);
                    // Redraws the project graphics after the removal.
                    projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteGrafic();
                    LoadData();
                }
            }
            catch { }

        }

        /// <summary>
        /// Plots the selected cut if it has plot data. Unlike the other Perform methods there is no
        /// try/catch here, so with nothing selected the Value access throws to the caller.
        /// </summary>
        public void PerformPlotCurrentCut()
        {
            object ob = ((CheckedListBoxItem)this.listBoxControlSchnitte.SelectedItem).Value;
            // The pattern match only skips the plot when the value is not a selectItem; a null
            // item has already thrown on the line above.
            if(ob is selectItem actItem)
            {
                // Cuts without plot data get only a notice and are not plotted.
                if (actItem.CutDef.HasPlotData())
                {
                    this.PerformInternalPlotFunction(actItem.CutDef);
                }
                else
                {
                    var d = garvotorMessageBox.ShowMessage("Die Schnittdefinition weist analog der Bohrungsanbindungen zur Achse keine ausreichende Qualität auf um einen aufwendigen Profilnivellement-Plot zu erzeugen.", "Hinweis");
                }
            }
        }

        /// <summary>
        /// Appends one entry for the given cut, checked according to PermanentVisible. It neither
        /// adds the cut to the project's list nor selects it.
        /// </summary>
        public void AddCutData(bridaVik.DataStructures.dgmProfileCutDefinition cutdef)
        {
            selectItem newItem = new selectItem();
            newItem.CutDef = cutdef;
            // Items.Add with a check state wraps newItem in a CheckedListBoxItem, which is why
            // other methods read the entry through .Value.
            var index = this.listBoxControlSchnitte.Items.Add(newItem, cutdef.PermanentVisible);
        }

        /// <summary>
        /// Rebuilds the list from the project's cut list and selects the last entry. With an empty
        /// list the preview is cleared and nothing is selected.
        /// </summary>
        public void LoadData()
        {          
            // Clears the preview first so that it never shows a cut that is no longer listed.
            this.xctrlEasyDGMQuerprofilControl.SetData(null);
            CommonDisplayFunctions.UnhightlightAll();
            // Full rebuild: entries added earlier through AddCutData are dropped unless the
            // project list also holds them.
            this.listBoxControlSchnitte.Items.Clear();
            foreach (dgmProfileCutDefinition cutdef in dgmProjectData._Instance.ProfileCutList)
            {
                selectItem newItem = new selectItem();
                newItem.CutDef = cutdef;
                this.listBoxControlSchnitte.Items.Add(newItem, cutdef.PermanentVisible);
            }

            // Selection and highlighting happen only when there is at least one entry.
            if (this.listBoxControlSchnitte.ItemCount > 0)
            {
                // With 4 cuts, index 3 is selected, which is the last cut in the project's list.
                this.listBoxControlSchnitte.SelectedIndex = this.listBoxControlSchnitte.ItemCount-1;
                this.HighlightCurrent();
            }
        }

        /// <summary>
        /// Each selection change highlights the new cut and loads it into the preview.
        /// </summary>
        private void listBoxControlSchnitte_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.HighlightCurrent();
        }

        /// <summary>
        /// Runs once, when the control is first loaded.
        /// </summary>
        private void xctrlEasyDGMSchnitte_Load(object sender, EventArgs e)
        {
            // Embedded mode is set before LoadData so that the preview is already configured when
            // LoadData fills it.
            this.xctrlEasyDGMQuerprofilControl.SetEmbeddedMode();
            this.LoadData();
        }



        /// <summary>
        /// SelectedIndexChanged does not fire when the entry already selected is clicked again, so
        /// this handler makes such a click highlight it once more.
        /// </summary>
        private void listBoxControlSchnitte_MouseDown(object sender, MouseEventArgs e)
        {
            this.HighlightCurrent();
        }

        /// <summary>
        /// Highlights the selected cut and shows it in the preview. Does nothing without a
        /// selection, and any error inside the calls is swallowed.
        /// </summary>
        private void HighlightCurrent()
        {
            if (this.listBoxControlSchnitte.SelectedItem == null)
                return;

            selectItem actItem = (selectItem)((CheckedListBoxItem)this.listBoxControlSchnitte.SelectedItem).Value;
            try
            {
                // The second argument is passed as false for every cut highlighted here.
                CommonDisplayFunctions.HightlightObjectWithoutBlur(actItem.CutDef, false);
                // Loads the same cut into the embedded preview below the list.
                this.xctrlEasyDGMQuerprofilControl.SetData(actItem.CutDef);
            }
            catch { }
        }



        #region plotting functions

        /// <summary>
        /// Created on first use and then reused; InitForExternalCall resets it at the start of each
        /// plot.
        /// </summary>
        private EQPPLT.PlotDataIF plot;
        /// <summary>
        /// Builds the plot data station by station from fresh cut results and hands it to the plot
        /// module. Stations whose compounds all lack valid data get no plot station.
        /// </summary>
        private void PerformInternalPlotFunction(dgmProfileCutDefinition cutdef)
        {
            // Without calculation results an error box is shown and nothing is plotted.
            if (cutdef.HasOutputData() == false)
            {
                DialogResult dr = MessageBox.Show("Es liegen keine Berechnungsergebnisse vor.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (plot == null)
            {
                plot = new EQPPLT.PlotDataIF();
            }

            plot.InitForExternalCall();

            // Set on every call, after the reset above.
            plot.SortStationView = false;

            // A local tool, independent of the static CutTool used by the display.
            dgmFunctionProfileCut profileCut = new dgmFunctionProfileCut();
            profileCut.SetData(cutdef);

            foreach (dgmProfileCutDefinition.StationData station in cutdef.StationList)
            {
                // The cut is computed again for each station, so the plot always reflects the
                // current definition.
                List<CutResultStationCompound> cutresult = profileCut.Perform(station);
                //if cutresult is valid ..

                bool isValid = false;
                // The station counts as valid as soon as one compound has valid data.
                foreach (CutResultStationCompound crs in cutresult)
                {
                    if (crs.HasValidData())
                    {
                        isValid = true;
                        break;
                    }
                }


                if (isValid)
                {
                    // The station value is rounded to 3 decimals, e.g. 12.34567 gives
                    // "Profil_BS12.346"; ToString uses the current culture, so the decimal
                    // separator can be a comma.
                    string nameLayer = "Profil_BS" + System.Math.Round(station.StationValue, 3).ToString();
                    plot.AddStation(nameLayer);


                    // Fixed keys that are registered as positions just below and then reused by
                    // AddSurface, so a change here has to keep both uses in step.
                    string lvzPositionOZSurface = "09.99.99.90";
                    string lvzPositionOZBreakLine = "09.99.99.99";


                    // Both positions are added to every valid station, whether or not surfaces are
                    // added to them later.
                    plot.AddPosition(lvzPositionOZSurface, "Flächenberechnung", System.Drawing.Color.Red.ToArgb());
                    plot.AddPosition(lvzPositionOZBreakLine, "Bruchkörperlinie", System.Drawing.Color.Green.ToArgb());


                    // Chooses which position a surface goes to: the first valid compound of a
                    // station uses the surface key, every later one the other key.
                    bool isFirstResult = true;

                    foreach (CutResultStationCompound crs in cutresult)
                    {
                        if (crs.HasValidData())
                        {
                            // Area compounds contribute a closed outline with its area plus its
                            // horizon lines; other compounds contribute horizon lines only.
                            if (crs.IsArea)
                            {
                                // Closed polyline built from the compound's horizons, used as the
                                // area outline.
                                GeoObjectPolyline egPl = crs.CreateClosedViewPolylineHorizon();
                                // Abs makes the area positive whichever way the polyline runs.
                                double area = System.Math.Abs(egPl.CalculateArea());
                                // Simplified with tolerance 0.03 after the area is taken, so the
                                // area is computed from the unsimplified outline.
                                egPl.ClearSegmentsByAngle(0.03);

                                // A polygon needs at least 3 points; smaller outlines add neither
                                // the surface nor its horizons.
                                if (egPl.PL.Count > 2)
                                {
                                    // Because isFirstResult also flips after a valid non-area
                                    // compound, an area that follows such a compound goes under
                                    // the second key.
                                    if (isFirstResult)
                                        plot.AddSurface(lvzPositionOZSurface, area);
                                    else
                                        plot.AddSurface(lvzPositionOZBreakLine, area);

                                    foreach (GeoPoint p in egPl.PL)
                                    {
                                        plot.AddSurfacePoint(p.X, p.Y);
                                    }

                                    // Counts only horizons that are added, so numbering has no
                                    // gaps when short polylines are skipped.
                                    int index = 1;
                                    foreach (CutResultStationHorizon crsh in crs.HorizonList)
                                    {
                                        GeoObjectPolyline egPlHorizon = crsh.CreateViewPolyline();
                                        egPlHorizon.ClearSegmentsByAngle(0.03);

                                        //only add if there are points
                                        if (egPlHorizon.PL.Count > 1)
                                        {
                                            // Horizon name is the key followed by the running
                                            // number, e.g. key "A" with index 2 gives "A2".
                                            string hn = crsh.CutHorizon.InternalPropertyData.Kennziffer + "" + index.ToString();
                                            plot.AddHorizon(hn);

                                            foreach (GeoPoint p in egPlHorizon.PL)
                                            {
                                                plot.AddPoint(p.X, p.Y);
                                            }
                                            index++;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Horizons of non-area compounds are added with no point-count
                                // check and are simplified with the default tolerance.
                                foreach (CutResultStationHorizon crsh in crs.HorizonList)
                                {
                                    GeoObjectPolyline egPl = crsh.CreateViewPolyline();
                                    egPl.ClearSegmentsByAngle();
                                    // Defaults used when the property data cannot be read; the
                                    // catch below keeps them in place.
                                    string name = "_UNDEF_";
                                    string key = "Z";
                                    System.Drawing.Color triangleColour = System.Drawing.Color.Black;

                                    // If reading any property throws, the values read so far are
                                    // kept and the rest keep their defaults.
                                    try
                                    {
                                        name = crsh.CutHorizon.InternalPropertyData.Name;
                                        key = crsh.CutHorizon.InternalPropertyData.Kennziffer;
                                        triangleColour = crsh.CutHorizon.InternalPropertyData.TriangleColor;
                                    }
                                    catch { }

                                    // Name, key and colour are added together with the horizon.
                                    plot.AddHorizon(name, key, triangleColour);

                                    foreach (GeoPoint p in egPl.PL)
                                    {
                                        plot.AddPoint(p.X, p.Y);
                                    }

                                }
                            }
                            // Reached for every valid compound, area or not.
                            isFirstResult = false;
                        }
                    }
                }
            }

            // Project and axis names are set after all stations, right before CallPlot.
            plot.PROPactProjectName = projectManagermentInterface._Instance.CurrentMasterProject.ProjectFileNameWithoutExtension;
            plot.PROPactSelectedAxisName = cutdef.Name;

            plot.OptionProjectPath = projectManagermentInterface._Instance.CurrentMasterProject.ProjectPath;
            plot.OptionProjectName = projectManagermentInterface._Instance.CurrentMasterProject.ProjectFileNameWithoutExtension;
            plot.OptionAxisName = cutdef.Name;

            plot.CallPlot();
        }
        #endregion plotting functions



        #region DA11 export
        /// <summary>
        /// Prints the selected cut; with nothing selected, or on any error, nothing happens.
        /// </summary>
        public void PerformPrintDA11()
        {
            try
            {
                selectItem actItem = (selectItem)((CheckedListBoxItem)this.listBoxControlSchnitte.SelectedItem).Value;

                PerformInternalFunctionPrintDA11(actItem.CutDef);
            }
            catch { }
        }

        /// <summary>
        /// Collects the area outlines of the selected cut into the D11 export singleton and prints
        /// them as PDF, or shows an error box when no position was found.
        /// </summary>
        private void PerformInternalFunctionPrintDA11(dgmProfileCutDefinition cutdef)
        {
            // Cleared before the result check, so data from an earlier run is gone even if this
            // method returns early.
            exportD11._Instance.ClearAllData();
            if (cutdef.HasOutputData() == false)
            {
                DialogResult dr = MessageBox.Show("Es liegen keine Berechnungsergebnisse vor.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Set once at least one area compound with a position number has been added to the
            // export.
            bool hasPositions = false;

            dgmFunctionProfileCut profileCut = new dgmFunctionProfileCut();
            profileCut.SetData(cutdef);

            List<lvPosition> lvPos = new List<lvPosition>();
            // Used as a set of position keys already placed in lvPos.
            Dictionary<string, string> existingPos = new Dictionary<string, string>();

            foreach (dgmProfileCutDefinition.StationData station in cutdef.StationList)
            {
                List<CutResultStationCompound> cutresult = profileCut.Perform(station);
                //if cutresult is valid ..

                bool isValid = false;
                foreach (CutResultStationCompound crs in cutresult)
                {
                    if (crs.HasValidData())
                    {
                        isValid = true;
                        break;
                    }
                }


                if (isValid)
                {
                    foreach (CutResultStationCompound crs in cutresult)
                    {
                        if (crs.HasValidData())
                        {
                            if (crs.IsArea)
                            {
                                // Numbered points of this compound's outline, passed to the export
                                // with it.
                                List<pointNumber> pstartpos = new List<pointNumber>();

                                GeoObjectPolyline egPl = crs.CreateClosedViewPolylineHorizon();
                                double area = System.Math.Abs(egPl.CalculateArea());
                                // Simplified with the default tolerance after the area has been
                                // computed from the full outline.
                                egPl.ClearSegmentsByAngle();

                                if (egPl.PL.Count > 2)
                                {

                                    // Area compounds with an empty PositionOZ are skipped and
                                    // added neither to the export nor to the position list.
                                    if (crs.PositionOZ.Length > 0)
                                    {
                                        //Flächenbruchkörper

                                        List<lvPosition> lpos = new List<lvPosition>();
                                        // Per-compound list holding just this compound's position,
                                        // passed with its outline to addGaussElling.
                                        lvPosition lv = new lvPosition();
                                        lv.oz = crs.PositionOZ;
                                        lv.thickness = 0.0;
                                        lv.specificWeight = 1.0;
                                        lv.witdh = 0.0;
                                        lv.unit = "m³";
                                        lv.ShortText = "";
                                        lpos.Add(lv);

                                        // Each position key enters lvPos only once: three
                                        // compounds sharing one key give three addGaussElling
                                        // calls but a single lvPos entry.
                                        if (existingPos.ContainsKey(crs.PositionOZ) == false)
                                        {
                                            existingPos.Add(crs.PositionOZ, crs.PositionOZ);
                                            lvPosition lv2 = new lvPosition();
                                            lv2.oz = crs.PositionOZ;
                                            lv2.thickness = 0.0;
                                            lv2.specificWeight = 1.0;
                                            lv2.witdh = 0.0;
                                            lv2.unit = "m³";
                                            lv2.ShortText = "";
                                            lvPos.Add(lv2);
                                        }


                                         hasPositions = true;

                                        // Points are numbered from 1 for each outline, so a
                                        // 4-point polygon gets names "1" to "4".
                                        int index = 1;
                                        foreach (GeoPoint p in egPl.PL)
                                        {
                                            pointNumber point = new pointNumber();
                                            point.set(p);
                                            point.PointName = index.ToString();
                                            pstartpos.Add(point);
                                            index++;
                                        }

                                        // Station text with 3 decimals, passed next to the raw
                                        // station value.
                                        string stationText = fennoNor.garvotorFormat.format(station.StationValue, 3);
                                       
                                        // Adds one outline for this station along with its
                                        // position, area and point list.
                                        exportD11._Instance.addGaussElling(lpos, pstartpos, station.StationValue, 0, 0, 0, area, stationText);

                                    }
                                }
                            }
                        }
                    }
                }
            }

            // The PDF is produced only if at least one position was collected.
            if (hasPositions)
            {
                string firmaName = "";
                string projektBezeichnung = "";
                try
                {
                    // The text is the address's name and second name joined by ", "; if either
                    // lookup throws, both strings that were not yet set stay empty.
                    firmaName = WelvaNix.Firma._Instance._Adresse._Name + ", " + Firma._Instance._Adresse._Name2;
                    projektBezeichnung = Projekt._Instance._Projektinformationen._Projektbezeichnung;
                }
                catch { }


                // Printed under today's date, with the deduplicated position list.
                exportD11._Instance.startPDFPrintElling(firmaName, projektBezeichnung, cutdef.Name, lvPos, System.DateTime.Today, false);
            }
            else
            {
                DialogResult dr = MessageBox.Show("Es sind keine gültigen Ergebnisse für einen Buchten / Polygon-Ausdruck vorhanden.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        #endregion DA11 export



        #region DA11 export/querprofil
        /// <summary>
        /// Exports the selected cut to D11 files; with nothing selected, or on any error, nothing
        /// happens.
        /// </summary>
        public void PerformExportDA11()
        {
            try
            {
                selectItem actItem = (selectItem)((CheckedListBoxItem)this.listBoxControlSchnitte.SelectedItem).Value;

                PerformInternalFunctionExportDA11(actItem.CutDef);
            }
            catch { }
        }

        /// <summary>
        /// Runs the D11 export twice with different layer ranges, each pass computing its own
        /// results and offering its own save dialog.
        /// </summary>
        private void PerformInternalFunctionExportDA11(dgmProfileCutDefinition cutdef)
        {
            //first pass -> sl1 to sl2, second pass -> sl1 to sln
            for (int pass = 0; pass < 2; pass++)
            {
                // Initial values, overwritten right below for each pass.
                bool passSL1toSL2 = false;
                bool passSL1toSLn = true;

                // Pass 0 computes with passSL1toSLn set, pass 1 with passSL1toSL2 set.
                if (pass == 0)
                {
                    passSL1toSL2 = false;
                    passSL1toSLn = true;
                }
                else
                {
                    passSL1toSL2 = true;
                    passSL1toSLn = false;
                }

                // Each pass starts from an empty export so the two files do not mix their data.
                exportD11._Instance.ClearAllData();
                // The return leaves both passes, so without results neither save dialog opens.
                if (cutdef.HasOutputData() == false)
                {
                    garvotorMessageBox.ShowMessage("Es liegen keine Berechnungsergebnisse vor.", "Fehler");
                    return;
                }



                bool hasPositions = false;
                // Cleared when an area polygon has no position number; used only for the message
                // shown when no file can be offered.
                bool hatOZ = true;
                dgmFunctionProfileCut profileCut = new dgmFunctionProfileCut();
                profileCut.SetData(cutdef);

                List<lvPosition> lvPos = new List<lvPosition>();
                Dictionary<string, string> existingPos = new Dictionary<string, string>();

                foreach (dgmProfileCutDefinition.StationData station in cutdef.StationList)
                {
                    // The two flags choose which layer range the cut is computed for in this pass.
                    List<CutResultStationCompound> cutresult = profileCut.Perform(station, passSL1toSLn, passSL1toSL2);
                    //if cutresult is valid ..

                    bool isValid = false;
                    foreach (CutResultStationCompound crs in cutresult)
                    {
                        if (crs.HasValidData())
                        {
                            isValid = true;
                            break;
                        }
                    }


                    if (isValid)
                    {
                        foreach (CutResultStationCompound crs in cutresult)
                        {
                            if (crs.HasValidData())
                            {
                                if (crs.IsArea)
                                {
                                    List<pointNumber> pstartpos = new List<pointNumber>();

                                    GeoObjectPolyline egPl = crs.CreateClosedViewPolylineHorizon();
                                    double area = System.Math.Abs(egPl.CalculateArea());
                                    egPl.ClearSegmentsByAngle();

                                    if (egPl.PL.Count > 2)
                                    {

                                        // As with printing, area compounds without a position
                                        // number are not exported, but here they also clear hatOZ.
                                        if (crs.PositionOZ.Length > 0)
                                        {
                                            //Flächenbruchkörper

                                            List<lvPosition> lpos = new List<lvPosition>();
                                            lvPosition lv = new lvPosition();
                                            lv.oz = crs.PositionOZ;
                                            lv.thickness = 0.0;
                                            lv.specificWeight = 1.0;
                                            lv.witdh = 0.0;
                                            lv.unit = "m³";
                                            lv.ShortText = "";
                                            lpos.Add(lv);

                                            // Deduplicates position keys for this pass only, since
                                            // the dictionary is created anew for each pass.
                                            if (existingPos.ContainsKey(crs.PositionOZ) == false)
                                            {
                                                existingPos.Add(crs.PositionOZ, crs.PositionOZ);
                                                lvPosition lv2 = new lvPosition();
                                                lv2.oz = crs.PositionOZ;
                                                lv2.thickness = 0.0;
                                                lv2.specificWeight = 1.0;
                                                lv2.witdh = 0.0;
                                                lv2.unit = "m³";
                                                lv2.ShortText = "";
                                                lvPos.Add(lv2);
                                            }


                                            hasPositions = true;

                                            int index = 1;
                                            foreach (GeoPoint p in egPl.PL)
                                            {
                                                pointNumber point = new pointNumber();
                                                point.set(p);
                                                point.PointName = index.ToString();
                                                pstartpos.Add(point);
                                                index++;
                                            }

                                            string stationText = fennoNor.garvotorFormat.format(station.StationValue, 3);

                                            exportD11._Instance.addGaussElling(lpos, pstartpos, station.StationValue, 0, 0, 0, area, stationText);

                                        }
                                        else
                                        {
                                            // This marks that at least one usable area was left
                                            // out for lack of a position number.
                                            hatOZ = false;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // A save dialog is offered only for a pass that collected positions.
                if (hasPositions)
                {
                    string firmaName = "";
                    string projektBezeichnung = "";
                    try
                    {
                        firmaName = WelvaNix.Firma._Instance._Adresse._Name + ", " + Firma._Instance._Adresse._Name2;
                        projektBezeichnung = Projekt._Instance._Projektinformationen._Projektbezeichnung;
                    }
                    catch { }

                    // Pass 1 uses its own title and file name prefix so the two files can be told
                    // apart.
                    string sTitle = "Exportdatei (D11) erstellen";
                    string sFileName = "LV_Profildsg_";
                    if (passSL1toSL2)
                    {
                        sTitle = "Exportdatei (D11) - Bruchkörperlinien erstellen";
                        sFileName = "LV_Profildsg_Profillinien_";
                    }

                    // For a cut named "X1" the first pass suggests
                    // "LV_Profildsg_X1_OZ_Flaechenberechnung".
                    sFileName = sFileName + cutdef.Name + "_OZ_Flaechenberechnung";

                    // The cut name is user-defined, so the proposed name goes through
                    // CleanFileName before being used as a file name.
                    sFileName = talneRa.dataFunctions.CleanFileName(sFileName);

                    // The dialog is disposed after each pass.
                    using (System.Windows.Forms.SaveFileDialog saveFileDialogLV = new System.Windows.Forms.SaveFileDialog())
                    {
                        saveFileDialogLV.Title = sTitle;
                        saveFileDialogLV.Filter = "Gaeb Dateien(*.d11)|*.d11";
                        saveFileDialogLV.FileName = sFileName;

                        // Cancelling skips writing this pass's file, but the next pass still runs.
                        if (saveFileDialogLV.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            // Writes the file using the current OZ mask of the
                            // Leistungsverzeichnis instance.
                            exportD11._Instance.startExport(saveFileDialogLV.FileName, Leistungsverzeichnis.Instance.OZMask.ToString(), true, true);
                        }
                    }

                }
                else
                {

                    // The error appears only when no position was collected and at least one area
                    // lacked a position number; with no usable areas at all the pass ends
                    // silently.
                    if (!hatOZ)
                    {
                        string textposition = "";
                        // The message text is chosen by which flag this pass set.
                        if (passSL1toSLn)
                        {
                            textposition = "zur tiefsten Schicht";
                        }
                        else if (passSL1toSL2)
                        {
                            textposition = "bis zur letzten Schicht";
                        }

                        var r = garvotorMessageBox.ShowMessage("Es sind keine Flächenbruchkörper-Positionen mit einer Schichtenkreide 1 vorhanden.\r\nEs können daher keine Massenenordinaten für die Schichten " + textposition +
                                                           " angeboten werden.", "Fehler");
                    }
                }
            }

        }

        #endregion DA11 export/querprofil
        #endregion public methods

        /// <summary>
        /// Keeps each cut's PermanentVisible flag in step with its check box, then redraws the
        /// graphics.
        /// </summary>
        private void listBoxControlSchnitte_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            // Any state other than Checked, including Indeterminate, sets the flag to false.
            if (e.State == CheckState.Checked)
            {
                selectItem actItem = (selectItem)(this.listBoxControlSchnitte.GetItemValue(e.Index));
                actItem.CutDef.PermanentVisible = true;
            }
            else
            {
                selectItem actItem = (selectItem)(this.listBoxControlSchnitte.GetItemValue(e.Index));
                actItem.CutDef.PermanentVisible = false;
            }

            // Redraws the graphics after any check change.
            projectManagermentInterface.PerformGraphicRefresh();
        }
    }
}
