/*
 * A user control that lets the user build and edit the calculated stations of the current supply
 * pipe. It shows a station-operations control on top and a grid of the pipe's CalcStations below.
 * On Load, InitializeData takes the current pipe from Fachkonzept and hands the operations control
 * its callbacks for adding, previewing, resizing and picking stations. InitializeGrid then binds
 * the grid to the same collection, so InitializeData must run first. Adding and Delete-key removal
 * change CalcStations directly, and RefreshData then recalculates the pipe, redraws graphics and
 * refreshes the grid. Selection in either control is shown by highlighting stations through
 * Fachkonzept.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using brisaVia;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Customization;
using talneRa;
using DevExpress.XtraLayout.Utils;
using garvotor_Imagemanagement;
using DevExpress.XtraEditors.Controls;
using braleVex;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraBars;
using solsaBex;

namespace lorsaTra.easyVL
{
    public class xctrlEasyVLStationierung : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Stays null until Load, then is set once and shared by grid binding, adding, deleting and
        /// picking. While it is null, the grid is unbound, and AddStations and RefreshData skip all
        /// pipe work.
        /// </summary>
        private SupplyPipe _currentPipe = null;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraGrid.GridControl gridControlStations;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewStations;
        private DevExpress.XtraLayout.LayoutControlItem lci_gridControlStations;
        private talneRa.xctrlStationOperations xctrlStationOperations1;
        private DevExpress.XtraLayout.LayoutControlItem lci_xctrlStationOperations1;
        private DevExpress.XtraLayout.LayoutControlGroup lcg_Stations;

        public xctrlEasyVLStationierung()
        {
            InitializeComponent();
        }

        #region Initialize

        private void xctrlEasyVLStationierung_Load(object sender, EventArgs e)
        {
            InitializeData();
            InitializeGrid();
        }

        private void InitializeData()
        {
            _currentPipe = Fachkonzept._Instance.CurrentSupplyPipe;

            // The callbacks wire the operations control back into this class. Its add action calls
            // AddStations, selection changes call DrawTemp for a preview, height changes resize
            // the layout item, and picking calls SelectStation. The axis name and the move and
            // remove bar buttons are hidden.
            StationSelectionSettings settings = new StationSelectionSettings()
            {
                StationAdding = AddStations,
                SelectionChanged = DrawTemp,
                HeightChanged = ChangeStationProcessingHeight,
                StationSelecting = SelectStation,
                ShowAxisName = false,
                ShowBarMoveButton = false,
                ShowBarRemoveButton = false
            };

            xctrlStationOperations1.SetData(_currentPipe, settings);

            // The designer sets this item to Never, so the operations control only becomes visible
            // after SetData has supplied the pipe and settings.
            this.lci_xctrlStationOperations1.Visibility = LayoutVisibility.Always;

            this.xctrlStationOperations1.ChangeTabControlHeight();
        }

        private void InitializeGrid()
        {
            // Columns come from the Station type rather than from the data, so the grid gets its
            // columns even when the pipe is null and DataSource is null.
            gridViewStations.PopulateColumns(typeof(SupplyPipe.Station));
            gridControlStations.DataSource = _currentPipe != null ? _currentPipe.CalcStations : null;
            // Forces the view to initialize now, so the columns exist before InitializeGridValues
            // searches them.
            gridControlStations.ForceInitialize();
            InitializeGridValues();
        }

        private void InitializeGridValues()
        {
            // PopulateColumns creates a column per public property of Station, and DataObject is
            // moved to the front. Station has no such property, so the column is looked up and
            // moved only where it exists.
            GridColumn dataObjectColumn = gridViewStations.Columns.FirstOrDefault(c => (c.FieldName == "DataObject"));
            if (dataObjectColumn != null)
                dataObjectColumn.VisibleIndex = 0;
        }

        #endregion

        #region Events

        /// <summary>
        /// Initiates the necessary data changes for adding new stations to the selected supply line.
        /// </summary>
        private void AddStations()
        {
            // Adding stops without a message when there is no pipe, or when CheckInput rejects the
            // entered values. In either case nothing is appended and nothing is recalculated.
            if (_currentPipe == null || xctrlStationOperations1 == null || !xctrlStationOperations1.CheckInput())
            {
                return;
            }

            // Passing true lets the operations control report input errors for a real add. The
            // preview in DrawTemp uses the default false.
            _currentPipe.CalcStations.AddRange(GetSelectedStations(true));
            RefreshData();
        }

        /// <summary>
        /// Visualizes the temporarily selected stations.
        /// </summary>
        public void DrawTemp()
        {
            SupplyPipe.StationCollection stationsTemp = new SupplyPipe.StationCollection();

            stationsTemp.AddRange(GetSelectedStations());

            // Only highlights; CalcStations is not changed, so the preview adds nothing to the
            // pipe.
            Fachkonzept._Instance.HighlightStations(stationsTemp);
        }

        /// <summary>
        /// Retrieves the stations selected in the station operations control.
        /// </summary>
        /// <returns>The stations selected by the user.</returns>
        private IEnumerable<SupplyPipe.Station> GetSelectedStations(bool callError = false)
        {
            // OfType drops null entries and anything that is not a SupplyPipe.Station, so callers
            // receive only stations.
            return xctrlStationOperations1.GetSelectedStations(callError).OfType<SupplyPipe.Station>();
        }

        private void ChangeStationProcessingHeight(int height)
        {
            // Called through the HeightChanged callback, so the layout item follows the height the
            // operations control asks for.
            lci_xctrlStationOperations1.SetHeight(height);
        }

        /// <summary>
        /// Lets the user pick a station on the current supply line.
        /// </summary>
        private IAxisStation SelectStation()
        {
            // Delegates the interactive pick to SupplyPipes, passing the current pipe and the
            // prompt text shown while picking.
            return SupplyPipes._Instance.SelectStation(_currentPipe, "Station auswählen");
        }

        /// <summary>
        /// Removes the selected station from the class list using the del button.
        /// </summary>
        private void gridViewStations_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Delete)
            {
                return;
            }

            // These are row handles, not list positions. GetRow maps each handle to its object,
            // and rows that are not stations fail the type check below and are skipped.
            int[] index = gridViewStations.GetSelectedRows();
            object[] rows = index.Select(h => gridViewStations.GetRow(h)).ToArray();

            // The selected rows are read before any removal, so each removal works on the
            // station object itself and later removals are not affected by shifted positions.
            for (int i = index.Length - 1; i > -1; i--)
            {
                if (rows[i] is SupplyPipe.Station)
                {
                    // Removing by object keeps this correct when the grid is sorted, filtered or
                    // grouped.
                    _currentPipe.CalcStations.Remove((SupplyPipe.Station)rows[i]);
                }
            }

            // Recalculation and redraw run once, after all selected stations are removed.
            RefreshData();
        }

        private void gridViewStations_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            SupplyPipe.StationCollection stations = new SupplyPipe.StationCollection();
            int[] index = gridViewStations.GetSelectedRows();

            // The highlight is rebuilt from every currently selected row, not only the changed
            // one. With no selection, an empty collection is passed.
            for (int i = index.Length - 1; i > -1; i--)
            {
                SupplyPipe.Station station = gridViewStations.GetRow(index[i]) as SupplyPipe.Station;

                if (station != null)
                {
                    stations.Add(station);
                }
            }

            Fachkonzept._Instance.HighlightStations(stations);
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Refreshes the class list and graphical representation of stations after changes to their association.
        /// </summary>
        private void RefreshData()
        {
            if (_currentPipe != null)
            {
                // The pipe is recalculated before the graphics are redrawn, so the redraw uses the
                // updated data. The grid is refreshed even when there is no pipe.
                _currentPipe.CalculateData(false);
                Fachkonzept._Instance.RefreshGraphics();
            }

            gridControlStations.RefreshDataSource();
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// The layout places the operations item in the top 257 pixels, hidden until Load. The
        /// stations group sits below and pads the grid by 10 pixels. The grid is read-only with
        /// multi-select, which the Delete and selection handlers work with.
        /// </summary>
        private void InitializeComponent()
        {
            layoutControl1 = new LayoutControl();
            xctrlStationOperations1 = new xctrlStationOperations();
            gridControlStations = new DevExpress.XtraGrid.GridControl();
            gridViewStations = new DevExpress.XtraGrid.Views.Grid.GridView();
            Root = new LayoutControlGroup();
            lci_xctrlStationOperations1 = new LayoutControlItem();
            lcg_Stations = new LayoutControlGroup();
            lci_gridControlStations = new LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridControlStations).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridViewStations).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lci_xctrlStationOperations1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lcg_Stations).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lci_gridControlStations).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.AllowCustomization = false;
            layoutControl1.Controls.Add(xctrlStationOperations1);
            layoutControl1.Controls.Add(gridControlStations);
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Location = new Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = Root;
            layoutControl1.Size = new Size(313, 514);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // xctrlStationOperations1
            // 
            xctrlStationOperations1.Location = new Point(0, 0);
            xctrlStationOperations1.Name = "xctrlStationOperations1";
            xctrlStationOperations1.Size = new Size(313, 257);
            xctrlStationOperations1.TabIndex = 6;
            // 
            // gridControlStations
            // 
            gridControlStations.Location = new Point(14, 261);
            gridControlStations.MainView = gridViewStations;
            gridControlStations.Name = "gridControlStations";
            gridControlStations.Size = new Size(285, 239);
            gridControlStations.TabIndex = 5;
            gridControlStations.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridViewStations });
            // 
            // gridViewStations
            // 
            gridViewStations.GridControl = gridControlStations;
            gridViewStations.Name = "gridViewStations";
            gridViewStations.OptionsBehavior.Editable = false;
            gridViewStations.OptionsSelection.MultiSelect = true;
            gridViewStations.OptionsView.ShowGroupPanel = false;
            gridViewStations.SelectionChanged += gridViewStations_SelectionChanged;
            gridViewStations.KeyDown += gridViewStations_KeyDown;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new BaseLayoutItem[] { lci_xctrlStationOperations1, lcg_Stations });
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            Root.Size = new Size(313, 514);
            Root.TextVisible = false;
            // 
            // lci_xctrlStationOperations1
            // 
            lci_xctrlStationOperations1.Control = xctrlStationOperations1;
            lci_xctrlStationOperations1.Location = new Point(0, 0);
            lci_xctrlStationOperations1.Name = "lci_xctrlStationOperations1";
            lci_xctrlStationOperations1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            lci_xctrlStationOperations1.Size = new Size(313, 257);
            lci_xctrlStationOperations1.TextSize = new Size(0, 0);
            lci_xctrlStationOperations1.TextVisible = false;
            lci_xctrlStationOperations1.Visibility = LayoutVisibility.Never;
            // 
            // lcg_Stations
            // 
            lcg_Stations.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            lcg_Stations.GroupBordersVisible = false;
            lcg_Stations.Items.AddRange(new BaseLayoutItem[] { lci_gridControlStations });
            lcg_Stations.Location = new Point(0, 257);
            lcg_Stations.Name = "lcg_Stations";
            lcg_Stations.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 0, 10);
            lcg_Stations.Size = new Size(313, 257);
            lcg_Stations.TextVisible = false;
            // 
            // lci_gridControlStations
            // 
            lci_gridControlStations.Control = gridControlStations;
            lci_gridControlStations.Location = new Point(0, 0);
            lci_gridControlStations.Name = "lci_gridControlStations";
            lci_gridControlStations.Size = new Size(289, 243);
            lci_gridControlStations.TextSize = new Size(0, 0);
            lci_gridControlStations.TextVisible = false;
            // 
            // xctrlEasyVLStationierung
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(layoutControl1);
            Name = "xctrlEasyVLStationierung";
            Size = new Size(313, 514);
            Load += xctrlEasyVLStationierung_Load;
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridControlStations).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridViewStations).EndInit();
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)lci_xctrlStationOperations1).EndInit();
            ((System.ComponentModel.ISupportInitialize)lcg_Stations).EndInit();
            ((System.ComponentModel.ISupportInitialize)lci_gridControlStations).EndInit();
            ResumeLayout(false);
        }

        #endregion

    }

}
