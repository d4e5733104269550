/*
 * Shows the data categories as a checkable tree so the user can pick what to transfer. On load,
 * one root CategoryNode is built whose children are every nonzero DataCategory value. The tree is
 * bound to it through the ChildNodes property, expanded and fully checked, and MainForm then
 * refreshes its transfer button, which it does again after every check change. Nodes whose Count
 * is zero are drawn disabled, grayed, forced unchecked and refused when the user tries to check
 * them. GetSelectedCategories reads the checked nodes back as category values, and a checked root
 * adds its zero value too.
 */
using System;
using System.Collections.Generic;
 
using System.Linq;
using System.ComponentModel;
 
using System.Windows.Forms;
 
using System.Drawing;
 
using DevExpress.XtraEditors;
using DevExpress.Utils.Extensions;
 
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Data;
 
using fennoNor;
 
namespace synoNix
{
    public class xctrlDatentransfer : DevExpress.XtraEditors.XtraUserControl
    {
        private IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutRoot;
        private TreeList treeCategories;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemTree;

        public xctrlDatentransfer()
        {
            InitializeComponent();
        }
        void xctrlDatentransfer_Load(object sender, EventArgs e)
        {
            // The root carries the default (zero) value and is the single item in the data source
            // list; every other category becomes one of its children.
            List<CategoryNode> nodeSource = new CategoryNode(default(DataCategory), Enum.GetValues(typeof(DataCategory)).Cast<DataCategory>().Where(c => c != 0).ToArray()).Yield().ToList();
            // Makes the tree read each record's children from the ChildNodes list, giving two
            // levels.
            this.treeCategories.ChildListFieldName = "ChildNodes";
            this.treeCategories.DataSource = nodeSource;
            this.treeCategories.ExpandAll();
            this.treeCategories.CheckAll();
            // Refreshes the button once so it matches the initial all-checked state.
            MainForm._Instance.ChangeTransferButtonEnabled();
        }
        public List<DataCategory> GetSelectedCategories()
        {
            return GetSelectedCategoryNodes().Select(ct => ct.Value).ToList();
        }
        public IEnumerable<CategoryNode> GetSelectedCategoryNodes()
        {
            List<TreeListNode> nodes = treeCategories.GetAllCheckedNodes();
            // Maps each checked tree node back to its bound CategoryNode; OfType drops records
            // that are not CategoryNode, including nulls.
            return nodes.Select(n => n.TreeList.GetDataRecordByNode(n)).OfType<CategoryNode>();
        }
        void treeCategories_AfterCheckNode(object sender, NodeEventArgs e)
        {
            MainForm._Instance.ChangeTransferButtonEnabled();
        }
        void treeCategories_CustomDrawNodeCheckBox(object sender, CustomDrawNodeCheckBoxEventArgs e)
        {
            CategoryNode nodeData = (sender as TreeList).GetDataRecordByNode(e.Node) as CategoryNode;
            // Count is recomputed on every read, so each draw queries the file list again.
            if (nodeData == null || nodeData.Count > 0) { return; }
            e.Info.State = DevExpress.Utils.Drawing.ObjectState.Disabled; // change draw behavior
        }
        void treeCategories_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            TreeList tl = sender as TreeList;
            CategoryNode nodeData = tl.GetDataRecordByNode(e.Node) as CategoryNode;
            if (nodeData == null || nodeData.Count > 0) { return; }
            e.Appearance.ForeColor = Color.LightSlateGray;  // change appearance
            // Style callbacks also reset the value, so empty categories stay unchecked even after
            // CheckAll.
            tl.SetNodeCheckState(e.Node, CheckState.Unchecked); // change value
        }
        void treeCategories_BeforeCheckNode(object sender, CheckNodeEventArgs e)
        {
            CategoryNode nodeData = (sender as TreeList).GetDataRecordByNode(e.Node) as CategoryNode;
            if (nodeData == null || nodeData.Count > 0) { return; }
            // Blocking the check here keeps empty categories out of GetSelectedCategories.
            e.CanCheck = false;
        }
        /// <summary>
        /// Calls must be paired with EndUpdate so the tree redraws.
        /// </summary>
        public void BeginUpdate()
        {
            this.treeCategories.BeginUpdate();
        }
        public void EndUpdate()
        {
            this.treeCategories.EndUpdate();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.treeCategories = new DevExpress.XtraTreeList.TreeList();
            this.layoutRoot = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutItemTree = new DevExpress.XtraLayout.LayoutControlItem();
            ((ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((ISupportInitialize)(this.treeCategories)).BeginInit();
            ((ISupportInitialize)(this.layoutRoot)).BeginInit();
            ((ISupportInitialize)(this.layoutItemTree)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.treeCategories);
            this.layoutControl.Dock = DockStyle.Fill;
            this.layoutControl.Location = new Point(0, 0);
            this.layoutControl.Margin = new Padding(4, 5, 4, 5);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.Root = this.layoutRoot;
            this.layoutControl.Size = new Size(483, 351);
            this.layoutControl.TabIndex = 0;
            this.layoutControl.Text = "layoutControl";
            // 
            // treeCategories
            // 
            this.treeCategories.FixedLineWidth = 1;
            this.treeCategories.Location = new Point(21, 25);
            this.treeCategories.MinWidth = 21;
            this.treeCategories.Name = "treeCategories";
            this.treeCategories.OptionsBehavior.AllowRecursiveNodeChecking = true;
            this.treeCategories.OptionsBehavior.Editable = false;
            this.treeCategories.OptionsCustomization.AllowFilter = false;
            this.treeCategories.OptionsFind.AllowFindPanel = false;
            this.treeCategories.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeCategories.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.treeCategories.OptionsView.CheckBoxStyle = DefaultNodeCheckBoxStyle.Check;
            this.treeCategories.OptionsView.FocusRectStyle = DrawFocusRectStyle.RowFullFocus;
            this.treeCategories.OptionsView.ShowColumns = false;
            this.treeCategories.OptionsView.ShowHorzLines = false;
            this.treeCategories.OptionsView.ShowIndicator = false;
            this.treeCategories.Size = new Size(441, 301);
            this.treeCategories.TabIndex = 6;
            this.treeCategories.TreeLevelWidth = 17;
            this.treeCategories.NodeCellStyle += new GetCustomNodeCellStyleEventHandler(this.treeCategories_NodeCellStyle);
            this.treeCategories.BeforeCheckNode += new CheckNodeEventHandler(this.treeCategories_BeforeCheckNode);
            this.treeCategories.AfterCheckNode += new NodeEventHandler(this.treeCategories_AfterCheckNode);
            this.treeCategories.CustomDrawNodeCheckBox += new CustomDrawNodeCheckBoxEventHandler(this.treeCategories_CustomDrawNodeCheckBox);
            // 
            // layoutRoot
            // 
            this.layoutRoot.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutRoot.GroupBordersVisible = false;
            this.layoutRoot.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutItemTree});
            this.layoutRoot.Name = "layoutRoot";
            this.layoutRoot.Size = new Size(483, 351);
            this.layoutRoot.TextVisible = false;
            // 
            // layoutItemTree
            // 
            this.layoutItemTree.Control = this.treeCategories;
            this.layoutItemTree.Location = new Point(0, 0);
            this.layoutItemTree.Name = "layoutItemTree";
            this.layoutItemTree.Size = new Size(449, 311);
            this.layoutItemTree.TextSize = new Size(0, 0);
            this.layoutItemTree.TextVisible = false;
            // 
            // xctrlDatentransfer
            // 
            this.AutoScaleDimensions = new SizeF(8F, 20F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl);
            this.Margin = new Padding(4, 5, 4, 5);
            this.Name = "xctrlDatentransfer";
            this.Size = new Size(483, 351);
            this.Load += new EventHandler(this.xctrlDatentransfer_Load);
            ((ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((ISupportInitialize)(this.treeCategories)).EndInit();
            ((ISupportInitialize)(this.layoutRoot)).EndInit();
            ((ISupportInitialize)(this.layoutItemTree)).EndInit();
            this.ResumeLayout(false);
        }
        /// <summary>
        /// Tree record for one category; the root, with value zero, aggregates its children.
        /// </summary>
        public class CategoryNode
        {
            DataCategory _value;
            [Browsable(false)]
            public DataCategory Value
            {
                get { return this._value; }
                set { this._value = value; }
            }
            [Browsable(true)]
            public string Name
            {
                // The zero value has no description, so the root shows a fixed label.
                get { return this.Value == 0 ? "_root_" : this.Value.GetDescription(); }
            }
            [System.ComponentModel.DataAnnotations.EditMask("#########0 Dateien", UseMaskAsDisplayFormat = true), Browsable(true)]
            public int Count
            {
                get
                {
                    // A category with three distinct files yields 3; the root sums its children,
                    // so a file listed under two categories counts in both.
                    if (this.Value != 0) { return datentransferTool.GetDistinctFilesByCategories(new DataCategory[] { this.Value }).Count(); }
                    else { return this.ChildNodes.Sum(cn => cn.Count); }
                }
            }
            [System.ComponentModel.DataAnnotations.EditMask("#########0 KB", UseMaskAsDisplayFormat = true), Browsable(true)]
            public long KBytes
            {
                get
                {
                    // Each file is rounded up to whole 1000-byte units, so 1 byte gives 1 and 1500
                    // bytes gives 2.
                    if (this.Value != 0) { return datentransferTool.GetDistinctFilesByCategories(new DataCategory[] { this.Value }).Sum(f => (long)Math.Ceiling(f.Bytes / 1000.0)); }
                    else { return this.ChildNodes.Sum(cn => cn.KBytes); }
                }
            }
            [Browsable(false)]
            public List<CategoryNode> ChildNodes { get; set; }
            public CategoryNode(DataCategory value, params DataCategory[] categories)
            {
                this.Value = value;
                // Children get no categories of their own, so their ChildNodes lists are empty and
                // they are leaves.
                this.ChildNodes = categories.Select(c => new CategoryNode(c)).ToList();
            }
            public override string ToString()
            {
                return this.Name;
            }
        }
    }
}
