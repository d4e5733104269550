using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraLayout;

namespace lorsaTra.easyDGM {

	partial class xctrlEasyDGMDisplayHullinfo : DevExpress.XtraEditors.XtraUserControl {
		private IContainer components = null;
		private lorsaTra.xctrlTreeList xctrlTreeListINFO;
		private DevExpress.XtraEditors.SimpleButton simpleButton_RELOAD;
		private DevExpress.XtraEditors.SplitContainerControl splitContainerControlMAIN;
		private xctrlPropertyGrid xctrlPropertyGridDATA;
		private LayoutControl layoutControl1;
		private LayoutControlGroup Root;
		private LayoutControlItem layoutControlItem1;

		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent() {
            this.simpleButton_RELOAD = new DevExpress.XtraEditors.SimpleButton();
            this.splitContainerControlMAIN = new DevExpress.XtraEditors.SplitContainerControl();
            this.xctrlTreeListINFO = new lorsaTra.xctrlTreeList();
            this.xctrlPropertyGridDATA = new lorsaTra.xctrlPropertyGrid();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControlMAIN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControlMAIN.Panel1)).BeginInit();
            this.splitContainerControlMAIN.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControlMAIN.Panel2)).BeginInit();
            this.splitContainerControlMAIN.Panel2.SuspendLayout();
            this.splitContainerControlMAIN.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButton_RELOAD
            // 
            this.simpleButton_RELOAD.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.simpleButton_RELOAD.Location = new System.Drawing.Point(4, 798);
            this.simpleButton_RELOAD.Margin = new System.Windows.Forms.Padding(4);
            this.simpleButton_RELOAD.Name = "simpleButton_RELOAD";
            this.simpleButton_RELOAD.Size = new System.Drawing.Size(880, 28);
            this.simpleButton_RELOAD.TabIndex = 1;
            this.simpleButton_RELOAD.Text = "Neu";
            this.simpleButton_RELOAD.Click += new System.EventHandler(this.simpleButton_RELOAD_Click);
            // 
            // splitContainerControlMAIN
            // 
            this.splitContainerControlMAIN.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainerControlMAIN.Horizontal = false;
            this.splitContainerControlMAIN.Location = new System.Drawing.Point(12, 12);
            this.splitContainerControlMAIN.Margin = new System.Windows.Forms.Padding(4);
            this.splitContainerControlMAIN.Name = "splitContainerControlMAIN";
            // 
            // splitContainerControlMAIN.Panel1
            // 
            this.splitContainerControlMAIN.Panel1.Controls.Add(this.xctrlTreeListINFO);
            this.splitContainerControlMAIN.Panel1.Text = "Panel1";
            // 
            // splitContainerControlMAIN.Panel2
            // 
            this.splitContainerControlMAIN.Panel2.Controls.Add(this.xctrlPropertyGridDATA);
            this.splitContainerControlMAIN.Panel2.Text = "Panel2";
            this.splitContainerControlMAIN.Size = new System.Drawing.Size(863, 806);
            this.splitContainerControlMAIN.SplitterPosition = 381;
            this.splitContainerControlMAIN.TabIndex = 2;
            this.splitContainerControlMAIN.Text = "DGM-Info";
            // 
            // xctrlTreeListINFO
            // 
            this.xctrlTreeListINFO.AllowNodeFocus = true;
            this.xctrlTreeListINFO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xctrlTreeListINFO.FindFilterText = "";
            this.xctrlTreeListINFO.Location = new System.Drawing.Point(0, 0);
            this.xctrlTreeListINFO.Margin = new System.Windows.Forms.Padding(5);
            this.xctrlTreeListINFO.Name = "xctrlTreeListINFO";
            this.xctrlTreeListINFO.Size = new System.Drawing.Size(863, 381);
            this.xctrlTreeListINFO.TabIndex = 0;
            // 
            // xctrlPropertyGridDATA
            // 
            this.xctrlPropertyGridDATA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xctrlPropertyGridDATA.Location = new System.Drawing.Point(0, 0);
            this.xctrlPropertyGridDATA.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.xctrlPropertyGridDATA.Name = "xctrlPropertyGridDATA";
            this.xctrlPropertyGridDATA.PerformModuleNotification = false;
            this.xctrlPropertyGridDATA.Size = new System.Drawing.Size(863, 413);
            this.xctrlPropertyGridDATA.TabIndex = 0;
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.splitContainerControlMAIN);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(887, 830);
            this.layoutControl1.TabIndex = 3;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(887, 830);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.splitContainerControlMAIN;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(867, 810);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // xctrlEasyDGMDisplayHullinfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.simpleButton_RELOAD);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "xctrlEasyDGMDisplayHullinfo";
            this.Size = new System.Drawing.Size(887, 830);
            this.Load += new System.EventHandler(this.xctrlEasyDGMDisplayHullinfo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControlMAIN.Panel1)).EndInit();
            this.splitContainerControlMAIN.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControlMAIN.Panel2)).EndInit();
            this.splitContainerControlMAIN.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControlMAIN)).EndInit();
            this.splitContainerControlMAIN.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		#region Treelist-Toolklasse
		public class UIToolTreeListUpdateLocal : lorsaTra.Common.UIToolTreeListUpdate {
			public UIToolTreeListUpdateLocal() : base() {
			}
			public override void CreateTreeListColumns() {
				DevExpress.XtraTreeList.Columns.TreeListColumn newTreeColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();

				newTreeColumn.Caption = "Name";
				newTreeColumn.FieldName = "Name";
				newTreeColumn.Width = 100;
				newTreeColumn.Name = "colName";
				newTreeColumn.Visible = true;
				newTreeColumn.VisibleIndex = 1;

				this.OwnTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { newTreeColumn});
			}

			public override DevExpress.XtraTreeList.Nodes.TreeListNode AddTreeNode(DevExpress.XtraTreeList.Nodes.TreeListNode mainNode, torvaRel.CommonDataObjectNode dataAddNode) {
				DevExpress.XtraTreeList.Nodes.TreeListNode tempNode =
					this.OwnTreeList.AppendNode(new object[] { dataAddNode.DisplayName }, mainNode);

				tempNode.Tag = dataAddNode;
				tempNode.Checked = dataAddNode.IsVisible;
				return tempNode;
			}
		}
		#endregion
	}
}
