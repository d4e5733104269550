/*
 * Shows a cross-section of terrain and module triangulations in the embedded local 2D graphic,
 * while the cut definition itself is drawn as a temporary object in the shared global graphic.
 * CallDialog creates the control, shows it in a dialog and passes the cut tool in through
 * SetCutTool. SetCutDefinition then fills the checked list and draws the global overlay. Every
 * change to the list or the options ends in CallOnDefinitionChange. That call restarts a
 * performCalculation task, which runs DrawResult(false) to rebuild CurrentCutView from the checked
 * items and active module groups, then RedrawGraphics. RefreshGraphic gates all of this
 * recalculation, and HORIZON_ItemCheck_RedrawActive keeps bulk check changes from recalculating
 * once per item. The Load handler must run before any method that uses LocalGI or GlobalGI.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.MVVM;
using ixderen;
using lorsaTra.Basis;
using static lorsaTra.Basis.Filter.UI.SelectByCut;
using bridaVik;
using bridaVik.DataStructures;
using bridaVik.FunctionHorizonCut;
using static solvino.lorlaZa.GraphicTools.GraphicCopyTool;
using solvino.garvotor_taskManager;
using garvotor_Imagemanagement;
using lorlaZa;
using caltaBex;
using telsaLor;
using fennoNor;
using zalroRia;
using static zalroRia.TriangulationToolCutAtPlane3D;
using static zalroRia.TriangulationToolCutCommonData;
using System.Linq;

namespace lorsaTra.easyDGM
{
    public partial class xctrleasyDGMAnzeigeSchnitt : DevExpress.XtraEditors.XtraUserControl
    {
        #region Member
        /// <summary>
        /// Static slot for the last instance built with useAsDefaultInstance true; each new default
        /// instance overwrites it.
        /// </summary>
        private static xctrleasyDGMAnzeigeSchnitt _instance = null;
        /// <summary>
        /// Replaced by SetCutTool; supplies CurrentCutDef, MinimumValueZ and the module
        /// triangulation groups used by FillDialog and CreateCutView.
        /// </summary>
        protected dgmFunctionFreeCut internalCutTool = new dgmFunctionFreeCut();

        /// <summary>
        /// Set by the close button; checked after the interactive cut-line edit returns, so nothing
        /// is redrawn into graphics that closing has already cleared.
        /// </summary>
        private bool _isClosed = false;

        /// <summary>
        /// Read only in Load, so CallDialog has to set it before the form is shown.
        /// </summary>
        private bool DisplayChangeButton = true;
        /// <summary>
        /// When false, DrawResult and CallOnDefinitionChange do nothing. The REFRESH toggle clears
        /// it, and the fill toggle, reload and save-view handlers force it back to true.
        /// </summary>
        private bool RefreshGraphic = true;
        /// <summary>
        /// Passed to SetFillClosedArea on every DrawResult.
        /// </summary>
        private bool FillAreas = true;

        /// <summary>
        /// Cleared while the context-menu handlers check or uncheck every item, so the ItemCheck
        /// handler does not start one recalculation per item; a single recalculation follows the
        /// loop.
        /// </summary>
        private bool HORIZON_ItemCheck_RedrawActive = true;

        /// <summary>
        /// Lokale Grafik
        /// </summary>
        private lorlaZa.graphicDataSourceModule LocalGI;

        /// <summary>
        /// Globale Grafik
        /// </summary>
        private lorlaZa.graphicDataSourceModule GlobalGI;

        /// <summary>
        /// Built in Load with two entries that check or uncheck all list items.
        /// </summary>
        private System.Windows.Forms.ContextMenu treeMenuVisible;

        /// <summary>
        /// Snapshot of the list items taken after each FillDialog, so items removed by the
        /// hide-inactive button can be put back.
        /// </summary>
        private List<DevExpress.XtraEditors.Controls.CheckedListBoxItem> SavedItemList = new List<DevExpress.XtraEditors.Controls.CheckedListBoxItem>();

        /// <summary>
        /// Set by SetCutDefinition and dereferenced by most handlers, so SetCutDefinition must run
        /// before them.
        /// </summary>
        dgmFreeCutDefinition CurrentCutDefinition = null;

        /// <summary>
        /// Reused across DrawResult calls through CreateCutView; stays null until the first
        /// DrawResult, which the options button checks for.
        /// </summary>
        private zendaZa.torvaRel.CommonDataGraphicViewControlCut CurrentCutView = null;

        public zendaZa.torvaRel.GraphicViewHelperDimensionContainer TempDimension = new zendaZa.torvaRel.GraphicViewHelperDimensionContainer();

        /// <summary>
        /// Created on the first CallOnDefinitionChange and reused for every later recalculation.
        /// </summary>
        performCalculation Calculation = null;
        /// <summary>
        /// Ratio of control width to splitter position; 0 means nothing saved yet. Example: width
        /// 1790 with splitter 300 gives about 5.967, and a later width of 1200 restores the
        /// splitter to 1200 / 5.967, which truncates to 201.
        /// </summary>
        private float SplitterPositionMain = 0f;
        #endregion

        #region Construction

        /// <summary>
        /// Public construction always registers the control as the static default instance.
        /// </summary>
        public xctrleasyDGMAnzeigeSchnitt() : this(true) { }

        /// <summary>
        /// Derived controls can pass false so they do not replace _Instance.
        /// </summary>
        protected xctrleasyDGMAnzeigeSchnitt(bool useAsDefaultInstance)
        {
            InitializeComponent();
			layoutControl1.BestFit();
			layoutControl3.BestFit();
			// Icons are applied here and again in Load.
			setIcons();
			if (useAsDefaultInstance)
            {
                _instance = this;
            }
        }
        #endregion

        /// <summary>
        /// Returns null until an instance has been built with useAsDefaultInstance true.
        /// </summary>
        public static xctrleasyDGMAnzeigeSchnitt _Instance
        {
            get
            {
                return _instance;
            }
        }
        /// <summary>
        /// Tear-down order: mark the control closed, drop both temporary overlays, cancel any
        /// running interactive function in both graphics, refresh the project's full graphic
        /// without the overlay, close the context forms, and finally close the hosting form.
        /// </summary>
        private void simpleButton_SCHLIESSEN_Click(object sender, EventArgs e)
        {
            _isClosed = true;

            ClearLocalTGL();
            ClearGlobalTGL();

            LocalGI.CancelCurrentFunction();
            GlobalGI.CancelCurrentFunction();

            // Redraws the project graphic so the global view no longer shows the cut overlay.
            projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteGrafic();

            zendaZa.torvaRel.ContextControlManagement.CloseAllForms();
            SurfaceManagement.Functions.CloseParentForm(this, false);
        }

        private void xctrleasyDGMAnzeigeSchnitt_Load(object sender, EventArgs e)
        {
            // In the designer the handler returns at once, so no project singletons are touched.
            if (DesignMode) return;

            label_MESSAGE.Text = "";

            setIcons();

            // Context menu for the object list; its two entries check or uncheck every item and
            // start one recalculation.
            treeMenuVisible = new System.Windows.Forms.ContextMenu();
            var aItemMenuON = new System.Windows.Forms.MenuItem("Alle aktivieren");
            aItemMenuON.Click += new System.EventHandler(callFunctionActiveOn);
            int nItemMenuON = treeMenuVisible.MenuItems.Add(aItemMenuON);

            var aItemMenuOFF = new System.Windows.Forms.MenuItem("Alle inaktivieren");
            aItemMenuOFF.Click += new System.EventHandler(callFunctionActiveOff);
            treeMenuVisible.MenuItems.Add(aItemMenuOFF);

            checkedListBoxControl_HORIZON.ContextMenu = treeMenuVisible;

            // The local module is created from the embedded graphic control, while GlobalGI is the
            // shared module graphic; both must exist before drawing, closing or measuring.
            LocalGI = this.graphicControl2D.InitLocalGraphicModule();
            GlobalGI = baseModuleInterface._Instance.graphicConnection;

            if (!DisplayChangeButton)
            {
                simpleButton_CUTLINE_CHANGE.Visible = false;
            }

            // Stores the initial width-to-splitter ratio so that SizeChanged can restore it.
            SaveSplitterPosition();
        }

        /// <summary>
        /// Public function to call automatic operations on initialization
        /// </summary>
        public void OnShownForm()
        {
            // Berechnen der Anzeige
            CallOnDefinitionChange();
        }

        #region Helperfunctions
        /// <summary>
        /// Checks every list item and copies the state into the underlying object: horizon groups
        /// get IsActive and selections get IsSelectedByUser, while other value types only change
        /// the checkbox. Item-check handling is switched off during the loop and switched back on
        /// after the single CallOnDefinitionChange.
        /// </summary>
        private void callFunctionActiveOn(object sender, System.EventArgs e)
        {
            HORIZON_ItemCheck_RedrawActive = false;
            foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem aItem in checkedListBoxControl_HORIZON.Items)
            {
                aItem.CheckState = System.Windows.Forms.CheckState.Checked;
                object aObject = aItem.Value;


                switch (aObject)
                {
                    case TriangulationDataGroup aHorizon:
                        aHorizon.IsActive = true;
                        break;
                    case dgmSelectionBase aSelection:
                        aSelection.IsSelectedByUser = true;
                        break;
                    default: break;
                }
            }
            CallOnDefinitionChange();
            HORIZON_ItemCheck_RedrawActive = true;
        }

        /// <summary>
        /// Mirror of callFunctionActiveOn: unchecks all items and clears IsActive or
        /// IsSelectedByUser before one recalculation.
        /// </summary>
        private void callFunctionActiveOff(object sender, System.EventArgs e)
        {
            HORIZON_ItemCheck_RedrawActive = false;
            foreach(DevExpress.XtraEditors.Controls.CheckedListBoxItem aItem in checkedListBoxControl_HORIZON.Items)
            {
                aItem.CheckState = System.Windows.Forms.CheckState.Unchecked;
                object aObject = aItem.Value;

                switch(aObject)
                {
                    case TriangulationDataGroup aHorizon:
                        aHorizon.IsActive = false;
                        break;
                    case dgmSelectionBase aSelection:
                        aSelection.IsSelectedByUser = false;
                        break;
                    default: break;
                }
            }
            CallOnDefinitionChange();
            HORIZON_ItemCheck_RedrawActive = true;
        }

        /// <summary>
        /// Loads every button image at 24x24 from the Management image singleton.
        /// </summary>
        private void setIcons()
        {
            this.simpleButton_MESSEN.ImageOptions.Image = Management._Instance.GetImage("plan.ico", true, 24, 24);
            this.simpleButton_RELOAD.ImageOptions.Image = Management._Instance.GetImage("reload.ico", true, 24, 24);
            this.simpleButton_CUTLINE_CHANGE.ImageOptions.Image = Management._Instance.GetImage("edit.ico", true, 24, 24);
            this.simpleButton_SCHLIESSEN.ImageOptions.Image = Management._Instance.GetImage("close.ico", true, 24, 24);
            this.simpleButton_INAKTIVE_EINBLENDEN.ImageOptions.Image = Management._Instance.GetImage("ein.ico", true, 24, 24);
            this.simpleButton_INAKTIVE_AUSBLENDEN.ImageOptions.Image = Management._Instance.GetImage("aus.ico", true, 24, 24);
            this.simpleButton_DXF.ImageOptions.Image = Management._Instance.GetImage("dxf.ico", true, 24, 24);
            this.simpleButton_SAVEVIEW.ImageOptions.Image = Management._Instance.GetImage("save.ico", true, 24, 24);
            this.simpleButton_OPTIONS.ImageOptions.Image = Management._Instance.GetImage("options_24x24.png", true, 24, 24);
		}

        /// <summary>
        /// Diese Funktion wird vom aufrufenden Modul benutzt, um das Cuttool zu übergeben
        /// </summary>
        public void SetCutTool(dgmFunctionFreeCut tool)
        {
            // Replaces the tool and immediately applies its current cut definition, which fills
            // the list and draws the global overlay.
            internalCutTool = tool;
            SetCutDefinition(internalCutTool.CurrentCutDef);
        }

        /// <summary>
        /// eigentlich für dgm entwickelt, aber evtl von allgemein verwendbarer Funktion
        /// </summary>
        protected virtual void LoadTriangulationData()
        {
            // Virtual so derived controls can load their own data; FillDialog reads the tool's
            // module group list after this call for control cuts.
            internalCutTool.LoadModuleData();
        }
        #endregion

        #region DataAndFunctions
        /// <summary>
        /// Trims the control for modal use by hiding the cut-line button, the refresh toggle, the
        /// reload button and the object list panel. It keeps only the graphic panel and forces
        /// automatic refresh on.
        /// </summary>
        public void InitalizeAsModal()
        {
            layoutControlItem3.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            layoutControlItem7.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            layoutControlItem10.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.layoutControlGroupHorizonte.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            splitContainerControlMain.PanelVisibility = DevExpress.XtraEditors.SplitPanelVisibility.Panel1;
            checkBox_REFRESH.Checked = true;
        }

        /// <summary>
        /// The definition must not be null. Control cuts also become the tool's current definition
        /// and trigger a data load. Selection cuts reveal the splitter, the select button and the
        /// selection panel, and shrink the main splitter by that panel's width. The list and global
        /// overlay are then rebuilt.
        /// </summary>
        public void SetCutDefinition(dgmFreeCutDefinition def)
        {
            CurrentCutDefinition = def;
            if (CurrentCutDefinition.IsControlCut == true)
            {
                internalCutTool.CurrentCutDef = def;
                LoadTriangulationData();
            }

            if (CurrentCutDefinition.IsSelectionCut == true)
            {
                splitterItemSelection.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

                layoutControlItem12.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                layoutControlItem13.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

                simpleButton_SELECT.Text = "Rohdaten selektieren";

                splitContainerControlMain.SplitterPosition -= this.layoutControlItem13.Width;
            }
            else
            {
                simpleButton_SELECT.Text = "Bereich zeichnen";
            }

            FillDialog();
            DrawGlobalData();

            // For cuts that are not control cuts, refresh is forced on and reload is hidden. If
            // the box was unchecked, setting it raises CheckStateChanged, which turns
            // RefreshGraphic on and recalculates.
            if (CurrentCutDefinition.IsControlCut == false)
            {
                checkBox_REFRESH.Checked = true;
                layoutControlItem10.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
            else
            {
                layoutControlItem10.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
        }

        /// <summary>
        /// Rebuilds the list from scratch with every entry checked. Cut objects come first, and
        /// their horizon triangulation calculation data is cleared so the cut is computed fresh;
        /// control cuts then add the tool's module groups. The result is snapshotted for later
        /// restore.
        /// </summary>
        private void FillDialog()
        {
            checkedListBoxControl_HORIZON.Items.Clear();

            foreach (var item in CurrentCutDefinition.CutObjectList)
            {

                // An item whose horizon lookup or insertion throws is skipped silently, so the
                // list can hold fewer entries than CutObjectList.
                try
                {
                    var h = item.GetHorizon();
                    if (h != null) h.InternalTriangulation.ClearCalculationData();
                    int n = checkedListBoxControl_HORIZON.Items.Add(item, true);
                }
                catch (Exception)
                {
                    // Fehler aufgetreten
                }
            }

            if (CurrentCutDefinition.IsControlCut == true)
            {

                foreach (TriangulationDataGroup item in internalCutTool.CalculateModuleTriangulationCuts.GroupList)
                {
                    int n = checkedListBoxControl_HORIZON.Items.Add(item, true);
                }

            }

            SaveItemList();
        }

        /// <summary>
        /// Opens a temporary display list on the global graphic, draws the cut definition into its
        /// TGL and redraws only the temporary layer.
        /// </summary>
        private void DrawGlobalData()
        {
            var tlGlobal = GlobalGI.CreateTemporaryDisplayList();
            var xresult = CurrentCutDefinition.drawObject(GlobalGI.TGL);
            GlobalGI.RedrawTemp();
        }

        /// <summary>
        /// Clears the local list and rebuilds CurrentCutView, reusing the existing view when there
        /// is one. It applies the display options, refills the view's draw buffer and adds the view
        /// to the local list. With redraw false, as called from the background task, the screen
        /// update is left to RedrawGraphics.
        /// </summary>
        public void DrawResult(bool redraw = true)
        {
            if (RefreshGraphic == true)
            {
                LocalGI.GL.Clear();

                CurrentCutView = CreateCutView(CurrentCutView);
                CurrentCutView.SetGraphicSource(LocalGI);
                CurrentCutView.DrawOnlyCut = true;
                CurrentCutView.DisplayCoordsys = false;

                CurrentCutView.SetFillClosedArea(FillAreas);
                CurrentCutView.GetDrawDataBuffer().ClearComplete();
                CurrentCutView.GetDrawDataBuffer().Redraw();

                LocalGI.GL.AddBufferedObject(CurrentCutView);

                // Direct calls redraw and zoom the local graphic at once and also refresh the
                // global overlay.
                if (redraw == true)
                {
                    LocalGI.RedrawNew();
                    LocalGI.ZoomAll();
                    DrawGlobalData();
                }
            }
        }


        /// <summary>
        /// Runs as the task's after-step, so the graphic is redrawn and zoomed once the cut view is
        /// rebuilt.
        /// </summary>
        public void RedrawGraphics()
        {
            LocalGI.RedrawNew();
            LocalGI.ZoomAll();
        }
        #endregion
        /// <summary>
        /// Starte Funktion Messen
        /// </summary>
        private void simpleButton_MESSEN_Click(object sender, EventArgs e)
        {
            // The global overlay is redrawn before measuring; the measurement itself runs in an
            // interactive context on the local cut graphic.
            Action aFC = delegate ()
            {
                // Temporäre Darstellung des Horizonts
                DrawGlobalData();

                // Interaktive Messung darauf
                BaseModuleLineEditUI.InteractiveMeasure(LocalGI.CreateInteractiveContext(), true);
            };
            GlobalGI.CloseContextAndPerform(aFC);
        }

        /// <summary>
        /// Ignored during bulk changes. Otherwise the new check state is copied to the item's
        /// object, where anything other than Checked counts as unchecked, and then the cut is
        /// recalculated.
        /// </summary>
        private void checkedListBoxControl_HORIZON_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            if (!HORIZON_ItemCheck_RedrawActive) return;

            var aItem = checkedListBoxControl_HORIZON.Items[e.Index];
            object aObject = aItem.Value;

            switch (aObject)
            {
                case TriangulationDataGroup aHorizon:
                    {
                        if (aItem.CheckState == CheckState.Checked)
                        {
                            aHorizon.IsActive = true;
                        }
                        else
                        {
                            aHorizon.IsActive = false;
                        }

                        break;
                    }

                case dgmSelectionBase aSelection:
                    {
                        if (aItem.CheckState == CheckState.Checked)
                        {
                            aSelection.IsSelectedByUser = true;
                        }
                        else
                        {
                            aSelection.IsSelectedByUser = false;
                        }

                        break;
                    }
            }
            CallOnDefinitionChange();
        }

        /// <summary>
        /// No-op while refresh is off. Otherwise any running calculation is cancelled before a new
        /// background run starts, so rapid changes restart the work instead of queuing it.
        /// </summary>
        public void CallOnDefinitionChange()
        {
            if (RefreshGraphic == true)
            {
                if (Calculation == null)
                {
                    Calculation = new performCalculation();
                    Calculation.Source = this;
                    Calculation.DisableProgressBar();
                }

                var res = Calculation.PerformCancelFunction();
                Calculation.PerformAsBackgroundTask();
            }
        }
        /// <summary>
        /// Drops the local overlay and lets the user drag the cut definition in the global graphic.
        /// CallOnDefinitionChange is passed as the callback so the cut is recomputed during the
        /// drag. After the grip context closes, nothing is drawn if the control was closed in the
        /// meantime.
        /// </summary>
        private void simpleButton_CUTLINE_CHANGE_Click(object sender, EventArgs e)
        {
            // Delete Object
            ClearLocalTGL();

            Action aFC = delegate ()
            {

                // Interaktive Verschiebung des Schnitts mit gleichzeitiger Darstellung
                graphicInteractiveGripTool._Instance.PerformWithSingleObject(GlobalGI.CreateInteractiveContext(), CurrentCutDefinition, true,
                                                                             CallOnDefinitionChange);

                graphicInteractiveGripTool._Instance.GC.CloseContext();

                if (_isClosed == true)
                {
                    return;
                }
                else
                {
                    DrawGlobalData();
                    DrawResult();
                }
            };
            LocalGI.CloseContextAndPerform(aFC);

        }
        /// <summary>
        /// DisplayChangeButton is set before Show because Load reads it. The cut tool is passed
        /// after Show, once Load has created LocalGI and GlobalGI. OnShownForm then starts the
        /// first calculation.
        /// </summary>
        static public void CallDialog(dgmFunctionFreeCut cutTool, bool displayChangeButton)
        {
            var control = new xctrleasyDGMAnzeigeSchnitt();
            control.DisplayChangeButton = displayChangeButton;
            var aForm = new frmDialog("Querprofilschnitt", true, false, control);
            aForm.SetShownFormEvent(control.OnShownForm);
            aForm.Show();
            control.SetCutTool(cutTool);
        }

        #region functions
        /// <summary>
        /// Save List of Items for later recall
        /// </summary>
        public void SaveItemList()
        {
            // Replaces the snapshot with the current items; an empty list leaves the snapshot
            // empty.
            SavedItemList.Clear();
            if (checkedListBoxControl_HORIZON.Items.Count > 0)
                SavedItemList.AddRange(checkedListBoxControl_HORIZON.Items);
        }
        #endregion

        /// <summary>
        /// Walks backwards so RemoveAt does not shift items not yet visited. With two unchecked
        /// items, index 1 and then index 0 are removed; a forward pass would skip the second one.
        /// Only the view changes, so no recalculation follows.
        /// </summary>
        private void simpleButton_INAKTIVE_AUSBLENDEN_Click(object sender, EventArgs e)
        {
            // remove all unchecked Items
            for (int i = checkedListBoxControl_HORIZON.Items.Count - 1; i >= 0; i--)
            {
                if (checkedListBoxControl_HORIZON.Items[i].CheckState == CheckState.Unchecked)
                    checkedListBoxControl_HORIZON.Items.RemoveAt(i);
            }
        }

        /// <summary>
        /// Restores the snapshot items as they are, keeping each item's own check state, and does
        /// not recalculate.
        /// </summary>
        private void simpleButton_INAKTIVE_EINBLENDEN_Click(object sender, EventArgs e)
        {
            checkedListBoxControl_HORIZON.Items.Clear();
            foreach (var item in SavedItemList)
            {
                var neu = item;
                checkedListBoxControl_HORIZON.Items.Add(neu);
            }
        }

        /// <summary>
        /// Turning refresh on recalculates at once; turning it off freezes the current graphic
        /// until refresh is turned back on.
        /// </summary>
        private void checkBox_REFRESH_CheckStateChanged(object sender, EventArgs e)
        {
            if (this.checkBox_REFRESH.CheckState == CheckState.Checked)
            {
                RefreshGraphic = true;

                CallOnDefinitionChange();
            }
            else
            {
                RefreshGraphic = false;
            }
        }

        /// <summary>
        /// Turns refresh on even if the REFRESH toggle is off, so the fill change is always drawn;
        /// the toggle itself keeps its state.
        /// </summary>
        private void checkBox_FILL_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBox_FILL.CheckState == CheckState.Checked)
            {
                FillAreas = true;
            }
            else
            {
                FillAreas = false;
            }
            RefreshGraphic = true;
            CallOnDefinitionChange();
        }

        /// <summary>
        /// Restores the splitter from the saved ratio so the graphic panel scales with the control.
        /// </summary>
        private void xctrleasyDGMAnzeigeSchnitt_SizeChanged(object sender, EventArgs e)
        {
            RestoreSplitterPosition();
        }

        private void splitContainerControlMain_SplitterPositionChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Stores the new ratio after the splitter is moved.
        /// </summary>
        private void splitContainerControlMain_SplitterMoved(object sender, EventArgs e)
        {
            SaveSplitterPosition();
        }

        private void SaveSplitterPosition()
        {
            // Size is auch der Splitpositon
            SplitterPositionMain = ((float)Size.Width / (float)splitContainerControlMain.SplitterPosition);
        }

        private void RestoreSplitterPosition()
        {
            // A ratio of 0 means nothing was saved, and it would also be a divisor below, so
            // restoring is skipped.
            if (SplitterPositionMain > 0f)
            {
                splitContainerControlMain.SplitterPosition = (int)((float)Size.Width / SplitterPositionMain);
            }
        }

        /// <summary>
        /// Reloads the module data and rebuilds the list, which re-checks every entry and takes a
        /// new snapshot. It then redraws the overlay and forces a recalculation.
        /// </summary>
        private void simpleButton_RELOAD_Click(object sender, EventArgs e)
        {
            LoadTriangulationData();
            FillDialog();
            DrawGlobalData();

            RefreshGraphic = true;
            CallOnDefinitionChange();
        }

        private void ClearLocalTGL()
        {
            LocalGI.TGL.Clear();
        }

        private void ClearGlobalTGL()
        {
            // Clears both global display lists and redraws the whole global graphic, not only the
            // temporary layer.
            GlobalGI.GL.Clear();
            GlobalGI.TGL.Clear();
            GlobalGI.RedrawAll();
        }

        /// <summary>
        /// Function to process objekt selection from Terrain which is not drawn yet (terrain distance calculation)
        /// </summary>
        protected virtual bool ProcessSelection(object @object)
        {
            // Returns whatever the selection panel reports; virtual so derived controls can handle
            // picked objects another way.
            return xctrleasyDGMAnzeigeSchnittSelektion.AddSelectedObject(@object);
        }

        private void simpleButton_SELECT_Click(object sender, EventArgs e)
        {
            // The selection panel is told its parent before any objects reach it.
            xctrleasyDGMAnzeigeSchnittSelektion.ParentControl = this;

            var gl = LocalGI;

            var aGIC = gl.CreateInteractiveContext();

            // Keeps picking until the input is anything other than a selection. Only for selection
            // cuts are connected-object dummies that wrap a TriangulationDataContainer passed on;
            // all other picks are ignored.
            while (true)
            {
                aGIC.DisplayText("Wählen Sie ein Objekt aus");
                var xResult = aGIC.SelectObject();

                if (xResult != InputKind.InputSelect) break;

                if (CurrentCutDefinition.IsSelectionCut)
                {
                    switch (aGIC.SelectedObject)
                    {
                        case GroupConnectedObjectDummy aConnectionObject:
                            switch (aConnectionObject.OriginalConnectedObject)
                            {
                                case TriangulationDataContainer tri:
                                    ProcessSelection(tri);
                                    break;
                                default: break;
                            }
                            break;
                        default: break;
                    }
                }
            }

            aGIC.CloseContext();
        }

        /// <summary>
        /// Only drawable objects are highlighted. The local temporary list is cleared and the
        /// object is drawn between the highlight-mode start and stop calls, and the temporary layer
        /// is redrawn only if asked.
        /// </summary>
        public void HighlightObject(object selectedObject, bool redraw)
        {
            switch (selectedObject)
            {
                case garvotor_interface_drawable aDrawable:
                    var aDisplayList = LocalGI.TGL;

                    aDisplayList.Clear();
                    aDisplayList.AddAdaptiveModesOn();
                    aDisplayList.StartHighlightMode();

                    var xOK = aDrawable.drawObject(aDisplayList);

                    aDisplayList.StopHighlightMode();

                    if (redraw == true) aDisplayList.ModuleGraphic.RedrawTemp();
                    break;

                default: break;
            }
        }

        /// <summary>
        /// Draws the current cut view into a fresh display list and exports it; CurrentCutView is
        /// set only after the first DrawResult.
        /// </summary>
        private void simpleButton_DXF_Click(object sender, EventArgs e)
        {
            // Draw Data to display list and call DXFFunction
            localDisplayList aDL = new localDisplayListImplementation();
            var xOK = CurrentCutView.drawObject(aDL);

            startExportDXF(aDL, "Querprofilschnitt");
        }

        /// <summary>
        /// Opens the export interface and its dialog. Only if the user confirms is a database
        /// created, the module list reset to the DGM module, the display list added under the layer
        /// name and the database shown.
        /// </summary>
        private void startExportDXF(lorlaZa.localDisplayList displaylist, string layerName)
        {
            var aIF = telnoVex.IF.Get();

            aIF.CallDialogModeless(false, false);
            var aExportTool = aIF.GetExportTool();

            aExportTool.CallDialog(false);
            if (aExportTool.PerformExport == true)
            {
                aExportTool.CreateDatabase();

                // starte Export der einzelnen Module
                aExportTool.ResetExportModules();

                // DGM Planung allgemein
                aExportTool.AddExportModule(new ToolExportModuleDGM());

                aExportTool.AddDisplayList(displaylist, layerName, false);

                aExportTool.ShowDatabase();
            }
        }

        /// <summary>
        /// Forces refresh on, starting a background recalculation if it was off. It clears
        /// dimensions and draws synchronously, then builds a separate copy view on the standard
        /// graphic source. The user places that view interactively before it is saved to common
        /// data and the project nodes and graphic are refreshed.
        /// </summary>
        private void simpleButton_SAVEVIEW_Click(object sender, EventArgs e)
        {
            if (RefreshGraphic == false)
            {
                RefreshGraphic = true;
                CallOnDefinitionChange();
            }

            TempDimension.Clear();
            RefreshGraphic = true;
            DrawResult();

            var cutView = CreateCutView(null, true);
            cutView.SetStandardGraphicSource();
            cutView.InteractiveTranslation();
            cutView.SaveToCommonData();

            projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteNodes();
            projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteGrafic();
        }

        /// <summary>
        /// With no view given, a new one is bound to the current cut definition and MinimumValueZ.
        /// An existing view has its links and graphic cleared and is rebound to the current
        /// definition. Links then come from the checked selections and the active module groups
        /// before the view's graphic is refreshed.
        /// </summary>
        public zendaZa.torvaRel.CommonDataGraphicViewControlCut CreateCutView(zendaZa.torvaRel.CommonDataGraphicViewControlCut cutview, bool createCopy = false)
        {
            if (cutview is null)
            {
                cutview = new zendaZa.torvaRel.CommonDataGraphicViewControlCut(internalCutTool.CurrentCutDef);
                cutview.MinimumValueZ = internalCutTool.MinimumValueZ;
            }
            else
            {
                cutview.ClearAllLinks();
                cutview.ClearGraphic();

                cutview.CutSource.CutDef = internalCutTool.CurrentCutDef;
            }

            // Baumobjekte setzen
            foreach (var item in checkedListBoxControl_HORIZON.CheckedItems)
            {
                // Values that are not selections, such as horizon groups, give null here and are
                // handled by the module-group loop below.
                var aChecked = (item as DevExpress.XtraEditors.Controls.CheckedListBoxItem).Value as dgmSelectionBase;
                if (aChecked != null)
                {
                    if (aChecked.IsSelectedByUser == false) continue;
                    switch (aChecked.SelectedObject)
                    {
                        case BaseClassReferenceGUID tri:
                            if (tri != null)
                            {
                                cutview.AddObjectLink(tri);
                            }
                            break;
                        default: break;
                    }
                }
            }

            // Module Links summieren
            if (internalCutTool.CalculateModuleTriangulationCuts != null)
            {
                foreach (var tempLink in internalCutTool.CalculateModuleTriangulationCuts.GroupList)
                {
                    {
                        // Groups are filtered by IsActive rather than by list check state; the
                        // ItemCheck handler keeps the two in step.
                        if (tempLink.IsActive == false) continue;
                        // A group with a module name is linked as a whole module; otherwise each
                        // original object is linked by its GUID, with the GUID source depending on
                        // its type.
                        if (tempLink.ModulName.Length > 0)
                        {
                            cutview.AddModuleLink(tempLink.ModulName);
                        }
                        // Objekt ist aber in der Liste vorhanden und es sollte jetzt die Triangulation geholt werden, da spätere Veränderung auch mitgenommen werden soll.
                        else
                        {
                            foreach (var tempLink2 in tempLink.CutObjectList)
                            {
                                switch (tempLink2.OriginalObject)
                                {
                                    case ISingleVolumeObjectStorageItemProvider tri:
                                        cutview.AddModuleObjectLink(tri.Guid, tri);
                                        break;
                                    case StorageItemViewContainer container:
                                        cutview.AddModuleObjectLink(container.Item.Guid, container);
                                        break;
                                    case InterfaceReferenceGUID link:
                                        cutview.AddModuleObjectLink(link.GetID().GetGUID(), link);
                                        break;
                                    default: break;
                                }
                            }
                        }
                    }
                }
            }

            cutview.RefreshGraphic(createCopy);

            return cutview;
        }

        private void simpleButton_OPTIONS_Click(object sender, EventArgs e)
        {
            // Nothing to configure before the first DrawResult has created the view.
            if (CurrentCutView == null) return;

            zendaZa.torvaRel.ContextControlManagement.ShowFormAtCursorPosition(zendaZa.torvaRel.CommonDataGraphicViewBase.controlsource.ICreateControlDetailView(CurrentCutView), "Schnitt Settings");
            // Redraws synchronously with the changed settings; this does nothing while refresh is
            // off.
            this.DrawResult();
        }

        /// <summary>
        /// Background task bound to one control. Its main step rebuilds the cut view without a
        /// screen redraw, and the after-step redraws and zooms.
        /// </summary>
        private class performCalculation : taskDescriptionBase
        {
            public xctrleasyDGMAnzeigeSchnitt Source;

            public override void EventTaskPerformingMainfunction()
            {
                Source.DrawResult(false);
            }

            public override void EventAfterTaskPerforming()
            {
                Source.RedrawGraphics();
            }
        }
    }
}
