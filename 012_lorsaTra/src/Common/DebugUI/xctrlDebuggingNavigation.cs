/*
 * A WinForms user control shows the debug entry tree in an embedded tree list and passes the
 * focused entry on to a connected entry-data control. SetTreelistData builds a tree-list helper on
 * its first call, which creates the single column and hooks the focus and check events. It then
 * loads the shared debug root node, and later calls only reload that data. Checking a node hands
 * its state to the helper to set visibility.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace lorsaTra.Common.DebugUI
{
	public class xctrlDebuggingNavigation : DevExpress.XtraEditors.XtraUserControl
    {
		public xctrlDebuggingNavigation()
		{
			InitializeComponent();
		}

		LocalUIToolTreeListUpdate OwnTreeListTool = null;
		xctrlDebuggingEntryData ConnectedEntryControl = null;

		private System.ComponentModel.IContainer components = null;
		private xctrlTreeList xctrlTreeList_MAIN;

		public void SetConnectedEntryControl(xctrlDebuggingEntryData control)
		{
			ConnectedEntryControl = control;
		}
		public void ReloadData()
		{
			SetTreelistData();
		}

		public void SetTreelistData()
		{
			// The null check makes setup run once, so repeated reloads add no duplicate event
			// handlers or columns.
			if (OwnTreeListTool == null)
			{
				OwnTreeListTool = new LocalUIToolTreeListUpdate();
				OwnTreeListTool.SetTreeList(xctrlTreeList_MAIN.GetMainTreeList());
				OwnTreeListTool.CallCreateTreeListColumns();
				xctrlTreeList_MAIN.FocusedNodeChanged += new FocusedNodeChangedEventHandler(treeList_FocusedNodeChanged);
				xctrlTreeList_MAIN.AfterCheckNode += new NodeEventHandler(treeList_AfterCheckNode);
			}

			OwnTreeListTool.SetRootNodeData(DebuggingToolImplementation._LocalInstance.DebugEntryRootNode, true);
		}

		void treeList_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
		{
			// The empty catch swallows any failure here, for example when SetConnectedEntryControl
			// was never called and ConnectedEntryControl is null.
			try
			{
				if (e.Node.Tag != null)
				{
					// Only nodes tagged with a DebugStepEntry update the display; any other tag is
					// ignored.
					if (e.Node.Tag is lorsaTra.Common.DebugUI.DebuggingToolImplementation.DebugStepEntry)
					{
                        // The entry is set as current first, then its data is shown, then the
                        // graphic is redrawn.
                        pelvaRio.DBT.SetCurrentDisplayedDebugEntry((pelvaRio.IDebugStepEntry)e.Node.Tag);
						ConnectedEntryControl.DisplayEntryData((DebuggingToolImplementation.DebugStepEntry)e.Node.Tag);
						DebuggingToolImplementation._LocalInstance.DisplayCurrentGraphic();
					}
				}
			}
			catch { }
		}

		void treeList_AfterCheckNode(object sender, NodeEventArgs e)
		{
			OwnTreeListTool.SetVisibilityByCheckMode(e.Node, e.Node.Checked, true);
		}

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
			this.xctrlTreeList_MAIN = new xctrlTreeList();
			this.SuspendLayout();
			// 
			// xctrlTreeList_MAIN
			// 
			this.xctrlTreeList_MAIN.Dock = System.Windows.Forms.DockStyle.Fill;
			this.xctrlTreeList_MAIN.Location = new System.Drawing.Point(0, 0);
			this.xctrlTreeList_MAIN.Name = "xctrlTreeList_MAIN";
			this.xctrlTreeList_MAIN.Size = new System.Drawing.Size(408, 493);
			this.xctrlTreeList_MAIN.TabIndex = 0;
			// 
			// xctrlDebuggingNavigation
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.xctrlTreeList_MAIN);
			this.Name = "xctrlDebuggingNavigation";
			this.Size = new System.Drawing.Size(408, 493);
			this.ResumeLayout(false);
		}

		public class LocalUIToolTreeListUpdate : UIToolTreeListUpdate
		{
			public LocalUIToolTreeListUpdate() : base() { }

			public override void CreateTreeListColumns()
			{
				DevExpress.XtraTreeList.Columns.TreeListColumn COL_DebugValue = new DevExpress.XtraTreeList.Columns.TreeListColumn();
				COL_DebugValue.Caption = "Schritt";
				COL_DebugValue.FieldName = "Schritt";
				COL_DebugValue.Width = 100;
				COL_DebugValue.Name = "Debug-Informationen";
				COL_DebugValue.Visible = true;
				COL_DebugValue.VisibleIndex = 1;
				// Nodes and columns are cleared before adding, so the tree ends up with only the
				// one column.
				this.OwnTreeList.Nodes.Clear();
				this.OwnTreeList.Columns.Clear();
				this.OwnTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[]{
            COL_DebugValue});
			}

			public override TreeListNode AddTreeNode(TreeListNode mainNode, torvaRel.CommonDataObjectNode dataAddNode)
			{
                // The node shows the data node's DisplayName in that column, keeps the data node
                // in Tag, and sets its check box from IsVisible.
                TreeListNode newNode = OwnTreeList.AppendNode(new object[] { dataAddNode.DisplayName }, mainNode);
				newNode.Tag = dataAddNode;
				newNode.Checked = dataAddNode.IsVisible;
				return newNode;
			}
		}

	}
}
