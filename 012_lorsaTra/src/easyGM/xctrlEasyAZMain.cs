/*
 * Shows the node tree built by the GMToolEasyAZ singleton in a one-column tree list and reruns
 * that tool's calculation on demand. On load, the control creates its tree-list helper and the
 * column once, then LoadData has the singleton load and build the tree and gives its root to the
 * helper. Focusing a node highlights the drawable object behind it.
 */
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using torvaRel;
using lorsaTra.Common;
using briraVik.calvaTec;
using solsaBex;
using lorlaZa;
using briraVik.calvaTec.FunctionsEasyAZ;
using calvaTec;

namespace lorsaTra.easyGM
{
	public class xctrlEasyAZMain : DevExpress.XtraEditors.XtraUserControl
	{
		/// <summary>
		/// Created in the Load handler and used by LoadData and the perform button, so both depend
		/// on Load having run first.
		/// </summary>
		private UIToolTreeListUpdateAZData OwnTreeListTool;
		private System.ComponentModel.IContainer components;
		private xctrlTreeList xctrlTreeList_AZRK;
		private DevExpress.XtraEditors.SimpleButton simpleButton_PERFORM;
		private DevExpress.XtraEditors.SimpleButton simpleButton2;

		public xctrlEasyAZMain()
		{
			InitializeComponent();
		}

		public void LoadData()
		{
			// Each call adds these handlers again, so a second call to LoadData makes each event
			// run its handler twice.
			xctrlTreeList_AZRK.FocusedNodeChanged += treeList_FocusedNodeChanged;
			xctrlTreeList_AZRK.AfterCheckNode += treeList_AfterCheckNode;

			GMToolEasyAZ._Instance.LoadRelevantRK();
			GMToolEasyAZ._Instance.BuildNodeTree();
			OwnTreeListTool.SetRootNodeData(GMToolEasyAZ._Instance.GetRootNode(), true);
		}
		/// <summary>
		/// Builds one Name column and one row per data node, and stores the data object in the
		/// row's Tag, where the focus handler reads it back.
		/// </summary>
		public class UIToolTreeListUpdateAZData : UIToolTreeListUpdate
		{
			public UIToolTreeListUpdateAZData()
			{

			}

			public override void CreateTreeListColumns()
			{
				DevExpress.XtraTreeList.Columns.TreeListColumn columnName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
				columnName.Caption = "Name";
				columnName.FieldName = "Name";
				columnName.Width = 100;
				columnName.Name = "Name";
				columnName.Visible = true;
				columnName.VisibleIndex = 1;

				// Clearing first makes a repeated call replace the column instead of adding a
				// second Name column.
				this.OwnTreeList.Nodes.Clear();
				this.OwnTreeList.Columns.Clear();
				this.OwnTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { columnName });
			}

			public override TreeListNode AddTreeNode(TreeListNode mainNode, CommonDataObjectNode dataAddNode)
			{
                TreeListNode child = this.OwnTreeList.AppendNode(new object[] { dataAddNode.DisplayName }, mainNode);
				child.Tag = dataAddNode;
				child.Checked = dataAddNode.IsVisible;
				return child;
			}
		}

		private void treeList_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
		{
            try
            {
                // Only a CommonDataObjectNode tag that wraps a drawable object is highlighted, and
                // other nodes are ignored. Exceptions are caught, so a focus change raises nothing
                // here.
                if (e.Node.Tag != null)
                {
					if (e.Node.Tag is CommonDataObjectNode)
					{
						CommonDataObjectNode commonNode = (CommonDataObjectNode)e.Node.Tag;
						if (commonNode.InternalObject is garvotor_interface_drawable)
						{
							CommonDisplayFunctions.HightlightObject(commonNode.InternalObject, false, null, true);
						}
						var testPropertyInterface = commonNode.InternalObject as isl_interface_property;
					}

				}


			}
            catch (Exception)
            {
			}
		}

        private void treeList_AfterCheckNode(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
        {
        }


        private void xctrlEasyAZMain_Load(object sender, EventArgs e)
        {
			// The helper and its column are built only on the first Load, but LoadData runs on
			// every Load.
			if (OwnTreeListTool == null)
			{
				OwnTreeListTool = new UIToolTreeListUpdateAZData();
				OwnTreeListTool.SetTreeList(xctrlTreeList_AZRK.GetMainTreeList());
				OwnTreeListTool.CallCreateTreeListColumns();
			}

			LoadData();
		}

        private void simpleButton_PERFORM_Click(object sender, EventArgs e)
        {
			// The calculation runs before the tree is rebuilt, so the list shows its results. The
			// module nodes and the graphic are refreshed last.
			GMToolEasyAZ._Instance.PerformCalculation();
			GMToolEasyAZ._Instance.BuildNodeTree();
			OwnTreeListTool.SetRootNodeData(GMToolEasyAZ._Instance.GetRootNode(), true);
			OwnTreeListTool.ExpandTree();
			gmModuleInterface._Instance.RefreshModuleNodes();
			gmModuleUI._Instance.ReloadNodes();
			gmModuleInterface._Instance.RefreshCompleteGraphic();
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
			this.simpleButton_PERFORM = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
			this.xctrlTreeList_AZRK = new xctrlTreeList();
			this.SuspendLayout();
			// 
			// simpleButton_PERFORM
			// 
			this.simpleButton_PERFORM.Location = new System.Drawing.Point(61, 29);
			this.simpleButton_PERFORM.Name = "simpleButton_PERFORM";
			this.simpleButton_PERFORM.Size = new System.Drawing.Size(131, 23);
			this.simpleButton_PERFORM.TabIndex = 1;
			this.simpleButton_PERFORM.Text = "Ausführen";
			this.simpleButton_PERFORM.Click += new System.EventHandler(this.simpleButton_PERFORM_Click);
			// 
			// simpleButton2
			// 
			this.simpleButton2.Location = new System.Drawing.Point(264, 29);
			this.simpleButton2.Name = "simpleButton2";
			this.simpleButton2.Size = new System.Drawing.Size(8, 8);
			this.simpleButton2.TabIndex = 2;
			this.simpleButton2.Text = "simpleButton2";
			// 
			// xctrlTreeList_AZRK
			// 
			this.xctrlTreeList_AZRK.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.xctrlTreeList_AZRK.Location = new System.Drawing.Point(3, 58);
			this.xctrlTreeList_AZRK.Name = "xctrlTreeList_AZRK";
			this.xctrlTreeList_AZRK.Size = new System.Drawing.Size(464, 521);
			this.xctrlTreeList_AZRK.TabIndex = 0;
			// 
			// xctrlEasyAZMain
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.simpleButton2);
			this.Controls.Add(this.simpleButton_PERFORM);
			this.Controls.Add(this.xctrlTreeList_AZRK);
			this.Name = "xctrlEasyAZMain";
			this.Size = new System.Drawing.Size(470, 582);
			this.Load += new System.EventHandler(this.xctrlEasyAZMain_Load);
			this.ResumeLayout(false);
		}
    }
}
