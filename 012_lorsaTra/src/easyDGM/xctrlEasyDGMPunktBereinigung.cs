/*
 * Lets the user clean up the points of a dgmHorizon by height. Points whose Z lies outside an
 * editable min/max band are listed in a checked list and highlighted in the 2D graphic, and from
 * there they can be deleted, zoomed to or passed to a point-construction panel. On Load the
 * horizon's Z range seeds both bounds and the text boxes. Editing either box reparses that bound
 * and rebuilds the list, and the rebuild redraws the highlights. Deleting removes the checked
 * vertices, recomputes the horizon's hulls and border lines, rereads its range and rebuilds the
 * list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using valtenia;
using valtenia.VectorGeometry;


namespace lorsaTra.easyDGM
{
    public class xctrlEasyDGMPunktBereinigung : XtraUserControl
    {
        /// <summary>
        /// Attached to the point list in the Load handler, which also adds its five entries, so the
        /// menu is empty until the control has loaded.
        /// </summary>
        private System.Windows.Forms.ContextMenu PointContextMenu = new System.Windows.Forms.ContextMenu();

        /// <summary>
        /// Set only by the runtime constructor; every handler that reads or edits points needs it,
        /// so the parameterless constructor is usable only in the designer.
        /// </summary>
        private bridaVik.DataStructures.dgmHorizon CurrentHorizon;

        /// <summary>
        /// Full height range reported by GetRangeZ. It is reread after each deletion, and the reset
        /// buttons copy it back into the filter bounds.
        /// </summary>
        private double HorizonMinZ;
        private double HorizonMaxZ;

        /// <summary>
        /// Current band taken from the text boxes. If the text cannot be parsed, double.TryParse
        /// sets the bound to 0.
        /// </summary>
        private double FilterMinZ;
        private double FilterMaxZ;

        /// <summary>
        /// Points outside the band from the last rebuild; LoadFilteredVertices clears and refills
        /// it, then copies it into the checked list.
        /// </summary>
        List<zalroRia.TriangulationPoint> FilteredVertices = new List<zalroRia.TriangulationPoint>();
     
        /// <summary>
        /// Docked construction panel, created on first use by PointConstructionAbsolute and reset
        /// to null by RemovePointConstruction; null means this control has no panel open.
        /// </summary>
        private xctrlPunktkonstruktionRelativAbsolut PointConstruction;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControlMain;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.SimpleButton simpleButton2D;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.SimpleButton simpleButton3D;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.SimpleButton simpleButtonMaxHeightReset;
        private DevExpress.XtraEditors.SimpleButton simpleButtonMinHeightReset;
        private DevExpress.XtraEditors.TextEdit textEditMaxHeight;
        private DevExpress.XtraEditors.TextEdit textEditMinHeight;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemMinHeight;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemMaxHeight;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemClose;
        private DevExpress.XtraEditors.CheckedListBoxControl checkedListBoxControlFilter;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemFilter;
        private DevExpress.XtraEditors.SimpleButton simpleButtonErase3D;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemErase3D;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSelect3D;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemSelect3D;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDeletePoints;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;

        /// <summary>
        /// Designer constructor: no horizon and no icons.
        /// </summary>
        public xctrlEasyDGMPunktBereinigung()
        {
            InitializeComponent();

            this.layoutControlMain.BestFit();
        }

        /// <summary>
        /// Returns right after InitializeComponent in design mode, so no icons are requested from
        /// the image manager there; the horizon's data is read later, in the Load handler.
        /// </summary>
        public xctrlEasyDGMPunktBereinigung(bridaVik.DataStructures.dgmHorizon dgm)
        {
            InitializeComponent();

            if (this.DesignMode)
                return;

            SetIcons();

            CurrentHorizon = dgm;
        }

        void SetIcons()
        {
            this.simpleButton2D.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("glasses", true, 24, 24);
            this.simpleButton3D.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("glasses", true, 24, 24);
            this.simpleButtonSelect3D.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("glasses", true, 24, 24);
            this.simpleButtonMaxHeightReset.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("refresh", true, 24, 24);
            this.simpleButtonMinHeightReset.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("refresh", true, 24, 24);
            this.simpleButtonErase3D.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("trash", true, 24, 24);
            this.simpleButtonClose.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("closeButton", true, 24, 24);
            this.simpleButtonDeletePoints.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("trash", true, 24, 24);

        }
        #region Dialog

        /// <summary>
        /// Shows the control non-modally in a garvotorForm, which becomes the Parent that the close
        /// button casts to Form.
        /// </summary>
        public static void DisplayDialog(bridaVik.DataStructures.dgmHorizon dgm)
        {
            garvotorForm displayform = new garvotorForm("DGM Punkte bereinigen", true, true, new xctrlEasyDGMPunktBereinigung(dgm), "DGM_PUNKTE_BEREINIGEN");
            displayform.Show();
        }

        #endregion

        #region init Method

        /// <summary>
        /// Both filter fields are set before either box is written, so the list rebuild raised by
        /// writing the min box already uses the correct max. The GetRangeZ result is not checked.
        /// </summary>
        private void LoadData()
        {
            bool h = CurrentHorizon.GetRangeZ(out HorizonMinZ, out HorizonMaxZ);

            FilterMinZ = HorizonMinZ;
            FilterMaxZ = HorizonMaxZ;

            SetTextEditMinZ();
            SetTextEditMaxZ();
        }

        void SetTextEditMinZ()
        {
            this.textEditMinHeight.Text = FilterMinZ.ToString();
        }

        /// <summary>
        /// Writes HorizonMaxZ; in both callers FilterMaxZ has just been set to that same value.
        /// </summary>
        void SetTextEditMaxZ()
        {
            this.textEditMaxHeight.Text = HorizonMaxZ.ToString();
        }
        #endregion

        #region simplebutton
        private void simpleButton2D_Click(object sender, EventArgs e)
        {
            caltaBex.projectManagermentUI._Instance.PerformSetMainView2D();
        }

        private void simpleButton3D_Click(object sender, EventArgs e)
        {
            caltaBex.projectManagermentUI._Instance.PerformSetMainView3D();
        }

        /// <summary>
        /// Writing the text again raises the box's change handler, which reparses the bound and
        /// rebuilds the list.
        /// </summary>
        private void simpleButtonMinHeightReset_Click(object sender, EventArgs e)
        {
            FilterMinZ = HorizonMinZ;

            SetTextEditMinZ();
        }

        private void simpleButtonMaxHeightReset_Click(object sender, EventArgs e)
        {
            FilterMaxZ = HorizonMaxZ;

            SetTextEditMaxZ();
        }

        /// <summary>
        /// Parses with the current culture, as ToString does when the box is filled. On failure,
        /// for example with an empty box, FilterMinZ becomes 0 and the list is still rebuilt with
        /// that bound.
        /// </summary>
        private void textEditMinHeight_EditValueChanged(object sender, EventArgs e)
        {
            bool result = double.TryParse(this.textEditMinHeight.Text, out FilterMinZ);
            LoadFilteredVertices();
        }

        private void textEditMaxHeight_EditValueChanged(object sender, EventArgs e)
        {
            bool result = double.TryParse(this.textEditMaxHeight.Text, out FilterMaxZ);
            LoadFilteredVertices();
        }

        /// <summary>
        /// Clears the temporary highlights and the construction panel before closing; the parent
        /// must be a Form, or the cast throws.
        /// </summary>
        private void simpleButtonClose_Click(object sender, EventArgs e)
        {
            UnHighlightActiveVertices();
            RemovePointConstruction();

            ((Form)this.Parent).Close();
        }
        #endregion

        #region PointElements

        /// <summary>
        /// Does the same as the "Loeschen" context menu entry.
        /// </summary>
        private void simpleButtonDeletePoints_Click(object sender, EventArgs e)
        {
            eventRemoveActive(sender, e);
        }

        /// <summary>
        /// Switches to 3D only for the interactive pick, then back to 2D. A picked vertex only
        /// updates a construction panel that is already open; a null pick does nothing.
        /// </summary>
        private void simpleButtonSelect3D_Click(object sender, EventArgs e)
        {
            caltaBex.projectManagermentUI._Instance.PerformSetMainView3D();
            zalroRia.constrainedTriangulationVertex vertex = briraVik.bridaVik.Function3D.dgmFunctionsPoint3D.InteractiveSelectPoint3D(CurrentHorizon);
            caltaBex.projectManagermentUI._Instance.PerformSetMainView2D();

            if (null != vertex)
            {
                SetPointConstructionAbsolute(vertex);
            }
        }

        /// <summary>
        /// After the interactive removal the range is reread and the list rebuilt. The view stays
        /// in 3D, and the text boxes keep their old bounds.
        /// </summary>
        private void simpleButtonErase3D_Click(object sender, EventArgs e)
        {
            caltaBex.projectManagermentUI._Instance.PerformSetMainView3D();
            briraVik.bridaVik.Function3D.dgmFunctionsPoint3D.InteractiveRemovePoint3D(CurrentHorizon);

            bool result = CurrentHorizon.GetRangeZ(out HorizonMinZ, out HorizonMaxZ);
            LoadFilteredVertices();    
        }
        #endregion

        /// <summary>
        /// Registers the context menu entries first and seeds the filter last, so the list already
        /// carries its menu when it is first filled.
        /// </summary>
        private void xctrlEasyDGMPunktBereinigung_Load(object sender, EventArgs e)
        {
            MenuItem m1 = new MenuItem("Alle aktivieren");
            m1.Click += new System.EventHandler(this.eventAllActive);
            int i = this.PointContextMenu.MenuItems.Add(m1);

            MenuItem m2 = new MenuItem("Alle deaktivieren");
            m2.Click += new System.EventHandler(this.eventAllInActive);
            int j = this.PointContextMenu.MenuItems.Add(m2);

            MenuItem m3 = new MenuItem("Zentrieren");
            m3.Click += new System.EventHandler(this.eventZoomTo);
            int k = this.PointContextMenu.MenuItems.Add(m3);

            MenuItem m4 = new MenuItem("Konstruktion");
            m4.Click += new System.EventHandler(this.eventConstructionAbsolute);
            int l = this.PointContextMenu.MenuItems.Add(m4);

            MenuItem m5 = new MenuItem("Loeschen");
            m5.Click += new System.EventHandler(this.eventRemoveActive);
            this.PointContextMenu.MenuItems.Add(m5);

            checkedListBoxControlFilter.ContextMenu = PointContextMenu;

            LoadData();
        }

        #region contextmenu

        /// <summary>
        /// Checks every listed point, so a following delete would remove all of them.
        /// </summary>
        public void eventAllActive(Object sender, System.EventArgs e)
        {
            this.checkedListBoxControlFilter.CheckAll();
        }

        public void eventAllInActive(Object sender, System.EventArgs e)
        {
            this.checkedListBoxControlFilter.UnCheckAll();
        }

        /// <summary>
        /// Uses the selected item, not the checked ones; nothing happens if no item is selected or
        /// its value is not an InterfacePointBase.
        /// </summary>
        public void eventZoomTo(Object sender, System.EventArgs e)
        {
            solsaBex.InterfacePointBase item = this.checkedListBoxControlFilter.SelectedValue as solsaBex.InterfacePointBase;
            if (null != item)
            {
                ZoomToExtents(item);
            }
        }
        public void eventConstructionAbsolute(Object sender, System.EventArgs e)
        {
            solsaBex.InterfacePointBase item = this.checkedListBoxControlFilter.SelectedValue as solsaBex.InterfacePointBase;
            if (null != item)
            {
                PointConstructionAbsolute(item);
            }
        }
        #endregion

        #region eventacces
        /// <summary>
        /// Each checked value is cast to constrainedTriangulationVertex, so every list item must
        /// hold one or the cast throws. Nothing is done when no item is checked.
        /// </summary>
        public void eventRemoveActive(Object sender, System.EventArgs e)
        {
            if (checkedListBoxControlFilter.CheckedItems.Count == 0) return;

            foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem chek in this.checkedListBoxControlFilter.CheckedItems)
            {
                zalroRia.constrainedTriangulationVertex v = (zalroRia.constrainedTriangulationVertex)chek.Value;
                bool result = CurrentHorizon.RemoveVertexLink(v, true);
            }

            // Hulls and border lines are recalculated between clearing and restoring the
            // calculation data, and only after all removals, so the recalculation runs once per
            // delete rather than once per vertex.
            CurrentHorizon.IF_ClearCalculationData();
            int i = CurrentHorizon.PerformCalculateHullsAndBorderlines(false);
            CurrentHorizon.IF_SetCalculationData();

            bridaVik.dgmModuleInterface._Instance.RefreshModuleGraphic();

            // Only the horizon range is refreshed here; the filter bounds and text boxes keep
            // their values.
            bool hh = CurrentHorizon.GetRangeZ(out HorizonMinZ, out HorizonMaxZ);
            LoadFilteredVertices();
            HighlightActiveVertices();
         }

        #endregion

        #region filter

        /// <summary>
        /// Lists the points actually in use in the horizon that lie outside the filter band, then
        /// redraws the highlights for them.
        /// </summary>
        private void LoadFilteredVertices()
        {
            List<zalroRia.TriangulationPoint> vertices = CurrentHorizon.GetReallyUsedPoints();
           
            const double EPS = 0.001;
            this.FilteredVertices.Clear();

            foreach (zalroRia.TriangulationPoint v in vertices)
            {
                // Skips points inside the band widened by EPS on both sides. With bounds 100 and
                // 200, Z = 99.9995 is skipped, Z = 99.99 is listed, Z = 200.0008 is skipped and Z
                // = 200.002 is listed.
                if (!(v.Z < (FilterMinZ - EPS)) && !(v.Z > (FilterMaxZ + EPS))) continue;

                FilteredVertices.Add(v);
            }

            this.checkedListBoxControlFilter.Items.Clear();

            foreach (zalroRia.TriangulationPoint v in FilteredVertices)
            {
                // Every listed point starts checked.
                checkedListBoxControlFilter.Items.Add(v, true);
            }

            this.HighlightActiveVertices();
        }

        /// <summary>
        /// Leaves the given point as the only checked and selected item. Item.Value is compared by
        /// reference, so another object at the same position does not match; if nothing matches,
        /// every item ends up unchecked and none selected.
        /// </summary>
        private void SelectVertexInListbox(solsaBex.InterfacePointBase selvertex)
        {
            this.checkedListBoxControlFilter.SelectedItem = null;

            foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem item in this.checkedListBoxControlFilter.Items)
            {
                
                    if (item.Value == selvertex)
                    {
                        item.CheckState = CheckState.Checked;
                        this.checkedListBoxControlFilter.SelectedItem = item;

                    }
                    else
                    {
                        item.CheckState = CheckState.Unchecked;
                    }
                }      

        }
        #endregion

        #region View
        /// <summary>
        /// A single point spans no area, so the extents are grown by OFFSET to give the view a
        /// region around it to zoom to.
        /// </summary>
        private void ZoomToExtents(solsaBex.InterfacePointBase point)
        {
            GeometrieManager.GeoExtents ext = new GeometrieManager.GeoExtents();

            bool result = ext.ExtendByPoint(point);

            const double OFFSET = 1.0;
            ext.ExtendByOffset(OFFSET);

            ZoomToExtents(ext);
        }


        private void ZoomToExtents(GeometrieManager.GeoExtents ext)
        {
            bridaVik.dgmModuleInterface._Instance.GC.ZoomToExtents(ext);
        }

        /// <summary>
        /// Rebuilds the shared temporary display list from scratch, which is why unchecked points
        /// drop out. Each checked point gets two overlaid markers, yellow and then magenta with the
        /// larger first size argument, and only the temporary layer is redrawn.
        /// </summary>
        private void HighlightActiveVertices()
        {
            lorlaZa.localDisplayList tgl = bridaVik.dgmModuleInterface._Instance.GC.TGL;

            tgl.Clear();
            tgl.AddAdaptiveModesOn();

            foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem chek in this.checkedListBoxControlFilter.CheckedItems)
            {
                tgl.AddColorDef(System.Drawing.Color.Yellow);
                tgl.AddPoint2D((solsaBex.InterfacePointBase)(zalroRia.constrainedTriangulationVertex)chek.Value, 8.0, 2.0);

                tgl.AddColorDef(System.Drawing.Color.Magenta);
                tgl.AddPoint2D((solsaBex.InterfacePointBase)(zalroRia.constrainedTriangulationVertex)chek.Value, 10.0, 2.0);
            }

            tgl.ModuleGraphic.RedrawTemp();
        }

        /// <summary>
        /// Clears and redraws the temporary layer so no highlights remain after the control closes.
        /// </summary>
        private void UnHighlightActiveVertices()
        {
            bridaVik.dgmModuleInterface._Instance.GC.TGL.Clear();
            bridaVik.dgmModuleInterface._Instance.GC.RedrawTemp();
        }

        #endregion
        private void checkedListBoxControlFilter_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Any change of a check state redraws all highlights.
        /// </summary>
        private void checkedListBoxControlFilter_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            this.HighlightActiveVertices();
        }

        /// <summary>
        /// Zooms and selects first; Application.DoEvents lets pending messages run so the view and
        /// list update before the panel opens or changes. The panel is created in absolute mode and
        /// docked only once; later calls only change its base point.
        /// </summary>
        private void PointConstructionAbsolute(solsaBex.InterfacePointBase basepoint)
        {
                // Move Graphic
                ZoomToExtents(basepoint);

                // Select in List
                SelectVertexInListbox(basepoint);

                Application.DoEvents();

                if (null == PointConstruction)
                {
                    PointConstruction = new xctrlPunktkonstruktionRelativAbsolut(briraVik.bridaVik.FunctionInterfaces.dgmPointEditConnection.Instance, xctrlPunktkonstruktionRelativAbsolut.Mode.absolut, basepoint);
                    MainForm._Instance.addControlToDockPanel("PointConstructionAbsolute", false, PointConstruction);
                }
                else
                {
                    PointConstruction.SetSelectedBasePoint(basepoint);
                }
        }

        /// <summary>
        /// Like PointConstructionAbsolute, but never opens a panel; used after the 3D pick.
        /// </summary>
        private void SetPointConstructionAbsolute(solsaBex.InterfacePointBase basepoint)
        {

            // Move Graphic
            ZoomToExtents(basepoint);

            // Select in List
            SelectVertexInListbox(basepoint);

            Application.DoEvents();

            // Only if allready open
            if (null != PointConstruction)
            {
                PointConstruction.SetSelectedBasePoint(basepoint);
            }

        }

        /// <summary>
        /// Drops the panel reference and clears the dock panel, so the next construction request
        /// creates a new panel.
        /// </summary>
        private void RemovePointConstruction()
        {
            this.PointConstruction = null;

            MainForm._Instance.ClearDockPanel(false);
        }

        /// <summary>
        /// Disposes the designer container, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Designer-built layout: creates the buttons, text boxes, checked list and layout items,
        /// and wires Click, EditValueChanged, ItemCheck, SelectedIndexChanged and Load to the
        /// handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            this.layoutControlMain = new DevExpress.XtraLayout.LayoutControl();
            this.simpleButtonDeletePoints = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonSelect3D = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonErase3D = new DevExpress.XtraEditors.SimpleButton();
            this.checkedListBoxControlFilter = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonMaxHeightReset = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonMinHeightReset = new DevExpress.XtraEditors.SimpleButton();
            this.textEditMaxHeight = new DevExpress.XtraEditors.TextEdit();
            this.textEditMinHeight = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton3D = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton2D = new DevExpress.XtraEditors.SimpleButton();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemMinHeight = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemMaxHeight = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemClose = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemFilter = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemErase3D = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemSelect3D = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).BeginInit();
            this.layoutControlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControlFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditMaxHeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditMinHeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemMinHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemMaxHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemErase3D)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSelect3D)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControlMain
            // 
            this.layoutControlMain.Controls.Add(this.simpleButtonDeletePoints);
            this.layoutControlMain.Controls.Add(this.simpleButtonSelect3D);
            this.layoutControlMain.Controls.Add(this.simpleButtonErase3D);
            this.layoutControlMain.Controls.Add(this.checkedListBoxControlFilter);
            this.layoutControlMain.Controls.Add(this.simpleButtonClose);
            this.layoutControlMain.Controls.Add(this.simpleButtonMaxHeightReset);
            this.layoutControlMain.Controls.Add(this.simpleButtonMinHeightReset);
            this.layoutControlMain.Controls.Add(this.textEditMaxHeight);
            this.layoutControlMain.Controls.Add(this.textEditMinHeight);
            this.layoutControlMain.Controls.Add(this.simpleButton3D);
            this.layoutControlMain.Controls.Add(this.simpleButton2D);
            this.layoutControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlMain.Location = new System.Drawing.Point(0, 0);
            this.layoutControlMain.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.layoutControlMain.Name = "layoutControlMain";
            this.layoutControlMain.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(-1356, 493, 650, 400);
            this.layoutControlMain.Root = this.Root;
            this.layoutControlMain.Size = new System.Drawing.Size(502, 379);
            this.layoutControlMain.TabIndex = 0;
            this.layoutControlMain.Text = "layoutControlMain";
            // 
            // simpleButtonDeletePoints
            // 
            this.simpleButtonDeletePoints.Location = new System.Drawing.Point(371, 307);
            this.simpleButtonDeletePoints.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.simpleButtonDeletePoints.Name = "simpleButtonDeletePoints";
            this.simpleButtonDeletePoints.Size = new System.Drawing.Size(117, 27);
            this.simpleButtonDeletePoints.StyleController = this.layoutControlMain;
            toolTipTitleItem1.Text = "Punkte löschen";
            toolTipItem1.Text = "Löscht alle markierten Punkte";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.simpleButtonDeletePoints.SuperTip = superToolTip1;
            this.simpleButtonDeletePoints.TabIndex = 14;
            this.simpleButtonDeletePoints.Text = "Punkte löschen";
            this.simpleButtonDeletePoints.Click += new System.EventHandler(this.simpleButtonDeletePoints_Click);
            // 
            // simpleButtonSelect3D
            // 
            this.simpleButtonSelect3D.Location = new System.Drawing.Point(14, 307);
            this.simpleButtonSelect3D.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.simpleButtonSelect3D.Name = "simpleButtonSelect3D";
            this.simpleButtonSelect3D.Size = new System.Drawing.Size(176, 27);
            this.simpleButtonSelect3D.StyleController = this.layoutControlMain;
            this.simpleButtonSelect3D.TabIndex = 13;
            this.simpleButtonSelect3D.Text = "Punkt in 3D wählen";
            this.simpleButtonSelect3D.Click += new System.EventHandler(this.simpleButtonSelect3D_Click);
            // 
            // simpleButtonErase3D
            // 
            this.simpleButtonErase3D.Location = new System.Drawing.Point(194, 307);
            this.simpleButtonErase3D.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.simpleButtonErase3D.Name = "simpleButtonErase3D";
            this.simpleButtonErase3D.Size = new System.Drawing.Size(173, 27);
            this.simpleButtonErase3D.StyleController = this.layoutControlMain;
            this.simpleButtonErase3D.TabIndex = 12;
            this.simpleButtonErase3D.Text = "Punkt in 3D löschen";
            this.simpleButtonErase3D.Click += new System.EventHandler(this.simpleButtonErase3D_Click);
            // 
            // checkedListBoxControlFilter
            // 
            this.checkedListBoxControlFilter.Location = new System.Drawing.Point(14, 117);
            this.checkedListBoxControlFilter.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.checkedListBoxControlFilter.Name = "checkedListBoxControlFilter";
            this.checkedListBoxControlFilter.Size = new System.Drawing.Size(474, 186);
            this.checkedListBoxControlFilter.StyleController = this.layoutControlMain;
            this.checkedListBoxControlFilter.TabIndex = 11;
            this.checkedListBoxControlFilter.ToolTip = "Höhenfilter";
            this.checkedListBoxControlFilter.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.checkedListBoxControlFilter_ItemCheck);
            this.checkedListBoxControlFilter.SelectedIndexChanged += new System.EventHandler(this.checkedListBoxControlFilter_SelectedIndexChanged);
            // 
            // simpleButtonClose
            // 
            this.simpleButtonClose.Location = new System.Drawing.Point(14, 338);
            this.simpleButtonClose.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.simpleButtonClose.Name = "simpleButtonClose";
            this.simpleButtonClose.Size = new System.Drawing.Size(474, 27);
            this.simpleButtonClose.StyleController = this.layoutControlMain;
            this.simpleButtonClose.TabIndex = 10;
            this.simpleButtonClose.Text = "Schließen";
            this.simpleButtonClose.Click += new System.EventHandler(this.simpleButtonClose_Click);
            // 
            // simpleButtonMaxHeightReset
            // 
            this.simpleButtonMaxHeightReset.Location = new System.Drawing.Point(458, 87);
            this.simpleButtonMaxHeightReset.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.simpleButtonMaxHeightReset.Name = "simpleButtonMaxHeightReset";
            this.simpleButtonMaxHeightReset.Size = new System.Drawing.Size(30, 26);
            this.simpleButtonMaxHeightReset.StyleController = this.layoutControlMain;
            this.simpleButtonMaxHeightReset.TabIndex = 9;
            this.simpleButtonMaxHeightReset.ToolTip = "Maximale Höhe zurücksetzen";
            this.simpleButtonMaxHeightReset.ToolTipTitle = "Höhenfilter";
            this.simpleButtonMaxHeightReset.Click += new System.EventHandler(this.simpleButtonMaxHeightReset_Click);
            // 
            // simpleButtonMinHeightReset
            // 
            this.simpleButtonMinHeightReset.Location = new System.Drawing.Point(458, 57);
            this.simpleButtonMinHeightReset.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.simpleButtonMinHeightReset.Name = "simpleButtonMinHeightReset";
            this.simpleButtonMinHeightReset.Size = new System.Drawing.Size(30, 26);
            this.simpleButtonMinHeightReset.StyleController = this.layoutControlMain;
            this.simpleButtonMinHeightReset.TabIndex = 8;
            this.simpleButtonMinHeightReset.ToolTip = "Minimale Höhe zurücksetzen";
            this.simpleButtonMinHeightReset.ToolTipTitle = "Höhenfilter";
            this.simpleButtonMinHeightReset.Click += new System.EventHandler(this.simpleButtonMinHeightReset_Click);
            // 
            // textEditMaxHeight
            // 
            this.textEditMaxHeight.Location = new System.Drawing.Point(109, 87);
            this.textEditMaxHeight.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.textEditMaxHeight.Name = "textEditMaxHeight";
            this.textEditMaxHeight.Size = new System.Drawing.Size(345, 22);
            this.textEditMaxHeight.StyleController = this.layoutControlMain;
            this.textEditMaxHeight.TabIndex = 7;
            this.textEditMaxHeight.EditValueChanged += new System.EventHandler(this.textEditMaxHeight_EditValueChanged);
            // 
            // textEditMinHeight
            // 
            this.textEditMinHeight.Location = new System.Drawing.Point(109, 57);
            this.textEditMinHeight.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.textEditMinHeight.Name = "textEditMinHeight";
            this.textEditMinHeight.Size = new System.Drawing.Size(345, 22);
            this.textEditMinHeight.StyleController = this.layoutControlMain;
            this.textEditMinHeight.TabIndex = 6;
            this.textEditMinHeight.EditValueChanged += new System.EventHandler(this.textEditMinHeight_EditValueChanged);
            // 
            // simpleButton3D
            // 
            this.simpleButton3D.Location = new System.Drawing.Point(251, 14);
            this.simpleButton3D.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.simpleButton3D.Name = "simpleButton3D";
            this.simpleButton3D.Size = new System.Drawing.Size(237, 27);
            this.simpleButton3D.StyleController = this.layoutControlMain;
            this.simpleButton3D.TabIndex = 5;
            this.simpleButton3D.Text = "3D Ansicht";
            this.simpleButton3D.Click += new System.EventHandler(this.simpleButton3D_Click);
            // 
            // simpleButton2D
            // 
            this.simpleButton2D.Location = new System.Drawing.Point(14, 14);
            this.simpleButton2D.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.simpleButton2D.Name = "simpleButton2D";
            this.simpleButton2D.Size = new System.Drawing.Size(233, 27);
            this.simpleButton2D.StyleController = this.layoutControlMain;
            this.simpleButton2D.TabIndex = 4;
            this.simpleButton2D.Text = "2D Ansicht";
            this.simpleButton2D.Click += new System.EventHandler(this.simpleButton2D_Click);
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItemMinHeight,
            this.layoutControlItemMaxHeight,
            this.emptySpaceItem2,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItemClose,
            this.layoutControlItemFilter,
            this.layoutControlItemErase3D,
            this.layoutControlItemSelect3D,
            this.layoutControlItem5});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(502, 379);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.simpleButton2D;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(237, 31);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.simpleButton3D;
            this.layoutControlItem2.Location = new System.Drawing.Point(237, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(241, 31);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItemMinHeight
            // 
            this.layoutControlItemMinHeight.Control = this.textEditMinHeight;
            this.layoutControlItemMinHeight.Location = new System.Drawing.Point(0, 43);
            this.layoutControlItemMinHeight.MinSize = new System.Drawing.Size(161, 26);
            this.layoutControlItemMinHeight.Name = "layoutControlItemMinHeight";
            this.layoutControlItemMinHeight.Size = new System.Drawing.Size(444, 30);
            this.layoutControlItemMinHeight.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemMinHeight.Text = "Minimale Höhe";
            this.layoutControlItemMinHeight.TextSize = new System.Drawing.Size(81, 16);
            // 
            // layoutControlItemMaxHeight
            // 
            this.layoutControlItemMaxHeight.Control = this.textEditMaxHeight;
            this.layoutControlItemMaxHeight.Location = new System.Drawing.Point(0, 73);
            this.layoutControlItemMaxHeight.MinSize = new System.Drawing.Size(161, 26);
            this.layoutControlItemMaxHeight.Name = "layoutControlItemMaxHeight";
            this.layoutControlItemMaxHeight.Size = new System.Drawing.Size(444, 30);
            this.layoutControlItemMaxHeight.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemMaxHeight.Text = "Maximale Höhe";
            this.layoutControlItemMaxHeight.TextSize = new System.Drawing.Size(81, 16);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 31);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(478, 12);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.simpleButtonMinHeightReset;
            this.layoutControlItem3.Location = new System.Drawing.Point(444, 43);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(16, 30);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(34, 30);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.simpleButtonMaxHeightReset;
            this.layoutControlItem4.Location = new System.Drawing.Point(444, 73);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(16, 30);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(34, 30);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItemClose
            // 
            this.layoutControlItemClose.Control = this.simpleButtonClose;
            this.layoutControlItemClose.Location = new System.Drawing.Point(0, 324);
            this.layoutControlItemClose.Name = "layoutControlItemClose";
            this.layoutControlItemClose.Size = new System.Drawing.Size(478, 31);
            this.layoutControlItemClose.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemClose.TextVisible = false;
            // 
            // layoutControlItemFilter
            // 
            this.layoutControlItemFilter.Control = this.checkedListBoxControlFilter;
            this.layoutControlItemFilter.Location = new System.Drawing.Point(0, 103);
            this.layoutControlItemFilter.MaxSize = new System.Drawing.Size(0, 190);
            this.layoutControlItemFilter.MinSize = new System.Drawing.Size(66, 190);
            this.layoutControlItemFilter.Name = "layoutControlItemFilter";
            this.layoutControlItemFilter.Size = new System.Drawing.Size(478, 190);
            this.layoutControlItemFilter.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemFilter.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemFilter.TextVisible = false;
            // 
            // layoutControlItemErase3D
            // 
            this.layoutControlItemErase3D.Control = this.simpleButtonErase3D;
            this.layoutControlItemErase3D.Location = new System.Drawing.Point(180, 293);
            this.layoutControlItemErase3D.Name = "layoutControlItemErase3D";
            this.layoutControlItemErase3D.Size = new System.Drawing.Size(177, 31);
            this.layoutControlItemErase3D.Text = "layoutControlItemClose";
            this.layoutControlItemErase3D.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemErase3D.TextVisible = false;
            // 
            // layoutControlItemSelect3D
            // 
            this.layoutControlItemSelect3D.Control = this.simpleButtonSelect3D;
            this.layoutControlItemSelect3D.Location = new System.Drawing.Point(0, 293);
            this.layoutControlItemSelect3D.Name = "layoutControlItemSelect3D";
            this.layoutControlItemSelect3D.Size = new System.Drawing.Size(180, 31);
            this.layoutControlItemSelect3D.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemSelect3D.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.simpleButtonDeletePoints;
            this.layoutControlItem5.Location = new System.Drawing.Point(357, 293);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(121, 31);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // xctrlEasyDGMPunktBereinigung
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControlMain);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "xctrlEasyDGMPunktBereinigung";
            this.Size = new System.Drawing.Size(502, 379);
            this.Load += new System.EventHandler(this.xctrlEasyDGMPunktBereinigung_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).EndInit();
            this.layoutControlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControlFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditMaxHeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditMinHeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemMinHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemMaxHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemErase3D)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSelect3D)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
