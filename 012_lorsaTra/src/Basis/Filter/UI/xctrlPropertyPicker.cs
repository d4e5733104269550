using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace lorsaTra.Basis.Filter.UI.PopUps
{
    /// <summary>
    /// Lists the given property columns to be checked; only deletable ones can be checked.
    /// Accepting raises OnUserAccept with the checked properties; IsValid tells whether any was.
    /// </summary>
    public class xctrlPropertyPicker : DevExpress.XtraEditors.XtraUserControl
    {
        private CheckedListBoxControl checkedListBoxProperties;
        private SimpleButton simpleButtonAccept;

        public xctrlPropertyPicker(object object1)
        {
            InitializeComponent();
            foreach (PropertySelection selection in (object1 as IEnumerable<PropertySelection>) ?? Enumerable.Empty<PropertySelection>())
            {
                checkedListBoxProperties.Items.Add(new CheckedListBoxItem(selection, selection.PropertyColumnCaption + " (" + selection.PropertyTypeString + ")", CheckState.Unchecked, selection.IsDeletable));
            }
        }

        public System.Collections.Generic.List<selneVo.PropertyBase> GetSelected()
        {
            return checkedListBoxProperties.Items.Where(i => i.CheckState == CheckState.Checked).Select(i => ((PropertySelection)i.Value).Property).ToList();
        }

        public bool IsValid { get; set; }

        public event System.Action<object,object> OnUserAccept;

        private void simpleButtonAccept_Click(object sender, EventArgs e)
        {
            List<selneVo.PropertyBase> selected = GetSelected();
            IsValid = selected.Count > 0;
            OnUserAccept?.Invoke(this, selected);
        }

        private void InitializeComponent()
        {
            checkedListBoxProperties = new CheckedListBoxControl { Name = "checkedListBoxProperties", Dock = DockStyle.Fill, CheckOnClick = true };
            simpleButtonAccept = new SimpleButton { Name = "simpleButtonAccept", Text = "OK", Dock = DockStyle.Bottom };
            simpleButtonAccept.Click += simpleButtonAccept_Click;
            Controls.Add(checkedListBoxProperties);
            Controls.Add(simpleButtonAccept);
            Name = "xctrlPropertyPicker";
        }
    }
}
