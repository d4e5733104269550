/*
 * Shows objects and their links as a check-box tree, lets the user switch links on or off by
 * checking nodes, and highlights the focused object, or both ends of a focused link, in the
 * graphic context. One of the two SetData overloads must run before the Load event, because the
 * tree tool is created lazily there and Load uses it. The mode combo box applies only when linked
 * objects were passed in: it changes which links are active, then reloads the tree. The second
 * class builds one root node with one child per object that has links and one grandchild per link.
 */
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using torvaRel;
using lorlaZa;
using telsaLor;
using caldero;
using jaldavex;

namespace lorsaTra.Common.garvotor_linkEditor
{
    public class xctrlLinkEditorSmall : DevExpress.XtraEditors.XtraUserControl
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
        private DevExpress.XtraEditors.SimpleButton simpleButtonReset;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditModus;
        private DevExpress.XtraLayout.LayoutControl layoutControlMain;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemLinks;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemModus;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemReset;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemClose;
        private DevExpress.XtraTreeList.TreeList treeListLinks;

        // Referenz auf das Tool
        private UIToolTreeListUpdate _treeListTool;

        /// <summary>
        /// Filled by the collection overload of SetData with AddRange and never cleared there, so
        /// calling it with {A} and then {B} loads A and B together. The linked-objects overload
        /// clears it.
        /// </summary>
        private List<object> _mainObjects = new List<object>();
        /// <summary>
        /// Non-null means linked mode. The combo handler uses this to choose between changing link
        /// activity and simply reloading _mainObjects.
        /// </summary>
        private graphicInteractiveLinkedObjects _linkedObjects;
        /// <summary>
        /// Passed through from SetData, where it defaults to null. Focus highlighting and the reset
        /// button pass it on or call it.
        /// </summary>
        private graphicInteractiveContext _GC;

        public xctrlLinkEditorSmall()
        {
            InitializeComponent();
        }

        private void simpleButtonClose_Click(object sender, EventArgs e)
        {
            // Closes the whole hosting form, not just this control, so the control has to sit on a
            // form.
            ParentForm.Close();
        }

        private void simpleButtonReset_Click(object sender, EventArgs e)
        {
            // Undoes the last change without removing its undo step, then fires the context's
            // special event. The designer hides this button and its layout item, so it has no
            // effect unless they are made visible.
            UndoBaseSolution._Instance.UndoLastWithoutStepRemoving(false);
            _GC.FireSpecialEvent();
        }

        public bool SetData(ICollection<object> mainObjects, graphicInteractiveContext GC = null)
        {
            _GC = GC;
            // The tool is built once, on the first SetData call. The check-box style is set before
            // the columns are created, and later calls reuse the same tool and tree.
            if (_treeListTool == null)
            {
                treeListLinks.OptionsView.CheckBoxStyle = DevExpress.XtraTreeList.DefaultNodeCheckBoxStyle.Check;
                _treeListTool = new UIToolTreeListUpdate();
                _treeListTool.SetTreeList(treeListLinks);
                _treeListTool.CallCreateTreeListColumns();
            }

            // Collection mode hides the mode selector, because switching modes needs linked
            // objects.
            comboBoxEditModus.Visible = false;
            _mainObjects.AddRange(mainObjects);
            // Dropping the linked objects makes the combo handler reload from _mainObjects
            // instead.
            _linkedObjects = null;
            return _treeListTool.LoadData(_mainObjects);
        }

        public bool SetData(graphicInteractiveLinkedObjects linkedObjects, graphicInteractiveContext GC = null)
        {
            _GC = GC;
            if (_treeListTool == null)
            {
                treeListLinks.OptionsView.CheckBoxStyle = DevExpress.XtraTreeList.DefaultNodeCheckBoxStyle.Check;
                _treeListTool = new UIToolTreeListUpdate();
                _treeListTool.SetTreeList(treeListLinks);
                _treeListTool.CallCreateTreeListColumns();
            }

            comboBoxEditModus.Visible = true;
            _linkedObjects = linkedObjects;
            _mainObjects.Clear();
            return _treeListTool.LoadData(linkedObjects);
        }

        private void xctrlLinkEditorSmall_Load(object sender, EventArgs e)
        {
            // Throws a null reference if SetData was not called before the control loads. Setting
            // index 0 afterwards raises SelectedIndexChanged, which reloads the tree and, in
            // linked mode, deactivates cross links.
            _treeListTool.SetData();
            comboBoxEditModus.SelectedIndex = 0;
        }
        private void treeListLinks_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            // Only nodes tagged with a CommonDataObjectNode react. Other or null nodes are
            // ignored.
            if (!(e.Node?.Tag is CommonDataObjectNode dataNode)) return;

            // Markierung des gewählten Objekts
            if (dataNode.InternalObject is garvotor_interface_drawable draw)
            {
                CommonDisplayFunctions.HightlightObject(draw, false, _GC, true);
            }
            else if (dataNode.InternalObject is LinkedObjectWrapper wrap)
            {
                // For a link, the highlight list is cleared first and then both source and target
                // are highlighted with the last argument false, so the two ends show together.
                _GC.TGL.Clear();

                if (wrap.LinkSourceObject is garvotor_interface_drawable drawTop)
                {
                    CommonDisplayFunctions.HightlightObject(drawTop, false, _GC, false);
                }

                if (wrap.LinkTargetObject is garvotor_interface_drawable drawBottom)
                {
                    CommonDisplayFunctions.HightlightObject(drawBottom, false, _GC, false);
                }
            }
        }

        private void treeListLinks_AfterCheckNode(object sender, NodeEventArgs e)
        {
            // The node's own wrapper is updated first, then the state cascades down. For example,
            // unchecking a main node unchecks each link child and calls SetLinkActivity(false) on
            // its wrapper.
            SetNodeCheckState(e.Node);
            SetSubNodesCheckState(e.Node);

            if (!e.Node.Checked)
            {
                // Runs only in linked mode, because the null-conditional call does nothing when
                // _linkedObjects is null.
                _linkedObjects?.ApplyObjectStates(ApplyInteractiveObjectStateType.Reset);
            }
        }

        private void SetNodeCheckState(TreeListNode node)
        {
            // Only link-wrapper nodes carry an activity flag. Main-object nodes are skipped.
            if (node.Tag is CommonDataObjectNode dataNode && dataNode.InternalObject is LinkedObjectWrapper wrap)
            {
                wrap.SetLinkActivity(node.Checked);
            }
        }

        /// <summary>
        /// Recurses depth-first, copying the parent's checked state to every descendant. The trees
        /// built here have two levels below the root.
        /// </summary>
        private void SetSubNodesCheckState(TreeListNode parentNode)
        {
            foreach (TreeListNode item in parentNode.Nodes)
            {
                item.Checked = parentNode.Checked;
                SetNodeCheckState(item);
                SetSubNodesCheckState(item);
            }
        }

        private void treeListLinks_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            if (e.Node.Focused)
            {
                // Only the focused node is recoloured, and this applies to every one of its cells.
                e.Appearance.BackColor = e.Appearance.BackColor = Color.FromArgb(101, 179, 58);
            }
        }

        private void comboBoxEditModus_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_linkedObjects == null)
            {
                // Without linked objects the mode has no effect, and the same main objects are
                // simply reloaded.
                _treeListTool.LoadData(_mainObjects);
                return;
            }

            // Index 0 is the "existing links only" entry and index 1 is "links to all objects".
            // The reload then lists only wrappers that are active after the change.
            if (comboBoxEditModus.SelectedIndex == 0)
            {
                _linkedObjects.DeactivateCrossLinks();
            }
            else if (comboBoxEditModus.SelectedIndex == 1)
            {
                _linkedObjects.SetAllControlledLinksActive();
            }

            _treeListTool.LoadData(_linkedObjects);
        }

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            treeListLinks = new TreeList();
            simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
            layoutControlMain = new DevExpress.XtraLayout.LayoutControl();
            simpleButtonReset = new DevExpress.XtraEditors.SimpleButton();
            comboBoxEditModus = new DevExpress.XtraEditors.ComboBoxEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItemLinks = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemModus = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemReset = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemClose = new DevExpress.XtraLayout.LayoutControlItem();
            ((ISupportInitialize)treeListLinks).BeginInit();
            ((ISupportInitialize)layoutControlMain).BeginInit();
            layoutControlMain.SuspendLayout();
            ((ISupportInitialize)comboBoxEditModus.Properties).BeginInit();
            ((ISupportInitialize)this.Root).BeginInit();
            ((ISupportInitialize)layoutControlItemLinks).BeginInit();
            ((ISupportInitialize)layoutControlItemModus).BeginInit();
            ((ISupportInitialize)layoutControlItemReset).BeginInit();
            ((ISupportInitialize)layoutControlItemClose).BeginInit();
            SuspendLayout();
            // 
            // treeListLinks
            // 
            treeListLinks.Location = new System.Drawing.Point(12, 52);
            treeListLinks.Name = "treeListLinks";
            treeListLinks.Size = new System.Drawing.Size(576, 260);
            treeListLinks.TabIndex = 0;
            treeListLinks.NodeCellStyle += treeListLinks_NodeCellStyle;
            treeListLinks.AfterCheckNode += treeListLinks_AfterCheckNode;
            treeListLinks.FocusedNodeChanged += treeListLinks_FocusedNodeChanged;
            // 
            // simpleButtonClose
            // 
            simpleButtonClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            simpleButtonClose.Location = new System.Drawing.Point(302, 316);
            simpleButtonClose.Name = "simpleButtonClose";
            simpleButtonClose.Size = new System.Drawing.Size(286, 32);
            simpleButtonClose.StyleController = layoutControlMain;
            simpleButtonClose.TabIndex = 1;
            simpleButtonClose.Text = "Schließen";
            simpleButtonClose.Click += simpleButtonClose_Click;
            // 
            // layoutControlMain
            // 
            layoutControlMain.Controls.Add(simpleButtonClose);
            layoutControlMain.Controls.Add(simpleButtonReset);
            layoutControlMain.Controls.Add(comboBoxEditModus);
            layoutControlMain.Controls.Add(treeListLinks);
            layoutControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControlMain.Location = new System.Drawing.Point(0, 0);
            layoutControlMain.MinimumSize = new Size(400, 200);
            layoutControlMain.Name = "layoutControlMain";
            layoutControlMain.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1793, 72, 975, 600);
            layoutControlMain.Root = Root;
            layoutControlMain.Size = new System.Drawing.Size(600, 360);
            layoutControlMain.TabIndex = 4;
            layoutControlMain.Text = "layoutControlMain";
            // 
            // simpleButtonReset
            // 
            simpleButtonReset.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            simpleButtonReset.Location = new System.Drawing.Point(12, 316);
            simpleButtonReset.Name = "simpleButtonReset";
            simpleButtonReset.Size = new System.Drawing.Size(286, 32);
            simpleButtonReset.StyleController = layoutControlMain;
            simpleButtonReset.TabIndex = 2;
            simpleButtonReset.Text = "Letzte Änderung zurücksetzen";
            simpleButtonReset.Visible = false;
            simpleButtonReset.Click += simpleButtonReset_Click;
            // 
            // comboBoxEditModus
            // 
            comboBoxEditModus.Location = new System.Drawing.Point(12, 12);
            comboBoxEditModus.Name = "comboBoxEditModus";
            comboBoxEditModus.Properties.Appearance.Font = new Font("Tahoma", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            comboBoxEditModus.Properties.Appearance.Options.UseFont = true;
            comboBoxEditModus.Properties.Buttons.AddRange(new[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEditModus.Properties.Items.AddRange(new object[] { "Nur vorhandene Verknüpfen anzeigen", "Verknüpfungen zu allen Objekt anzeigen..." });
            comboBoxEditModus.Size = new System.Drawing.Size(576, 36);
            comboBoxEditModus.StyleController = layoutControlMain;
            comboBoxEditModus.TabIndex = 3;
            comboBoxEditModus.SelectedIndexChanged += comboBoxEditModus_SelectedIndexChanged;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItemLinks, layoutControlItemModus, layoutControlItemReset, layoutControlItemClose });
            Root.Name = "Root";
            Root.Size = new System.Drawing.Size(600, 360);
            Root.TextVisible = false;
            // 
            // layoutControlItemLinks
            // 
            layoutControlItemLinks.Control = treeListLinks;
            layoutControlItemLinks.Location = new System.Drawing.Point(0, 40);
            layoutControlItemLinks.MinSize = new System.Drawing.Size(104, 24);
            layoutControlItemLinks.Name = "layoutControlItemLinks";
            layoutControlItemLinks.Size = new System.Drawing.Size(580, 264);
            layoutControlItemLinks.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItemLinks.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItemLinks.TextVisible = false;
            // 
            // layoutControlItemModus
            // 
            layoutControlItemModus.Control = comboBoxEditModus;
            layoutControlItemModus.Location = new System.Drawing.Point(0, 0);
            layoutControlItemModus.Name = "layoutControlItemModus";
            layoutControlItemModus.Size = new System.Drawing.Size(580, 40);
            layoutControlItemModus.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItemModus.TextVisible = false;
            // 
            // layoutControlItemReset
            // 
            layoutControlItemReset.Control = simpleButtonReset;
            layoutControlItemReset.Location = new System.Drawing.Point(0, 304);
            layoutControlItemReset.Name = "layoutControlItemReset";
            layoutControlItemReset.Size = new System.Drawing.Size(290, 36);
            layoutControlItemReset.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItemReset.TextVisible = false;
            layoutControlItemReset.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItemClose
            // 
            layoutControlItemClose.Control = simpleButtonClose;
            layoutControlItemClose.Location = new System.Drawing.Point(290, 304);
            layoutControlItemClose.Name = "layoutControlItemClose";
            layoutControlItemClose.Size = new System.Drawing.Size(290, 36);
            layoutControlItemClose.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItemClose.TextVisible = false;
            // 
            // xctrlLinkEditorSmall
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            Controls.Add(layoutControlMain);
            Name = "xctrlLinkEditorSmall";
            Size = new System.Drawing.Size(600, 360);
            Load += xctrlLinkEditorSmall_Load;
            ((ISupportInitialize)treeListLinks).EndInit();
            ((ISupportInitialize)layoutControlMain).EndInit();
            layoutControlMain.ResumeLayout(false);
            ((ISupportInitialize)comboBoxEditModus.Properties).EndInit();
            ((ISupportInitialize)this.Root).EndInit();
            ((ISupportInitialize)layoutControlItemLinks).EndInit();
            ((ISupportInitialize)layoutControlItemModus).EndInit();
            ((ISupportInitialize)layoutControlItemReset).EndInit();
            ((ISupportInitialize)layoutControlItemClose).EndInit();
            ResumeLayout(false);
        }
        #endregion
    }

    /// <summary>
    /// Builds on the same-named base class, whose OwnTreeList, SetRootNodeData and ExpandTree
    /// members are used here.
    /// </summary>
    public class UIToolTreeListUpdate : lorsaTra.Common.UIToolTreeListUpdate
    {
        /// <summary>
        /// A single root node is reused and cleared at the start of every LoadData, so the tree is
        /// rebuilt from scratch each time.
        /// </summary>
        private CommonDataObjectNode _rootNode = new CommonDataObjectNode();

        public UIToolTreeListUpdate() : base()
        {
        }

        public override void CreateTreeListColumns()
        {
            // Spalte erstellen
            DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnCaption = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            treeListColumnCaption.Caption = "Objekt";
            treeListColumnCaption.Width = 50;
            treeListColumnCaption.Name = "treeListColumn3";
            treeListColumnCaption.Visible = true;
            treeListColumnCaption.VisibleIndex = 1;

            // Existing nodes and columns are removed, leaving the single "Objekt" column.
            OwnTreeList.Nodes.Clear();
            OwnTreeList.Columns.Clear();
            OwnTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { treeListColumnCaption });
        }

        public override TreeListNode AddTreeNode(TreeListNode mainNode, CommonDataObjectNode dataAddNode)
        {
            // The node shows DisplayName, keeps the data node in Tag for the event handlers, and
            // starts checked according to IsVisible.
            TreeListNode retNode = OwnTreeList.AppendNode(new object[] { dataAddNode.DisplayName }, mainNode);
            retNode.Tag = dataAddNode;
            retNode.Checked = dataAddNode.IsVisible;
            return retNode;
        }

        /// <summary>
        /// Liefert true, wenn Daten geladen wurden, sonst false
        /// </summary>
        /// <param name="mainObjects"></param>
        /// <returns></returns>
        public bool LoadData(List<object> mainObjects)
        {
            // Returns true only if at least one object has at least one link. For example, A with
            // two links, B not implementing ILinkedObjects and C with no links give one main node
            // A with two children, and the method returns true.
            bool retValue = false;
            _rootNode.Clear();
            _rootNode.HasCheckBox = true;
            _rootNode.IsVisible = true;

            foreach (var item in mainObjects)
            {
                ILinkedObjects linkInterface = item as ILinkedObjects;
                if (linkInterface == null) continue;

                IEnumerable<LinkedObjectWrapper> linkList = linkInterface.GetObjectLinks();
                if (!linkList.Any())
                    continue;

                retValue = true;

                CommonDataObjectNode mainNode = new CommonDataObjectNode();
                mainNode.HasCheckBox = true;
                mainNode.DisplayName = linkInterface.ToString();
                // The cast throws InvalidCastException if the object does not also implement
                // SerializationInterface. The same rule applies to each link below.
                mainNode.InternalObject = (SerializationInterface)linkInterface;
                _rootNode.AddSubNode(mainNode);

                foreach (var link in linkList)
                {
                    CommonDataObjectNode subNode = new CommonDataObjectNode();
                    subNode.HasCheckBox = true;
                    subNode.DisplayName = CommonDataPointLink.GetLinkName(link);
                    subNode.InternalObject = (SerializationInterface)link;
                    mainNode.AddSubNode(subNode);
                }
            }

            SetRootNodeData(_rootNode, true);
            ExpandTree();

            // Turning auto width off and best-fitting sizes the column to its text. The
            // linked-objects overload skips this step.
            OwnTreeList.OptionsView.AutoWidth = false;
            OwnTreeList.BestFitColumns();

            return retValue;
        }

        /// <summary>
        /// Liefert true, wenn Daten geladen wurden, sonst false
        /// </summary>
        /// <param name="linkedObjects"></param>
        /// <returns></returns>
        public bool LoadData(graphicInteractiveLinkedObjects linkedObjects)
        {
            bool retValue = false;
            _rootNode.Clear();
            _rootNode.HasCheckBox = true;
            _rootNode.IsVisible = true;

            foreach (graphicInteractiveLinkedObjects.ControlledObject item in linkedObjects.DrawingControlObjects)
            {
                // Objects with no active links are left out. Inside an object, inactive wrappers
                // are skipped too, so three wrappers with one active produce a single child node.
                if (item.GetActiveLinkCount() == 0) continue;

                retValue = true;

                CommonDataObjectNode mainNode = new CommonDataObjectNode();
                mainNode.HasCheckBox = true;
                mainNode.DisplayName = item.DrawObject.ToString();
                mainNode.InternalObject = (SerializationInterface)item;
                _rootNode.AddSubNode(mainNode);

                foreach (var link in item.Wrappers)
                {
                    if (link.IsActive == false) continue;

                    CommonDataObjectNode subNode = new CommonDataObjectNode();
                    subNode.HasCheckBox = true;
                    subNode.DisplayName = CommonDataPointLink.GetLinkName(link);
                    subNode.InternalObject = (SerializationInterface)link;
                    mainNode.AddSubNode(subNode);
                }
            }

            SetRootNodeData(_rootNode, true);
            ExpandTree();

            return retValue;
        }

        private string GetLinkTargetGuid(object obj)
        {
            // Returns the GUID of the object the link points to, or the placeholder "<keine ID>"
            // when obj is not a link or the link resolves to null.
            InterfaceReferenceGUIDLink link = obj as InterfaceReferenceGUIDLink;
            if (link != null)
            {
                InterfaceReferenceGUID parent = link.GetLink();
                if (parent != null)
                {
                    return parent.GetID().GetGUID().ToString();
                }
            }
            return "<keine ID>";
        }

        private string GetOriginalGuid(object obj)
        {
            // Returns obj's own GUID, or the same placeholder when obj carries no GUID reference.
            InterfaceReferenceGUID guidReference = obj as InterfaceReferenceGUID;
            if (guidReference != null)
            {
                return guidReference.GetID().GetGUID().ToString();
            }
            return "<keine ID>";
        }

        public void SetData()
        {
            // Pushes the current root node back to the tree without rebuilding it. The control's
            // Load handler calls this.
            SetRootNodeData(_rootNode, true);
        }
    }
}
