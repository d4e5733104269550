/*
 * A user control that shows a list of billing-criteria container objects as a tree, built from
 * their "ID" and "Parent" fields, with a checkbox on each node. Callers load data with
 * LoadModuleObjects, then use SwitchMode to show either the cost-bearer or the location columns,
 * and CheckAssignedObjects to tick the nodes that match one criterion. The checkbox handlers
 * disable checking for nodes whose container is missing or not selectable. The mouse handlers
 * share four fields, so a plain left click toggles a node's check and dragging across nodes
 * selects and checks each node passed over.
 */
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using ixderen.AssignmentFunctions;
using solsaBex;
using fennoNor.Extensions.Generic;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using BillingCriteriaType = solsaBex.BillingCriteriaExtensions.BillingCriteriaType;

namespace lorsaTra.Basis.BillingCriteria
{
    /// <summary>
    /// Zeigt alle .NET-Objekten einer Selektion/Modul-Liste in einer Baumstruktur.
    /// </summary>
    public class xctrlBasisBillingCriteriaTreeList : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Distinct nodes passed over since the last plain left press; a drag is recognised once
        /// this holds two nodes.
        /// </summary>
        private readonly List<TreeListNode> _hoveredNodes = new List<TreeListNode>();
        /// <summary>
        /// Set by MouseMove once a drag is recognised, so that MouseUp skips its click toggle.
        /// </summary>
        private bool _isMouseHovering = false;
        /// <summary>
        /// True while Ctrl or Shift was held at the last key press; a left press then starts
        /// neither a click nor a drag.
        /// </summary>
        private bool _multiSelectKeyIsActive = false;
        /// <summary>
        /// Set by a plain left press on a node row. MouseMove and MouseUp act only while it is set,
        /// and MouseUp clears it.
        /// </summary>
        private bool _isNodeClicked = false;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraTreeList.TreeList treeList;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;

        public xctrlBasisBillingCriteriaTreeList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lade Module Objekten in die Baumstruktur.
        /// </summary>
        public void LoadModuleObjects<T>(T objectList)
        {
            // Both nodes and columns are cleared, so columns from a previously loaded object type
            // do not remain.
            treeList.Nodes.Clear();
            treeList.Columns.Clear();

            treeList.KeyFieldName = "ID";
            treeList.ParentFieldName = "Parent";

            // With this set, columns are also generated for the key and parent fields.
            treeList.OptionsBehavior.PopulateServiceColumns = true;
            treeList.DataSource = objectList;

            // Each column whose field name matches no property of BillingCriteriaTempContainer
            // gets a visible index one above that of the last column in the collection, which
            // moves it towards the end. The container's properties are read again by reflection
            // for each column.
            treeList.Columns.Where(c =>
            {
                var properties = typeof(BillingCriteriaTempContainer).GetProperties();
                return !properties.Any(p => c.FieldName.Equals(p.Name));
            }).ForEach(c => c.VisibleIndex = treeList.Columns.Last().VisibleIndex + 1);
            treeList.ExpandAll();
        }

        /// <summary>
        /// Switcht zwischen Kostenträgersichtweise -> Ortsträgersichtweise.
        /// Zeigt nur die nötigen Spalten des .NET-Objektes.
        /// </summary>
        public void SwitchMode(BillingCriteriaType criteriaType)
        {
            // Returns without changes when the tree is empty or its first node has no container.
            if (treeList.Nodes.Count == 0)
            {
                return;
            }

            var container = treeList.Nodes.First().GetInternalContainer();

            if (container == null)
            {
                return;
            }

            // The column sets come only from the first node's container, so every row is treated
            // as having the same property layout.
            var costBearerProperties = container.GetBillingCriteriaProperties(BillingCriteriaType.Kostentraeger);
            var locationProperties = container.GetBillingCriteriaProperties(BillingCriteriaType.Ort);
            var invisibleProperties = container.GetInvisibleProperties();

            // A type other than Kostentraeger or Ort leaves both column sets unchanged.
            switch (criteriaType)
            {
                case BillingCriteriaType.Kostentraeger:
                    SetColumnsVisibility(costBearerProperties, true);
                    SetColumnsVisibility(locationProperties, false);
                    break;
                case BillingCriteriaType.Ort:
                    SetColumnsVisibility(costBearerProperties, false);
                    SetColumnsVisibility(locationProperties, true);
                    break;
            }

            // These are hidden last, so a property that is listed both here and in a shown set
            // stays hidden.
            SetColumnsVisibility(invisibleProperties, false);
        }

        /// <summary>
        /// Versteckt/Sichtbar Spalten nach der Filter bedingung properties.
        /// </summary>
        private void SetColumnsVisibility(PropertyDescriptorCollection properties, bool visible)
        {
            // A column is affected when its field name equals the name of any descriptor in the
            // collection; an empty collection changes nothing. The matches are collected with
            // ToList before their Visible flag is set.
            treeList.Columns
                .Where(c => properties.OfType<PropertyDescriptor>()
                    .Any(p => c.FieldName.Equals(p.Name)))
                .ToList()
                .ForEach(c => c.Visible = visible);
        }

        /// <summary>
        ///  Sucht nach dem Aktuellen ID und wählt den CheckBox aus.
        /// </summary>
        public void CheckAssignedObjects(BillingCriteriaType criteriaType, IBillingCriteria? selectedBillingCriteria)
        {
            // Starts the depth-first walk at the root nodes.
            CheckAssignedObjects(treeList.Nodes, criteriaType, selectedBillingCriteria);
        }

        /// <summary>
        ///  Sucht nach dem Aktuellen ID und wählt den CheckBox aus.
        /// </summary>
        private void CheckAssignedObjects(TreeListNodes nodes, BillingCriteriaType criteriaType, IBillingCriteria? selectedBillingCriteria)
        {
            // Every node is re-evaluated, so earlier checks that no longer match are cleared.
            // Nodes without a container keep their state, but their children are still visited.
            foreach (TreeListNode node in nodes)
            {
                var entry = node.GetInternalContainer();

                if (entry != null)
                {
                    // For a type other than Kostentraeger or Ort, the compared ID stays
                    // Guid.Empty.
                    var id = Guid.Empty;

                    switch (criteriaType)
                    {
                        case BillingCriteriaType.Kostentraeger:
                            id = entry.KostentraegerID;
                            break;
                        case BillingCriteriaType.Ort:
                            id = entry.OrtID;
                            break;
                        default:
                            break;
                    }

                    // Example: in Ort mode, a criterion whose ID equals a node's OrtID checks that
                    // node and unchecks the others. A null criterion unchecks every node that has
                    // a container.
                    node.Checked = selectedBillingCriteria != null && selectedBillingCriteria.ID.Equals(id);
                }

                CheckAssignedObjects(node.Nodes, criteriaType, selectedBillingCriteria);
            }
        }

        public void SetNodesChecked(List<IBillingCriteriaContainer> objectList, bool check)
        {
            // Hands the list and the check flag to SetNodesOfSelectedObjectsChecked on the root
            // nodes.
            var result = treeList.Nodes.SetNodesOfSelectedObjectsChecked(objectList, check);
        }

        /// <summary>
        /// Liefert die übergeordneten Container der Objekte zurück.
        /// </summary>
        public List<BillingCriteriaTempContainer> GetContainer(List<IBillingCriteriaContainer> objectList)
        {
            return treeList.Nodes.GetParentContainer(objectList);
        }

        /// <summary>
        /// Liefert die Ausgewählten Container zurück.
        /// </summary>
        public List<BillingCriteriaTempContainer> GetSelectedObjects()
        {
            // Delegates to a TreeList extension method, which defines what counts as selected.
            return treeList.GetSelectedObjects();
        }

        /// <summary>
        /// Aktuell sichtbare Container-Objekten.
        /// </summary>
        public List<BillingCriteriaTempContainer> GetVisibleObjects()
        {
            return treeList.GetVisibleObjects();
        }

        public void CheckAll()
        {
            treeList.CheckAll();
        }

        public void UncheckAll()
        {
            treeList.UncheckAll();
        }

        public void RefreshTreeListNodes()
        {
            // Rewrites the displayed name cells from the containers without reloading the data
            // source.
            RefreshTreeListNodes(treeList.Nodes);
        }

        private void RefreshTreeListNodes(TreeListNodes nodes)
        {
            foreach (TreeListNode node in nodes)
            {
                // Children are refreshed before their parent.
                RefreshTreeListNodes(node.Nodes);
                var entry = node.GetInternalContainer();

                if (entry != null)
                {
                    // The column is found by the name of the container's runtime property
                    // CostBearerName. If that type has no such property, the name is null, no
                    // column matches, and the cell is left as it is.
                    var column = treeList.Columns.FirstOrDefault(c => c.FieldName.Equals(entry.GetType().GetProperty("CostBearerName")?.Name));

                    if (column != null)
                    {
                        node.SetValue(column, entry.CostBearerName);
                    }

                    // The same lookup is done for LocationName.
                    column = treeList.Columns.FirstOrDefault(c => c.FieldName.Equals(entry.GetType().GetProperty("LocationName")?.Name));

                    if (column != null)
                    {
                        node.SetValue(column, entry.LocationName);
                    }
                }
            }
        }

        private void treeList_CustomDrawNodeCheckBox(object sender, CustomDrawNodeCheckBoxEventArgs e)
        {
            // Draws the checkbox as disabled for the same nodes that BeforeCheckNode refuses, so
            // the look matches the behaviour.
            var entry = e.Node.GetInternalContainer();

            if (entry == null || !entry.IsSelectableObject)
            {
                e.Info.State = ObjectState.Disabled;
            }
        }

        private void treeList_BeforeCheckNode(object sender, CheckNodeEventArgs e)
        {
            var entry = e.Node.GetInternalContainer();

            if (entry == null || !entry.IsSelectableObject)
            {
                // Cancels the check change for nodes without a selectable container.
                e.CanCheck = false;
            }
        }

        private void treeList_AfterCheckNode(object sender, NodeEventArgs e)
        {
            // After each completed check change, the node is passed to the Check extension with
            // true.
            e.Node.Check(true);
        }

        private void treeList_KeyDown(object sender, KeyEventArgs e)
        {
            _multiSelectKeyIsActive = e.Control || e.Shift;
        }

        private void treeList_KeyUp(object sender, KeyEventArgs e)
        {
            // Releasing any key clears the flag, even a key other than Ctrl or Shift.
            _multiSelectKeyIsActive = false;
        }

        private void treeList_MouseDown(object sender, MouseEventArgs e)
        {
            if (sender is not TreeList tl || e.Button != MouseButtons.Left)
            {
                return;
            }

            var hitInfo = tl.CalcHitInfo(new System.Drawing.Point(e.X, e.Y));

            // Presses on a row checkbox or outside any node are left to the tree list's own
            // handling.
            if (hitInfo == null || hitInfo.InRowCheckBox || hitInfo.Node == null)
            {
                return;
            }

            // Each press on a node row starts a fresh drag record.
            _hoveredNodes.Clear();
            // With Ctrl or Shift held, _isNodeClicked stays false, so MouseMove and MouseUp do
            // nothing and the tree list's multi-select applies.
            if (this._multiSelectKeyIsActive)
            {
                return;
            }

            this._isNodeClicked = true;
            // A plain press drops the previous selection before the click or drag begins.
            tl.Selection.UnselectAll();
        }

        private void treeList_MouseMove(object sender, MouseEventArgs e)
        {
            if (sender is not TreeList tl || e.Button != MouseButtons.Left)
            {
                return;
            }

            var hitInfo = tl.CalcHitInfo(new System.Drawing.Point(e.X, e.Y));

            // shouldn't happen, but safety is important.
            if (hitInfo == null || hitInfo.InRowCheckBox || hitInfo.Node == null)
            {
                return;
            }

            if (!this._isNodeClicked)
            {
                return;
            }

            // Each node is recorded once, so moving back over a node does not raise the count.
            if (!_hoveredNodes.Contains(hitInfo.Node))
            {
                _hoveredNodes.Add(hitInfo.Node);
            }

            // Until the pointer reaches a second node, the press still counts as a click.
            if (_hoveredNodes.Count < 2)
            {
                return;
            }

            this._isMouseHovering = true;
            // Example: pressed on A and moved to B, the list is [A, B], so A is checked here once
            // and B is checked below. Moving on to C checks only C.
            if (_hoveredNodes.Count == 2)
            {
                _hoveredNodes.First().SetChecked(true);
            }

            // During a drag, the node under the pointer is selected and checked on every move.
            tl.SelectNode(hitInfo.Node);
            hitInfo.Node.SetChecked(true);
        }

        private void treeList_MouseUp(object sender, MouseEventArgs e)
        {
            if (sender is not TreeList tl || e.Button != MouseButtons.Left)
            {
                return;
            }

            var hitInfo = tl.CalcHitInfo(new System.Drawing.Point(e.X, e.Y));

            // shouldn't happen, but safety is important.
            if (hitInfo == null || hitInfo.InRowCheckBox || hitInfo.Node == null)
            {
                return;
            }

            // Releases after a Ctrl/Shift press, or without a preceding press on a row, do nothing
            // here.
            if (!this._isNodeClicked)
            {
                return;
            }

            this._isNodeClicked = false;
            // After a drag, MouseMove has already checked the release node, so no toggle happens.
            if (this._isMouseHovering)
            {
                this._isMouseHovering = false;
                return;
            }

            // A plain click flips the check state of the released node.
            hitInfo.Node.SetChecked(!hitInfo.Node.Checked);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: the tree list is read-only and uses multi-select with inverted selection
        /// and selection kept on click. It shows check boxes, and its check, key and mouse handlers
        /// are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.treeList = new DevExpress.XtraTreeList.TreeList();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.treeList);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(648, 293);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // treeList
            // 
            this.treeList.Location = new System.Drawing.Point(0, 0);
            this.treeList.Name = "treeList";
            this.treeList.OptionsBehavior.Editable = false;
            this.treeList.OptionsCustomization.AllowColumnMoving = false;
            this.treeList.OptionsCustomization.AllowFilter = false;
            this.treeList.OptionsCustomization.AllowSort = false;
            this.treeList.OptionsCustomization.ShowBandsInCustomizationForm = false;
            this.treeList.OptionsCustomization.UseAdvancedCustomizationForm = DefaultBoolean.False;
            this.treeList.OptionsFilter.AllowFilterEditor = false;
            this.treeList.OptionsFilter.AllowMRUFilterList = false;
            this.treeList.OptionsFind.AllowFindPanel = false;
            this.treeList.OptionsMenu.EnableColumnMenu = false;
            this.treeList.OptionsMenu.EnableFooterMenu = false;
            this.treeList.OptionsMenu.EnableNodeMenu = false;
            this.treeList.OptionsSelection.InvertSelection = true;
            this.treeList.OptionsSelection.KeepSelectedOnClick = true;
            this.treeList.OptionsSelection.MultiSelect = true;
            this.treeList.OptionsView.CheckBoxStyle = DevExpress.XtraTreeList.DefaultNodeCheckBoxStyle.Check;
            this.treeList.OptionsView.ShowHorzLines = false;
            this.treeList.OptionsView.ShowIndicator = false;
            this.treeList.OptionsView.ShowPreview = true;
            this.treeList.OptionsView.ShowVertLines = false;
            this.treeList.Size = new System.Drawing.Size(648, 293);
            this.treeList.TabIndex = 4;
            this.treeList.BeforeCheckNode += new DevExpress.XtraTreeList.CheckNodeEventHandler(this.treeList_BeforeCheckNode);
            this.treeList.AfterCheckNode += new DevExpress.XtraTreeList.NodeEventHandler(this.treeList_AfterCheckNode);
            this.treeList.CustomDrawNodeCheckBox += new DevExpress.XtraTreeList.CustomDrawNodeCheckBoxEventHandler(this.treeList_CustomDrawNodeCheckBox);
            this.treeList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeList_KeyDown);
            this.treeList.KeyUp += new System.Windows.Forms.KeyEventHandler(this.treeList_KeyUp);
            this.treeList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeList_MouseDown);
            this.treeList.MouseMove += new System.Windows.Forms.MouseEventHandler(this.treeList_MouseMove);
            this.treeList.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeList_MouseUp);
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(648, 293);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.treeList;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem1.Size = new System.Drawing.Size(648, 293);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // xctrlBasisBillingCriteriaTreeList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "xctrlBasisBillingCriteriaTreeList";
            this.Size = new System.Drawing.Size(648, 293);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
