/*
 * Three selection controls sit on three tabs, one tab each. The _selections list is kept
 * index-aligned with the tab pages, so CurrentSelection is the control of the selected tab.
 * SetData stores the settings, shows or hides the bar buttons and passes the axis to all three
 * selections. Add goes through the current selection, while move, remove, tab changes and height
 * changes go to the delegates in the stored settings.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using solsaBex;

namespace talneRa
{
    /// <summary>
    /// Station input of an axis object: one station, an interval or the axis' special stations,
    /// each on its own tab, with a bar to add, move and remove stations.
    /// </summary>
    public class xctrlStationOperations : DevExpress.XtraEditors.XtraUserControl
    {
        private readonly XtraTabControl _tabControl = new XtraTabControl { Dock = DockStyle.Fill, Name = "tabControlStations" };
        private readonly FlowLayoutPanel _bar = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 34, Name = "panelBar" };
        private readonly SimpleButton _buttonAdd = new SimpleButton { Name = "simpleButtonAdd", Text = "Hinzufügen", Width = 110 };
        private readonly SimpleButton _buttonMove = new SimpleButton { Name = "simpleButtonMove", Text = "Verschieben", Width = 110 };
        private readonly SimpleButton _buttonRemove = new SimpleButton { Name = "simpleButtonRemove", Text = "Entfernen", Width = 110 };
        /// <summary>
        /// AddSelection adds each control here in the same step as its tab page, so index i here is
        /// tab i.
        /// </summary>
        private readonly List<xctrlStationSelectionBase> _selections = new List<xctrlStationSelectionBase>();
        /// <summary>
        /// Default settings let the buttons and tab events run before SetData: with unset
        /// delegates, the ?.Invoke calls do nothing.
        /// </summary>
        private StationSelectionSettings _settings = new StationSelectionSettings();

        public xctrlStationOperations()
        {
            Name = "xctrlStationOperations";
            // This order fixes the tab indices: single station 0, interval 1, special stations 2.
            AddSelection("Station", new xctrlStationSelectionSingle());
            AddSelection("Intervall", new xctrlStationSelectionInterval());
            AddSelection("Besondere Stationen", new xctrlStationSelectionSpecial());
            _bar.Controls.AddRange(new Control[] { _buttonAdd, _buttonMove, _buttonRemove });
            // Adding is handled by the current tab's selection control. Moving and removing only
            // call the settings' delegates.
            _buttonAdd.Click += (s, e) => CurrentSelection.CallStationAdding();
            _buttonMove.Click += (s, e) => _settings.StationMoving?.Invoke();
            _buttonRemove.Click += (s, e) => _settings.StationRemoving?.Invoke();
            // The height is recomputed before SelectionChanged fires, because each tab can need a
            // different minimum height.
            _tabControl.SelectedIndexChanged += (s, e) => { ChangeTabControlHeight(); _settings.SelectionChanged?.Invoke(); };
            // The tab control is added first, so the top bar docks first and the tabs fill the
            // space below it.
            Controls.Add(_tabControl);
            Controls.Add(_bar);
        }

        private void AddSelection(string text, xctrlStationSelectionBase selection)
        {
            var page = new XtraTabPage(text);
            selection.Dock = DockStyle.Fill;
            page.Controls.Add(selection);
            _tabControl.TabPages.Add(page);
            _selections.Add(selection);
        }

        private xctrlStationSelectionBase CurrentSelection
        {
            // SelectedIndex is -1 when no tab is selected. Math.Max maps that to the first tab
            // instead of letting the list index fail.
            get { return _selections[Math.Max(0, _tabControl.SelectedIndex)]; }
        }

        public void ChangeTabControlHeight()
        {
            // The needed height is the bar height (only when ShowBar is set), plus the tab header
            // height, plus the current selection's MinHeight, plus 10. For example, 34 + 21 + 100
            // + 10 = 165, or 131 without the bar. The value only goes to HeightChanged; nothing is
            // resized here.
            _settings.HeightChanged?.Invoke((_settings.ShowBar ? _bar.Height : 0) + _tabControl.ItemSize.Height + CurrentSelection.MinHeight + 10);
        }

        /// <summary>
        /// True when the current tab's entries are valid (errors are shown at the editors).
        /// </summary>
        public bool CheckInput()
        {
            // The checker works on the parent form, or on this control when it is not on a form
            // yet.
            var check = new CheckControlsInput(ParentForm ?? (ContainerControl)this);
            // Only the current tab's value controls are checked; entries on the other tabs are
            // ignored.
            foreach (var control in CurrentSelection.GetControlValues())
                check._NumericControls.Add(control.Key, control.Value);
            // The checker reports whether errors exist, so the result is inverted.
            return !check.CheckNumericControlsForErrors();
        }

        public IEnumerable<IAxisStation> GetSelectedStations(bool callError)
        {
            // Stations come only from the selected tab. callError is passed through to that tab's
            // control.
            return CurrentSelection.GetSelectedStations(callError);
        }

        public void RefreshByAxisObject(calvaTec.DataStructures.gmStationedArea gmStationedArea1)
        {
            _selections.ForEach(s => s.RefreshByAxisObject(gmStationedArea1));
        }

        public void SetData(calvaTec.DataStructures.gmStationedArea gmStationedArea1, talneRa.StationSelectionSettings stationSelectionSettings2)
        {
            // This and the next two public overloads only cast their object to IAxisObject and
            // share the private SetData.
            SetData((IAxisObject)gmStationedArea1, stationSelectionSettings2);
        }

        public void SetData(brisaVia.SupplyPipe supplyPipe1, talneRa.StationSelectionSettings stationSelectionSettings2)
        {
            SetData((IAxisObject)supplyPipe1, stationSelectionSettings2);
        }

        public void SetData(AchsManager.Data.AxisObject axisObject1, talneRa.StationSelectionSettings stationSelectionSettings2)
        {
            SetData((IAxisObject)axisObject1, stationSelectionSettings2);
        }

        private void SetData(IAxisObject axis, StationSelectionSettings settings)
        {
            // The new settings replace the old ones entirely, including the delegates the buttons
            // and tab change call.
            _settings = settings;
            _bar.Visible = settings.ShowBar;
            _buttonAdd.Visible = settings.ShowBarAddButton;
            _buttonMove.Visible = settings.ShowBarMoveButton;
            _buttonRemove.Visible = settings.ShowBarRemoveButton;
            // All three tabs receive the axis and settings, not only the visible one, so switching
            // tabs later needs no new SetData.
            _selections.ForEach(s => s.SetData(axis, settings));
        }
    }
}
