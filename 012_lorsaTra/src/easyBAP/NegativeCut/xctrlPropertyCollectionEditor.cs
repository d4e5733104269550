using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using selneVo;

namespace lorsaTra.easyBAP.NegativeCut
{
    /// <summary>
    /// Edits a set of properties: one check box per property of the set and per suggested property
    /// (one per name and type, by the set's comparer), those of the set checked. OK makes the set
    /// hold the checked ones (suggestions as copies) and raises Accepted; Cancel leaves it unchanged.
    /// </summary>
    public class xctrlPropertyCollectionEditor : DevExpress.XtraEditors.XtraUserControl
    {
        private readonly CheckedListBoxControl checkedListBoxControlProperties = new CheckedListBoxControl { Name = "checkedListBoxControlProperties", Dock = DockStyle.Fill };
        private readonly SimpleButton simpleButtonOK = new SimpleButton { Name = "simpleButtonOK", Text = "OK", Dock = DockStyle.Bottom };
        private readonly SimpleButton simpleButtonCancel = new SimpleButton { Name = "simpleButtonCancel", Text = "Abbrechen", Dock = DockStyle.Bottom };

        public xctrlPropertyCollectionEditor(System.Collections.Generic.HashSet<selneVo.PropertyBase> hashSet1, System.Collections.Generic.IEqualityComparer<selneVo.PropertyBase> iEqualityComparer2, System.Collections.Generic.List<selneVo.PropertyBase> list3)
        {
            Name = "xctrlPropertyCollectionEditor";
            Size = new System.Drawing.Size(350, 300);
            Controls.Add(checkedListBoxControlProperties);
            Controls.Add(simpleButtonCancel);
            Controls.Add(simpleButtonOK);
            foreach (var property in hashSet1.Concat(list3).Distinct(iEqualityComparer2))
            {
                var state = hashSet1.Contains(property) ? CheckState.Checked : CheckState.Unchecked;
                checkedListBoxControlProperties.Items.Add(new CheckedListBoxItem(property, $"{property.Name} ({property.TypeDisplayName})", state));
            }
            simpleButtonOK.Click += (s, e) =>
            {
                var chosen = checkedListBoxControlProperties.CheckedItems.Cast<CheckedListBoxItem>()
                    .Select(i => (PropertyBase)i.Value)
                    .Select(p => hashSet1.TryGetValue(p, out var own) ? own : p.CloneBase())
                    .ToList();
                hashSet1.Clear();
                hashSet1.UnionWith(chosen);
                Accepted?.Invoke(chosen.AsReadOnly());
            };
            simpleButtonCancel.Click += (s, e) => Cancelled?.Invoke();
        }

        public event System.Action<System.Collections.Generic.IReadOnlyList<selneVo.PropertyBase>> Accepted;

        public event System.Action Cancelled;
    }
}
