/*
 * Edits the stations of a profile cut definition, held in the static CurrentCutDef and shared by
 * every instance, shown as grid rows of station, left width and right width, plus a text size
 * field. Stations come from three paths: two clicks in the graphics view, an evenly spaced series
 * from a modal dialog, or new grid rows. Each change is written straight into
 * CurrentCutDef.StationList and then redrawn through HightlightObjectWithoutBlur. Selection and
 * delete treat the grid row handle as the StationList index, so after list changes the grid is
 * rebuilt by SetData to keep both in the same order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout.Utils;
using GeometrieManager;
using ixderen;
using lorsaTra.Common;
using lorsaTra.easyDGM;
using bridaVik.DataStructures;
using garvotor_Imagemanagement;
using caltaBex;

namespace lorsaTra
{
    public class xctrlEasyDGMQuerprofil : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Static, so CallDialog can set it before the control is shown and the Load handler then
        /// reads it.
        /// </summary>
        public static dgmProfileCutDefinition CurrentCutDef = null;
        /// <summary>
        /// Filled by the dragging callback while the user moves the cursor and read by the picking
        /// loop after each click, so these four fields carry the last projected axis point, its
        /// station, its offset and whether the projection succeeded.
        /// </summary>
        private GeoPoint LastPointOnAxis = new GeoPoint();
        private double LastStationValue = 0.0;
        private double LastStationOffset = 0.0;
        private bool HasStationValue = false;
        private int SelectionMode = 0; //0: Achse auswählen, 1: Breite wählen

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControlQuerprofile;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupStationen;
        private DevExpress.XtraEditors.SimpleButton simpleButton_STATION_PICK;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraGrid.GridControl gridControl_STATIONS;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.SimpleButton simpleButton_CLOSE;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_CLOSE;
        private DevExpress.XtraEditors.TextEdit textEdit_TEXTSIZE;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.SimpleButton simpleButton_STATION_CREATE;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;

        public xctrlEasyDGMQuerprofil()
        {
            InitializeComponent();
            setIcons();
        }

        /// <summary>
        /// Hides the close button's layout item, for when the control is hosted somewhere other
        /// than its own dialog.
        /// </summary>
        public void SetEmbeddedMode()
        {
            layoutControlItem_CLOSE.Visibility = LayoutVisibility.Never;
        }

        private void setIcons()
        {
            simpleButton_STATION_PICK.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(@"Profilquerschnitt_Stationieren.ico", true, 24, 24);
            simpleButton_STATION_CREATE.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(@"logo_einfach_einmessen.dradevik_24.ico", true, 24, 24);
            simpleButton_CLOSE.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(@"Windows_X.bmp", true, 24, 24);
        }

        /// <summary>
        /// Any exception from SetData is swallowed here, so a bad cut definition leaves an empty or
        /// partly filled grid instead of stopping the load.
        /// </summary>
        private void xctrlEasyDGMQuerprofile_Load(object sender, EventArgs e)
        {
            try
            {
                SetData(CurrentCutDef);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Rebuilds the grid from scratch: a null cutdef leaves the grid without a data source,
        /// otherwise one row per StationList entry in list order.
        /// </summary>
        public void SetData(dgmProfileCutDefinition cutdef)
        {
            CurrentCutDef = cutdef;

            gridControl_STATIONS.DataSource = null;

            if (CurrentCutDef != null)
            {
                //create Grid Datasource

                DataTable dt = new DataTable();
                DataColumn dctrlColStation = dt.Columns.Add("Station", typeof(double));
                DataColumn dtrlColOffsetLeft = dt.Columns.Add("Breite links", typeof(double));
                DataColumn dctrlColOffsetRight = dt.Columns.Add("Breite rechts", typeof(double));
                // Holds the StationData object itself, so edit and insert handlers can reach the
                // station behind a row without searching the list.
                DataColumn dctrlColStationData = dt.Columns.Add("StationData", typeof(object)); //hidden

                foreach (dgmProfileCutDefinition.StationData sdata in CurrentCutDef.StationList)
                {
                    DataRow dt_row = dt.NewRow();
                    dt_row[0] = sdata.StationValue;
                    // Widths are shown rounded to three decimals, e.g. 12.34567 shows as 12.346;
                    // the station value is shown unrounded.
                    dt_row[1] = Math.Round(sdata.OffsetLeft, 3);
                    dt_row[2] = Math.Round(sdata.OffsetRight, 3);
                    dt_row[3] = sdata;
                    dt.Rows.Add(dt_row);
                }

                gridControl_STATIONS.DataSource = dt;

                // Columns are addressed by position, matching the order in which they were added
                // to the table above.
                try
                {
                    gridView.Columns[0].Caption = "Station";
                    gridView.Columns[0].OptionsColumn.AllowEdit = true;
                    gridView.Columns[0].OptionsColumn.ReadOnly = false;
                    gridView.Columns[1].Caption = "Breite links";
                    gridView.Columns[1].OptionsColumn.AllowEdit = true;
                    gridView.Columns[1].OptionsColumn.ReadOnly = false;
                    gridView.Columns[2].Caption = "Breite rechts";
                    gridView.Columns[2].OptionsColumn.AllowEdit = true;
                    gridView.Columns[2].OptionsColumn.ReadOnly = false;
                    gridView.Columns[3].Visible = false;
                }
                catch
                {
                }

                textEdit_TEXTSIZE.Text = string.Format("{0}", CurrentCutDef.TextSize);
            }
        }

        private void simpleButton_STATION_PICK_Click(object sender, EventArgs e)
        {
            if (CurrentCutDef == null)
            {
                DialogResult res = MessageBox.Show("Bitte wählen Sie zuerst einen Querprofilschnitt!", "Achtung", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            PerformSelectAxisPoints();
        }

        public void PerformSelectAxisPointsDragging(lorlaZa.graphicInteractiveContext.DraggingData dragging)
        {
            GeoPoint pnt1 = new GeoPoint();
            GeoPoint pnt2 = new GeoPoint();

            // Mode 0 projects the cursor onto the axis; mode 1 sizes the width from the axis point
            // already fixed by the first click.
            if (SelectionMode == 0)
            {
                HasStationValue = false;

                // Only a successful projection sets HasStationValue, which the picking loop checks
                // before asking for the width.
                if (CurrentCutDef.CalculatePointOnAxis(dragging.World, ref LastPointOnAxis, out LastStationValue, out LastStationOffset))
                {
                    dragging.DGL.AddColorDef(Color.Cyan);
                    dragging.DGL.AddLine2D(dragging.World, LastPointOnAxis);
                    HasStationValue = true;
                }
            }
            else
            {
                LastStationOffset = GeoTool.Get().PointDistance(dragging.World, LastPointOnAxis);
                CurrentCutDef.CalculateStationLine(LastStationValue, LastStationOffset, LastStationOffset, pnt1, pnt2);
                dragging.DGL.AddColorDef(Color.LightGreen);
                dragging.DGL.AddLine2D(pnt1, pnt2);
            }
        }

        /// <summary>
        /// Runs a blocking pick loop: each accepted axis click is followed by a width input, and a
        /// station is added only when that input is a coordinate. The loop ends when
        /// PickOrSelectPoint returns false, and the context is then closed.
        /// </summary>
        public void PerformSelectAxisPoints()
        {
            lorlaZa.graphicInteractiveContext interaction = ((ModuleBase)baseModuleInterface._Instance).graphicConnection.CreateInteractiveContext();
            // The dragging callback must be set before picking starts, because it alone updates
            // LastStationValue, LastStationOffset and HasStationValue.
            interaction.SetDraggingFunction(this.PerformSelectAxisPointsDragging);

            CommonDisplayFunctions.HightlightObjectWithoutBlur(CurrentCutDef);

            SelectionMode = 0;

            interaction.DisplayText("Wählen Sie den Achsenpunkt");

            while (interaction.PickOrSelectPoint())
            {
                if (HasStationValue)
                {
                    SelectionMode = 1;
                    interaction.DisplayText("Wählen Sie den Offset Punkt");
                    if (interaction.InputCoord(false) == lorlaZa.InputKind.InputCoord)
                    {
                        // Uses the width from the second click's drag, the same value for both
                        // sides.
                        dgmProfileCutDefinition.StationData sdata = CurrentCutDef.AddStation(LastStationValue, LastStationOffset, LastStationOffset);
                        // Sorted before SetData so grid row handles keep matching StationList
                        // indices.
                        CurrentCutDef.StationList.Sort();
                        SetData(CurrentCutDef);

                        CommonDisplayFunctions.HightlightObjectWithoutBlur(CurrentCutDef);
                    }

                    // Reset after each offset pick, whether a station was added or not.
                    SelectionMode = 0;
                }

                interaction.DisplayText("Neuen Achsenpunkt wählen!");
            }

            interaction.CloseContext();

            CommonDisplayFunctions.HightlightObjectWithoutBlur(CurrentCutDef);
        }

        private void simpleButton_CLOSE_Click(object sender, EventArgs e)
        {
            SurfaceManagement.Functions.CloseParentForm(this, false);
        }

        /// <summary>
        /// The static field is set before Show, so the new control's Load handler fills the grid
        /// from it.
        /// </summary>
        public static void CallDialog(dgmProfileCutDefinition cutdef)
        {
            xctrlEasyDGMQuerprofil xctrl = new xctrlEasyDGMQuerprofil();
            CurrentCutDef = cutdef;
            frmDialog f = new frmDialog("Querprofil bearbeiten", false, false, xctrl);
            f.Show();
        }

        private void gridControl_STATIONS_Click(object sender, EventArgs e)
        {
        }

        private void gridControl_STATIONS_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void gridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            SetCurrentSelection();
        }

        /// <summary>
        /// Editing any cell writes all three columns back to the station, so widths take the grid's
        /// rounded values. A cell cleared to empty holds DBNull, the double cast throws, and the
        /// catch leaves the station unchanged.
        /// </summary>
        private void gridView_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            try
            {
                GridView view = sender as GridView;

                double value0 = (double)view.GetRowCellValue(e.RowHandle, view.Columns[0]);
                double value1 = (double)view.GetRowCellValue(e.RowHandle, view.Columns[1]);
                double value2 = (double)view.GetRowCellValue(e.RowHandle, view.Columns[2]);
                dgmProfileCutDefinition.StationData sdata = (dgmProfileCutDefinition.StationData)view.GetRowCellValue(e.RowHandle, view.Columns["StationData"]);

                sdata.StationValue = value0;
                sdata.OffsetLeft = value1;
                sdata.OffsetRight = value2;

                CommonDisplayFunctions.HightlightObjectWithoutBlur(CurrentCutDef);
            }
            catch
            { }
        }

        /// <summary>
        /// Maps the focused row handle straight to a StationList index; negative handles, such as
        /// the new-item row, and handles past the list end are ignored.
        /// </summary>
        private void SetCurrentSelection()
        {
            try
            {
                if (gridView.FocusedRowHandle >= 0)
                {
                    if (gridView.FocusedRowHandle < CurrentCutDef.StationList.Count)
                    {
                        CurrentCutDef.ActiveStationIndex = gridView.FocusedRowHandle;
                        CommonDisplayFunctions.HightlightObjectWithoutBlur(CurrentCutDef);
                        xctrleasyDGMQuerprofile.DisplayStationData(CurrentCutDef.StationList[gridView.FocusedRowHandle]);
                    }
                }
            }
            catch
            {
            }
        }

        private void gridView_InitNewRow(object sender, InitNewRowEventArgs e)
        {
            // The station is created as soon as the new row starts, at station 0 with width 100 on
            // each side, but joins the list only when the row is saved. The list is not re-sorted here.
            dgmProfileCutDefinition.StationData sdadd = CurrentCutDef.AddStation(0.0, 100.0, 100.0);
            CurrentCutDef.StationList.Remove(sdadd);

            GridView view = sender as GridView;
            // Parking the station in the hidden column lets RowUpdated find it and add it to the
            // list when the row is saved.
            view.SetRowCellValue(e.RowHandle, view.Columns["StationData"], sdadd);
        }

        /// <summary>
        /// Fires for new and edited rows alike; the Contains check adds only stations not yet in
        /// the list, so an edited row is not added twice.
        /// </summary>
        private void gridView_RowUpdated(object sender, DevExpress.XtraGrid.Views.Base.RowObjectEventArgs e)
        {
            DataRowView drv = e.Row as DataRowView;
            if (drv == null || CurrentCutDef == null)
                return;

            dgmProfileCutDefinition.StationData sdata = drv["StationData"] as dgmProfileCutDefinition.StationData;
            if (sdata != null && !CurrentCutDef.StationList.Contains(sdata))
            {
                // Appended at the end without sorting, matching the new row's place at the bottom
                // of the grid.
                CurrentCutDef.StationList.Add(sdata);
                CommonDisplayFunctions.HightlightObjectWithoutBlur(CurrentCutDef);
            }
        }

        private void gridView_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Delete removes the active station and moves the active index back one, e.g. active 2
        /// becomes 1; deleting index 0 leaves -1, so a second Delete does nothing until a row is
        /// selected again.
        /// </summary>
        private void gridView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Delete)
            {
                if (CurrentCutDef.ActiveStationIndex >= 0)
                {
                    CurrentCutDef.StationList.RemoveAt(CurrentCutDef.ActiveStationIndex);
                    CurrentCutDef.ActiveStationIndex--;
                    gridView.FocusedRowHandle = CurrentCutDef.ActiveStationIndex;
                    CommonDisplayFunctions.HightlightObjectWithoutBlur(CurrentCutDef);

                    // Rebuilding the grid drops the deleted row so rows and list stay aligned.
                    SetData(CurrentCutDef);
                }
            }
        }

        private void gridView_Click(object sender, EventArgs e)
        {
        }

        private void textEdit_TEXTSIZE_Enter(object sender, EventArgs e)
        {
        }

        private void textEdit_TEXTSIZE_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Text that parses as neither double nor int leaves TextSize unchanged, but the cut is
        /// redrawn either way.
        /// </summary>
        private void SetTextSize()
        {
            if (CurrentCutDef == null)
                return;

            double dtextheight;

            if (double.TryParse(textEdit_TEXTSIZE.Text, out dtextheight))
                CurrentCutDef.TextSize = dtextheight;
            else
            {
                int itextheight;
                if (int.TryParse(textEdit_TEXTSIZE.Text, out itextheight))
                    CurrentCutDef.TextSize = itextheight;
            }

            CommonDisplayFunctions.HightlightObjectWithoutBlur(CurrentCutDef);
        }

        /// <summary>
        /// Runs on every keystroke, so partial input is applied as typed, e.g. "1" and then "12".
        /// </summary>
        private void textEdit_TEXTSIZE_TextChanged(object sender, EventArgs e)
        {
            SetTextSize();
        }

        /// <summary>
        /// Replaces all stations with an evenly spaced series whose settings are read from static
        /// fields of the split dialog after its modal ShowDialog returns.
        /// </summary>
        private void simpleButton_STATION_CREATE_Click(object sender, EventArgs e)
        {
            if (CurrentCutDef == null)
            {
                DialogResult res = MessageBox.Show("Bitte wählen Sie zuerst einen Querprofilschnitt!", "Achtung", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            xctrlEasyDGMQuerprofilAufteilen xctrlaufteilen = new xctrlEasyDGMQuerprofilAufteilen();
            frmDialog f = new frmDialog("Profilschnitte aufteilen (Länge = " + string.Format("{0}", CurrentCutDef.GetAxisLength()), true, true, xctrlaufteilen);
            f.ShowDialog();

            if (xctrlEasyDGMQuerprofilAufteilen.IsOK == true)
            {
                double sta = xctrlEasyDGMQuerprofilAufteilen.StartStation;
                double end = xctrlEasyDGMQuerprofilAufteilen.EndStation;
                double dis = xctrlEasyDGMQuerprofilAufteilen.Distance;
                double off = xctrlEasyDGMQuerprofilAufteilen.SideOffset;

                // Existing stations are cleared first, so the series replaces them instead of
                // adding to them.
                CurrentCutDef.StationList.Clear();
                double sindex = sta;
                // The do-while always adds the start station, even if it lies past the end; e.g.
                // start 0, end 50, distance 20 gives 0, 20 and 40, and 60 stops the loop.
                do
                {
                    dgmProfileCutDefinition.StationData sdata = CurrentCutDef.AddStation(sindex, off, off);
                    sindex = sindex + dis;
                }
                while (sindex <= end);

                CurrentCutDef.StationList.Sort();
                SetData(CurrentCutDef);

                CommonDisplayFunctions.HightlightObjectWithoutBlur(CurrentCutDef);
            }
        }

        /// <summary>
        /// Disposes the container of designer components before the base control cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: grid on top, text size field below it, the create and pick buttons
        /// side by side, and the close button at the bottom, and wires every handler used above,
        /// including Load, which fills the grid.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            this.layoutControlQuerprofile = new DevExpress.XtraLayout.LayoutControl();
            this.textEdit_TEXTSIZE = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton_CLOSE = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl_STATIONS = new DevExpress.XtraGrid.GridControl();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.simpleButton_STATION_PICK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_STATION_CREATE = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroupStationen = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_CLOSE = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlQuerprofile)).BeginInit();
            this.layoutControlQuerprofile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_TEXTSIZE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_STATIONS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupStationen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_CLOSE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControlQuerprofile
            // 
            this.layoutControlQuerprofile.AllowCustomization = false;
            this.layoutControlQuerprofile.Controls.Add(this.textEdit_TEXTSIZE);
            this.layoutControlQuerprofile.Controls.Add(this.simpleButton_CLOSE);
            this.layoutControlQuerprofile.Controls.Add(this.gridControl_STATIONS);
            this.layoutControlQuerprofile.Controls.Add(this.simpleButton_STATION_PICK);
            this.layoutControlQuerprofile.Controls.Add(this.simpleButton_STATION_CREATE);
            this.layoutControlQuerprofile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlQuerprofile.Location = new System.Drawing.Point(0, 0);
            this.layoutControlQuerprofile.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.layoutControlQuerprofile.Name = "layoutControlQuerprofile";
            this.layoutControlQuerprofile.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(297, -941, 250, 350);
            this.layoutControlQuerprofile.Root = this.layoutControlGroup1;
            this.layoutControlQuerprofile.Size = new System.Drawing.Size(491, 548);
            this.layoutControlQuerprofile.TabIndex = 0;
            this.layoutControlQuerprofile.Text = "layoutControl1";
            // 
            // textEdit_TEXTSIZE
            // 
            this.textEdit_TEXTSIZE.Location = new System.Drawing.Point(82, 447);
            this.textEdit_TEXTSIZE.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEdit_TEXTSIZE.Name = "textEdit_TEXTSIZE";
            this.textEdit_TEXTSIZE.Size = new System.Drawing.Size(393, 22);
            this.textEdit_TEXTSIZE.StyleController = this.layoutControlQuerprofile;
            this.textEdit_TEXTSIZE.TabIndex = 9;
            this.textEdit_TEXTSIZE.TextChanged += new System.EventHandler(this.textEdit_TEXTSIZE_TextChanged);
            this.textEdit_TEXTSIZE.Enter += new System.EventHandler(this.textEdit_TEXTSIZE_Enter);
            this.textEdit_TEXTSIZE.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_TEXTSIZE_KeyPress);
            // 
            // simpleButton_CLOSE
            // 
            this.simpleButton_CLOSE.Location = new System.Drawing.Point(3, 518);
            this.simpleButton_CLOSE.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.simpleButton_CLOSE.Name = "simpleButton_CLOSE";
            this.simpleButton_CLOSE.Size = new System.Drawing.Size(485, 27);
            this.simpleButton_CLOSE.StyleController = this.layoutControlQuerprofile;
            this.simpleButton_CLOSE.TabIndex = 8;
            this.simpleButton_CLOSE.Text = "Schließen";
            this.simpleButton_CLOSE.Click += new System.EventHandler(this.simpleButton_CLOSE_Click);
            // 
            // gridControl_STATIONS
            // 
            this.gridControl_STATIONS.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            gridLevelNode1.RelationName = "Level1";
            this.gridControl_STATIONS.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.gridControl_STATIONS.Location = new System.Drawing.Point(16, 43);
            this.gridControl_STATIONS.MainView = this.gridView;
            this.gridControl_STATIONS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gridControl_STATIONS.Name = "gridControl_STATIONS";
            this.gridControl_STATIONS.Size = new System.Drawing.Size(459, 369);
            this.gridControl_STATIONS.TabIndex = 7;
            this.gridControl_STATIONS.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
            this.gridControl_STATIONS.Click += new System.EventHandler(this.gridControl_STATIONS_Click);
            this.gridControl_STATIONS.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridControl_STATIONS_MouseDown);
            // 
            // gridView
            // 
            this.gridView.DetailHeight = 431;
            this.gridView.GridControl = this.gridControl_STATIONS;
            this.gridView.Name = "gridView";
            this.gridView.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.gridView_InitNewRow);
            this.gridView.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(this.gridView_RowUpdated);
            this.gridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView_FocusedRowChanged);
            this.gridView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView_CellValueChanged);
            this.gridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridView_KeyDown);
            this.gridView.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gridView_KeyPress);
            this.gridView.Click += new System.EventHandler(this.gridView_Click);
            // 
            // simpleButton_STATION_PICK
            // 
            this.simpleButton_STATION_PICK.Location = new System.Drawing.Point(247, 487);
            this.simpleButton_STATION_PICK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.simpleButton_STATION_PICK.Name = "simpleButton_STATION_PICK";
            this.simpleButton_STATION_PICK.Size = new System.Drawing.Size(241, 27);
            this.simpleButton_STATION_PICK.StyleController = this.layoutControlQuerprofile;
            this.simpleButton_STATION_PICK.TabIndex = 6;
            this.simpleButton_STATION_PICK.Text = "Stationen wählen";
            this.simpleButton_STATION_PICK.Click += new System.EventHandler(this.simpleButton_STATION_PICK_Click);
            // 
            // simpleButton_STATION_CREATE
            // 
            this.simpleButton_STATION_CREATE.Location = new System.Drawing.Point(3, 487);
            this.simpleButton_STATION_CREATE.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.simpleButton_STATION_CREATE.Name = "simpleButton_STATION_CREATE";
            this.simpleButton_STATION_CREATE.Size = new System.Drawing.Size(240, 27);
            this.simpleButton_STATION_CREATE.StyleController = this.layoutControlQuerprofile;
            this.simpleButton_STATION_CREATE.TabIndex = 10;
            this.simpleButton_STATION_CREATE.Text = "Stationen erzeugen";
            this.simpleButton_STATION_CREATE.Click += new System.EventHandler(this.simpleButton_STATION_CREATE_Click);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroupStationen,
            this.layoutControlItem_CLOSE,
            this.layoutControlItem4,
            this.layoutControlItem1});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlGroup1.Size = new System.Drawing.Size(491, 548);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlGroupStationen
            // 
            this.layoutControlGroupStationen.CustomizationFormText = "Stationen";
            this.layoutControlGroupStationen.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.emptySpaceItem1});
            this.layoutControlGroupStationen.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupStationen.Name = "layoutControlGroupStationen";
            this.layoutControlGroupStationen.Size = new System.Drawing.Size(489, 484);
            this.layoutControlGroupStationen.Text = "Stationen";
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.gridControl_STATIONS;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(463, 373);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.textEdit_TEXTSIZE;
            this.layoutControlItem3.CustomizationFormText = "Textgröße";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 404);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(463, 26);
            this.layoutControlItem3.Text = "Textgröße";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(63, 16);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 373);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(463, 31);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem_CLOSE
            // 
            this.layoutControlItem_CLOSE.Control = this.simpleButton_CLOSE;
            this.layoutControlItem_CLOSE.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem_CLOSE.Location = new System.Drawing.Point(0, 515);
            this.layoutControlItem_CLOSE.Name = "layoutControlItem_CLOSE";
            this.layoutControlItem_CLOSE.Size = new System.Drawing.Size(489, 31);
            this.layoutControlItem_CLOSE.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_CLOSE.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.simpleButton_STATION_CREATE;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 484);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(244, 31);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.simpleButton_STATION_PICK;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(244, 484);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(245, 31);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // xctrlEasyDGMQuerprofil
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControlQuerprofile);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "xctrlEasyDGMQuerprofil";
            this.Size = new System.Drawing.Size(491, 548);
            this.Load += new System.EventHandler(this.xctrlEasyDGMQuerprofile_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlQuerprofile)).EndInit();
            this.layoutControlQuerprofile.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_TEXTSIZE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_STATIONS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupStationen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_CLOSE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
