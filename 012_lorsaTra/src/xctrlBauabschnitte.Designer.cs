namespace lorsaTra
{
    partial class xctrlBauabschnitte
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            checkEditTree = new DevExpress.XtraEditors.CheckEdit();
            splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            treeList = new DevExpress.XtraTreeList.TreeList();
            propertyGridBauabschnitt = new xctrlPropertyGrid();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)checkEditTree.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)splitContainerControl1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)splitContainerControl1.Panel1).BeginInit();
            splitContainerControl1.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainerControl1.Panel2).BeginInit();
            splitContainerControl1.Panel2.SuspendLayout();
            splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)treeList).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
            SuspendLayout();
            //
            // layoutControl1
            //
            layoutControl1.AllowCustomization = false;
            layoutControl1.Controls.Add(checkEditTree);
            layoutControl1.Controls.Add(splitContainerControl1);
            layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = layoutControlGroup1;
            layoutControl1.Size = new System.Drawing.Size(284, 428);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            //
            // checkEditTree
            //
            checkEditTree.Location = new System.Drawing.Point(2, 2);
            checkEditTree.Name = "checkEditTree";
            checkEditTree.Properties.Caption = "Nicht Verortet";
            checkEditTree.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgSlider;
            checkEditTree.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            checkEditTree.Size = new System.Drawing.Size(280, 22);
            checkEditTree.StyleController = layoutControl1;
            checkEditTree.TabIndex = 6;
            checkEditTree.CheckedChanged += checkEditTree_CheckedChanged;
            //
            // splitContainerControl1
            //
            splitContainerControl1.Horizontal = false;
            splitContainerControl1.Location = new System.Drawing.Point(2, 28);
            splitContainerControl1.Name = "splitContainerControl1";
            splitContainerControl1.Panel1.Controls.Add(treeList);
            splitContainerControl1.Panel1.Text = "Panel1";
            splitContainerControl1.Panel2.Controls.Add(propertyGridBauabschnitt);
            splitContainerControl1.Panel2.Text = "Panel2";
            splitContainerControl1.Size = new System.Drawing.Size(280, 398);
            splitContainerControl1.SplitterPosition = 206;
            splitContainerControl1.TabIndex = 4;
            splitContainerControl1.Text = "splitContainerControl1";
            //
            // treeList
            //
            treeList.Appearance.FocusedCell.BorderColor = System.Drawing.Color.Black;
            treeList.Appearance.FocusedCell.Options.UseBorderColor = true;
            treeList.Dock = System.Windows.Forms.DockStyle.Fill;
            treeList.Location = new System.Drawing.Point(0, 0);
            treeList.Name = "treeList";
            treeList.OptionsBehavior.Editable = false;
            treeList.OptionsView.AnimationType = DevExpress.XtraTreeList.TreeListAnimationType.AnimateFocusedNode;
            treeList.OptionsView.BestFitNodes = DevExpress.XtraTreeList.TreeListBestFitNodes.All;
            treeList.OptionsView.CheckBoxStyle = DevExpress.XtraTreeList.DefaultNodeCheckBoxStyle.Check;
            treeList.OptionsView.ShowColumns = false;
            treeList.OptionsView.ShowHorzLines = false;
            treeList.OptionsView.ShowIndicator = false;
            treeList.OptionsView.ShowVertLines = false;
            treeList.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.ShowForFocusedNode;
            treeList.Size = new System.Drawing.Size(280, 206);
            treeList.TabIndex = 0;
            treeList.BeforeDragNode += treeList_BeforeDragNode;
            treeList.AfterDragNode += treeList_AfterDragNode;
            treeList.AfterCheckNode += treeList_AfterCheckNode;
            treeList.FocusedNodeChanged += treeList_FocusedNodeChanged;
            treeList.AfterDropNode += treeList_AfterDropNode;
            treeList.DragDrop += treeList_DragDrop;
            treeList.DragEnter += treeList_DragEnter;
            treeList.DragOver += treeList_DragOver;
            treeList.DragLeave += treeList_DragLeave;
            //
            // propertyGridBauabschnitt
            //
            propertyGridBauabschnitt.Dock = System.Windows.Forms.DockStyle.Fill;
            propertyGridBauabschnitt.Location = new System.Drawing.Point(0, 0);
            propertyGridBauabschnitt.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            propertyGridBauabschnitt.Name = "propertyGridBauabschnitt";
            propertyGridBauabschnitt.Size = new System.Drawing.Size(280, 182);
            propertyGridBauabschnitt.TabIndex = 0;
            //
            // layoutControlGroup1
            //
            layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem1, layoutControlItem3 });
            layoutControlGroup1.Name = "Root";
            layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlGroup1.Size = new System.Drawing.Size(284, 428);
            layoutControlGroup1.TextVisible = false;
            //
            // layoutControlItem1
            //
            layoutControlItem1.Control = splitContainerControl1;
            layoutControlItem1.Location = new System.Drawing.Point(0, 26);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(284, 402);
            layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem1.TextVisible = false;
            //
            // layoutControlItem3
            //
            layoutControlItem3.Control = checkEditTree;
            layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new System.Drawing.Size(284, 26);
            layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem3.TextVisible = false;
            //
            // xctrlBauabschnitte
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(layoutControl1);
            Name = "xctrlBauabschnitte";
            Size = new System.Drawing.Size(284, 428);
            Load += xctrlBauabschnitte_Load;
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)checkEditTree.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)splitContainerControl1.Panel1).EndInit();
            splitContainerControl1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainerControl1.Panel2).EndInit();
            splitContainerControl1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainerControl1).EndInit();
            splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)treeList).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
            ResumeLayout(false);
        }
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraTreeList.TreeList treeList;
        private xctrlPropertyGrid propertyGridBauabschnitt;
        private DevExpress.XtraEditors.CheckEdit checkEditTree;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        #endregion
    }
}
