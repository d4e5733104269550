/*
 * Docked panel for the calculation stations of the axis that was selected in the axis list when
 * the panel was built. An embedded xctrlStationOperations collects the stations and calls back
 * into AddStations and RemoveStations. Each change goes straight to the axis object, and
 * RefreshData then rebinds the grid to a fresh copy of the station list and redraws the module
 * graphic. The axis is read only in the constructor, so a different axis needs a new panel from
 * _Instance once this one is disposed.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using AchsManager;
using DevExpress.XtraLayout;
using talneRa;

namespace lorsaTra
{
    /// <summary>
    /// Calculation stations of the axis selected in the axis list (where its 3D data is
    /// calculated): stations added as one station, an interval or the axis' special stations,
    /// and the selected ones removed.
    /// </summary>
    public class xctrlEasyAMBerechnungsStationen : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Null when no axis was selected. The station operations are then never set up, the grid
        /// is bound to null, and both callbacks return at once.
        /// </summary>
        private Data.AxisObject currentAxisObject;

        private System.ComponentModel.IContainer components = null;
        private LayoutControl layoutControl1;
        private LayoutControlGroup Root;
        private xctrlStationOperations xctrlStationOperations1;
        private DevExpress.XtraGrid.GridControl gridControlStations;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewStations;
        private LayoutControlItem lci_xctrlStationOperations1;
        private LayoutControlItem lci_gridControlStations;

        public xctrlEasyAMBerechnungsStationen()
        {
            InitializeComponent();
            _instance = this;
            currentAxisObject = xctrlEasyAMAchsen._Instance.SelectedAxisObject;
            if (currentAxisObject != null)
            {
                // These callbacks route the operations control's add and remove actions to this
                // panel. Its height changes resize its layout item to match.
                xctrlStationOperations1.SetData(currentAxisObject, new StationSelectionSettings()
                {
                    StationAdding = AddStations,
                    StationRemoving = RemoveStations,
                    HeightChanged = height => lci_xctrlStationOperations1.SetHeight(height),
                    ShowBarMoveButton = false
                });
                xctrlStationOperations1.ChangeTabControlHeight();
            }
            // ToList binds a snapshot, so the grid shows changes to CalcStations only after
            // RefreshData rebinds it.
            gridControlStations.DataSource = currentAxisObject?.CalcStations.ToList();
        }

        private static xctrlEasyAMBerechnungsStationen _instance;
        public static xctrlEasyAMBerechnungsStationen _Instance { get { if (_instance == null || (_instance is Control c && c.IsDisposed)) _instance = new xctrlEasyAMBerechnungsStationen(); return _instance; } }

        private void AddStations()
        {
            // Input is checked before anything is added, so invalid input leaves the axis
            // unchanged.
            if (currentAxisObject == null || !xctrlStationOperations1.CheckInput())
            {
                return;
            }
            currentAxisObject.AddCalcStations(xctrlStationOperations1.GetSelectedStations(true));
            RefreshData();
        }

        private void RemoveStations()
        {
            if (currentAxisObject == null)
            {
                return;
            }
            // Selected row handles are mapped to row objects, and OfType drops nulls such as group
            // rows. The result is copied with ToList before any removal, so removing stations does
            // not change the sequence being iterated.
            foreach (Data.AxisCalculationStation station in gridViewStations.GetSelectedRows().Select(i => gridViewStations.GetRow(i)).OfType<Data.AxisCalculationStation>().ToList())
            {
                currentAxisObject.RemoveCalculationStation(station);
            }
            RefreshData();
        }

        private void gridViewStations_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete in the grid removes the same selected stations as the remove action.
            if (e.KeyCode == Keys.Delete)
            {
                RemoveStations();
            }
        }

        private void RefreshData()
        {
            gridControlStations.DataSource = currentAxisObject?.CalcStations.ToList();
            gridControlStations.RefreshDataSource();
            amModuleInterface._Instance.RefreshModuleGraphic();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            layoutControl1 = new LayoutControl();
            Root = new LayoutControlGroup();
            xctrlStationOperations1 = new xctrlStationOperations();
            gridControlStations = new DevExpress.XtraGrid.GridControl();
            gridViewStations = new DevExpress.XtraGrid.Views.Grid.GridView();
            layoutControl1.BeginInit();
            layoutControl1.SuspendLayout();
            SuspendLayout();
            layoutControl1.AllowCustomization = false;
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = Root;
            Root.GroupBordersVisible = false;
            Root.Name = "Root";
            Root.TextVisible = false;
            xctrlStationOperations1.Name = "xctrlStationOperations1";
            gridControlStations.MainView = gridViewStations;
            gridControlStations.Name = "gridControlCalcStations";
            gridControlStations.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridViewStations });
            gridViewStations.GridControl = gridControlStations;
            gridViewStations.Name = "gridViewStations";
            gridViewStations.OptionsBehavior.Editable = false;
            gridViewStations.OptionsView.ShowGroupPanel = false;
            gridViewStations.KeyDown += gridViewStations_KeyDown;
            lci_xctrlStationOperations1 = Root.AddItem("", xctrlStationOperations1);
            lci_xctrlStationOperations1.Name = "lci_xctrlStationOperations1";
            lci_xctrlStationOperations1.TextVisible = false;
            lci_gridControlStations = Root.AddItem("", gridControlStations);
            lci_gridControlStations.Name = "lci_gridControlStations";
            lci_gridControlStations.TextVisible = false;
            Controls.Add(layoutControl1);
            Name = "xctrlEasyAMBerechnungsStationen";
            Size = new System.Drawing.Size(333, 514);
            layoutControl1.EndInit();
            layoutControl1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
