/*
 * Shows volume stations in a DevExpress grid, where each master row is a station with embedded
 * detail levels for its macros and its variables, and lets the user remove entries through context
 * menus. Callers fill it through either SetDataSource overload, which puts a new
 * volumeStationOverview behind the binding source, and read it back through GetDataSource as two
 * dictionaries sorted by station. A right-click first focuses the row under the cursor, then the
 * chosen menu item edits StationdetailList in place, refreshes the grid and raises DataChanged
 * with a key naming the change. The master view layout can be saved and restored through a
 * RefreshHelper.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using HelixToolkit.Wpf.SharpDX;
using lorsaTra.Basis;
using ixderen;
using ixderen.Koerper3DFunctions;
using zendaZa;
using zendaZa.torvaRel;
using welreVex;
using veltaNia;

namespace lorsaTra.Basis
{
    /// <exclude/>
    public partial class xctrlVolumenStationenUebersicht : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Keeps the layout of gridView_Stationen under a fixed key for SaveMasterViewInfo and
        /// LoadMasterViewInfo.
        /// </summary>
        private RefreshHelper refreshHelperGridView_Stationen;
        /// <summary>
        /// The view that last raised the variable popup; for an embedded detail this is the clone
        /// DevExpress creates from the level template, not gridView_Variables itself.
        /// </summary>
        private GridView variablePopupView;
        public xctrlVolumenStationenUebersicht()
        {
            InitializeComponent();
            // Must come after InitializeComponent, because gridView_Stationen is created there.
            refreshHelperGridView_Stationen = new RefreshHelper(gridView_Stationen, "CompactViewDefaultLayoutVariablenAnzeigen");
        }

        /// <summary>
        /// Binds an empty overview on load, so the grid has its columns and relations before any
        /// SetDataSource call.
        /// </summary>
        private void xctrlVolumenStationenUebersicht_Load(object sender, EventArgs e)
        {
            volumeStationOverviewBindingSource.Clear();
            volumeStationOverviewBindingSource.DataSource = new volumeStationOverview();
            dataBound();
        }

        public void SetDataSource(ToolClassVolumeObjectStation volumeObjectStation)
        {
            // A null station only clears the rows of the list that is already bound; the bound
            // object stays in place.
            if (volumeObjectStation == null)
            {
                volumeStationOverviewBindingSource.Clear();
            }
            else
            {
                volumeStationOverviewBindingSource.Clear();
                volumeStationOverviewBindingSource.DataSource = new volumeStationOverview(volumeObjectStation);
            }
            dataBound();
        }

        public void SetDataSource(List<VolumeObjectStationContainer> stations, List<VolumeObjectMakroStationContainer> makroStations)
        {
            // Both lists are needed to build the overview; if either is null, the grid is only
            // cleared.
            if (stations == null || makroStations == null)
            {
                volumeStationOverviewBindingSource.Clear();
            }
            else
            {
                volumeStationOverview data = new volumeStationOverview(stations, makroStations);
                volumeStationOverviewBindingSource.Clear();
                volumeStationOverviewBindingSource.DataSource = data;            
            }
            dataBound();
        }

        private void dataBound()
        {
        }

        internal void ClearDataSource()
        {
            volumeStationOverviewBindingSource.Clear();
        }

        public void SaveMasterViewInfo()
        {
            refreshHelperGridView_Stationen.SaveViewInfo();
        }

        public void LoadMasterViewInfo()
        {
            refreshHelperGridView_Stationen.LoadViewInfo();
        }

        /// <summary>
        /// Both out dictionaries start empty, so a caller gets empty ones when nothing usable is
        /// bound; true only when GetFromDictionary reports success.
        /// </summary>
        public bool GetDataSource(out SortedDictionary<double,VolumeObjectMakroStationContainer> makroStations, out SortedDictionary<double, VolumeObjectStationContainer> variableStations)
        {
            bool returnResult = false;
            makroStations    = new SortedDictionary<double, VolumeObjectMakroStationContainer>();
            variableStations = new SortedDictionary<double, VolumeObjectStationContainer>();
            if(volumeStationOverviewBindingSource.DataSource != null) { 
                volumeStationOverview data = volumeStationOverviewBindingSource.DataSource as volumeStationOverview;
                if (data != null)
                {
                    if(data.GetFromDictionary(out makroStations, out variableStations))
                    {
                        returnResult = true;
                    }
                }
            }
            return returnResult;
        }

        private void gridView_Stationen_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            // Focusing the clicked row is what makes the menu handlers, which read the focused
            // row, act on the row the user right-clicked; clicks outside a row show no menu.
            if (e.HitInfo.InRow)
            {
                (sender as GridView).FocusedRowHandle = e.HitInfo.RowHandle;
                contextMenuStrip_MasterView.Show(Control.MousePosition);
            }
        }

        private void gridView_Variables_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            // Stored even when the click misses a row, so the delete handler uses the view that
            // was last right-clicked.
            variablePopupView = sender as GridView;
            if (e.HitInfo.InRow)
            {
                (sender as GridView).FocusedRowHandle = e.HitInfo.RowHandle;
                contextMenuStrip_VariableView.Show(Control.MousePosition);
            }
        }

        private void toolStripMenuItem_VariableDelete_Click(object sender, EventArgs e)
        {
            GridView variablesView = variablePopupView ?? gridView_Variables;
            // In a detail view, SourceRowHandle is the handle of the parent station row, so the
            // station comes from that row; e.g. a variable under the master row with handle 3 uses
            // the data index of row 3, not the focused master row.
            int indexStations  = variablesView.IsDetailView ? gridView_Stationen.GetDataSourceRowIndex(variablesView.SourceRowHandle) : gridView_Stationen.GetFocusedDataSourceRowIndex();
            int indexVariables = variablesView.GetFocusedDataSourceRowIndex();

            volumeStationOverview volumePositionOverview = volumeStationOverviewBindingSource.DataSource as volumeStationOverview;
            if (volumePositionOverview != null)
            {
                (volumePositionOverview).StationdetailList[indexStations].Variables.RemoveAt(indexVariables);
            }
            // The grid has to be refreshed by hand because the list is changed directly, not
            // through the binding source.
            gridControl_StationsVerwaltung.RefreshDataSource();
            gridView_Stationen.RefreshData();
            Refresh();
            Update();
            DataChanged("StationenVariableDelete");
        }

        private void toolStripMenuItem_VariableAdd_Click(object sender, EventArgs e)
        {
            // Adds nothing itself; creating the variable is left to whoever handles DataChanged
            // with this key.
            DataChanged("StationenVariableAdd");
        }

        /// <summary>
        /// Empties the macro list of the focused station, then passes that station's value to
        /// ClearEmptyStation; assigning the DataSource again rebinds the grid to the changed
        /// object.
        /// </summary>
        private void toolStripMenuItemMasterView_MacroDelete_Click(object sender, EventArgs e)
        {
            int indexStations = gridView_Stationen.GetFocusedDataSourceRowIndex();
            volumeStationOverview volumePositionOverview = volumeStationOverviewBindingSource.DataSource as volumeStationOverview;
            if (volumePositionOverview != null)
            {
                (volumePositionOverview).StationdetailList[indexStations].ClearMacroList();
                (volumePositionOverview).ClearEmptyStation((volumePositionOverview).StationdetailList[indexStations].Station);
                volumeStationOverviewBindingSource.DataSource = volumePositionOverview;
            }
            gridControl_StationsVerwaltung.RefreshDataSource();
            gridView_Stationen.RefreshData();
            Refresh();
            Update();
            DataChanged("StationenMacroDeleteAll");
        }

        private void toolStripMenuItemMasterView_VariableDelete_Click(object sender, EventArgs e)
        {
            // Works like the macro delete, but on the variable list of the focused station.
            int indexStations = gridView_Stationen.GetFocusedDataSourceRowIndex();
            volumeStationOverview volumePositionOverview = volumeStationOverviewBindingSource.DataSource as volumeStationOverview;
            if (volumePositionOverview != null)
            {
                (volumePositionOverview).StationdetailList[indexStations].ClearVariableList();
                (volumePositionOverview).ClearEmptyStation((volumePositionOverview).StationdetailList[indexStations].Station);
                volumeStationOverviewBindingSource.DataSource = volumePositionOverview;
            }
            gridControl_StationsVerwaltung.RefreshDataSource();
            Refresh();
            Update();
            DataChanged("StationenVariableDeleteAll");
        }

        /// <summary>
        /// Raised after each menu action with one of the keys StationenVariableDelete,
        /// StationenVariableAdd, StationenMacroDeleteAll or StationenVariableDeleteAll.
        /// </summary>
        public event GARVOTORStationOverviewDataChangedHandler DataChanged;
    }
}
