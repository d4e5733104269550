namespace lorsaTra.easyGM.garvotor_positionsWahl
{
    partial class xctrlBasisMacroSelection
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions buttonImageOptions1 = new DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            this.splitContainerControlMAIN = new DevExpress.XtraEditors.SplitContainerControl();
            this.listBoxControl_Macro = new DevExpress.XtraEditors.ListBoxControl();
            this.flyoutPanel_Graphic = new DevExpress.Utils.FlyoutPanel();
            this.flyoutPanelControl_Graphic = new DevExpress.Utils.FlyoutPanelControl();
            this.layoutControl_GraphicFlyoutPanel = new DevExpress.XtraLayout.LayoutControl();
            this.but_Okay = new DevExpress.XtraEditors.SimpleButton();
            this.checkEdit1 = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl_FlyoutGraphic = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.localGraphicControl2D = new lorlaZa.graphicControl2D();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.simpleButton_PickInsertPoint = new DevExpress.XtraEditors.SimpleButton();
            this.txt_InsertPoint = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControlMAIN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControlMAIN.Panel1)).BeginInit();
            this.splitContainerControlMAIN.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControlMAIN.Panel2)).BeginInit();
            this.splitContainerControlMAIN.Panel2.SuspendLayout();
            this.splitContainerControlMAIN.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControl_Macro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flyoutPanel_Graphic)).BeginInit();
            this.flyoutPanel_Graphic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flyoutPanelControl_Graphic)).BeginInit();
            this.flyoutPanelControl_Graphic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_GraphicFlyoutPanel)).BeginInit();
            this.layoutControl_GraphicFlyoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerControlMAIN
            // 
            this.splitContainerControlMAIN.Horizontal = false;
            this.splitContainerControlMAIN.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControlMAIN.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainerControlMAIN.Name = "splitContainerControlMAIN";
            this.splitContainerControlMAIN.Panel1.Controls.Add(this.listBoxControl_Macro);
            this.splitContainerControlMAIN.Panel1.Text = "";
            this.splitContainerControlMAIN.Panel2.Controls.Add(this.flyoutPanel_Graphic);
            this.splitContainerControlMAIN.Panel2.Controls.Add(this.localGraphicControl2D);
            this.splitContainerControlMAIN.Panel2.Text = "";
            this.splitContainerControlMAIN.Size = new System.Drawing.Size(693, 562);
            this.splitContainerControlMAIN.SplitterPosition = 228;
            this.splitContainerControlMAIN.TabIndex = 0;
            this.splitContainerControlMAIN.Text = "";
            // 
            // listBoxControl_Macro
            // 
            this.listBoxControl_Macro.Cursor = System.Windows.Forms.Cursors.Default;
            this.listBoxControl_Macro.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxControl_Macro.Location = new System.Drawing.Point(0, 0);
            this.listBoxControl_Macro.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.listBoxControl_Macro.Name = "listBoxControl_Macro";
            this.listBoxControl_Macro.Size = new System.Drawing.Size(693, 228);
            this.listBoxControl_Macro.TabIndex = 0;
            this.listBoxControl_Macro.SelectedIndexChanged += new System.EventHandler(this.listBoxControl_Macro_SelectedIndexChanged);
            this.listBoxControl_Macro.DrawItem += new DevExpress.XtraEditors.ListBoxDrawItemEventHandler(this.listBoxControl_Macro_DrawItem);
            // 
            // flyoutPanel_Graphic
            // 
            this.flyoutPanel_Graphic.Controls.Add(this.flyoutPanelControl_Graphic);
            this.flyoutPanel_Graphic.Location = new System.Drawing.Point(63, 74);
            this.flyoutPanel_Graphic.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.flyoutPanel_Graphic.Name = "flyoutPanel_Graphic";
            this.flyoutPanel_Graphic.Options.AnchorType = default(DevExpress.Utils.Win.PopupToolWindowAnchor);
            this.flyoutPanel_Graphic.Options.AnimationType = default(DevExpress.Utils.Win.PopupToolWindowAnimation);
            this.flyoutPanel_Graphic.Options.HorzIndent = 6;
            this.flyoutPanel_Graphic.Options.VertIndent = 6;
            this.flyoutPanel_Graphic.OptionsButtonPanel.ButtonPanelContentAlignment = System.Drawing.ContentAlignment.BottomCenter;
            this.flyoutPanel_Graphic.OptionsButtonPanel.ButtonPanelHeight = 37;
            this.flyoutPanel_Graphic.OptionsButtonPanel.ButtonPanelLocation = DevExpress.Utils.FlyoutPanelButtonPanelLocation.Bottom;
            this.flyoutPanel_Graphic.OptionsButtonPanel.Buttons.AddRange(new DevExpress.XtraEditors.ButtonPanel.IBaseButton[] {
            new DevExpress.Utils.PeekFormButton("", true, buttonImageOptions1, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "", -1, true, null, true, false, true, null, -1, false)});
            this.flyoutPanel_Graphic.OwnerControl = this.localGraphicControl2D;
            this.flyoutPanel_Graphic.Size = new System.Drawing.Size(300, 89);
            this.flyoutPanel_Graphic.TabIndex = 3;
            this.flyoutPanel_Graphic.ButtonClick += new DevExpress.Utils.FlyoutPanelButtonClickEventHandler(this.flyoutPanel_Graphic_ButtonClick);
            this.flyoutPanel_Graphic.Load += new System.EventHandler(this.flyoutPanel_Graphic_Load);
            // 
            // flyoutPanelControl_Graphic
            // 
            this.flyoutPanelControl_Graphic.Controls.Add(this.layoutControl_GraphicFlyoutPanel);
            this.flyoutPanelControl_Graphic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flyoutPanelControl_Graphic.FlyoutPanel = this.flyoutPanel_Graphic;
            this.flyoutPanelControl_Graphic.Location = new System.Drawing.Point(0, 0);
            this.flyoutPanelControl_Graphic.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.flyoutPanelControl_Graphic.Name = "flyoutPanelControl_Graphic";
            this.flyoutPanelControl_Graphic.Size = new System.Drawing.Size(300, 89);
            this.flyoutPanelControl_Graphic.TabIndex = 0;
            // 
            // layoutControl_GraphicFlyoutPanel
            // 
            this.layoutControl_GraphicFlyoutPanel.Controls.Add(this.but_Okay);
            this.layoutControl_GraphicFlyoutPanel.Controls.Add(this.checkEdit1);
            this.layoutControl_GraphicFlyoutPanel.Controls.Add(this.labelControl_FlyoutGraphic);
            this.layoutControl_GraphicFlyoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_GraphicFlyoutPanel.Location = new System.Drawing.Point(2, 2);
            this.layoutControl_GraphicFlyoutPanel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.layoutControl_GraphicFlyoutPanel.Name = "layoutControl_GraphicFlyoutPanel";
            this.layoutControl_GraphicFlyoutPanel.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(595, 115, 250, 350);
            this.layoutControl_GraphicFlyoutPanel.Root = this.layoutControlGroup2;
            this.layoutControl_GraphicFlyoutPanel.Size = new System.Drawing.Size(296, 85);
            this.layoutControl_GraphicFlyoutPanel.TabIndex = 0;
            this.layoutControl_GraphicFlyoutPanel.Text = "";
            // 
            // but_Okay
            // 
            this.but_Okay.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.but_Okay.Location = new System.Drawing.Point(2, 44);
            this.but_Okay.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.but_Okay.Name = "but_Okay";
            this.but_Okay.Size = new System.Drawing.Size(292, 22);
            this.but_Okay.StyleController = this.layoutControl_GraphicFlyoutPanel;
            this.but_Okay.TabIndex = 7;
            this.but_Okay.Text = "";
            this.but_Okay.Click += new System.EventHandler(this.but_Okay_Click);
            // 
            // checkEdit1
            // 
            this.checkEdit1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.checkEdit1.EditValue = true;
            this.checkEdit1.Location = new System.Drawing.Point(2, 20);
            this.checkEdit1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkEdit1.Name = "checkEdit1";
            this.checkEdit1.Properties.Caption = "";
            this.checkEdit1.Size = new System.Drawing.Size(292, 20);
            this.checkEdit1.StyleController = this.layoutControl_GraphicFlyoutPanel;
            this.checkEdit1.TabIndex = 6;
            this.checkEdit1.CheckedChanged += new System.EventHandler(this.checkEdit1_CheckedChanged);
            // 
            // labelControl_FlyoutGraphic
            // 
            this.labelControl_FlyoutGraphic.Appearance.Font = new System.Drawing.Font(DevExpress.Utils.AppearanceObject.DefaultFont.FontFamily, 9.25F);
            this.labelControl_FlyoutGraphic.Appearance.Options.UseFont = true;
            this.labelControl_FlyoutGraphic.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_FlyoutGraphic.Location = new System.Drawing.Point(2, 2);
            this.labelControl_FlyoutGraphic.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl_FlyoutGraphic.Name = "labelControl_FlyoutGraphic";
            this.labelControl_FlyoutGraphic.Size = new System.Drawing.Size(292, 14);
            this.labelControl_FlyoutGraphic.StyleController = this.layoutControl_GraphicFlyoutPanel;
            this.labelControl_FlyoutGraphic.TabIndex = 4;
            this.labelControl_FlyoutGraphic.Text = "";
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem5,
            this.layoutControlItem4});
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup2.Size = new System.Drawing.Size(296, 85);
            this.layoutControlGroup2.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.labelControl_FlyoutGraphic;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(296, 18);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.checkEdit1;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 18);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(296, 24);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.but_Okay;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 42);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(296, 43);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // localGraphicControl2D
            // 
            this.localGraphicControl2D.Dock = System.Windows.Forms.DockStyle.Fill;
            this.localGraphicControl2D.Location = new System.Drawing.Point(0, 0);
            this.localGraphicControl2D.Margin = new System.Windows.Forms.Padding(0);
            this.localGraphicControl2D.Name = "localGraphicControl2D";
            this.localGraphicControl2D.Size = new System.Drawing.Size(693, 324);
            this.localGraphicControl2D.TabIndex = 2;
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.simpleButton_PickInsertPoint);
            this.layoutControl1.Controls.Add(this.txt_InsertPoint);
            this.layoutControl1.Controls.Add(this.splitContainerControlMAIN);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(693, 592);
            this.layoutControl1.TabIndex = 1;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // simpleButton_PickInsertPoint
            // 
            this.simpleButton_PickInsertPoint.Location = new System.Drawing.Point(2, 564);
            this.simpleButton_PickInsertPoint.Name = "simpleButton_PickInsertPoint";
            this.simpleButton_PickInsertPoint.Size = new System.Drawing.Size(21, 20);
            this.simpleButton_PickInsertPoint.StyleController = this.layoutControl1;
            toolTipTitleItem1.Text = "";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.simpleButton_PickInsertPoint.SuperTip = superToolTip1;
            this.simpleButton_PickInsertPoint.TabIndex = 5;
            this.simpleButton_PickInsertPoint.Click += new System.EventHandler(this.simpleButton_PickInsertPoint_Click);
            // 
            // txt_InsertPoint
            // 
            this.txt_InsertPoint.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txt_InsertPoint.Location = new System.Drawing.Point(27, 564);
            this.txt_InsertPoint.Name = "txt_InsertPoint";
            this.txt_InsertPoint.Size = new System.Drawing.Size(78, 13);
            this.txt_InsertPoint.StyleController = this.layoutControl1;
            this.txt_InsertPoint.TabIndex = 4;
            this.txt_InsertPoint.Text = "";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.emptySpaceItem1,
            this.layoutControlItem3,
            this.layoutControlItem6});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(693, 592);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.splitContainerControlMAIN;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem1.Size = new System.Drawing.Size(693, 562);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(107, 562);
            this.emptySpaceItem1.MaxSize = new System.Drawing.Size(0, 30);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(10, 30);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(586, 30);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.txt_InsertPoint;
            this.layoutControlItem3.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.layoutControlItem3.Location = new System.Drawing.Point(25, 562);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(82, 30);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.simpleButton_PickInsertPoint;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 562);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(25, 24);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(25, 24);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(25, 30);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // xctrlBasisMacroSelection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "xctrlBasisMacroSelection";
            this.Size = new System.Drawing.Size(693, 592);
            this.Load += new System.EventHandler(this.xctrlBasisMacroSelection_Load);
            this.Validating += new System.ComponentModel.CancelEventHandler(this.xctrlBasisMacroSelection_Validating);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControlMAIN.Panel1)).EndInit();
            this.splitContainerControlMAIN.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControlMAIN.Panel2)).EndInit();
            this.splitContainerControlMAIN.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControlMAIN)).EndInit();
            this.splitContainerControlMAIN.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControl_Macro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flyoutPanel_Graphic)).EndInit();
            this.flyoutPanel_Graphic.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.flyoutPanelControl_Graphic)).EndInit();
            this.flyoutPanelControl_Graphic.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_GraphicFlyoutPanel)).EndInit();
            this.layoutControl_GraphicFlyoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SplitContainerControl splitContainerControlMAIN;
        private DevExpress.XtraEditors.ListBoxControl listBoxControl_Macro;
        public lorlaZa.graphicControl2D localGraphicControl2D;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.Utils.FlyoutPanel flyoutPanel_Graphic;
        private DevExpress.Utils.FlyoutPanelControl flyoutPanelControl_Graphic;
        private DevExpress.XtraLayout.LayoutControl layoutControl_GraphicFlyoutPanel;
        private DevExpress.XtraEditors.LabelControl labelControl_FlyoutGraphic;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.LabelControl txt_InsertPoint;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.SimpleButton but_Okay;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.SimpleButton simpleButton_PickInsertPoint;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
    }
}
