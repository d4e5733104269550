/*
 * Two drop-down lists for the quantity export filter, disabled until they are filled.
 * fillComboCostUnit and fillComboLocations load the project's display lists and select the first
 * entry. CostUnitId and LocationId then return the chosen ID, or Guid.Empty when nothing usable is
 * selected.
 */
using System;
using System.Windows.Forms;
using sytaTec;

namespace zendaZa.garvotor_d11Export
{
    /// <summary>
    /// Filter of the quantity export: a cost unit and a location picked from the project's lists.
    /// </summary>
    public class xCtrlFilterCrit : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// DropDownList style lets the user pick only listed entries, so SelectedItem is always one
        /// of the added objects or null.
        /// </summary>
        private readonly ComboBox comboCostUnit = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Enabled = false };
        private readonly ComboBox comboLocation = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Enabled = false };

        public xCtrlFilterCrit()
        {
            Label labelCostUnit = new Label { Text = "Kostenträger" };
            Label labelLocation = new Label { Text = "Ort" };
            labelCostUnit.SetBounds(3, 6, 90, 20);
            comboCostUnit.SetBounds(96, 3, 360, 21);
            labelLocation.SetBounds(3, 36, 90, 20);
            comboLocation.SetBounds(96, 33, 360, 21);
            Controls.AddRange(new Control[] { labelCostUnit, comboCostUnit, labelLocation, comboLocation });
        }

        public Guid CostUnitId
        {
            // An entry flagged IsEmptyItem gives Guid.Empty, the same as having no selection at
            // all.
            get { return comboCostUnit.SelectedItem is Kostentraeger.Basis basis && !basis.IsEmptyItem ? basis.ID : Guid.Empty; }
        }

        public Guid LocationId
        {
            get { return comboLocation.SelectedItem is Garvotor_Location location ? location.ID : Guid.Empty; }
        }

        public void fillComboCostUnit()
        {
            comboCostUnit.Items.Clear();
            foreach (Kostentraeger.Basis basis in Kostentraeger._Instance._KostentraegerBasisDisplay)
                comboCostUnit.Items.Add(basis);
            // Setting SelectedIndex to 0 throws ArgumentOutOfRangeException when the display list
            // was empty; otherwise the first entry becomes the default.
            comboCostUnit.SelectedIndex = 0;
            comboCostUnit.Enabled = true;
        }

        public void fillComboLocations()
        {
            comboLocation.Items.Clear();
            foreach (Garvotor_Location location in Garvotor_Locations.Instance.LocationListDisplay)
                comboLocation.Items.Add(location);
            // Same steps as for cost units; a location entry has no empty flag, so the first
            // location is always a real choice.
            comboLocation.SelectedIndex = 0;
            comboLocation.Enabled = true;
        }
    }
}
