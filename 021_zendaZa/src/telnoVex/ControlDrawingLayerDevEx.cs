/*
 * A user control that shows the layers of a Teigha drawing database as checkable nodes in a
 * DevExpress tree, where checked means thawed and unchecked means frozen. LoadAllData reads the
 * layer records, sorts them by name and appends them under one root node, whose own check state
 * switches all layers. Check changes from the user or the context menu reach SetLayerByNode, which
 * writes IsFrozen to the record, and then the current child form is regenerated. The database
 * field must be set before LoadAllData, and LoadAllData must run before any method that walks
 * layerroot.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using telnoVex;

using System;

using Teigha.DatabaseServices;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraLayout;

namespace telnoVex
{
	/// <summary>
	/// Tag object for a layer node; the check handler uses its presence to tell layer nodes from
	/// the root node.
	/// </summary>
	public class TreeNodeLayer
	{
		public ObjectId LayerOID;
	}
    public class ControlDrawingLayerDevEx : XtraUserControl
    {
        /// <summary>
        /// Holds one layer's name, id and frozen flag while the layers are sorted, before any nodes
        /// are built.
        /// </summary>
        private class LayerData : IComparable<LayerData>
        {
            public string Name = "";

            public ObjectId LayerID;

            public bool IsFrozen = false;

            // Methods
            public LayerData()
            {
            }

            public int CompareTo(LayerData other)
            {
                // Uses culture-sensitive string comparison, so the sort follows the current
                // culture rather than raw character codes.
                return this.Name.CompareTo(other.Name);
            }
        }

        /// <summary>
        /// Must be assigned before LoadAllData, which reads LayerTableId from its inner database.
        /// </summary>
        public DatabaseContainer database;
		/// <summary>
		/// The bulk operations clear this flag together with eventIsActive and set both again
		/// afterwards; while eventIsActive is false, AfterCheckNode returns at once.
		/// </summary>
		private bool refreshIsActive = true;
		private bool eventIsActive = true;
		private ContextMenu treeMenuLayer;
		private DevExpress.XtraTreeList.Nodes.TreeListNode layerroot;
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraTreeList.TreeList treeView_Data;
		private DevExpress.XtraLayout.LayoutControl layoutControl1;
		private DevExpress.XtraLayout.LayoutControlGroup Root;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        public ControlDrawingLayerDevEx()
        {
			InitializeComponent();
			treeView_Data.NodeCellStyle += new GetCustomNodeCellStyleEventHandler(this.TreeView_Data_NodeCellStyle);
		
        }
        private void TreeView_Data_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
			if (e.Node.IsSelected)
			{
				e.Appearance.ForeColor = Color.Black;
				e.Appearance.BackColor = Color.LightGreen;
			}
        }
        /// <summary>
        /// Compares each layer node's displayed text exactly with the given name and focuses the
        /// first match; if no node matches, nothing happens. In mouse mode the matched layer is
        /// also unchecked and frozen.
        /// </summary>
        public void SelectLayer(String layer)
        {
			foreach (TreeListNode item in layerroot.Nodes)
			{
				if (item.GetDisplayText(0).CompareTo(layer) == 0)
				{
					treeView_Data.FocusedNode = item;
					if (FormChild.CurrentForm.checkButtonMouseMode.Checked)
					{ 
						item.Checked = false;
						SetLayerByNode(item);
					}
					return;
				}
			}

		}
        /// <summary>
        /// Rebuilds the single column and every node, so it can be called again to reload.
        /// </summary>
        public void LoadAllData()
        {
			TreeListColumn namelayercolumn1 = new TreeListColumn();
			namelayercolumn1.Caption = "Layer";
			namelayercolumn1.FieldName = "Layer";
			namelayercolumn1.Name = "namelayercolumn1";
			namelayercolumn1.Visible = true;
			namelayercolumn1.VisibleIndex = 0;
			namelayercolumn1.OptionsColumn.ReadOnly = true;

			treeView_Data.OptionsView.ShowColumns = true;
			treeView_Data.OptionsView.ShowRoot = true;
			treeView_Data.OptionsView.ShowCaption = true;
			treeView_Data.Columns.Clear();
			treeView_Data.Columns.AddRange(new TreeListColumn[] { namelayercolumn1 });

			treeView_Data.Nodes.Clear();

			treeView_Data.BeginUpdate();

			layerroot = treeView_Data.AppendNode(new object[] { "Layer-Liste" }, null);
			layerroot.Checked = true;
			// Records are copied into LayerData, so each record is disposed before any tree node
			// is created.
			List < LayerData > list = new List<LayerData>();
			using (LayerTable lt = (LayerTable)database.database.LayerTableId.GetObject(OpenMode.ForRead))
			{
				foreach (ObjectId ltrId in lt)
				{
					using (LayerTableRecord ltr = (LayerTableRecord)ltrId.GetObject(OpenMode.ForRead))
					{
						LayerData layerData = new LayerData();
						list.Add(layerData); 
						layerData.Name = ltr.Name;
						layerData.LayerID = ltrId;
						layerData.IsFrozen = ltr.IsFrozen;
					}

				}
			}
			list.Sort();

			foreach (LayerData ld in list)
			{
				TreeNodeLayer tag = new TreeNodeLayer();
				tag.LayerOID = ld.LayerID;
				// For example, a frozen layer starts unchecked and a thawed one starts checked,
				// which keeps the check state matching IsFrozen.
				CheckState cs = CheckState.Checked;
				if (ld.IsFrozen)
				{
					cs = CheckState.Unchecked;
				}
				TreeListNode tn = treeView_Data.AppendNode(new object[] { ld.Name }, layerroot, cs, tag);
			}

			treeView_Data.EndUpdate();
			treeView_Data.ExpandAll();
		}


		#region Layerfunktionen 
		/// <summary>
		/// The designer has no FormChild to use, so the handler stops there; at run time it turns
		/// mouse mode off and attaches the three-item context menu.
		/// </summary>
		private void ControlDrawingLayer_Load(object sender, EventArgs e)
		{
			if (DesignMode)
			{
				return;
			}
			FormChild.CurrentForm.checkButtonMouseMode.Checked = false;

			treeMenuLayer = new ContextMenu();
			MenuItem layeron = new MenuItem("Alle Layer anzeigen");
			layeron.Click += this.callFunctionLayerOn;
			treeMenuLayer.MenuItems.Add(layeron);
			MenuItem layeroff = new MenuItem("Alle Layer verstecken");
			layeroff.Click += this.callFunctionLayerOff;
			var c2 = treeMenuLayer.MenuItems.Add(layeroff);
			MenuItem layeroffnc = new MenuItem("Alle außer Auswahl verstecken");
			layeroffnc.Click += this.callFunctionLayerOffNotCurrent;
			var c3 = treeMenuLayer.MenuItems.Add(layeroffnc);
			this.treeView_Data.ContextMenu = treeMenuLayer;
		}
		#endregion

		#region
		private void callFunctionLayerOn(object sender, EventArgs e)
		{
			FormMain.Get().StartProgress("alle Layer einblenden");
			layerroot.Checked = true;
			allLayerOnOff(true);
			FormMain.Get().EndProgress();
		}

		private void callFunctionLayerOff(object sender, EventArgs e)
		{
			FormMain.Get().StartProgress("alle Layer ausblenden");
			layerroot.Checked = false;
			allLayerOnOff(false);
			FormMain.Get().EndProgress();
		}

		/// <summary>
		/// Turns off both flags so that setting Checked in the loop does not regenerate the drawing
		/// once per layer. Only nodes whose state differs are written, and the drawing is
		/// regenerated once at the end.
		/// </summary>
		private void allLayerOnOff(bool on)
		{
			refreshIsActive = false;
			eventIsActive = false;
			foreach (TreeListNode layernode in layerroot.Nodes)
			{
				if (layernode.Checked != on)
				{
					layernode.Checked = on;
					SetLayerByNode(layernode);
				}
			}

			refreshIsActive = true;
			eventIsActive = true;
			FormChild.RegenerateCurrent();
			Application.DoEvents();
		}

		/// <summary>
		/// Keeps the focused node checked and thawed and freezes every other layer. If the focused
		/// node is the root or no node is focused, every layer ends up frozen.
		/// </summary>
		private void callFunctionLayerOffNotCurrent(object sender, EventArgs e)
		{
			refreshIsActive = false;
			eventIsActive = false;
			foreach (TreeListNode layernode in layerroot.Nodes)
			{
				if (!layernode.Equals(treeView_Data.FocusedNode))
				{
					if (layernode.Checked)
					{
						layernode.Checked = false;
						SetLayerByNode(layernode);
					}
				}
				else
				{
					if (!layernode.Checked)
					{
						layernode.Checked = true;
						SetLayerByNode(layernode);
					}
				}
			}

			refreshIsActive = true;
			eventIsActive = true;
			FormChild.RegenerateCurrent();
			Application.DoEvents();
		}

		/// <summary>
		/// The node's Tag must be a TreeNodeLayer, or the cast throws. The record is opened for
		/// write, and IsFrozen is written only when it differs from the check state.
		/// </summary>
		private void SetLayerByNode(TreeListNode layernode)
		{
			using (LayerTableRecord ltr = (LayerTableRecord)((TreeNodeLayer)layernode.Tag).LayerOID.GetObject(OpenMode.ForWrite))
			{
				if (layernode.Checked)
				{
					if (ltr.IsFrozen)
					{
						ltr.IsFrozen = false;
					}
				}
				else
				{
					if (!ltr.IsFrozen)
					{
						ltr.IsFrozen = true;
					}
				}
			}

		}


		private void treeView_Data_AfterCheckNode(object sender, NodeEventArgs e)
		{
			if (!eventIsActive)
			{
				return;
			}
			if (e.Node.Tag is TreeNodeLayer)
			{
				// The normal path shows a wait cursor around the freeze and regenerate. Only the
				// other path also zooms to all.
				if (refreshIsActive)
				{
					Application.DoEvents();
					FormMain.Get().Cursor = Cursors.WaitCursor;
					Application.DoEvents();
					SetLayerByNode(e.Node);
					Application.DoEvents();
					FormChild.RegenerateCurrent();
					FormMain.Get().Cursor = Cursors.Default;
					Application.DoEvents();
				}
				else
				{
					SetLayerByNode(e.Node);
					FormChild.RegenerateCurrent();
					FormChild.CallZoomAll();
				}
			}
			else if (e.Node == layerroot)
			{
				// The root's new check state is applied to all layers.
				if (layerroot.Checked)
				{
					allLayerOnOff(true);
				}
				else
				{
					allLayerOnOff(false);
				}
			}
		}

        #endregion
        protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Designer-generated layout; it also hooks up AfterCheckNode and the Load handler.
		/// </summary>
		private void InitializeComponent()
		{
			this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
			this.treeView_Data = new DevExpress.XtraTreeList.TreeList();
			this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
			this.layoutControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.treeView_Data)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
			this.SuspendLayout();
			// 
			// layoutControl1
			// 
			this.layoutControl1.Controls.Add(this.treeView_Data);
			this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControl1.Location = new System.Drawing.Point(0, 0);
			this.layoutControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.layoutControl1.Name = "layoutControl1";
			this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(553, 141, 650, 400);
			this.layoutControl1.Root = this.Root;
			this.layoutControl1.Size = new System.Drawing.Size(749, 1164);
			this.layoutControl1.TabIndex = 6;
			this.layoutControl1.Text = "layoutControl1";
			// 
			// treeView_Data
			// 
			this.treeView_Data.Location = new System.Drawing.Point(14, 14);
			this.treeView_Data.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.treeView_Data.MinWidth = 23;
			this.treeView_Data.Name = "treeView_Data";
			this.treeView_Data.OptionsMenu.EnableColumnMenu = false;
			this.treeView_Data.OptionsMenu.EnableFooterMenu = false;
			this.treeView_Data.OptionsMenu.EnableNodeMenu = false;
			this.treeView_Data.OptionsMenu.ShowAutoFilterRowItem = false;
			this.treeView_Data.OptionsMenu.ShowExpandCollapseItems = false;
			this.treeView_Data.OptionsView.CheckBoxStyle = DevExpress.XtraTreeList.DefaultNodeCheckBoxStyle.Check;
			this.treeView_Data.Size = new System.Drawing.Size(721, 1136);
			this.treeView_Data.TabIndex = 4;
			this.treeView_Data.TreeLevelWidth = 21;
			this.treeView_Data.AfterCheckNode += new DevExpress.XtraTreeList.NodeEventHandler(this.treeView_Data_AfterCheckNode);
			// 
			// Root
			// 
			this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
			this.Root.GroupBordersVisible = false;
			this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2});
			this.Root.Name = "Root";
			this.Root.Size = new System.Drawing.Size(749, 1164);
			this.Root.TextVisible = false;
			// 
			// layoutControlItem2
			// 
			this.layoutControlItem2.Control = this.treeView_Data;
			this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem2.MinSize = new System.Drawing.Size(121, 30);
			this.layoutControlItem2.Name = "layoutControlItem2";
			this.layoutControlItem2.Size = new System.Drawing.Size(725, 1140);
			this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem2.TextVisible = false;
			// 
			// ControlDrawingLayerDevEx
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.layoutControl1);
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.Name = "ControlDrawingLayer";
			this.Size = new System.Drawing.Size(749, 1164);
			this.Load += new System.EventHandler(this.ControlDrawingLayer_Load);
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
			this.layoutControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.treeView_Data)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
			this.ResumeLayout(false);

		}
    }
}
