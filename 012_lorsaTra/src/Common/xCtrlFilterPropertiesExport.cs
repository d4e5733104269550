/*
 * Lists export properties with checkboxes, sorted by CombinedName and all checked, above OK and
 * Cancel buttons. It must be hosted in a form, because both buttons set and close ParentForm. OK
 * copies the checked entries into Result first; Cancel leaves Result as it was.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using prirozo;

namespace lorsaTra.Common
{
    /// <summary>
    /// The properties an export would write, one check each (all checked at first); Result holds
    /// the checked ones once the choice is accepted, and stays null when it is cancelled.
    /// </summary>
    public class xCtrlFilterPropertiesExport : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// CheckOnClick toggles an item with a single click rather than first selecting it.
        /// </summary>
        private readonly CheckedListBoxControl checkedListBoxProperties = new CheckedListBoxControl { Dock = DockStyle.Fill, Name = "checkedListBoxProperties", CheckOnClick = true };
        private readonly PanelControl panelButtons = new PanelControl { Dock = DockStyle.Bottom, Height = 34, Name = "panelButtons" };
        private readonly SimpleButton butOK = new SimpleButton { Name = "butOK", Text = "OK", Dock = DockStyle.Right, Width = 90 };
        private readonly SimpleButton butCancel = new SimpleButton { Name = "butCancel", Text = "Abbrechen", Dock = DockStyle.Right, Width = 90 };
        /// <summary>
        /// Kept in the same order as the list items, so a checked index maps straight to its
        /// property.
        /// </summary>
        private readonly List<CpixmlExportTool.PropertyBaseCpixml> _properties;

        public xCtrlFilterPropertiesExport(System.Collections.Generic.HashSet<prirozo.CpixmlExportTool.PropertyBaseCpixml> hashSet1)
        {
            Name = "xCtrlFilterPropertiesExport";
            Width = 400;
            Height = 400;
            // A HashSet has no order, so sorting gives a stable display and the index alignment
            // that Result relies on.
            _properties = hashSet1.OrderBy(p => p.CombinedName).ToList();
            foreach (var property in _properties)
                checkedListBoxProperties.Items.Add(property, property.CombinedName, CheckState.Checked, true);
            panelButtons.Controls.Add(butOK);
            panelButtons.Controls.Add(butCancel);
            Controls.Add(checkedListBoxProperties);
            // Added after the list, so the button panel docks to the bottom first and the list
            // fills what is left.
            Controls.Add(panelButtons);
            butOK.Click += (s, e) =>
            {
                // The checked indices are read when OK is clicked, so later checkbox changes do
                // not alter Result.
                Result = checkedListBoxProperties.CheckedIndices.Select(i => _properties[i]).ToList();
                ParentForm.DialogResult = DialogResult.OK;
                ParentForm.Close();
            };
            butCancel.Click += (s, e) =>
            {
                ParentForm.DialogResult = DialogResult.Cancel;
                ParentForm.Close();
            };
        }

        public System.Collections.Generic.IEnumerable<prirozo.CpixmlExportTool.PropertyBaseCpixml> Result { get; set; }
    }
}
