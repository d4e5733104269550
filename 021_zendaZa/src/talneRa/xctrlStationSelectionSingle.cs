/*
 * Single-station variant with one numeric editor, a pick button and an optional add button.
 * SetData applies the base settings first, then the decimal mask and the add button's visibility.
 * GetSelectedStations turns the typed display value into an axis station through the current axis.
 * Editor changes raise SelectionChanged. Enter or the add button raise StationAdding and then
 * clear the editor.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Data.Mask;
using solsaBex;

namespace talneRa
{
    public partial class xctrlStationSelectionSingle : xctrlStationSelectionBase
    {
        public xctrlStationSelectionSingle()
        {
            InitializeComponent();
            InitializeData();
        }

        protected override void SetIcons()
        {
            this.simpleButtonSelectStation.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(garvotor_Imagemanagement.ImageRegistry.SelectStation, true, 24, 24);
            this.simpleButtonAddStation.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(garvotor_Imagemanagement.ImageRegistry.Add, true, 24, 24);
        }

        #region Overrides

        public override bool SetData(IAxisObject axis, StationSelectionSettings settings)
        {
            bool isSet = base.SetData(axis, settings);
            // This must follow base.SetData, which updates _decimalFormat. With DecimalFormat
            // "0.000", the mask becomes "0.000" and the editor shows three decimals.
            this.textEditStation.Properties.MaskSettings.Set("mask", _decimalFormat);
            this.lci_simpleButtonAddStation.Visibility = settings.ShowAddButton ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // The spacer above the add button shares its visibility, so no gap remains when the
            // button is hidden.
            this.emptySpaceItem1.Visibility = this.lci_simpleButtonAddStation.Visibility;

            return isSet;
        }

        public override Dictionary<Control, CheckControlsInput.ValueType> GetControlValues()
        {
            Dictionary<Control, talneRa.CheckControlsInput.ValueType> controlsValue = new Dictionary<Control, talneRa.CheckControlsInput.ValueType>();
            // The editor is the only control checked, and it must not be empty.
            controlsValue.Add(textEditStation, talneRa.CheckControlsInput.ValueType.NonEmpty);
            return controlsValue;
        }

        public override IEnumerable<IAxisStation> GetSelectedStations(bool callError = false)
        {
            if (this.textEditStation.EditValue == null)
            {
                return new List<IAxisStation>();
            }

            // The mask's value type is double, so a non-null EditValue is cast directly.
            double station = (double)this.textEditStation.EditValue;

            if (_currentAxis == null)
            {
                return new List<IAxisStation>();
            }

            // The editor holds a display station. The axis converts it to an axis value, and
            // GetSelectedStation resolves that value, with callError passed through.
            station = _currentAxis.TransformDisplayStationValueToAxis(station);

            return new List<IAxisStation>() { _currentAxis.GetSelectedStation(station, callError) };
        }
        #endregion

        #region Events

        private void simpleButtonSelectStation_Click(object sender, EventArgs e)
        {
            // Clearing first means a cancelled pick, where SelectStation gets null, leaves the
            // editor empty.
            this.textEditStation.EditValue = null;
            this.SelectStation(this.textEditStation);
        }

        private void textEditStation_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter with text present triggers an add.
            if (e.KeyCode != Keys.Enter || this.textEditStation.Text == string.Empty)
            {
                return;
            }

            // Adding clears the editor. SelectStation then asks for the next station to fill it.
            this.CallStationAdding();
            this.SelectStation(this.textEditStation);
        }

        private void editor_EditValueChanged(object sender, EventArgs e)
        {
            this.CallSelectionChanged();
        }

        private void simpleButtonAddStation_Click(object sender, EventArgs e)
        {
            this.CallStationAdding();
        }

        protected override void ClearSelection()
        {
            // The reset sits between a false and a true InputControlling call. Nulling the value
            // may raise SelectionChanged in between through editor_EditValueChanged.
            this.CallInputControlling(false);
            this.textEditStation.EditValue = null;
            this.CallInputControlling(true);
        }
        #endregion

    }
}
