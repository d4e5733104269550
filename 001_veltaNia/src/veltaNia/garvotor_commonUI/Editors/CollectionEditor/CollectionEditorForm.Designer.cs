using DevExpress.XtraVerticalGrid;

namespace veltaNia.garvotor_commonUI.Editors.CollectionEditor
{
    partial class CollectionEditorForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CollectionEditorForm));
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            simpleButtonAccept = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonRemove = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonMoveUp = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonMoveDown = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonAddNew = new DevExpress.XtraEditors.SimpleButton();
            propertyGridControl1 = new DevExpress.XtraVerticalGrid.PropertyGridControl();
            listBoxControl1 = new DevExpress.XtraEditors.ListBoxControl();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            repositoryItemCheckEditDefault = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)propertyGridControl1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)listBoxControl1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)splitterItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem8).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemCheckEditDefault).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(simpleButtonAccept);
            layoutControl1.Controls.Add(simpleButtonRemove);
            layoutControl1.Controls.Add(simpleButtonMoveUp);
            layoutControl1.Controls.Add(simpleButtonMoveDown);
            layoutControl1.Controls.Add(simpleButtonAddNew);
            layoutControl1.Controls.Add(propertyGridControl1);
            layoutControl1.Controls.Add(listBoxControl1);
            layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(943, 182, 650, 400);
            layoutControl1.Root = Root;
            layoutControl1.Size = new System.Drawing.Size(595, 333);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // simpleButtonAccept
            // 
            simpleButtonAccept.Location = new System.Drawing.Point(246, 299);
            simpleButtonAccept.Name = "simpleButtonAccept";
            simpleButtonAccept.Size = new System.Drawing.Size(337, 22);
            simpleButtonAccept.StyleController = layoutControl1;
            simpleButtonAccept.TabIndex = 11;
            simpleButtonAccept.Text = "关闭";
            simpleButtonAccept.Click += simpleButtonAccept_Click;
            // 
            // simpleButtonRemove
            // 
            simpleButtonRemove.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            simpleButtonRemove.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("simpleButtonRemove.ImageOptions.SvgImage");
            simpleButtonRemove.Location = new System.Drawing.Point(59, 17);
            simpleButtonRemove.MaximumSize = new System.Drawing.Size(36, 36);
            simpleButtonRemove.Name = "simpleButtonRemove";
            simpleButtonRemove.Size = new System.Drawing.Size(36, 36);
            simpleButtonRemove.StyleController = layoutControl1;
            simpleButtonRemove.TabIndex = 9;
            simpleButtonRemove.Click += simpleButtonRemove_Click;
            // 
            // simpleButtonMoveUp
            // 
            simpleButtonMoveUp.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            simpleButtonMoveUp.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("simpleButtonMoveUp.ImageOptions.SvgImage");
            simpleButtonMoveUp.Location = new System.Drawing.Point(143, 17);
            simpleButtonMoveUp.MaximumSize = new System.Drawing.Size(36, 36);
            simpleButtonMoveUp.Name = "simpleButtonMoveUp";
            simpleButtonMoveUp.Size = new System.Drawing.Size(36, 36);
            simpleButtonMoveUp.StyleController = layoutControl1;
            simpleButtonMoveUp.TabIndex = 8;
            simpleButtonMoveUp.Click += simpleButtonMoveUp_Click;
            // 
            // simpleButtonMoveDown
            // 
            simpleButtonMoveDown.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            simpleButtonMoveDown.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("simpleButtonMoveDown.ImageOptions.SvgImage");
            simpleButtonMoveDown.Location = new System.Drawing.Point(101, 17);
            simpleButtonMoveDown.MaximumSize = new System.Drawing.Size(36, 36);
            simpleButtonMoveDown.Name = "simpleButtonMoveDown";
            simpleButtonMoveDown.Size = new System.Drawing.Size(36, 36);
            simpleButtonMoveDown.StyleController = layoutControl1;
            simpleButtonMoveDown.TabIndex = 7;
            simpleButtonMoveDown.Click += simpleButtonMoveDown_Click;
            // 
            // simpleButtonAddNew
            // 
            simpleButtonAddNew.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            simpleButtonAddNew.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("simpleButtonAddNew.ImageOptions.SvgImage");
            simpleButtonAddNew.Location = new System.Drawing.Point(17, 17);
            simpleButtonAddNew.MaximumSize = new System.Drawing.Size(36, 36);
            simpleButtonAddNew.Name = "simpleButtonAddNew";
            simpleButtonAddNew.Size = new System.Drawing.Size(36, 36);
            simpleButtonAddNew.StyleController = layoutControl1;
            simpleButtonAddNew.TabIndex = 6;
            simpleButtonAddNew.Click += simpleButtonAddNew_Click;
            // 
            // propertyGridControl1
            // 
            propertyGridControl1.Cursor = System.Windows.Forms.Cursors.Default;
            propertyGridControl1.DefaultEditors.AddRange(new DevExpress.XtraVerticalGrid.Rows.DefaultEditor[] { new DevExpress.XtraVerticalGrid.Rows.DefaultEditor(typeof(bool), repositoryItemCheckEditDefault) });
            propertyGridControl1.Location = new System.Drawing.Point(246, 62);
            propertyGridControl1.Name = "propertyGridControl1";
            propertyGridControl1.OptionsBehavior.PropertySort = PropertySort.NoSort;
            propertyGridControl1.OptionsView.AllowReadOnlyRowAppearance = DevExpress.Utils.DefaultBoolean.True;
            propertyGridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemCheckEditDefault });
            propertyGridControl1.Size = new System.Drawing.Size(337, 233);
            propertyGridControl1.TabIndex = 5;
            propertyGridControl1.CustomRecordCellEdit += propertyGridControl1_CustomRecordCellEdit;
            // 
            // listBoxControl1
            // 
            listBoxControl1.Location = new System.Drawing.Point(12, 62);
            listBoxControl1.Name = "listBoxControl1";
            listBoxControl1.Size = new System.Drawing.Size(220, 259);
            listBoxControl1.StyleController = layoutControl1;
            listBoxControl1.TabIndex = 4;
            listBoxControl1.SelectedValueChanged += listBoxControl1_SelectedValueChanged;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem1, layoutControlGroup1, layoutControlItem2, emptySpaceItem1, splitterItem1, layoutControlItem8 });
            Root.Name = "Root";
            Root.Size = new System.Drawing.Size(595, 333);
            Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = listBoxControl1;
            layoutControlItem1.Location = new System.Drawing.Point(0, 50);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(224, 263);
            layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem1.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem3, layoutControlItem6, layoutControlItem4, layoutControlItem5 });
            layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            layoutControlGroup1.Size = new System.Drawing.Size(178, 50);
            layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = simpleButtonAddNew;
            layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new System.Drawing.Size(42, 40);
            layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            layoutControlItem6.Control = simpleButtonRemove;
            layoutControlItem6.Location = new System.Drawing.Point(42, 0);
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.Size = new System.Drawing.Size(42, 40);
            layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = simpleButtonMoveDown;
            layoutControlItem4.Location = new System.Drawing.Point(84, 0);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new System.Drawing.Size(42, 40);
            layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.Control = simpleButtonMoveUp;
            layoutControlItem5.Location = new System.Drawing.Point(126, 0);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Size = new System.Drawing.Size(42, 40);
            layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = propertyGridControl1;
            layoutControlItem2.Location = new System.Drawing.Point(234, 50);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(341, 237);
            layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem2.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.Location = new System.Drawing.Point(178, 0);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new System.Drawing.Size(397, 50);
            emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // splitterItem1
            // 
            splitterItem1.AllowHotTrack = true;
            splitterItem1.Location = new System.Drawing.Point(224, 50);
            splitterItem1.Name = "splitterItem1";
            splitterItem1.Size = new System.Drawing.Size(10, 263);
            // 
            // layoutControlItem8
            // 
            layoutControlItem8.Control = simpleButtonAccept;
            layoutControlItem8.Location = new System.Drawing.Point(234, 287);
            layoutControlItem8.Name = "layoutControlItem8";
            layoutControlItem8.Size = new System.Drawing.Size(341, 26);
            layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem8.TextVisible = false;
            // 
            // repositoryItemCheckEditDefault
            // 
            repositoryItemCheckEditDefault.AutoHeight = false;
            repositoryItemCheckEditDefault.Name = "repositoryItemCheckEditDefault";
            // 
            // CollectionEditorForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(595, 333);
            Controls.Add(layoutControl1);
            Name = "CollectionEditorForm";
            Text = "编辑";
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)propertyGridControl1).EndInit();
            ((System.ComponentModel.ISupportInitialize)listBoxControl1).EndInit();
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)splitterItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem8).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemCheckEditDefault).EndInit();
            ResumeLayout(false);
        }
        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.SimpleButton simpleButtonAccept;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        protected DevExpress.XtraEditors.SimpleButton simpleButtonRemove;
        protected DevExpress.XtraEditors.SimpleButton simpleButtonMoveUp;
        protected DevExpress.XtraEditors.SimpleButton simpleButtonMoveDown;
        protected DevExpress.XtraEditors.SimpleButton simpleButtonAddNew;
        protected DevExpress.XtraVerticalGrid.PropertyGridControl propertyGridControl1;
        protected DevExpress.XtraEditors.ListBoxControl listBoxControl1;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEditDefault;
    }
}
