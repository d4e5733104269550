/*
 * Hosts a tree view under a toolbar of twelve buttons. Eight buttons pass surface editing actions
 * and volume calculation to a FlaechenElling host, and four move the selection among the top-level
 * tree nodes. The host is stored by InitTreeList. InitConstructionButtons must run before
 * EnableBarButtons, because it fills the array that method indexes. Every selection change calls
 * back into the host, and the code expects a node tagged GEFlaeche to sit directly under a
 * top-level node.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using System.Resources;

namespace BELVOLIO.Visualisierung
{
    public class xctrlTreeViewElling : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Set only by InitTreeList. Until then it is null and every host-forwarding handler does
        /// nothing, while the four navigation buttons still work.
        /// </summary>
        private FlaechenElling parentControl;

        /// <summary>
        /// Null until InitConstructionButtons runs. Its positions 0 to 7 match the characters of
        /// the string passed to EnableBarButtons.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem[] buttonConstructionArray;

        /// <summary>
        /// Set on each right mouse press to the node under the cursor, or to null over empty space.
        /// A right-click does not change treeViewElling.SelectedNode, so the two can differ.
        /// </summary>
        public System.Windows.Forms.TreeNode SelectedTreeViewNode;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar barElling;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem flächeBearbeitenToolStripMenuItem;
        public System.Windows.Forms.TreeView treeViewElling;
        private DevExpress.XtraBars.BarButtonItem barButtonItemNewSurfaceCreation;
        private DevExpress.XtraBars.BarButtonItem barButtonItemNewSurfaceCommit;
        private DevExpress.XtraBars.BarButtonItem barButtonItemActSurfaceNewPoints;
        private DevExpress.XtraBars.BarButtonItem barButtonItemActSurfaceNewPointSingle;
        private DevExpress.XtraBars.BarButtonItem barButtonItemActSurfaceDeletePoint;
        private DevExpress.XtraBars.BarButtonItem barButtonItemActSurfaceDeleteAllPoints;
        private DevExpress.XtraBars.BarButtonItem barButtonItemDeleteSurface;
        private DevExpress.XtraBars.BarButtonItem barButtonItemFirstStation;
        private DevExpress.XtraBars.BarButtonItem barButtonItemPreviousStation;
        private DevExpress.XtraBars.BarButtonItem barButtonItemNextStation;
        private DevExpress.XtraBars.BarButtonItem barButtonItemLastStation;
        private DevExpress.XtraBars.BarButtonItem barButtonItemVolumeCalculation;

        /// <summary>
        /// InitializeComponent must come before setIcons, since setIcons assigns glyphs to the
        /// buttons it creates.
        /// </summary>
        public xctrlTreeViewElling()
        {
            InitializeComponent();
            setIcons();
        }
        private void setIcons()
        {
            // Images are read from the resources of FlaechenElling, not of this control. GetObject
            // returns null for an unknown key, which leaves that button without a glyph.
            ResourceManager rm = new ResourceManager(typeof(FlaechenElling));
            barButtonItemNewSurfaceCreation.Glyph = ((System.Drawing.Image)(rm.GetObject("flpQPKatasterErfassGeomEinf.Glyph")));
            barButtonItemNewSurfaceCommit.Glyph = ((System.Drawing.Image)(rm.GetObject("flpQPKatasterErfassGeomBeend.Glyph")));
            barButtonItemActSurfaceNewPoints.Glyph = ((System.Drawing.Image)(rm.GetObject("flpQPKatasterErfassGeomNeuePkt.Glyph")));
            barButtonItemActSurfaceNewPointSingle.Glyph = ((System.Drawing.Image)(rm.GetObject("flpQPKatasterErfassGeomNeuerPkt.Glyph")));
            barButtonItemActSurfaceDeletePoint.Glyph = ((System.Drawing.Image)(rm.GetObject("flpQPKatasterErfassGeomLoeschePkt.Glyph")));
            barButtonItemActSurfaceDeleteAllPoints.Glyph = ((System.Drawing.Image)(rm.GetObject("flpQPKatasterErfassGeomLoeschePkte.Glyph")));
            barButtonItemDeleteSurface.Glyph = ((System.Drawing.Image)(rm.GetObject("flpQPKatasterErfassGeomLoesche.Glyph")));
            barButtonItemFirstStation.Glyph = ((System.Drawing.Image)(rm.GetObject("Navigation_First.Glyph")));
            barButtonItemPreviousStation.Glyph = ((System.Drawing.Image)(rm.GetObject("Navigation_Prev.Glyph")));
            barButtonItemNextStation.Glyph = ((System.Drawing.Image)(rm.GetObject("Navigation_Next.Glyph")));
            barButtonItemLastStation.Glyph = ((System.Drawing.Image)(rm.GetObject("Navigation_Last.Glyph")));
            barButtonItemVolumeCalculation.Glyph = ((System.Drawing.Image)(rm.GetObject("flpQPKatasterErfassGeomBerechn.Glyph")));
        }

        /// <summary>
        /// Only stores the host. Call it before the user works with the control, or the
        /// construction and calculation buttons have no effect.
        /// </summary>
        public void InitTreeList(FlaechenElling parent)
        {
            parentControl = parent;
        }

        /// <summary>
        /// The navigation buttons are left out of the array because EnableBarButtons sets them from
        /// the tree position instead.
        /// </summary>
        public void InitConstructionButtons()
        {
            buttonConstructionArray = new BarButtonItem[8];
            buttonConstructionArray[0] = this.barButtonItemNewSurfaceCreation;
            buttonConstructionArray[1] = this.barButtonItemNewSurfaceCommit;
            buttonConstructionArray[2] = this.barButtonItemActSurfaceNewPoints;
            buttonConstructionArray[3] = this.barButtonItemActSurfaceNewPointSingle;
            buttonConstructionArray[4] = this.barButtonItemActSurfaceDeletePoint;
            buttonConstructionArray[5] = this.barButtonItemActSurfaceDeleteAllPoints;
            buttonConstructionArray[6] = this.barButtonItemDeleteSurface;
            buttonConstructionArray[7] = this.barButtonItemVolumeCalculation;
        }

        /// <summary>
        /// Each character sets one array button: '1' enables it, '0' disables it, and any other
        /// character leaves it unchanged. For example, "10000001" enables new surface and calculate
        /// and disables the other six. A string whose length is not 8 makes the method return
        /// before anything changes.
        /// </summary>
        public void EnableBarButtons(string enableString, bool isEditMode)
        {
            if (enableString.Length != 8)
            {
                return;
            }

            for (int buttonIndex = 0; buttonIndex < enableString.Length; buttonIndex++)
            {
                if (enableString[buttonIndex] == '1')
                {
                    buttonConstructionArray[buttonIndex].Enabled = true;
                }
                else if (enableString[buttonIndex] == '0')
                {
                    buttonConstructionArray[buttonIndex].Enabled = false;
                }
            }

            // With no selected node, the navigation buttons and the tree's enabled state keep
            // their current values.
            if (this.treeViewElling.SelectedNode == null)
            {
                return;
            }
            
            // The selected node's Tag must be non-null, since GetType is called on it. For a
            // surface node, its position is taken from its parent, the top-level node.
            if (this.treeViewElling.SelectedNode.Tag.GetType() == typeof(GEFlaeche))
            {
                // In edit mode, all navigation and the tree itself are locked, so the selection
                // cannot move while a surface is being edited.
                if (isEditMode)
                {
                    this.barButtonItemPreviousStation.Enabled = false;
                    this.barButtonItemFirstStation.Enabled = false;
                    this.barButtonItemNextStation.Enabled = false;
                    this.barButtonItemLastStation.Enabled = false;
                    this.treeViewElling.Enabled = false;
                    return; 
                }

                this.treeViewElling.Enabled = true;

                // Example: with three top-level nodes, a surface under node 0 disables first and
                // previous and enables next and last. A surface under node 2 disables next and
                // last. With one top-level node, all four are disabled.
                if (this.treeViewElling.SelectedNode.Parent.Index == 0)
                {
                    this.barButtonItemPreviousStation.Enabled = false;
                    this.barButtonItemFirstStation.Enabled = false;
                }
                else
                {
                    this.barButtonItemPreviousStation.Enabled = true;
                    this.barButtonItemFirstStation.Enabled = true;
                }

                if (this.treeViewElling.SelectedNode.Parent.Index == this.treeViewElling.Nodes.Count - 1)
                {
                    this.barButtonItemNextStation.Enabled = false;
                    this.barButtonItemLastStation.Enabled = false;
                }
                else
                {
                    this.barButtonItemNextStation.Enabled = true;
                    this.barButtonItemLastStation.Enabled = true;
                }
            }
            else
            {
                // Any node not tagged GEFlaeche is treated as a top-level node, so its own Index
                // is compared with the root collection.
                if (isEditMode)
                {
                    this.barButtonItemPreviousStation.Enabled = false;
                    this.barButtonItemFirstStation.Enabled = false;
                    this.barButtonItemNextStation.Enabled = false;
                    this.barButtonItemLastStation.Enabled = false;
                    this.treeViewElling.Enabled = false;
                    return; 
                }

                this.treeViewElling.Enabled = true;

                if (this.treeViewElling.SelectedNode.Index == 0)
                {
                    this.barButtonItemPreviousStation.Enabled = false;
                    this.barButtonItemFirstStation.Enabled = false;
                }
                else
                {
                    this.barButtonItemPreviousStation.Enabled = true;
                    this.barButtonItemFirstStation.Enabled = true;
                }

                if (this.treeViewElling.SelectedNode.Index == this.treeViewElling.Nodes.Count - 1)
                {
                    this.barButtonItemNextStation.Enabled = false;
                    this.barButtonItemLastStation.Enabled = false;
                }
                else
                {
                    this.barButtonItemNextStation.Enabled = true;
                    this.barButtonItemLastStation.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Works apart from EnableBarButtons, which does not touch this button's state unless the
        /// string's first character is '0' or '1'.
        /// </summary>
        public void SetNewSurfaceCreationEnableability(bool enable)
        {
            this.barButtonItemNewSurfaceCreation.Enabled = enable;
        }

        /// <summary>
        /// A later EnableBarButtons call with a selected node overrides these values from the tree
        /// position.
        /// </summary>
        public void SetStationNavigationEnableability(bool enable)
        {
            this.barButtonItemFirstStation.Enabled = enable;
            this.barButtonItemLastStation.Enabled = enable;
            this.barButtonItemNextStation.Enabled = enable;
            this.barButtonItemPreviousStation.Enabled = enable;
        }

        /// <summary>
        /// This also fires for selections made by the navigation buttons, so the host recomputes
        /// button states after every move.
        /// </summary>
        private void treeViewElling_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (parentControl != null)
            {
                parentControl.EnableControlsByTreeNodeType();
            }
        }

        /// <summary>
        /// The tree uses OwnerDrawText. A selected node gets an orange background with white text,
        /// and other nodes use default drawing. The text box is widened by 2 pixels on each side.
        /// </summary>
        private void treeViewElling_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            if ((e.State & TreeNodeStates.Selected) == TreeNodeStates.Selected)
            {
                e.Graphics.FillRectangle(Brushes.Orange, e.Node.Bounds);
                var nodeFont = e.Node.NodeFont;
                if (nodeFont == null)
                {
                    // A node without its own font is drawn with the tree's font.
                    nodeFont = ((TreeView)sender).Font;
                }
                e.Graphics.DrawString(e.Node.Text, nodeFont, Brushes.White, Rectangle.Inflate(e.Bounds, 2, 0));
            }
            else
            {
                e.DrawDefault = true;
            }
        }

        /// <summary>
        /// The context menu is attached to the tree. Its only item, and the menu, are made visible
        /// only when the clicked node is tagged GEFlaeche. Without a host, their visibility is left
        /// as it was.
        /// </summary>
        private void treeViewElling_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                TreeNode n = this.treeViewElling.GetNodeAt(e.X, e.Y);
                this.SelectedTreeViewNode = n;
                if (n == null)
                {
                    return;
                }
                if (parentControl != null)
                {
                    if (n.Tag.GetType() == typeof(GEFlaeche))
                    {
                        this.flächeBearbeitenToolStripMenuItem.Visible = true;
                        contextMenuStrip1.Visible = true;
                    }
                    else
                    {
                        this.flächeBearbeitenToolStripMenuItem.Visible = false;
                        contextMenuStrip1.Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// Runs the host's surface edit. The right-clicked node is available to it in
        /// SelectedTreeViewNode.
        /// </summary>
        private void flächeBearbeitenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (parentControl != null)
            {
                parentControl.PerformEditSurface();
            }
        }

        /// <summary>
        /// This and the following action handlers each forward one button to the matching host
        /// method and do nothing without a host.
        /// </summary>
        private void barButtonItemNewSurfaceCreation_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (parentControl != null)
            {
                parentControl.PerformCreateSurface();
            }
        }

        private void barButtonItemNewSurfaceCommit_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (parentControl != null)
            {
                parentControl.PerformEndSurfaceCreation();
            }
        }

        private void barButtonItemActSurfaceNewPoints_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (parentControl != null)
            {
                parentControl.PerformSurfaceNewPoints();
            }
        }

        private void barButtonItemActSurfaceNewPointSingle_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (parentControl != null)
            {
                parentControl.PerformAddPoint();
            }
        }

        private void barButtonItemActSurfaceDeletePoint_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (parentControl != null)
            {
                parentControl.PerformDelPoint();
            }
        }

        private void barButtonItemActSurfaceDeleteAllPoints_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (parentControl != null)
            {
                parentControl.PerformSurfaceDeleteAllPoints();
            }
        }

        private void barButtonItemDeleteSurface_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (parentControl != null)
            {
                parentControl.PerformDeleteSurface();
            }
        }

        /// <summary>
        /// Setting SelectedNode raises AfterSelect, which refreshes button states through the host.
        /// No index check is made here, so the button's enabled state must rule out an empty tree.
        /// </summary>
        private void barButtonItemFirstStation_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.treeViewElling.SelectedNode = this.treeViewElling.Nodes[0];
        }

        /// <summary>
        /// From a surface, this moves to the top-level node before its parent, not to a surface
        /// node. For example, a surface under node 2 selects node 1. The index is not checked, so
        /// this relies on the button being disabled at node 0.
        /// </summary>
        private void barButtonItemPreviousStation_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.treeViewElling.SelectedNode.Tag.GetType() == typeof(GEFlaeche))
            {
                this.treeViewElling.SelectedNode = this.treeViewElling.Nodes[this.treeViewElling.SelectedNode.Parent.Index - 1];
            }
            else
            {
                this.treeViewElling.SelectedNode = this.treeViewElling.Nodes[this.treeViewElling.SelectedNode.Index - 1];
            }
        }

        /// <summary>
        /// Mirrors the previous-station step. For example, a surface under node 0 selects top-level
        /// node 1. This relies on the button being disabled at the last top-level node.
        /// </summary>
        private void barButtonItemNextStation_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.treeViewElling.SelectedNode.Tag.GetType() == typeof(GEFlaeche))
            {
                this.treeViewElling.SelectedNode = this.treeViewElling.Nodes[this.treeViewElling.SelectedNode.Parent.Index + 1];
            }
            else
            {
                this.treeViewElling.SelectedNode = this.treeViewElling.Nodes[this.treeViewElling.SelectedNode.Index + 1];
            }
        }

        /// <summary>
        /// Selects the last top-level node. An empty tree would make the index -1.
        /// </summary>
        private void barButtonItemLastStation_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.treeViewElling.SelectedNode = this.treeViewElling.Nodes[this.treeViewElling.Nodes.Count - 1];
        }

        /// <summary>
        /// Starts the host's calculation. Like the other construction buttons, it is enabled only
        /// through EnableBarButtons.
        /// </summary>
        private void barButtonItemVolumeCalculation_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (parentControl != null)
            {
                parentControl.PerformCalculateSurface();
            }
        }

        /// <summary>
        /// components owns the context menu and the bar manager, which were both created with it,
        /// so both are disposed here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The tree and all twelve buttons start disabled until EnableBarButtons
        /// or the setters enable them. Button Ids run from 0 to 11, below MaxItemId 12. A link
        /// added with true starts a new group on the bar: the point editing buttons, the navigation
        /// buttons and the calculation button each begin one. HideSelection is false, so the orange
        /// selection stays visible when the tree loses focus.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem8 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip9 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem9 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip10 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem10 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip11 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem11 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip12 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem12 = new DevExpress.Utils.ToolTipItem();
            this.treeViewElling = new System.Windows.Forms.TreeView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.flächeBearbeitenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barElling = new DevExpress.XtraBars.Bar();
            this.barButtonItemNewSurfaceCreation = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemNewSurfaceCommit = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemActSurfaceNewPoints = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemActSurfaceNewPointSingle = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemActSurfaceDeletePoint = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemActSurfaceDeleteAllPoints = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemDeleteSurface = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemFirstStation = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemPreviousStation = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemNextStation = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemLastStation = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemVolumeCalculation = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // treeViewElling
            // 
            this.treeViewElling.ContextMenuStrip = this.contextMenuStrip1;
            this.treeViewElling.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewElling.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.treeViewElling.Enabled = false;
            this.treeViewElling.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.treeViewElling.HideSelection = false;
            this.treeViewElling.Location = new System.Drawing.Point(0, 20);
            this.treeViewElling.Name = "treeViewElling";
            this.treeViewElling.Size = new System.Drawing.Size(898, 302);
            this.treeViewElling.TabIndex = 5;
            this.treeViewElling.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.treeViewElling_DrawNode);
            this.treeViewElling.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewElling_AfterSelect);
            this.treeViewElling.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeViewElling_MouseDown);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.flächeBearbeitenToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(168, 26);
            // 
            // flächeBearbeitenToolStripMenuItem
            // 
            this.flächeBearbeitenToolStripMenuItem.Name = "flächeBearbeitenToolStripMenuItem";
            this.flächeBearbeitenToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.flächeBearbeitenToolStripMenuItem.Text = "Fläche bearbeiten";
            this.flächeBearbeitenToolStripMenuItem.Click += new System.EventHandler(this.flächeBearbeitenToolStripMenuItem_Click);
            // 
            // barManager1
            // 
            this.barManager1.AllowCustomization = false;
            this.barManager1.AllowQuickCustomization = false;
            this.barManager1.AllowShowToolbarsPopup = false;
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barElling});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItemNewSurfaceCreation,
            this.barButtonItemNewSurfaceCommit,
            this.barButtonItemActSurfaceNewPoints,
            this.barButtonItemActSurfaceNewPointSingle,
            this.barButtonItemActSurfaceDeletePoint,
            this.barButtonItemActSurfaceDeleteAllPoints,
            this.barButtonItemDeleteSurface,
            this.barButtonItemFirstStation,
            this.barButtonItemPreviousStation,
            this.barButtonItemNextStation,
            this.barButtonItemLastStation,
            this.barButtonItemVolumeCalculation});
            this.barManager1.MainMenu = this.barElling;
            this.barManager1.MaxItemId = 12;
            // 
            // barElling
            // 
            this.barElling.BarItemHorzIndent = 3;
            this.barElling.BarName = "barElling";
            this.barElling.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
            this.barElling.DockCol = 0;
            this.barElling.DockRow = 0;
            this.barElling.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barElling.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemNewSurfaceCreation),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemNewSurfaceCommit),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemActSurfaceNewPoints, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemActSurfaceNewPointSingle),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemActSurfaceDeletePoint),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemActSurfaceDeleteAllPoints),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemDeleteSurface),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemFirstStation, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemPreviousStation),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemNextStation),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemLastStation),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemVolumeCalculation, true)});
            this.barElling.OptionsBar.AllowQuickCustomization = false;
            this.barElling.OptionsBar.UseWholeRow = true;
            this.barElling.Text = "barElling";
            // 
            // barButtonItemNewSurfaceCreation
            // 
            this.barButtonItemNewSurfaceCreation.Caption = "New surface";
            this.barButtonItemNewSurfaceCreation.Enabled = false;
            this.barButtonItemNewSurfaceCreation.Id = 0;
            this.barButtonItemNewSurfaceCreation.Name = "barButtonItemNewSurfaceCreation";
            toolTipItem1.Text = "Start capturing a new surface";
            superToolTip1.Items.Add(toolTipItem1);
            this.barButtonItemNewSurfaceCreation.SuperTip = superToolTip1;
            this.barButtonItemNewSurfaceCreation.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemNewSurfaceCreation_ItemClick);
            // 
            // barButtonItemNewSurfaceCommit
            // 
            this.barButtonItemNewSurfaceCommit.Caption = "Finish";
            this.barButtonItemNewSurfaceCommit.Enabled = false;
            this.barButtonItemNewSurfaceCommit.Id = 1;
            this.barButtonItemNewSurfaceCommit.Name = "barButtonItemNewSurfaceCommit";
            toolTipItem2.Text = "Finish capturing the surface";
            superToolTip2.Items.Add(toolTipItem2);
            this.barButtonItemNewSurfaceCommit.SuperTip = superToolTip2;
            this.barButtonItemNewSurfaceCommit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemNewSurfaceCommit_ItemClick);
            // 
            // barButtonItemActSurfaceNewPoints
            // 
            this.barButtonItemActSurfaceNewPoints.Caption = "New points";
            this.barButtonItemActSurfaceNewPoints.Enabled = false;
            this.barButtonItemActSurfaceNewPoints.Id = 2;
            this.barButtonItemActSurfaceNewPoints.Name = "barButtonItemActSurfaceNewPoints";
            toolTipItem3.Text = "Capture new points for the current surface";
            superToolTip3.Items.Add(toolTipItem3);
            this.barButtonItemActSurfaceNewPoints.SuperTip = superToolTip3;
            this.barButtonItemActSurfaceNewPoints.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemActSurfaceNewPoints_ItemClick);
            // 
            // barButtonItemActSurfaceNewPointSingle
            // 
            this.barButtonItemActSurfaceNewPointSingle.Caption = "Add point";
            this.barButtonItemActSurfaceNewPointSingle.Enabled = false;
            this.barButtonItemActSurfaceNewPointSingle.Id = 3;
            this.barButtonItemActSurfaceNewPointSingle.Name = "barButtonItemActSurfaceNewPointSingle";
            toolTipItem4.Text = "Add a single point";
            superToolTip4.Items.Add(toolTipItem4);
            this.barButtonItemActSurfaceNewPointSingle.SuperTip = superToolTip4;
            this.barButtonItemActSurfaceNewPointSingle.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemActSurfaceNewPointSingle_ItemClick);
            // 
            // barButtonItemActSurfaceDeletePoint
            // 
            this.barButtonItemActSurfaceDeletePoint.Caption = "Delete point";
            this.barButtonItemActSurfaceDeletePoint.Enabled = false;
            this.barButtonItemActSurfaceDeletePoint.Id = 4;
            this.barButtonItemActSurfaceDeletePoint.Name = "barButtonItemActSurfaceDeletePoint";
            toolTipItem5.Text = "Delete a single point";
            superToolTip5.Items.Add(toolTipItem5);
            this.barButtonItemActSurfaceDeletePoint.SuperTip = superToolTip5;
            this.barButtonItemActSurfaceDeletePoint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemActSurfaceDeletePoint_ItemClick);
            // 
            // barButtonItemActSurfaceDeleteAllPoints
            // 
            this.barButtonItemActSurfaceDeleteAllPoints.Caption = "Delete all points";
            this.barButtonItemActSurfaceDeleteAllPoints.Enabled = false;
            this.barButtonItemActSurfaceDeleteAllPoints.Id = 5;
            this.barButtonItemActSurfaceDeleteAllPoints.Name = "barButtonItemActSurfaceDeleteAllPoints";
            toolTipItem6.Text = "Delete all points of the current surface";
            superToolTip6.Items.Add(toolTipItem6);
            this.barButtonItemActSurfaceDeleteAllPoints.SuperTip = superToolTip6;
            this.barButtonItemActSurfaceDeleteAllPoints.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemActSurfaceDeleteAllPoints_ItemClick);
            // 
            // barButtonItemDeleteSurface
            // 
            this.barButtonItemDeleteSurface.Caption = "Delete surface";
            this.barButtonItemDeleteSurface.Enabled = false;
            this.barButtonItemDeleteSurface.Id = 6;
            this.barButtonItemDeleteSurface.Name = "barButtonItemDeleteSurface";
            toolTipItem7.Text = "Delete the current surface";
            superToolTip7.Items.Add(toolTipItem7);
            this.barButtonItemDeleteSurface.SuperTip = superToolTip7;
            this.barButtonItemDeleteSurface.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDeleteSurface_ItemClick);
            // 
            // barButtonItemFirstStation
            // 
            this.barButtonItemFirstStation.Caption = "First station";
            this.barButtonItemFirstStation.Enabled = false;
            this.barButtonItemFirstStation.Id = 7;
            this.barButtonItemFirstStation.Name = "barButtonItemFirstStation";
            toolTipItem8.Text = "Go to the first station";
            superToolTip8.Items.Add(toolTipItem8);
            this.barButtonItemFirstStation.SuperTip = superToolTip8;
            this.barButtonItemFirstStation.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemFirstStation_ItemClick);
            // 
            // barButtonItemPreviousStation
            // 
            this.barButtonItemPreviousStation.Caption = "Previous station";
            this.barButtonItemPreviousStation.Enabled = false;
            this.barButtonItemPreviousStation.Id = 8;
            this.barButtonItemPreviousStation.Name = "barButtonItemPreviousStation";
            toolTipItem9.Text = "Go to the previous station";
            superToolTip9.Items.Add(toolTipItem9);
            this.barButtonItemPreviousStation.SuperTip = superToolTip9;
            this.barButtonItemPreviousStation.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemPreviousStation_ItemClick);
            // 
            // barButtonItemNextStation
            // 
            this.barButtonItemNextStation.Caption = "Next station";
            this.barButtonItemNextStation.Enabled = false;
            this.barButtonItemNextStation.Id = 9;
            this.barButtonItemNextStation.Name = "barButtonItemNextStation";
            toolTipItem10.Text = "Go to the next station";
            superToolTip10.Items.Add(toolTipItem10);
            this.barButtonItemNextStation.SuperTip = superToolTip10;
            this.barButtonItemNextStation.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemNextStation_ItemClick);
            // 
            // barButtonItemLastStation
            // 
            this.barButtonItemLastStation.Caption = "Last station";
            this.barButtonItemLastStation.Enabled = false;
            this.barButtonItemLastStation.Id = 10;
            this.barButtonItemLastStation.Name = "barButtonItemLastStation";
            toolTipItem11.Text = "Go to the last station";
            superToolTip11.Items.Add(toolTipItem11);
            this.barButtonItemLastStation.SuperTip = superToolTip11;
            this.barButtonItemLastStation.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemLastStation_ItemClick);
            // 
            // barButtonItemVolumeCalculation
            // 
            this.barButtonItemVolumeCalculation.Caption = "Calculate";
            this.barButtonItemVolumeCalculation.Enabled = false;
            this.barButtonItemVolumeCalculation.Id = 11;
            this.barButtonItemVolumeCalculation.Name = "barButtonItemVolumeCalculation";
            toolTipItem12.Text = "Calculate the volumes";
            superToolTip12.Items.Add(toolTipItem12);
            this.barButtonItemVolumeCalculation.SuperTip = superToolTip12;
            this.barButtonItemVolumeCalculation.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemVolumeCalculation_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(898, 20);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 322);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(898, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 20);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 302);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(898, 20);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 302);
            // 
            // xctrlTreeViewElling
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treeViewElling);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "xctrlTreeViewElling";
            this.Size = new System.Drawing.Size(898, 322);
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
