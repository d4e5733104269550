/*
 * Builds the four labelled editors of the "Line Data" group (name, line group, code and line
 * style) from the line source of the current master project. Properties read their current values
 * back, falling back to empty strings or the none line style. The line group list keeps in step
 * with the line source: groups added there are added and selected, and removed ones are dropped,
 * until the group editor is disposed.
 */
using C = MelreRen.xctrlLineEnter;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using zendaZa.Interactive;
using ObreDex;
using torvaRel;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace LineConstructionProto
{
    public sealed class LineSourceControlGroup : IInteractiveLineControlGroup
    {
        private readonly HashSet<string> _groupNames;

        private readonly TextEdit _nameEdit;

        private readonly C _lineStylesEdit;
        
        private readonly ComboBoxEdit _lineGroupEdit;
        private readonly ComboBoxEdit _lineCodeEdit;
        
        public LineSourceControlGroup()
        {
            _groupNames = [];
            
            CommonDataLineSource lineSource = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject
                .LineSource;
            
            _nameEdit = new TextEdit
            {
                EditValue = "Line-1"
            };
            // Group names are collected once here, and duplicate names collapse to one entry in
            // both the set and the combo list.
            _groupNames = new HashSet<string>(lineSource.LineGroupList.Select(g => g.Name));

            _lineGroupEdit = new ComboBoxEdit();
            _lineGroupEdit.Properties.Items.AddRange(_groupNames.ToArray());
            _lineGroupEdit.Properties.EditValueChanging += (x, args) =>
            {
                // Any null or empty new value is stored as "", so LineGroupName sees an empty
                // string rather than null.
                if (args.NewValue is null || string.IsNullOrEmpty(args.NewValue as string))
                    args.NewValue = "";
            };
            _lineGroupEdit.EditValue = lineSource.CurrentLineGroup?.Name;
            
            
            // These handlers are unsubscribed when the group editor is disposed, so the line
            // source does not keep this instance reachable afterwards.
            lineSource.GroupAdded += AddToGroups;
            lineSource.GroupRemoving += RemoveGroup;
            _lineGroupEdit.Disposed += (x, args) =>
            {
                lineSource.GroupAdded -= AddToGroups;
                lineSource.GroupRemoving -= RemoveGroup;
            };
            
            _lineCodeEdit = new ComboBoxEdit();
            // Codes come from every line in every group, skipping null and empty ones; Distinct
            // applies within each group before the lists are joined.
            _lineCodeEdit.Properties.Items.AddRange
            (
                lineSource.LineGroupList
                    .SelectMany
                    (g => g.GetAllLines()
                        .Select(l => l.LineCode)
                        .Except([null, ""]).Distinct()
                    ).ToList()
            );

            _lineStylesEdit = new C()
            {
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                AutoSize = true
            };
            _lineStylesEdit.SetControlVisibility(true, false);
            _lineStylesEdit.UpdateSize(true);
            // A width of 0 leaves the width unlimited, while the height is capped at the size
            // computed by UpdateSize.
            _lineStylesEdit.MaximumSize = new Size(0, _lineStylesEdit.Size.Height);
            
            Items =
            [
                (_nameEdit, "Name"),
                (_lineGroupEdit, "Line Group"),
                (_lineCodeEdit, "Code"),
                (_lineStylesEdit, "Definition"),
            ];
        }

        /// <summary>
        /// Items always holds four entries, so Empty is false and Count is 4.
        /// </summary>
        public bool Empty => Items.Count == 0;
        public int Count => Items.Count;
        public bool ForceGroupHeader => true;
        public string GroupHeader => "Line Data";
        public bool Expanded => true;
        public IReadOnlyList<(Control, string)> Items { get; }
        
        public string LineName => _nameEdit.EditValue as string ?? string.Empty;
        public string LineGroupName => _lineGroupEdit.EditValue as string ?? "";
        public GARVOTORStyleLine LineStyle => _lineStylesEdit.GetOrCreateLineStyle() ?? StyleManagement.NoneLinestyle;
        public string LineCode => _lineCodeEdit.EditValue as String ?? string.Empty;
        public bool EnableLabel => _lineStylesEdit.LabelingFlag;

        private void AddToGroups(CommonDataLineGroupBase g)
        {
            string name = g.Name ?? string.Empty;
            // A name already in the set is ignored, so a repeated GroupAdded neither duplicates
            // the entry nor changes the selection; a null name is stored as the empty string.
            if (!_groupNames.Add(name)) return;

            int index = _lineGroupEdit.Properties.Items.Add(name);
            _lineGroupEdit.EditValue = name;
        }

        private void RemoveGroup(CommonDataLineGroupBase g)
        {
            if (!_groupNames.Remove(g.Name)) return;
            _lineGroupEdit.Properties.Items.Remove(g.Name);
            // The selection moves only when the removed group was the one shown. It then goes to
            // another remaining name, or to null when none is left, which LineGroupName reads as
            // an empty string.
            if (_lineGroupEdit.Text == g.Name)
                _lineGroupEdit.EditValue = _groupNames.FirstOrDefault();
        }
    }
}
