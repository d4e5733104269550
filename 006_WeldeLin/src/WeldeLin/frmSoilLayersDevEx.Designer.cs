using DevExpress.XtraEditors.Mask;

namespace WeldeLin
{
    partial class frmSoilLayersDevEx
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

        private void InitializeComponent()
        {
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem1 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.butEnd = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
            this.propertyDescriptionControl1 = new DevExpress.XtraVerticalGrid.PropertyDescriptionControl();
            this.propertyGridlayers = new DevExpress.XtraVerticalGrid.PropertyGridControl();
            this.listBoxVertices = new DevExpress.XtraEditors.ListBoxControl();
            this.checkEditPit = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditNN = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditTop = new DevExpress.XtraEditors.CheckEdit();
            this.textBoxHeigth = new DevExpress.XtraEditors.TextEdit();
            this.textBoxStat = new DevExpress.XtraEditors.TextEdit();
            this.buttonSync = new DevExpress.XtraEditors.SimpleButton();
            this.buttonAdd = new DevExpress.XtraEditors.SimpleButton();
            this.buttonDel = new DevExpress.XtraEditors.SimpleButton();
            this.buttonParallel = new DevExpress.XtraEditors.SimpleButton();
            this.bDel = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxLayerType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItemHeight = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGridlayers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxVertices)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditPit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditNN.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditTop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxHeigth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxStat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxLayerType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.butEnd);
            this.layoutControl1.Controls.Add(this.simpleButtonClose);
            this.layoutControl1.Controls.Add(this.propertyDescriptionControl1);
            this.layoutControl1.Controls.Add(this.propertyGridlayers);
            this.layoutControl1.Controls.Add(this.listBoxVertices);
            this.layoutControl1.Controls.Add(this.checkEditPit);
            this.layoutControl1.Controls.Add(this.checkEditNN);
            this.layoutControl1.Controls.Add(this.checkEditTop);
            this.layoutControl1.Controls.Add(this.textBoxHeigth);
            this.layoutControl1.Controls.Add(this.textBoxStat);
            this.layoutControl1.Controls.Add(this.buttonSync);
            this.layoutControl1.Controls.Add(this.buttonAdd);
            this.layoutControl1.Controls.Add(this.buttonDel);
            this.layoutControl1.Controls.Add(this.buttonParallel);
            this.layoutControl1.Controls.Add(this.bDel);
            this.layoutControl1.Controls.Add(this.comboBoxLayerType);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(913, 522);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // butEnd
            // 
            this.butEnd.Location = new System.Drawing.Point(333, 64);
            this.butEnd.Name = "butEnd";
            this.butEnd.Size = new System.Drawing.Size(121, 22);
            this.butEnd.StyleController = this.layoutControl1;
            toolTipItem1.Text = "";
            superToolTip1.Items.Add(toolTipItem1);
            this.butEnd.SuperTip = superToolTip1;
            this.butEnd.TabIndex = 20;
            this.butEnd.Text = "";
            this.butEnd.Click += new System.EventHandler(this.butEnd_Click);
            // 
            // simpleButtonClose
            // 
            this.simpleButtonClose.Location = new System.Drawing.Point(12, 488);
            this.simpleButtonClose.Name = "simpleButtonClose";
            this.simpleButtonClose.Size = new System.Drawing.Size(889, 22);
            this.simpleButtonClose.StyleController = this.layoutControl1;
            this.simpleButtonClose.TabIndex = 19;
            this.simpleButtonClose.Text = "";
            this.simpleButtonClose.Click += new System.EventHandler(this.simpleButtonClose_Click);
            // 
            // propertyDescriptionControl1
            // 
            this.propertyDescriptionControl1.Location = new System.Drawing.Point(12, 365);
            this.propertyDescriptionControl1.Name = "propertyDescriptionControl1";
            this.propertyDescriptionControl1.PropertyGrid = this.propertyGridlayers;
            this.propertyDescriptionControl1.Size = new System.Drawing.Size(442, 109);
            this.propertyDescriptionControl1.StyleController = this.layoutControl1;
            this.propertyDescriptionControl1.TabIndex = 18;
            // 
            // propertyGridlayers
            // 
            this.propertyGridlayers.Cursor = System.Windows.Forms.Cursors.Default;
            this.propertyGridlayers.Location = new System.Drawing.Point(12, 116);
            this.propertyGridlayers.Name = "propertyGridlayers";
            this.propertyGridlayers.OptionsView.AllowReadOnlyRowAppearance = DevExpress.Utils.DefaultBoolean.True;
            this.propertyGridlayers.Size = new System.Drawing.Size(442, 245);
            this.propertyGridlayers.TabIndex = 17;
            this.propertyGridlayers.CellValueChanged += new DevExpress.XtraVerticalGrid.Events.CellValueChangedEventHandler(this.propertyGridlayers_CellValueChanged);
            // 
            // listBoxVertices
            // 
            this.listBoxVertices.Location = new System.Drawing.Point(458, 116);
            this.listBoxVertices.Name = "listBoxVertices";
            this.listBoxVertices.Size = new System.Drawing.Size(443, 358);
            this.listBoxVertices.StyleController = this.layoutControl1;
            this.listBoxVertices.TabIndex = 16;
            this.listBoxVertices.SelectedIndexChanged += new System.EventHandler(this.listBoxVertices_SelectedIndexChanged);
            // 
            // checkEditPit
            // 
            this.checkEditPit.Location = new System.Drawing.Point(333, 38);
            this.checkEditPit.Name = "checkEditPit";
            this.checkEditPit.Properties.Caption = "";
            this.checkEditPit.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgRadio1;
            this.checkEditPit.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkEditPit.Properties.RadioGroupIndex = 0;
            this.checkEditPit.Size = new System.Drawing.Size(279, 22);
            this.checkEditPit.StyleController = this.layoutControl1;
            this.checkEditPit.TabIndex = 15;
            this.checkEditPit.TabStop = false;
            this.checkEditPit.CheckedChanged += new System.EventHandler(this.checkEditTop_CheckedChanged);
            // 
            // checkEditNN
            // 
            this.checkEditNN.Location = new System.Drawing.Point(616, 38);
            this.checkEditNN.Name = "checkEditNN";
            this.checkEditNN.Properties.Caption = "";
            this.checkEditNN.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgRadio1;
            this.checkEditNN.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkEditNN.Properties.RadioGroupIndex = 0;
            this.checkEditNN.Size = new System.Drawing.Size(285, 22);
            this.checkEditNN.StyleController = this.layoutControl1;
            this.checkEditNN.TabIndex = 14;
            this.checkEditNN.TabStop = false;
            this.checkEditNN.CheckedChanged += new System.EventHandler(this.checkEditTop_CheckedChanged);
            // 
            // checkEditTop
            // 
            this.checkEditTop.EditValue = true;
            this.checkEditTop.Location = new System.Drawing.Point(12, 38);
            this.checkEditTop.Name = "checkEditTop";
            this.checkEditTop.Properties.Caption = "";
            this.checkEditTop.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgRadio1;
            this.checkEditTop.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkEditTop.Properties.RadioGroupIndex = 0;
            this.checkEditTop.Size = new System.Drawing.Size(317, 22);
            this.checkEditTop.StyleController = this.layoutControl1;
            this.checkEditTop.TabIndex = 13;
            this.checkEditTop.CheckedChanged += new System.EventHandler(this.checkEditTop_CheckedChanged);
            // 
            // textBoxHeigth
            // 
            this.textBoxHeigth.Location = new System.Drawing.Point(625, 64);
            this.textBoxHeigth.Name = "textBoxHeigth";
            this.textBoxHeigth.Properties.MaskSettings.Configure<MaskSettings.Numeric>(settings => settings.ValueType = typeof(double));
            this.textBoxHeigth.Size = new System.Drawing.Size(276, 20);
            this.textBoxHeigth.StyleController = this.layoutControl1;
            this.textBoxHeigth.TabIndex = 12;
            this.textBoxHeigth.EditValueChanged += new System.EventHandler(this.textBoxHeigth_EditValueChanged);
            this.textBoxHeigth.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBoxes_KeyDown);
            // 
            // textBoxStat
            // 
            this.textBoxStat.Location = new System.Drawing.Point(179, 64);
            this.textBoxStat.Name = "textBoxStat";
            this.textBoxStat.Properties.MaskSettings.Configure<MaskSettings.Numeric>(settings => settings.ValueType = typeof(double));
            this.textBoxStat.Size = new System.Drawing.Size(150, 20);
            this.textBoxStat.StyleController = this.layoutControl1;
            this.textBoxStat.TabIndex = 11;
            this.textBoxStat.EditValueChanged += new System.EventHandler(this.textBoxStat_EditValueChanged);
            this.textBoxStat.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBoxes_KeyDown);
            // 
            // buttonSync
            // 
            this.buttonSync.Location = new System.Drawing.Point(240, 90);
            this.buttonSync.Name = "buttonSync";
            this.buttonSync.Size = new System.Drawing.Size(214, 22);
            this.buttonSync.StyleController = this.layoutControl1;
            toolTipTitleItem1.Text = "";
            toolTipItem2.Text = "";
            superToolTip2.Items.Add(toolTipTitleItem1);
            superToolTip2.Items.Add(toolTipSeparatorItem1);
            superToolTip2.Items.Add(toolTipItem2);
            this.buttonSync.SuperTip = superToolTip2;
            this.buttonSync.TabIndex = 10;
            this.buttonSync.Text = "";
            this.buttonSync.Click += new System.EventHandler(this.buttonSync_Click);
            // 
            // buttonAdd
            // 
            this.buttonAdd.Location = new System.Drawing.Point(458, 90);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(225, 22);
            this.buttonAdd.StyleController = this.layoutControl1;
            this.buttonAdd.TabIndex = 9;
            this.buttonAdd.Text = "";
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // buttonDel
            // 
            this.buttonDel.Location = new System.Drawing.Point(687, 90);
            this.buttonDel.Name = "buttonDel";
            this.buttonDel.Size = new System.Drawing.Size(214, 22);
            this.buttonDel.StyleController = this.layoutControl1;
            this.buttonDel.TabIndex = 8;
            this.buttonDel.Text = "";
            this.buttonDel.Click += new System.EventHandler(this.buttonDel_Click);
            // 
            // buttonParallel
            // 
            this.buttonParallel.Location = new System.Drawing.Point(12, 90);
            this.buttonParallel.Name = "buttonParallel";
            this.buttonParallel.Size = new System.Drawing.Size(224, 22);
            this.buttonParallel.StyleController = this.layoutControl1;
            this.buttonParallel.TabIndex = 7;
            this.buttonParallel.Text = "";
            this.buttonParallel.Click += new System.EventHandler(this.buttonParallel_Click);
            // 
            // bDel
            // 
            this.bDel.Location = new System.Drawing.Point(815, 12);
            this.bDel.Name = "bDel";
            this.bDel.Size = new System.Drawing.Size(86, 22);
            this.bDel.StyleController = this.layoutControl1;
            this.bDel.TabIndex = 5;
            this.bDel.Text = "";
            this.bDel.Click += new System.EventHandler(this.bDel_Click);
            // 
            // comboBoxLayerType
            // 
            this.comboBoxLayerType.Location = new System.Drawing.Point(179, 12);
            this.comboBoxLayerType.Name = "comboBoxLayerType";
            this.comboBoxLayerType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxLayerType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxLayerType.Size = new System.Drawing.Size(632, 20);
            this.comboBoxLayerType.StyleController = this.layoutControl1;
            this.comboBoxLayerType.TabIndex = 4;
            this.comboBoxLayerType.SelectedIndexChanged += new System.EventHandler(this.comboBoxLayerType_SelectedIndexChanged);
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem10,
            this.layoutControlItem12,
            this.layoutControlItem11,
            this.layoutControlItem8,
            this.layoutControlItem4,
            this.layoutControlItem7,
            this.layoutControlItem6,
            this.layoutControlItem5,
            this.layoutControlItem14,
            this.layoutControlItem13,
            this.layoutControlItem15,
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.emptySpaceItem1,
            this.layoutControlItemHeight,
            this.layoutControlItem9});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(913, 522);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.checkEditTop;
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(321, 26);
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.checkEditPit;
            this.layoutControlItem12.Location = new System.Drawing.Point(321, 26);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(283, 26);
            this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem12.TextVisible = false;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.checkEditNN;
            this.layoutControlItem11.Location = new System.Drawing.Point(604, 26);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(289, 26);
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.textBoxStat;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 52);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(321, 26);
            this.layoutControlItem8.Text = "";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(155, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.buttonParallel;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 78);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(228, 26);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.buttonSync;
            this.layoutControlItem7.Location = new System.Drawing.Point(228, 78);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(218, 26);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.buttonAdd;
            this.layoutControlItem6.Location = new System.Drawing.Point(446, 78);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(229, 26);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.buttonDel;
            this.layoutControlItem5.Location = new System.Drawing.Point(675, 78);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(218, 26);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.propertyGridlayers;
            this.layoutControlItem14.Location = new System.Drawing.Point(0, 104);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(446, 249);
            this.layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem14.TextVisible = false;
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.listBoxVertices;
            this.layoutControlItem13.Location = new System.Drawing.Point(446, 104);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(447, 362);
            this.layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem13.TextVisible = false;
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.propertyDescriptionControl1;
            this.layoutControlItem15.Location = new System.Drawing.Point(0, 353);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(446, 113);
            this.layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem15.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.comboBoxLayerType;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(803, 26);
            this.layoutControlItem1.Text = "";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(155, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.bDel;
            this.layoutControlItem2.Location = new System.Drawing.Point(803, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(90, 26);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.simpleButtonClose;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 476);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(893, 26);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 466);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(893, 10);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItemHeight
            // 
            this.layoutControlItemHeight.Control = this.textBoxHeigth;
            this.layoutControlItemHeight.Location = new System.Drawing.Point(446, 52);
            this.layoutControlItemHeight.Name = "layoutControlItemHeight";
            this.layoutControlItemHeight.Size = new System.Drawing.Size(447, 26);
            this.layoutControlItemHeight.Text = "";
            this.layoutControlItemHeight.TextSize = new System.Drawing.Size(155, 13);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.butEnd;
            this.layoutControlItem9.Location = new System.Drawing.Point(321, 52);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(125, 26);
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // frmSoilLayersDevEx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(913, 522);
            this.ControlBox = false;
            this.Controls.Add(this.layoutControl1);
            this.Name = "frmSoilLayersDevEx";
            this.Text = "";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSoilLayers_FormClosing);
            this.Load += new System.EventHandler(this.frmSoilLayers_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.propertyGridlayers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxVertices)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditPit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditNN.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditTop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxHeigth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxStat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxLayerType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.SimpleButton buttonSync;
        private DevExpress.XtraEditors.SimpleButton buttonAdd;
        private DevExpress.XtraEditors.SimpleButton buttonDel;
        private DevExpress.XtraEditors.SimpleButton buttonParallel;
        private DevExpress.XtraEditors.SimpleButton bDel;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxLayerType;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.CheckEdit checkEditTop;
        private DevExpress.XtraEditors.TextEdit textBoxHeigth;
        private DevExpress.XtraEditors.TextEdit textBoxStat;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemHeight;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraVerticalGrid.PropertyDescriptionControl propertyDescriptionControl1;
        private DevExpress.XtraVerticalGrid.PropertyGridControl propertyGridlayers;
        private DevExpress.XtraEditors.ListBoxControl listBoxVertices;
        private DevExpress.XtraEditors.CheckEdit checkEditPit;
        private DevExpress.XtraEditors.CheckEdit checkEditNN;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.SimpleButton butEnd;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
    }
}
