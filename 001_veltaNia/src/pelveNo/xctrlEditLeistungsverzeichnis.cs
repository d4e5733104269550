/*
 * Shows the positions of a Leistungsverzeichnis in a checkable tree, lets the user choose which to
 * keep, and on OK edits that same object in place. On load the tree gets three read-only columns
 * and its data from _sourceLV, and then every node is checked. Child nodes are rebuilt whenever a
 * node expands, and each child's check state comes from _DictUncheckedNodes. AfterCheckNode fills
 * that dictionary for the checked node and all its descendants in the data model, so a collapsed
 * subtree keeps the user's choice. On OK, positions of unchecked nodes are removed from _sourceLV,
 * positions passed to SetAdditionalPositionStufen are merged in, Accepted subscribers run, and the
 * parent form is closed; Cancel only closes the form.
 */
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using garvotor_Imagemanagement;
using sytaTec;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace pelveNo
{
    public partial class xctrlEditLeistungsverzeichnis : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Backing delegate for Accepted, invoked once in but_OK_Click after _sourceLV has been
        /// edited.
        /// </summary>
        private Action _acceptedHandler;
        /// <summary>
        /// The list this control edits in place; the constructor guarantees it is never null.
        /// </summary>
        private readonly Leistungsverzeichnis _sourceLV;

        /// <summary>
        /// Holds the last check state of each position, true as well as false. A position missing
        /// from it is treated as checked in BeforeExpand.
        /// </summary>
        private Dictionary<PositionStufe, bool> _DictUncheckedNodes = new Dictionary<PositionStufe, bool>();

        /// <summary>
        /// Positions merged into _sourceLV on OK. Stays empty unless SetAdditionalPositionStufen is
        /// called, in which case OK only removes positions.
        /// </summary>
        private List<PositionStufe> additionalPositionsStufen = new List<PositionStufe>();

        public event Action Accepted
        {
            add
            {
                // Lock-free add: take a snapshot, combine it with the new handler, and store the
                // result only if the field still equals the snapshot. CompareExchange returns the
                // current value, so if another thread changed it in between, the loop retries with
                // that newer value.
                Action HandlerLocal = this._acceptedHandler;
                Action HandlerIlluminanceChanged;
                do
                {
                    HandlerIlluminanceChanged = HandlerLocal;
                    Action handlerCombine = (Action)Delegate.Combine((Delegate)HandlerIlluminanceChanged, (Delegate)value);
                    HandlerLocal = System.Threading.Interlocked.CompareExchange<Action>(ref this._acceptedHandler, handlerCombine, HandlerIlluminanceChanged);
                }
                while ((object)HandlerLocal != (object)HandlerIlluminanceChanged);
            }
            remove
            {
                Action HandlerLocal = this._acceptedHandler;
                Action HandlerIlluminanceChanged;
                do
                {
                    HandlerIlluminanceChanged = HandlerLocal;
                    // Same retry loop as add. Removing a handler that is not subscribed leaves the
                    // list as it was, because Delegate.Remove then returns the source unchanged.
                    Action handlerRemove = (Action)Delegate.Remove((Delegate)HandlerIlluminanceChanged, (Delegate)value);
                    HandlerLocal = System.Threading.Interlocked.CompareExchange<Action>(ref this._acceptedHandler, handlerRemove, HandlerIlluminanceChanged);
                }
                while ((object)HandlerLocal != (object)HandlerIlluminanceChanged);
            }
        }

        public xctrlEditLeistungsverzeichnis(Leistungsverzeichnis sourceLv)
        {
            // Checked before InitializeComponent, so a null list fails before any control is
            // created.
            _sourceLV = sourceLv ?? throw new ArgumentNullException(nameof(sourceLv));
            InitializeComponent();

            // Must follow InitializeComponent because it assigns images to controls created there.
            SetIcons();
        }

        private void SetIcons()
        {
            // At design time the image management singleton is not used.
            if (this.DesignMode)
            {
                return;
            }
            this.layoutControlGroup3.CaptionImage = garvotor_Imagemanagement.Management._Instance.GetImage("data", true, 24, 24);
            this.but_AlleAuswaehlen.Image = garvotor_Imagemanagement.Management._Instance.GetImage("check", true, 24, 24);
            this.but_AlleAbwaehlen.Image = garvotor_Imagemanagement.Management._Instance.GetImage("uncheck", true, 24, 24);
            this.but_Cancel.Image = garvotor_Imagemanagement.Management._Instance.GetImage("078_Cancel_16x16_72", true, 24, 24);
            this.but_OK.Image = garvotor_Imagemanagement.Management._Instance.GetImage("040_OK_16x16_72", true, 24, 24);
        }

        private void xctrlImportLvPosition_Load(object sender, EventArgs e)
        {
            // The data source must be set first, so the check-all call finds the nodes it should
            // check.
            this.setDataSource();
            Functions._Instance.setAllTreeListNodesCheckState(true, this.treeListImportPositionen);
        }

        private void setDataSource()
        {
            DevExpress.XtraTreeList.Columns.TreeListColumn tlkolOZ = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            tlkolOZ.Caption = "OZ.";
            tlkolOZ.FieldName = "OZ.";
            tlkolOZ.MinWidth = 80;
            tlkolOZ.Name = "tlkol_oz_a1";
            tlkolOZ.Visible = true;
            tlkolOZ.VisibleIndex = 0;
            tlkolOZ.OptionsColumn.ReadOnly = true;

            DevExpress.XtraTreeList.Columns.TreeListColumn tlkolType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            tlkolType.Caption = "Type";
            tlkolType.FieldName = "Type";
            tlkolType.MinWidth = 45;
            tlkolType.Width = 50;
            tlkolType.Name = "tlkol_Type";
            tlkolType.Visible = true;
            // Visible indexes put the columns on screen in the order OZ., Kurz, Type, even though
            // they are added as OZ., Type, Kurz.
            tlkolType.VisibleIndex = 2;
            tlkolType.OptionsColumn.ReadOnly = true;

            DevExpress.XtraTreeList.Columns.TreeListColumn tlkolKurzletzt = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            tlkolKurzletzt.Caption = "Kurz";
            tlkolKurzletzt.FieldName = "Kurz";
            tlkolKurzletzt.MinWidth = 40;
            tlkolKurzletzt.Name = "tlkol_kurzletzt";
            tlkolKurzletzt.Visible = true;
            tlkolKurzletzt.VisibleIndex = 1;
            tlkolKurzletzt.OptionsColumn.ReadOnly = true;

            // Clearing nodes and columns first means a repeated call rebuilds the tree instead of
            // adding duplicate columns.
            this.treeListImportPositionen.Nodes.Clear();
            this.treeListImportPositionen.Columns.Clear();
            this.treeListImportPositionen.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
                tlkolOZ,
                tlkolType,
                tlkolKurzletzt
                });

            Functions._Instance.setTreeListData(this._sourceLV.PositionsStufen, ref this.treeListImportPositionen);

        }
        public void SetAdditionalPositionStufen(List<PositionStufe> additionalList)
        {
            additionalPositionsStufen = additionalList;
        }
        /// <summary>
        /// Walks the nodes the tree holds right now, depth first, and removes each unchecked node's
        /// position from _sourceLV by its ValueOZ. The result of RemovePosition is not used. The
        /// walk still goes into the child nodes of a removed node.
        /// </summary>
        private void RemoveUncheckedFromImportData(TreeListNodes nodes)
        {
            for (int i = 0; i < nodes.Count; i++)
            {
                if (!nodes[i].Checked)
                {
                    bool success = _sourceLV.RemovePosition((nodes[i].Tag as PositionStufe).ValueOZ);
                }
                RemoveUncheckedFromImportData(nodes[i].Nodes);
            }
        }
        private void addAdditionalPositions()
        {
            // Each additional position is compared with every top-level position, without stopping
            // at the first match. If none has the same ValueOZ, the position is appended at top
            // level.
            foreach (var additionalPosition in additionalPositionsStufen)
            {
                bool isAlreadyPosition = false;
                for (int i = 0; i < _sourceLV.PositionsStufen.Count; i++)
                {
                    if (addAdditionalPositions(_sourceLV.PositionsStufen[i], additionalPosition))
                    {
                        isAlreadyPosition = true;
                    }
                }
                if (!isAlreadyPosition)
                {
                    _sourceLV.AddPosition(additionalPosition);
                }
            }
        }
        /// <summary>
        /// Returns true only when both ValueOZ match. Children are merged only when both sides have
        /// children; otherwise only SetDataByOther runs. Example: import 01 has child 01.01 and
        /// additional 01 has 01.01 and 01.02. Then 01.01 is merged recursively, 01.02 is added
        /// under import 01, and afterwards 01 takes its data from the additional 01.
        /// </summary>
        private bool addAdditionalPositions(PositionStufe importPosition, PositionStufe additionalPosition)
        {
            bool isAlreadnyPosition = false;
            if (importPosition.ValueOZ == additionalPosition.ValueOZ)
            {
                if (importPosition.Children.Count > 0 && additionalPosition.Children.Count > 0)
                {
                    foreach (PositionStufe childAdditionalPostion in additionalPosition.Children)
                    {
                        // Reset for each additional child, so a match found for one child does not
                        // count for the next.
                        isAlreadnyPosition = false;
                        for (int i = 0; i < importPosition.Children.Count; i++)
                        {
                            if (addAdditionalPositions(importPosition.Children[i], childAdditionalPostion))
                            {
                                isAlreadnyPosition = true;
                            }
                        }
                        if (!isAlreadnyPosition)
                        {
                            bool success = importPosition.Add(childAdditionalPostion);
                        }
                    }
                }
                importPosition.SetDataByOther(additionalPosition, false);
                isAlreadnyPosition = true;
            }
            return isAlreadnyPosition;
        }

        private void but_OK_Click(object sender, EventArgs e)
        {
            // Removal runs before merging. If an unchecked position has the same OZ as an
            // additional one, it is removed first, so the additional position is added as a new
            // entry instead of being merged.
            this.RemoveUncheckedFromImportData(this.treeListImportPositionen.Nodes);

            addAdditionalPositions();

            // Subscribers run while the control is still open, after _sourceLV holds its final
            // state.
            this._acceptedHandler?.Invoke();
            Functions.CloseParentForm(this, false);
        }

        private void but_Cancel_Click(object sender, EventArgs e)
        {
            Functions.CloseParentForm(this, true);
        }

        private void but_AlleAuswaehlen_Click(object sender, EventArgs e)
        {
            Functions._Instance.setAllTreeListNodesCheckState(true, this.treeListImportPositionen);
        }

        private void but_AlleAbwaehlen_Click(object sender, EventArgs e)
        {
            Functions._Instance.setAllTreeListNodesCheckState(false, this.treeListImportPositionen);
        }

        private void treeListImportPositionen_NodeCellStyle(object sender, DevExpress.XtraTreeList.GetCustomNodeCellStyleEventArgs e)
        {
            // Shades rows by depth: level 0 passes 0, level 2 passes 20 to
            // getGrayColorByPercentValue.
            e.Appearance.BackColor = Functions._Instance.getGrayColorByPercentValue(e.Node.Level * 10);
        }

        private void treeListImportPositionen_ShowingEditor(object sender, CancelEventArgs e)
        {
            // Cancels every cell editor, so no cell text can be edited.
            e.Cancel = true;
        }

        private void treeListImportPositionen_AfterCheckNode(object sender, NodeEventArgs e)
        {
            if (e.Node.Checked)
            {
                // CheckAll and UncheckAll only reach child nodes that already exist in the tree.
                // The dictionary updates below also cover positions whose nodes have not been
                // created yet.
                e.Node.CheckAll();
            }
            else
            {
                e.Node.UncheckAll();
            }

            // Updates the entry if the position is already known, otherwise adds it.
            if (_DictUncheckedNodes.ContainsKey(e.Node.Tag as PositionStufe))
            {
                _DictUncheckedNodes[e.Node.Tag as PositionStufe] = e.Node.Checked;
            }
            else
            {
                _DictUncheckedNodes.Add(e.Node.Tag as PositionStufe, e.Node.Checked);
            }
            SetDescendantCheckState(e.Node.Tag as PositionStufe, e.Node.Checked);
        }

        /// <summary>
        /// Recurses over the data model's Children rather than tree nodes, writing the same state
        /// into every descendant at any depth.
        /// </summary>
        private void SetDescendantCheckState(PositionStufe posStufe, bool isChecked)
        {
            for (int i = 0; i < posStufe.Children.Count; i++)
            {
                _DictUncheckedNodes[posStufe.Children[i]] = isChecked;
                SetDescendantCheckState(posStufe.Children[i], isChecked);
            }
        }

        private void treeListImportPositionen_BeforeExpand(object sender, DevExpress.XtraTreeList.BeforeExpandEventArgs e)
        {
            if (e.Node != null)
            {
                if (e.Node.HasChildren)
                {
                    if (e.Node.Tag != null)
                    {
                        if (e.Node.Tag is PositionStufe)
                        {
                            PositionStufe posStufe = e.Node.Tag as PositionStufe;
                            // Child nodes are cleared and rebuilt from posStufe.Children on every
                            // expand, so expanding twice does not create duplicates and rebuilt
                            // nodes pick up the latest states.
                            e.Node.Nodes.Clear();
                            for (int i = 0; i < posStufe.Children.Count; i++)
                            {
                                bool isChecked = true;

                                // TryGetValue sets isChecked to false when the key is missing, so
                                // it is set back to true here. Untouched positions stay checked,
                                // which matches the check-all done on Load.
                                if (!_DictUncheckedNodes.TryGetValue(posStufe.Children[i], out isChecked))
                                {
                                    isChecked = true;
                                }

                                Functions._Instance.setTreeNodeFromStufe(posStufe.Children[i], ref this.treeListImportPositionen, e.Node).Checked = isChecked;
                            }
                        }
                    }
                }
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer components only when called from Dispose(), not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
