/*
 * Keeps a list of variable value changes placed at stations and shows them in a read-only grid.
 * The control owns one VolumeMacroStation whose Variables list is bound from construction.
 * SetFilter swaps in a separate object holding only a station window, and ResetFilter binds the
 * full object again. Additions and clears act on the full object, so while a filter is bound the
 * grid shows them only after ResetFilter.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace lorsaTra.Basis
{
    public partial class xctrlVolumeMacroStationVariable : XtraUserControl
    {
        #region Konstrukoren
        RefreshHelper refreshHelperGridView_MacroStationenRange;
        public xctrlVolumeMacroStationVariable()
        {
            InitializeComponent();

            // Constructed after InitializeComponent because it needs gridView1.
            refreshHelperGridView_MacroStationenRange = new RefreshHelper(gridView1, "Basis.xctrlVolumeMacroStationVariable");

            // The designer binds to the type with DataMember "Variables"; this line replaces it
            // with the live instance so rows show from the start.
            volumeMacroStationBindingSource.DataSource = volumeMacroStation;
        }
        #endregion

        #region Events
        public void SaveMasterViewInfo()
        {
            refreshHelperGridView_MacroStationenRange.SaveViewInfo();
        }
        public void LoadMasterViewInfo()
        {
            refreshHelperGridView_MacroStationenRange.LoadViewInfo();
        }
        #endregion

        #region Methoden
        public void SetFilter(double stationFrom, double stationTill)
        {
            // An empty or reversed window leaves the current binding unchanged.
            if (stationFrom >= stationTill) return;

            VolumeMacroStation _volumeMacroStation = new VolumeMacroStation();
            // Both ends are inclusive: stations 10, 20 and 30 filtered to 15–30 give 20 and 30,
            // sorted by station. The entries are the same objects as in the full list, so edits to
            // them show in both.
            var filteredList = volumeMacroStation.Variables.
                Where(x => x.Station >= stationFrom && x.Station <= stationTill).OrderBy(o => o.Station).ToList();
            _volumeMacroStation.Variables.AddRange(filteredList);

            volumeMacroStationBindingSource.DataSource = _volumeMacroStation;
        }
        public void ResetFilter()
        {
            volumeMacroStationBindingSource.DataSource = volumeMacroStation;
        }
        /// <summary>
        /// Clears in place, so the binding keeps pointing at the same list; RefreshGrid is still
        /// needed for the grid to show the change.
        /// </summary>
        public void ClearStationData()
        {
            volumeMacroStation.Variables.Clear();
        }

        private VolumeMacroStation volumeMacroStation = new VolumeMacroStation();

        public void AddVariableAt(double Startstation, zendeRa.userVariable variable, double newValue)
        {
            // Liste sortieren
            var list = volumeMacroStation.Variables.OrderBy(o => o.Station).ToList();

            // Appended at the end, with no check for an existing entry at the same station or for
            // the same variable.
            volumeMacroStation.Variables.Add(new StationVariable() { Station = Startstation, UserVariable = variable, NewValue = newValue });

            RefreshGrid();
        }

        public void RefreshGrid()
        {
            gridControl_MarkStationVariable.RefreshDataSource();
            gridControl_MarkStationVariable.Refresh();
        }
        public StationVariable GetFocusedStationVariable()
        {
            if (this.gridView1.GetFocusedRow() is StationVariable markStationVariable)
                return markStationVariable;

            return null;
        }
        /// <summary>
        /// Counts the full list, whatever filter is bound.
        /// </summary>
        internal bool HasData()
        {
            return this.volumeMacroStation.Variables.Count > 0;
        }
        internal void ClearVariableStationData()
        {
            // Replacing the object means the binding must be rebuilt. Clearing, nulling and
            // re-setting DataSource, then DataMember, points the grid at the new Variables list.
            this.volumeMacroStation = new VolumeMacroStation();

            this.volumeMacroStationBindingSource.Clear();
            this.volumeMacroStationBindingSource.DataSource = null;
            this.volumeMacroStationBindingSource.DataSource = this.volumeMacroStation;
            this.volumeMacroStationBindingSource.DataMember = "Variables";
        }

        #endregion
    }
    /// <summary>
    /// Wrapper whose Variables property is the binding member named in the designer.
    /// </summary>
    public class VolumeMacroStation           // M-S-Variablen
    {
        List<StationVariable> variables = new List<StationVariable>();

        #region Properties
        public List<StationVariable> Variables { get => variables; set => variables = value; }
        #endregion
    }
    /// <summary>
    /// One row: the station where the variable takes NewValue. A new instance starts at station 0
    /// with a fresh userVariable.
    /// </summary>
    public class StationVariable
    {
        #region Konstrukren
        double station = new double();
        zendeRa.userVariable userVariable = new zendeRa.userVariable();
        double newValue = new double();
        #endregion

        #region Properties
        public double Station { get => station; set => station = value; }
        public zendeRa.userVariable UserVariable { get => userVariable; set => userVariable = value; }
        public double NewValue { get => newValue; set => newValue = value; }
        #endregion
    }
}
