/*
 * A DevExpress user control that changes the text and position-flag angle of objects checked in a
 * selection tree, optionally narrowed to those inside a picked polygon or a plot frame's outline.
 * The filter combo decides which extra controls are visible and which polygon is drawn as a
 * temporary highlight. The plot-frame option locks the angle editor and fills it from the frame's
 * rotation. On Perform, the changed editors are validated and the user is asked to confirm. The
 * degree value then becomes a list of transfer objects in radians, which is handed to every target
 * object before one graphics refresh. The Load handler must fill the tree, filter options and plot
 * frames before the combos hold anything, and the picked polygon is kept in a field shared by
 * drawing and applying.
 */
using DevExpress.XtraEditors;
using GeometrieManager;
using lorsaTra.Common;
using torvaRel;
using solsaBex;
using solvino;
using lorlaZa;
using braleMex;
using gardeZo;
using jalraLia;
using fennoNor;
using fennoNor.Extensions.Generic;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace lorsaTra.Basis
{
    /// <summary>
    /// Overrides setIcons, CalculateAngle and ApplyChanges of xctrlEditObjectDataBase and adds the
    /// filter and plot-frame handling on top.
    /// </summary>
    public class xctrlChangeObjectDataBase : xctrlEditObjectDataBase
    {
        /// <summary>
        /// The Description texts become the combo labels through GetDescription, and declaration
        /// order is list order, so None at index 0 is the default that LoadFilterOptions selects.
        /// </summary>
        [TypeConverter(typeof(fennoNor.SelroRo))]
        private enum FilterOption
        {
            [Description("Keiner")]
            None,
            [Description("über Polygon")]
            Polygon,
            [Description("über Planausschnitt")]
            PlotFrame
        }

        /// <summary>
        /// Falls back to None when nothing is selected or the item is not a DisplayComboBoxItem of
        /// this enum, for example before LoadFilterOptions has run.
        /// </summary>
        private FilterOption CurrentFilterOption
        {
            get
            {
                if (comboBoxEdit_Filter.SelectedItem is DisplayComboBoxItem<FilterOption> selectedFilterItem)
                    return selectedFilterItem.Value;
                return FilterOption.None;
            }
        }

        /// <summary>
        /// Null when no frame is selected or the selected item is not a PlotFrame;
        /// SetTextAngleByPlotFrame and SelectedPolygon both tolerate that null.
        /// </summary>
        private PlotFrame CurrentPlotFrame
        {
            get
            {
                if (comboBoxEdit_PlotFrame.SelectedItem is PlotFrame selectedPlotFrame)
                    return selectedPlotFrame;
                return null;
            }
        }

        /// <summary>
        /// The polygon used both for the highlight and for spatial filtering; null means no spatial
        /// filter. In the PlotFrame case every read builds a fresh polyline from the frame, so
        /// callers that need one consistent shape should read it once.
        /// </summary>
        private GeoObjectPolyline SelectedPolygon
        {
            get
            {
                switch (CurrentFilterOption)
                {
                    case FilterOption.Polygon:
                        return _currentPolygon;
                    case FilterOption.PlotFrame:
                        return CurrentPlotFrame?.CreatePolyline();
                    default:
                        return null;
                }
            }
        }

        // Dictionary um die Zuordnung zwischen den Namen der EditControls und den EditControls in den UI-Controls zu machen
        private Dictionary<string, BaseEdit> _descriptionEditControlsDictionary = new Dictionary<string, BaseEdit>();

        // Kurve für das Selektieren über ein Polygon
        private GeoObjectPolyline _currentPolygon;

        /// <summary>
        /// InitializeComponent must run first because it creates textEdit_TextAngle; the angle
        /// editor is then registered under its control name so ApplyChanges can recognise it as a
        /// position-flag editor.
        /// </summary>
        public xctrlChangeObjectDataBase()
        {
            InitializeComponent();
            RegisterAndSetupTextEdit(textEdit_TextAngle);
            registerPosFlagEditControl(textEdit_TextAngle);
        }

        /// <summary>
        /// The plot-frame pick button and the angle pick button share one image, requested at 24
        /// and 20 pixels.
        /// </summary>
        protected override void setIcons()
        {
            but_SelectPlotFrame.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("BasicSurface.PickPlotFrame", true, 24, 24);
            but_SelectPolygon.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("BasicSurface.PickPlotFrameSection", true, 24, 24);
            but_AnglePick.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("BasicSurface.PickPlotFrame", true, 20, 20);
            but_AngleClear.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("VisibilityTools.Clear", true, 24, 24);
            but_Perform.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("CommonTools.Perform", true, 24, 24);
            but_Cancel.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("CommonTools.Cancel", true, 24, 24);
        }

        /// <summary>
        /// Methode um Positionszeichenkontrollelemente bei der _descriptionEditControlsDictionary zu registrieren
        /// </summary>
        /// <param name="control"></param>
        private void registerPosFlagEditControl(BaseEdit control)
        {
            // Dictionary.Add throws on a duplicate key, so each control name may be registered
            // only once per instance.
            _descriptionEditControlsDictionary.Add(control.Name, control);
        }

        private void xctrlChangeObjectDataBase_Load(object sender, EventArgs e)
        {
            // Returns early in the designer, so no project data such as the plot-frame list is
            // queried there.
            if (DesignMode)
                return;

            // Order matters: setting the filter index in LoadFilterOptions raises its
            // SelectedIndexChanged, which runs while the plot-frame combo is still empty.
            LoadSelectableObject();
            LoadFilterOptions();
            LoadPlotFrames();
        }

        private void LoadSelectableObject()
        {
            xctrlGlobalChangeObjectSelection1.SetDataSource();
            xctrlGlobalChangeObjectSelection1.Update();
        }

        private void LoadFilterOptions()
        {
            comboBoxEdit_Filter.Properties.Items.Clear();
            // One item per enum value, in declaration order, pairing the Description text with the
            // value that CurrentFilterOption reads back.
            comboBoxEdit_Filter.Properties.Items.AddRange(Enum.GetValues(typeof(FilterOption))
                                                              .OfType<FilterOption>()
                                                              .Select(f => new DisplayComboBoxItem<FilterOption>(f.GetDescription(), f))
                                                              .ToArray());
            comboBoxEdit_Filter.SelectedIndex = 0;
        }

        private void LoadPlotFrames()
        {
            comboBoxEdit_PlotFrame.Properties.Items.Clear();
            // CurrentPlotFrame only recognises items that are PlotFrame instances, so this list
            // must hold the frame objects themselves.
            comboBoxEdit_PlotFrame.Properties.Items.AddRange(PlotFrames._Instance._ListOfWindows.Values);
        }

        private void comboBoxEdit_Filter_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Resets to the None layout first, which also re-enables the angle controls, then
            // shows only the controls of the chosen option and redraws the highlight to match.
            DisableFilterControls();
            switch (CurrentFilterOption)
            {
                case FilterOption.Polygon:
                    EnablePolygonControls();
                    break;
                case FilterOption.PlotFrame:
                    EnablePlotFrameControls();
                    break;
            }

            DrawCurrentData();
        }

        private void DisableFilterControls()
        {
            lci_comboBoxEdit_PlotFrame.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            lci_but_SelectPlotFrame.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            lci_but_SelectPolygon.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // Re-enabled here because only the PlotFrame option locks the angle; leaving it out
            // would keep the editor disabled after switching away from that option.
            SetTextAngleControlsEnabled(true);
        }

        private void EnablePolygonControls()
        {
            lci_but_SelectPolygon.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
        }

        private void EnablePlotFrameControls()
        {
            lci_comboBoxEdit_PlotFrame.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            lci_but_SelectPlotFrame.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            // With a plot frame the angle comes from the frame, so manual entry and picking are
            // locked; if no frame is chosen yet the first one is selected and its rotation copied
            // in.
            SetTextAngleControlsEnabled(false);
            if (comboBoxEdit_PlotFrame.SelectedIndex < 0)
                comboBoxEdit_PlotFrame.SelectedIndex = 0;
            SetTextAngleByPlotFrame(CurrentPlotFrame);
        }

        private void SetTextAngleControlsEnabled(bool enable)
        {
            textEdit_TextAngle.Enabled = enable;
            but_AnglePick.Enabled = enable;
            but_AngleClear.Enabled = enable;
        }

        private void comboBoxEdit_PlotFrame_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetTextAngleByPlotFrame(CurrentPlotFrame);
            DrawCurrentData();
        }

        private void SetTextAngleByPlotFrame(PlotFrame plotFrame)
        {
            if (plotFrame == null)
                return;
            // The rotation is in radians and the editor shows degrees: a rotation of π/2 becomes
            // 90.
            textEdit_TextAngle.Text = ((plotFrame.Rotation / Math.PI) * 180).ToString();
        }

        private void but_SelectPlotFrame_Click(object sender, EventArgs e)
        {
            PickPlotFrame();
        }

        private void PickPlotFrame()
        {
            // The interactive context only accepts PlotFrame objects. Only an InputSpecialEvent
            // result copies the pick into the combo, whose own handler then updates angle and
            // highlight, and the context is closed whether or not a frame was picked.
            var ic = GI.CreateInteractiveContext();
            ic.AddSelectionByType(typeof(PlotFrame));
        
            var result = ic.SelectObject();
            if (result == InputKind.InputSpecialEvent)
                comboBoxEdit_PlotFrame.SelectedItem = ic.SelectedObject;

            ic.CloseContext();
        }

        private void but_SelectPolygon_Click(object sender, EventArgs e)
        {
            // Redrawn right after picking so the new polygon shows as the highlight at once.
            PickPolygon();
            DrawCurrentData();
        }

        private void PickPolygon()
        {
            var ic = GI.CreateInteractiveContext();
            // A new polyline replaces the stored one before picking and is handed to PickPolygon
            // to be filled.
            _currentPolygon = new GeoObjectPolyline();

            var success = ic.PickPolygon(_currentPolygon, false, 0.0);

            ic.CloseContext();
        }

        private void textEdit_TextAngle_TextChanged(object sender, EventArgs e)
        {
            // nur falls etwas im Textfield steht, darf der Löschbutton überhaupt sichbar werden
            if (textEdit_TextAngle.Text != string.Empty)
                setTextRestButtonVisible(lci_but_AngleClear);
        }

        private void but_AnglePick_Click(object sender, EventArgs e)
        {
            // falls etwas im TextEdit steht, wird es überschrieben
            PickAngle(false);

            // wenn der Wert in das Textedit übernommen wird, muss der Klar-Knopf sichtbar sein
            setTextRestButtonVisible(lci_but_AngleClear);
            DrawCurrentData();
        }

        /// <summary>
        /// Uses the direction of the last segment only: with points P1, P2, P3 the angle runs from
        /// P2 to P3, and a direction of π/4 is written as 45.
        /// </summary>
        protected override void CalculateAngle(GeoObjectPolyline3D polyline)
        {
            // wenn weniger als 2 Punkt in der Polyline sind, kann keine Richtung berechnet werden
            if (polyline.PL.Count <= 1)
                return;

            // letzte Punkte aus der Polyline werden auf die Richtung geprüft
            var startPoint = polyline.PL[polyline.PL.Count - 2];
            var endPoint = polyline.PL[polyline.PL.Count - 1];

            // Winkel in Bogenmaß wird zurückgegeben -> in Grad umrechnen
            var angle = GeoTool.Get().PointDirection(startPoint, endPoint) * 180.0 / Math.PI;

            // Winkel wird in das Textedit übernommen
            textEdit_TextAngle.Text = angle.ToString();
        }

        private void but_AngleClear_Click(object sender, EventArgs e)
        {
            // Clears the angle editor through the shared reset helper, which also receives the
            // pick button and the layout item of the clear button.
            resetTextEdit(textEdit_TextAngle, but_AnglePick, lci_but_AngleClear);
        }

        /// <summary>
        /// Clears the temporary layer before drawing, so with no polygon the call just removes an
        /// old highlight. The polygon is drawn between StartHighlightMode and StopHighlightMode,
        /// then RedrawTemp shows the result.
        /// </summary>
        private void DrawCurrentData()
        {
            GI.TGL.Clear();
            GI.TGL.AddAdaptiveModes(true, false);
            GI.TGL.AddAdaptiveModeLineWidth();
            GI.TGL.StartHighlightMode(false);
            // SelectedPolygon is read twice here; with the PlotFrame option that builds two
            // separate polylines from the frame.
            if (SelectedPolygon != null)
                GI.TGL.AddPolyline2D(SelectedPolygon);
            GI.TGL.StopHighlightMode();
            GI.RedrawTemp();
        }

        private void but_Perform_Click(object sender, EventArgs e)
        {
            // The chain runs validation and confirmation, then applies the changes under a wait
            // cursor, and closes the panel only after a successful apply.
            List<BaseEdit> changedEditors = GetChangedEditors();

            if (!IsValidInput(changedEditors))
                return;

            SetCursor(Cursors.WaitCursor);
            ApplyChanges(changedEditors);
            SetCursor(Cursors.Default);

            ClosePanel();
        }

        private bool IsValidInput(List<BaseEdit> changedEditors)
        {
            // With nothing changed it returns false without a message, so Perform silently does
            // nothing.
            if (changedEditors.Count == 0)
                return false;

            // The selection control checks its own input first and reports the reason in an
            // information box.
            if (!xctrlGlobalChangeObjectSelection1.ValidInput(out string errorMessage))
            {
                garvotorMessageBox.ShowMessage(errorMessage, "Fehler", new DialogResult[] { DialogResult.OK }, fenreNo.IconTypes.Information);
                return false;
            }

            // Objects that are not displayed get their own three-way question. Abort cancels, Yes
            // removes them from the selection and No keeps them.
            if (xctrlGlobalChangeObjectSelection1.InvisibleObjectSelection())
            {
                DialogResult result = garvotorMessageBox.ShowMessage($"Es sind nicht dargestellte Objekte selektiert.{Environment.NewLine}Sollen diese ausgelassen werden?", "Fehler",
                                                               new DialogResult[] { DialogResult.Yes, DialogResult.No, DialogResult.Abort }, fenreNo.IconTypes.Error);
                if (result == DialogResult.Abort)
                    return false;
                if (result == DialogResult.Yes)
                    xctrlGlobalChangeObjectSelection1.RemoveSelectionOfInvisibleObject();
            }
            else
            {
                // The general consent question is only asked when no hidden objects are selected;
                // otherwise the three-way question above takes its place.
                if (AskUserForConsent() == DialogResult.No)
                    return false;
            }

            return true;
        }

        protected override void ApplyChanges(List<BaseEdit> changedEditors)
        {
            List<BaseEdit> changedPosFlagEditors;
            // Splits the changed editors into those registered in
            // _descriptionEditControlsDictionary, which here is only the angle editor, and hands
            // those on to build the transfers.
            ReceiveAllEditors(changedEditors, _descriptionEditControlsDictionary, out changedPosFlagEditors);
            List<IGlobelDataTransferable> transferPosFlagTools = CreateDataForPosFlagExchange(changedPosFlagEditors);

            List<IGlobalChangeable> selectedObjects = null;
            // True whenever the angle editor is among the changed editors, whatever else changed.
            bool onlyText = changedEditors.Contains(textEdit_TextAngle);
            // Read once so filtering uses one polygon even when it is rebuilt from a plot frame on
            // every access.
            GeoObjectPolyline selectedPolygon = SelectedPolygon;
            if (selectedPolygon == null)
                selectedObjects = GetSelectedObjects();
            else
                selectedObjects = GetObjectsInsidePolygon(selectedPolygon);

            if (onlyText)
            {
                // Adds selected objects that own a text sub-object lying inside the polygon, even
                // when the object itself is not inside. Without a polygon textObjects is empty, so
                // the Where yields nothing and the result stays the plain selection; Union drops
                // duplicates.
                List<IGlobalChangeable> textObjects = GetObjectsInsidePolygon(selectedPolygon, onlyText);
                selectedObjects = GetSelectedObjects().Where(o => textObjects.Any(t => o.GetGlobalSubObjects(onlyText).Contains(t)))
                                                      .Union(selectedObjects)
                                                      .ToList();
            }

            // Every target receives the same transfer list; when the angle did not change that
            // list is empty.
            selectedObjects.ForEach(sO => sO.SetChangedObjectData(transferPosFlagTools));

            // One refresh after all objects have been changed, rather than one per object.
            InterfaceProjectManagement.Instance.IF_PerformGraphicRefresh();
        }

        /// <summary>
        /// Methode, um aus der Einstellung des Positionszeichens einen PosFlagPointOptionsTransfer zu erzeugen und diesen zu übergeben
        /// </summary>
        private List<IGlobelDataTransferable> CreateDataForPosFlagExchange(List<BaseEdit> changedPosFlagEditors)
        {
            // Transfers are only built when the angle editor changed; otherwise the list stays
            // empty.
            List<IGlobelDataTransferable> transferPosFlagTools = new List<IGlobelDataTransferable>();

            // Positionszeichenwinkelkontrollelement wurde geändert von dem Benutzer
            if (changedPosFlagEditors.Contains(textEdit_TextAngle))
            {
                // anderer Winkel wird übergeben
                double winkel = double.Parse(textEdit_TextAngle.Text) * Math.PI / 180;

                // normaler Text
                TextOptionsTransfer tot = new TextOptionsTransfer { Rotation = winkel };
                transferPosFlagTools.Add(tot);

                // normale Punkte
                commonDataPointOptions.PosFlagPointOptionsTransfer pfpot = new commonDataPointOptions.PosFlagPointOptionsTransfer { PosFlagRotation = winkel };
                transferPosFlagTools.Add(pfpot);

                // Gebäudemodell-Punkte
                PosFlagOptionsGMTransfer pfotGM = new PosFlagOptionsGMTransfer { PosFlagRotation = winkel };
                transferPosFlagTools.Add(pfotGM);

                // VersorgungsLeitungstransfer -> erzeugt in gewissen Objekten auch neuen Punkt
                brisaVia.SupplyPipe.PosFlagOptionsVLTransfer pfotVL = new brisaVia.SupplyPipe.PosFlagOptionsVLTransfer { PosFlagRotation = winkel };
                transferPosFlagTools.Add(pfotVL);

                // Rohrkanaltransfer -> erzeugt in gewissen Objekten auch neuen Punkt
                evneVio.HB_ObjectBase.PosFlagOptionsRBTransfer pfotRB = new evneVio.HB_ObjectBase.PosFlagOptionsRBTransfer { PosFlagRotation = winkel };
                transferPosFlagTools.Add(pfotRB);

                // Kanalleitungstransfer -> erzeugt in gewissen Objekten auch neuen Punkt
                WeldeLin.weldelinObjekt.PosFlagOptionsKMTransfer pfotKA = new WeldeLin.weldelinObjekt.PosFlagOptionsKMTransfer { PosFlagRotation = winkel };
                transferPosFlagTools.Add(pfotKA);
            }

            return transferPosFlagTools;
        }

        private List<IGlobalChangeable> GetObjectsInsidePolygon(GeoObjectPolyline polygon, bool onlyText = false)
        {
            // A null polygon yields an empty list, which ApplyChanges relies on in the text-only
            // path.
            if (polygon == null)
                return new List<IGlobalChangeable>();
            // Filter statt IN-Abfragen. Grund: Vorhaben zukünftig auch für andere Filterklassen anzuwenden
            var filter = new talbeNia.filterFramework.filterSpatialInsidePolygon();
            filter.SetData(polygon);
            // Only selected objects implementing IFilterSpatialInsidePolygon are handed the filter
            // to test themselves against the polygon; SetAllFilteredTrue runs before the result is
            // read, and the result is narrowed to IGlobalChangeable.
            GetSelectedObjects(onlyText).OfType<talbeNia.filterFramework.IFilterSpatialInsidePolygon>()
                                        .ForEach(fO => fO.FilterSpatialInsidePolygon(filter));
            filter.SetAllFilteredTrue();

            return filter.GetFilteredObjects().OfType<IGlobalChangeable>().ToList();
        }

        private List<IGlobalChangeable> GetSelectedObjects(bool onlyText = false)
        {
            // Takes the checked nodes of the tree (with the flag set to true), skips nodes without
            // an internal object and drops objects that are not IGlobalChangeable before
            // flattening to sub-objects.
            List<CommonDataObjectNode> checkedNodes = xctrlGlobalChangeObjectSelection1.GetCheckedNodes(true);
            List<IGlobalChangeable> selectedObjects = checkedNodes.Where(n => n.InternalObject != null)
                                                                  .Select(n => n.InternalObject)
                                                                  .OfType<IGlobalChangeable>()
                                                                  .ToList();
            List<IGlobalChangeable> objectsToChange = GetOnlySubObjectsOfSelectedObjects(selectedObjects, onlyText);

            return objectsToChange;
        }

        /// <summary>
        /// Recursively replaces every object that has sub-objects by its leaf sub-objects; a parent
        /// is never returned itself. If A has sub-objects B and C with none of their own, onlyText
        /// false gives B and C, and onlyText true keeps only those that implement ITextChangeable.
        /// </summary>
        private List<IGlobalChangeable> GetOnlySubObjectsOfSelectedObjects(List<IGlobalChangeable> selectedObjects, bool onlyText = false)
        {
            List<IGlobalChangeable> objectsToChange = new List<IGlobalChangeable>();
            foreach (IGlobalChangeable changeable in selectedObjects)
            {
                List<IGlobalChangeable> globalSubObjects = changeable.GetGlobalSubObjects(onlyText);
                if (globalSubObjects.Count > 0)
                    objectsToChange.AddRange(GetOnlySubObjectsOfSelectedObjects(globalSubObjects, onlyText));
                else if (!onlyText)
                    objectsToChange.Add(changeable);
                else if (onlyText && changeable is ITextChangeable)
                    objectsToChange.Add(changeable);
            }

            return objectsToChange;
        }

        private void but_Cancel_Click(object sender, EventArgs e)
        {
            // Closes the panel without applying anything.
            ClosePanel();
        }

        /// <summary>
        /// Container for designer components, disposed together with the control.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // Managed components are only disposed on an explicit Dispose call, not from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The plot-frame combo, its pick button, the polygon button and the
        /// angle clear button start hidden and are shown by the filter handlers and the angle text
        /// handler; the angle editor uses a numeric mask.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.xctrlGlobalChangeObjectSelection1 = new xctrlGlobalChangeObjectSelection();
            this.but_SelectPolygon = new DevExpress.XtraEditors.SimpleButton();
            this.but_SelectPlotFrame = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEdit_Filter = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl_TextAngleUnit = new DevExpress.XtraEditors.LabelControl();
            this.but_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.but_Perform = new DevExpress.XtraEditors.SimpleButton();
            this.but_AngleClear = new DevExpress.XtraEditors.SimpleButton();
            this.but_AnglePick = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit_TextAngle = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEdit_PlotFrame = new DevExpress.XtraEditors.ComboBoxEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lcg_Selection = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcg_Options = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lci_textEdit_TextAngle = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_but_AnglePick = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_but_AngleClear = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_labelControl_TextAngleUnit = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcg_Actions = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lci_but_Perform = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_but_Cancel = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcg_Filter = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lci_comboBoxEdit_Filter = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_comboBoxEdit_PlotFrame = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_but_SelectPlotFrame = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_but_SelectPolygon = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Filter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_TextAngle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_PlotFrame.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcg_Selection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcg_Options)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_textEdit_TextAngle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_but_AnglePick)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_but_AngleClear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_labelControl_TextAngleUnit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcg_Actions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_but_Perform)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_but_Cancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcg_Filter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_comboBoxEdit_Filter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_comboBoxEdit_PlotFrame)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_but_SelectPlotFrame)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_but_SelectPolygon)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.xctrlGlobalChangeObjectSelection1);
            this.layoutControl1.Controls.Add(this.but_SelectPolygon);
            this.layoutControl1.Controls.Add(this.but_SelectPlotFrame);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Filter);
            this.layoutControl1.Controls.Add(this.labelControl_TextAngleUnit);
            this.layoutControl1.Controls.Add(this.but_Cancel);
            this.layoutControl1.Controls.Add(this.but_Perform);
            this.layoutControl1.Controls.Add(this.but_AngleClear);
            this.layoutControl1.Controls.Add(this.but_AnglePick);
            this.layoutControl1.Controls.Add(this.textEdit_TextAngle);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_PlotFrame);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(350, 661);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // xctrlGlobalChangeObjectSelection1
            // 
            this.xctrlGlobalChangeObjectSelection1.Location = new System.Drawing.Point(15, 36);
            this.xctrlGlobalChangeObjectSelection1.Name = "xctrlGlobalChangeObjectSelection1";
            this.xctrlGlobalChangeObjectSelection1.Size = new System.Drawing.Size(320, 341);
            this.xctrlGlobalChangeObjectSelection1.TabIndex = 17;
            // 
            // but_SelectPolygon
            // 
            this.but_SelectPolygon.Location = new System.Drawing.Point(24, 465);
            this.but_SelectPolygon.Name = "but_SelectPolygon";
            this.but_SelectPolygon.Size = new System.Drawing.Size(302, 22);
            this.but_SelectPolygon.StyleController = this.layoutControl1;
            this.but_SelectPolygon.TabIndex = 16;
            this.but_SelectPolygon.Text = "Polygon wählen";
            this.but_SelectPolygon.Click += new System.EventHandler(this.but_SelectPolygon_Click);
            // 
            // but_SelectPlotFrame
            // 
            this.but_SelectPlotFrame.Location = new System.Drawing.Point(304, 441);
            this.but_SelectPlotFrame.Name = "but_SelectPlotFrame";
            this.but_SelectPlotFrame.Size = new System.Drawing.Size(22, 20);
            this.but_SelectPlotFrame.StyleController = this.layoutControl1;
            this.but_SelectPlotFrame.TabIndex = 15;
            this.but_SelectPlotFrame.Click += new System.EventHandler(this.but_SelectPlotFrame_Click);
            // 
            // comboBoxEdit_Filter
            // 
            this.comboBoxEdit_Filter.Location = new System.Drawing.Point(130, 417);
            this.comboBoxEdit_Filter.Name = "comboBoxEdit_Filter";
            this.comboBoxEdit_Filter.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Filter.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Filter.Size = new System.Drawing.Size(196, 20);
            this.comboBoxEdit_Filter.StyleController = this.layoutControl1;
            this.comboBoxEdit_Filter.TabIndex = 14;
            this.comboBoxEdit_Filter.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit_Filter_SelectedIndexChanged);
            // 
            // labelControl_TextAngleUnit
            // 
            this.labelControl_TextAngleUnit.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl_TextAngleUnit.Appearance.Options.UseFont = true;
            this.labelControl_TextAngleUnit.Location = new System.Drawing.Point(243, 536);
            this.labelControl_TextAngleUnit.Name = "labelControl_TextAngleUnit";
            this.labelControl_TextAngleUnit.Size = new System.Drawing.Size(31, 20);
            this.labelControl_TextAngleUnit.StyleController = this.layoutControl1;
            this.labelControl_TextAngleUnit.TabIndex = 12;
            this.labelControl_TextAngleUnit.Text = "Grad";
            // 
            // but_Cancel
            // 
            this.but_Cancel.Location = new System.Drawing.Point(177, 605);
            this.but_Cancel.Name = "but_Cancel";
            this.but_Cancel.Size = new System.Drawing.Size(149, 22);
            this.but_Cancel.StyleController = this.layoutControl1;
            this.but_Cancel.TabIndex = 11;
            this.but_Cancel.Text = "Abbrechen";
            this.but_Cancel.Click += new System.EventHandler(this.but_Cancel_Click);
            // 
            // but_Perform
            // 
            this.but_Perform.Location = new System.Drawing.Point(24, 605);
            this.but_Perform.Name = "but_Perform";
            this.but_Perform.Size = new System.Drawing.Size(149, 22);
            this.but_Perform.StyleController = this.layoutControl1;
            this.but_Perform.TabIndex = 10;
            this.but_Perform.Text = "Ausführen";
            this.but_Perform.Click += new System.EventHandler(this.but_Perform_Click);
            // 
            // but_AngleClear
            // 
            this.but_AngleClear.Location = new System.Drawing.Point(304, 536);
            this.but_AngleClear.Name = "but_AngleClear";
            this.but_AngleClear.Size = new System.Drawing.Size(22, 20);
            this.but_AngleClear.StyleController = this.layoutControl1;
            this.but_AngleClear.TabIndex = 9;
            this.but_AngleClear.Click += new System.EventHandler(this.but_AngleClear_Click);
            // 
            // but_AnglePick
            // 
            this.but_AnglePick.Location = new System.Drawing.Point(278, 536);
            this.but_AnglePick.Name = "but_AnglePick";
            this.but_AnglePick.Size = new System.Drawing.Size(22, 20);
            this.but_AnglePick.StyleController = this.layoutControl1;
            this.but_AnglePick.TabIndex = 8;
            this.but_AnglePick.Click += new System.EventHandler(this.but_AnglePick_Click);
            // 
            // textEdit_TextAngle
            // 
            this.textEdit_TextAngle.Location = new System.Drawing.Point(130, 536);
            this.textEdit_TextAngle.Name = "textEdit_TextAngle";
            this.textEdit_TextAngle.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textEdit_TextAngle.Properties.MaskSettings.Set("mask", "f");
            this.textEdit_TextAngle.Properties.UseMaskAsDisplayFormat = true;
            this.textEdit_TextAngle.Size = new System.Drawing.Size(109, 20);
            this.textEdit_TextAngle.StyleController = this.layoutControl1;
            this.textEdit_TextAngle.TabIndex = 7;
            this.textEdit_TextAngle.TextChanged += new System.EventHandler(this.textEdit_TextAngle_TextChanged);
            // 
            // comboBoxEdit_PlotFrame
            // 
            this.comboBoxEdit_PlotFrame.Location = new System.Drawing.Point(130, 441);
            this.comboBoxEdit_PlotFrame.Name = "comboBoxEdit_PlotFrame";
            this.comboBoxEdit_PlotFrame.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_PlotFrame.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_PlotFrame.Size = new System.Drawing.Size(170, 20);
            this.comboBoxEdit_PlotFrame.StyleController = this.layoutControl1;
            this.comboBoxEdit_PlotFrame.TabIndex = 6;
            this.comboBoxEdit_PlotFrame.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit_PlotFrame_SelectedIndexChanged);
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem1,
            this.lcg_Selection,
            this.lcg_Options,
            this.lcg_Actions,
            this.lcg_Filter});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(350, 661);
            this.Root.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 631);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(330, 10);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lcg_Selection
            // 
            this.lcg_Selection.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.lcg_Selection.Location = new System.Drawing.Point(0, 0);
            this.lcg_Selection.Name = "lcg_Selection";
            this.lcg_Selection.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lcg_Selection.Size = new System.Drawing.Size(330, 372);
            this.lcg_Selection.Text = "Auswahl";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.xctrlGlobalChangeObjectSelection1;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(324, 345);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // lcg_Options
            // 
            this.lcg_Options.ExpandButtonVisible = true;
            this.lcg_Options.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lci_textEdit_TextAngle,
            this.lci_but_AnglePick,
            this.lci_but_AngleClear,
            this.lci_labelControl_TextAngleUnit});
            this.lcg_Options.Location = new System.Drawing.Point(0, 491);
            this.lcg_Options.Name = "lcg_Options";
            this.lcg_Options.Size = new System.Drawing.Size(330, 69);
            this.lcg_Options.Text = "Optionen";
            // 
            // lci_textEdit_TextAngle
            // 
            this.lci_textEdit_TextAngle.Control = this.textEdit_TextAngle;
            this.lci_textEdit_TextAngle.Location = new System.Drawing.Point(0, 0);
            this.lci_textEdit_TextAngle.Name = "lci_textEdit_TextAngle";
            this.lci_textEdit_TextAngle.Size = new System.Drawing.Size(219, 24);
            this.lci_textEdit_TextAngle.Text = "Textwinkel:";
            this.lci_textEdit_TextAngle.TextSize = new System.Drawing.Size(94, 13);
            // 
            // lci_but_AnglePick
            // 
            this.lci_but_AnglePick.Control = this.but_AnglePick;
            this.lci_but_AnglePick.Location = new System.Drawing.Point(254, 0);
            this.lci_but_AnglePick.MaxSize = new System.Drawing.Size(26, 24);
            this.lci_but_AnglePick.MinSize = new System.Drawing.Size(26, 24);
            this.lci_but_AnglePick.Name = "lci_but_AnglePick";
            this.lci_but_AnglePick.Size = new System.Drawing.Size(26, 24);
            this.lci_but_AnglePick.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lci_but_AnglePick.TextSize = new System.Drawing.Size(0, 0);
            this.lci_but_AnglePick.TextVisible = false;
            // 
            // lci_but_AngleClear
            // 
            this.lci_but_AngleClear.Control = this.but_AngleClear;
            this.lci_but_AngleClear.Location = new System.Drawing.Point(280, 0);
            this.lci_but_AngleClear.MaxSize = new System.Drawing.Size(26, 24);
            this.lci_but_AngleClear.MinSize = new System.Drawing.Size(26, 24);
            this.lci_but_AngleClear.Name = "lci_but_AngleClear";
            this.lci_but_AngleClear.Size = new System.Drawing.Size(26, 24);
            this.lci_but_AngleClear.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lci_but_AngleClear.TextSize = new System.Drawing.Size(0, 0);
            this.lci_but_AngleClear.TextVisible = false;
            this.lci_but_AngleClear.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lci_labelControl_TextAngleUnit
            // 
            this.lci_labelControl_TextAngleUnit.Control = this.labelControl_TextAngleUnit;
            this.lci_labelControl_TextAngleUnit.Location = new System.Drawing.Point(219, 0);
            this.lci_labelControl_TextAngleUnit.MaxSize = new System.Drawing.Size(35, 0);
            this.lci_labelControl_TextAngleUnit.MinSize = new System.Drawing.Size(35, 17);
            this.lci_labelControl_TextAngleUnit.Name = "lci_labelControl_TextAngleUnit";
            this.lci_labelControl_TextAngleUnit.Size = new System.Drawing.Size(35, 24);
            this.lci_labelControl_TextAngleUnit.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lci_labelControl_TextAngleUnit.TextSize = new System.Drawing.Size(0, 0);
            this.lci_labelControl_TextAngleUnit.TextVisible = false;
            // 
            // lcg_Actions
            // 
            this.lcg_Actions.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lci_but_Perform,
            this.lci_but_Cancel});
            this.lcg_Actions.Location = new System.Drawing.Point(0, 560);
            this.lcg_Actions.Name = "lcg_Actions";
            this.lcg_Actions.Size = new System.Drawing.Size(330, 71);
            this.lcg_Actions.Text = "Ausführen";
            // 
            // lci_but_Perform
            // 
            this.lci_but_Perform.Control = this.but_Perform;
            this.lci_but_Perform.Location = new System.Drawing.Point(0, 0);
            this.lci_but_Perform.Name = "lci_but_Perform";
            this.lci_but_Perform.Size = new System.Drawing.Size(153, 26);
            this.lci_but_Perform.TextSize = new System.Drawing.Size(0, 0);
            this.lci_but_Perform.TextVisible = false;
            // 
            // lci_but_Cancel
            // 
            this.lci_but_Cancel.Control = this.but_Cancel;
            this.lci_but_Cancel.Location = new System.Drawing.Point(153, 0);
            this.lci_but_Cancel.Name = "lci_but_Cancel";
            this.lci_but_Cancel.Size = new System.Drawing.Size(153, 26);
            this.lci_but_Cancel.TextSize = new System.Drawing.Size(0, 0);
            this.lci_but_Cancel.TextVisible = false;
            // 
            // lcg_Filter
            // 
            this.lcg_Filter.ExpandButtonVisible = true;
            this.lcg_Filter.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lci_comboBoxEdit_Filter,
            this.lci_comboBoxEdit_PlotFrame,
            this.lci_but_SelectPlotFrame,
            this.lci_but_SelectPolygon});
            this.lcg_Filter.Location = new System.Drawing.Point(0, 372);
            this.lcg_Filter.Name = "lcg_Filter";
            this.lcg_Filter.Size = new System.Drawing.Size(330, 119);
            this.lcg_Filter.Text = "Filter";
            // 
            // lci_comboBoxEdit_Filter
            // 
            this.lci_comboBoxEdit_Filter.Control = this.comboBoxEdit_Filter;
            this.lci_comboBoxEdit_Filter.Location = new System.Drawing.Point(0, 0);
            this.lci_comboBoxEdit_Filter.Name = "lci_comboBoxEdit_Filter";
            this.lci_comboBoxEdit_Filter.Size = new System.Drawing.Size(306, 24);
            this.lci_comboBoxEdit_Filter.Text = "Filter";
            this.lci_comboBoxEdit_Filter.TextSize = new System.Drawing.Size(94, 13);
            // 
            // lci_comboBoxEdit_PlotFrame
            // 
            this.lci_comboBoxEdit_PlotFrame.Control = this.comboBoxEdit_PlotFrame;
            this.lci_comboBoxEdit_PlotFrame.Location = new System.Drawing.Point(0, 24);
            this.lci_comboBoxEdit_PlotFrame.Name = "lci_comboBoxEdit_PlotFrame";
            this.lci_comboBoxEdit_PlotFrame.Size = new System.Drawing.Size(280, 24);
            this.lci_comboBoxEdit_PlotFrame.Text = "Planausschnitt:";
            this.lci_comboBoxEdit_PlotFrame.TextSize = new System.Drawing.Size(94, 13);
            this.lci_comboBoxEdit_PlotFrame.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lci_but_SelectPlotFrame
            // 
            this.lci_but_SelectPlotFrame.Control = this.but_SelectPlotFrame;
            this.lci_but_SelectPlotFrame.Location = new System.Drawing.Point(280, 24);
            this.lci_but_SelectPlotFrame.MaxSize = new System.Drawing.Size(26, 24);
            this.lci_but_SelectPlotFrame.MinSize = new System.Drawing.Size(26, 24);
            this.lci_but_SelectPlotFrame.Name = "lci_but_SelectPlotFrame";
            this.lci_but_SelectPlotFrame.Size = new System.Drawing.Size(26, 24);
            this.lci_but_SelectPlotFrame.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lci_but_SelectPlotFrame.TextSize = new System.Drawing.Size(0, 0);
            this.lci_but_SelectPlotFrame.TextVisible = false;
            this.lci_but_SelectPlotFrame.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lci_but_SelectPolygon
            // 
            this.lci_but_SelectPolygon.Control = this.but_SelectPolygon;
            this.lci_but_SelectPolygon.Location = new System.Drawing.Point(0, 48);
            this.lci_but_SelectPolygon.Name = "lci_but_SelectPolygon";
            this.lci_but_SelectPolygon.Size = new System.Drawing.Size(306, 26);
            this.lci_but_SelectPolygon.TextSize = new System.Drawing.Size(0, 0);
            this.lci_but_SelectPolygon.TextVisible = false;
            this.lci_but_SelectPolygon.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // xctrlChangeObjectDataBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "xctrlChangeObjectDataBase";
            this.Size = new System.Drawing.Size(350, 661);
            this.Load += new System.EventHandler(this.xctrlChangeObjectDataBase_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Filter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_TextAngle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_PlotFrame.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcg_Selection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcg_Options)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_textEdit_TextAngle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_but_AnglePick)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_but_AngleClear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_labelControl_TextAngleUnit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcg_Actions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_but_Perform)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_but_Cancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcg_Filter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_comboBoxEdit_Filter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_comboBoxEdit_PlotFrame)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_but_SelectPlotFrame)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_but_SelectPolygon)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_PlotFrame;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem lci_comboBoxEdit_PlotFrame;
        private DevExpress.XtraEditors.TextEdit textEdit_TextAngle;
        private DevExpress.XtraLayout.LayoutControlItem lci_textEdit_TextAngle;
        private DevExpress.XtraEditors.SimpleButton but_AnglePick;
        private DevExpress.XtraLayout.LayoutControlItem lci_but_AnglePick;
        private DevExpress.XtraEditors.SimpleButton but_AngleClear;
        private DevExpress.XtraLayout.LayoutControlItem lci_but_AngleClear;
        private DevExpress.XtraEditors.SimpleButton but_Perform;
        private DevExpress.XtraLayout.LayoutControlItem lci_but_Perform;
        private DevExpress.XtraEditors.SimpleButton but_Cancel;
        private DevExpress.XtraLayout.LayoutControlItem lci_but_Cancel;
        private DevExpress.XtraLayout.LayoutControlGroup lcg_Selection;
        private DevExpress.XtraLayout.LayoutControlGroup lcg_Options;
        private DevExpress.XtraLayout.LayoutControlGroup lcg_Actions;
        private DevExpress.XtraEditors.LabelControl labelControl_TextAngleUnit;
        private DevExpress.XtraLayout.LayoutControlItem lci_labelControl_TextAngleUnit;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Filter;
        private DevExpress.XtraLayout.LayoutControlGroup lcg_Filter;
        private DevExpress.XtraLayout.LayoutControlItem lci_comboBoxEdit_Filter;
        private DevExpress.XtraEditors.SimpleButton but_SelectPolygon;
        private DevExpress.XtraEditors.SimpleButton but_SelectPlotFrame;
        private DevExpress.XtraLayout.LayoutControlItem lci_but_SelectPlotFrame;
        private DevExpress.XtraLayout.LayoutControlItem lci_but_SelectPolygon;
        /// <summary>
        /// Selection tree that supplies the checked nodes and handles validation and the hiding of
        /// invisible objects for IsValidInput.
        /// </summary>
        private xctrlGlobalChangeObjectSelection xctrlGlobalChangeObjectSelection1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    }
}
