namespace lorsaTra.easyDGM
{
    partial class xctrleasyDGMAnzeigeSchnitt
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
            this.simpleButton_SCHLIESSEN = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.simpleButton_OPTIONS = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_SAVEVIEW = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_DXF = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_CUTLINE_CHANGE = new DevExpress.XtraEditors.SimpleButton();
            this.splitContainerControlMain = new DevExpress.XtraEditors.SplitContainerControl();
            this.layoutControl3 = new DevExpress.XtraLayout.LayoutControl();
            this.checkBox_FILL = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButton_SELECT = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_RELOAD = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_MESSEN = new DevExpress.XtraEditors.SimpleButton();
            this.checkBox_REFRESH = new DevExpress.XtraEditors.CheckEdit();
            this.graphicControl2D = new lorlaZa.graphicControl2D();
            this.label_MESSAGE = new System.Windows.Forms.Label();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroupHorizontschnitt = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            this.checkedListBoxControl_HORIZON = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.simpleButton_INAKTIVE_EINBLENDEN = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_INAKTIVE_AUSBLENDEN = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroupHorizonte = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItemSelection = new DevExpress.XtraLayout.SplitterItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.xctrleasyDGMAnzeigeSchnittSelektion = new xctrleasyDGMAnzeigeSchnittSelektion();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControlMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControlMain.Panel1)).BeginInit();
            this.splitContainerControlMain.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControlMain.Panel2)).BeginInit();
            this.splitContainerControlMain.Panel2.SuspendLayout();
            this.splitContainerControlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).BeginInit();
            this.layoutControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_FILL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_REFRESH.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupHorizontschnitt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
            this.layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControl_HORIZON)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupHorizonte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItemSelection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButton_SCHLIESSEN
            // 
            this.simpleButton_SCHLIESSEN.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_SCHLIESSEN.Location = new System.Drawing.Point(1326, 908);
            this.simpleButton_SCHLIESSEN.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.simpleButton_SCHLIESSEN.Name = "simpleButton_SCHLIESSEN";
            this.simpleButton_SCHLIESSEN.Size = new System.Drawing.Size(452, 32);
            this.simpleButton_SCHLIESSEN.StyleController = this.layoutControl1;
            this.simpleButton_SCHLIESSEN.TabIndex = 2;
            this.simpleButton_SCHLIESSEN.Text = "";
            this.simpleButton_SCHLIESSEN.Click += new System.EventHandler(this.simpleButton_SCHLIESSEN_Click);
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.simpleButton_OPTIONS);
            this.layoutControl1.Controls.Add(this.simpleButton_SAVEVIEW);
            this.layoutControl1.Controls.Add(this.simpleButton_DXF);
            this.layoutControl1.Controls.Add(this.xctrleasyDGMAnzeigeSchnittSelektion);
            this.layoutControl1.Controls.Add(this.simpleButton_SCHLIESSEN);
            this.layoutControl1.Controls.Add(this.simpleButton_CUTLINE_CHANGE);
            this.layoutControl1.Controls.Add(this.splitContainerControlMain);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(754, 343, 650, 400);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(1790, 952);
            this.layoutControl1.TabIndex = 11;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // simpleButton_OPTIONS
            // 
            this.simpleButton_OPTIONS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_OPTIONS.Location = new System.Drawing.Point(1010, 908);
            this.simpleButton_OPTIONS.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.simpleButton_OPTIONS.Name = "simpleButton_OPTIONS";
            this.simpleButton_OPTIONS.Size = new System.Drawing.Size(312, 32);
            this.simpleButton_OPTIONS.StyleController = this.layoutControl1;
            this.simpleButton_OPTIONS.TabIndex = 14;
            this.simpleButton_OPTIONS.Text = "";
            this.simpleButton_OPTIONS.Click += new System.EventHandler(this.simpleButton_OPTIONS_Click);
            // 
            // simpleButton_SAVEVIEW
            // 
            this.simpleButton_SAVEVIEW.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_SAVEVIEW.Location = new System.Drawing.Point(824, 908);
            this.simpleButton_SAVEVIEW.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.simpleButton_SAVEVIEW.Name = "simpleButton_SAVEVIEW";
            this.simpleButton_SAVEVIEW.Size = new System.Drawing.Size(182, 32);
            this.simpleButton_SAVEVIEW.StyleController = this.layoutControl1;
            this.simpleButton_SAVEVIEW.TabIndex = 13;
            this.simpleButton_SAVEVIEW.Text = "";
            this.simpleButton_SAVEVIEW.Click += new System.EventHandler(this.simpleButton_SAVEVIEW_Click);
            // 
            // simpleButton_DXF
            // 
            this.simpleButton_DXF.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_DXF.Location = new System.Drawing.Point(459, 908);
            this.simpleButton_DXF.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.simpleButton_DXF.Name = "simpleButton_DXF";
            this.simpleButton_DXF.Size = new System.Drawing.Size(361, 32);
            this.simpleButton_DXF.StyleController = this.layoutControl1;
            this.simpleButton_DXF.TabIndex = 12;
            this.simpleButton_DXF.Text = "";
            this.simpleButton_DXF.Click += new System.EventHandler(this.simpleButton_DXF_Click);
            // 
            // simpleButton_CUTLINE_CHANGE
            // 
            this.simpleButton_CUTLINE_CHANGE.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_CUTLINE_CHANGE.Location = new System.Drawing.Point(12, 908);
            this.simpleButton_CUTLINE_CHANGE.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.simpleButton_CUTLINE_CHANGE.Name = "simpleButton_CUTLINE_CHANGE";
            this.simpleButton_CUTLINE_CHANGE.Size = new System.Drawing.Size(443, 32);
            this.simpleButton_CUTLINE_CHANGE.StyleController = this.layoutControl1;
            this.simpleButton_CUTLINE_CHANGE.TabIndex = 5;
            this.simpleButton_CUTLINE_CHANGE.Text = "";
            this.simpleButton_CUTLINE_CHANGE.Click += new System.EventHandler(this.simpleButton_CUTLINE_CHANGE_Click);
            // 
            // splitContainerControlMain
            // 
            this.splitContainerControlMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainerControlMain.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
            this.splitContainerControlMain.Location = new System.Drawing.Point(410, 12);
            this.splitContainerControlMain.Margin = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.splitContainerControlMain.Name = "splitContainerControlMain";
            // 
            // splitContainerControlMain.Panel1
            // 
            this.splitContainerControlMain.Panel1.Controls.Add(this.layoutControl3);
            this.splitContainerControlMain.Panel1.Text = "";
            // 
            // splitContainerControlMain.Panel2
            // 
            this.splitContainerControlMain.Panel2.Controls.Add(this.layoutControl2);
            this.splitContainerControlMain.Panel2.Text = "";
            this.splitContainerControlMain.Size = new System.Drawing.Size(1368, 892);
            this.splitContainerControlMain.SplitterPosition = 300;
            this.splitContainerControlMain.TabIndex = 10;
            this.splitContainerControlMain.Text = "";
            this.splitContainerControlMain.SplitterMoved += new System.EventHandler(this.splitContainerControlMain_SplitterMoved);
            this.splitContainerControlMain.SplitterPositionChanged += new System.EventHandler(this.splitContainerControlMain_SplitterPositionChanged);
            // 
            // layoutControl3
            // 
            this.layoutControl3.AllowCustomization = false;
            this.layoutControl3.Controls.Add(this.checkBox_FILL);
            this.layoutControl3.Controls.Add(this.simpleButton_SELECT);
            this.layoutControl3.Controls.Add(this.simpleButton_RELOAD);
            this.layoutControl3.Controls.Add(this.simpleButton_MESSEN);
            this.layoutControl3.Controls.Add(this.checkBox_REFRESH);
            this.layoutControl3.Controls.Add(this.graphicControl2D);
            this.layoutControl3.Controls.Add(this.label_MESSAGE);
            this.layoutControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl3.Location = new System.Drawing.Point(0, 0);
            this.layoutControl3.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.layoutControl3.Name = "layoutControl3";
            this.layoutControl3.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1073, 0, 812, 500);
            this.layoutControl3.Root = this.layoutControlGroup2;
            this.layoutControl3.Size = new System.Drawing.Size(1053, 892);
            this.layoutControl3.TabIndex = 1;
            this.layoutControl3.Text = "layoutControl3";
            // 
            // checkBox_FILL
            // 
            this.checkBox_FILL.EditValue = true;
            this.checkBox_FILL.Location = new System.Drawing.Point(527, 783);
            this.checkBox_FILL.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.checkBox_FILL.Name = "checkBox_FILL";
            this.checkBox_FILL.Properties.Caption = "";
            this.checkBox_FILL.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgToggle1;
            this.checkBox_FILL.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkBox_FILL.Size = new System.Drawing.Size(521, 31);
            this.checkBox_FILL.StyleController = this.layoutControl3;
            this.checkBox_FILL.TabIndex = 10;
            this.checkBox_FILL.CheckedChanged += new System.EventHandler(this.checkBox_FILL_CheckedChanged);
            // 
            // simpleButton_SELECT
            // 
            this.simpleButton_SELECT.Location = new System.Drawing.Point(788, 818);
            this.simpleButton_SELECT.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.simpleButton_SELECT.Name = "simpleButton_SELECT";
            this.simpleButton_SELECT.Size = new System.Drawing.Size(260, 32);
            this.simpleButton_SELECT.StyleController = this.layoutControl3;
            this.simpleButton_SELECT.TabIndex = 9;
            this.simpleButton_SELECT.Text = "Rohdaten selektieren";
            this.simpleButton_SELECT.Click += new System.EventHandler(this.simpleButton_SELECT_Click);
            // 
            // simpleButton_RELOAD
            // 
            this.simpleButton_RELOAD.Location = new System.Drawing.Point(527, 818);
            this.simpleButton_RELOAD.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.simpleButton_RELOAD.Name = "simpleButton_RELOAD";
            this.simpleButton_RELOAD.Size = new System.Drawing.Size(257, 32);
            this.simpleButton_RELOAD.StyleController = this.layoutControl3;
            this.simpleButton_RELOAD.TabIndex = 8;
            this.simpleButton_RELOAD.Text = "";
            this.simpleButton_RELOAD.Click += new System.EventHandler(this.simpleButton_RELOAD_Click);
            // 
            // simpleButton_MESSEN
            // 
            this.simpleButton_MESSEN.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_MESSEN.Location = new System.Drawing.Point(5, 818);
            this.simpleButton_MESSEN.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.simpleButton_MESSEN.Name = "simpleButton_MESSEN";
            this.simpleButton_MESSEN.Size = new System.Drawing.Size(518, 32);
            this.simpleButton_MESSEN.StyleController = this.layoutControl3;
            this.simpleButton_MESSEN.TabIndex = 3;
            this.simpleButton_MESSEN.Text = "";
            this.simpleButton_MESSEN.Click += new System.EventHandler(this.simpleButton_MESSEN_Click);
            // 
            // checkBox_REFRESH
            // 
            this.checkBox_REFRESH.EditValue = true;
            this.checkBox_REFRESH.Location = new System.Drawing.Point(5, 783);
            this.checkBox_REFRESH.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.checkBox_REFRESH.Name = "checkBox_REFRESH";
            this.checkBox_REFRESH.Properties.Caption = "";
            this.checkBox_REFRESH.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgToggle1;
            this.checkBox_REFRESH.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkBox_REFRESH.Properties.ContentAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.checkBox_REFRESH.Size = new System.Drawing.Size(518, 31);
            this.checkBox_REFRESH.StyleController = this.layoutControl3;
            this.checkBox_REFRESH.TabIndex = 7;
            this.checkBox_REFRESH.CheckStateChanged += new System.EventHandler(this.checkBox_REFRESH_CheckStateChanged);
            // 
            // graphicControl2D
            // 
            this.graphicControl2D.Location = new System.Drawing.Point(5, 37);
            this.graphicControl2D.Margin = new System.Windows.Forms.Padding(6);
            this.graphicControl2D.Name = "graphicControl2D";
            this.graphicControl2D.Size = new System.Drawing.Size(1043, 742);
            this.graphicControl2D.TabIndex = 0;
            // 
            // label_MESSAGE
            // 
            this.label_MESSAGE.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_MESSAGE.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_MESSAGE.Location = new System.Drawing.Point(5, 854);
            this.label_MESSAGE.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_MESSAGE.MaximumSize = new System.Drawing.Size(0, 33);
            this.label_MESSAGE.Name = "label_MESSAGE";
            this.label_MESSAGE.Size = new System.Drawing.Size(1043, 33);
            this.label_MESSAGE.TabIndex = 6;
            this.label_MESSAGE.Text = "";
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroupHorizontschnitt});
            this.layoutControlGroup2.Name = "Root";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup2.Size = new System.Drawing.Size(1053, 892);
            this.layoutControlGroup2.TextVisible = false;
            // 
            // layoutControlGroupHorizontschnitt
            // 
            this.layoutControlGroupHorizontschnitt.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.layoutControlItem15,
            this.layoutControlItem4,
            this.layoutControlItem10,
            this.layoutControlItem12});
            this.layoutControlGroupHorizontschnitt.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupHorizontschnitt.Name = "layoutControlGroupHorizontschnitt";
            this.layoutControlGroupHorizontschnitt.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroupHorizontschnitt.Size = new System.Drawing.Size(1053, 892);
            this.layoutControlGroupHorizontschnitt.Text = "";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.graphicControl2D;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(1047, 746);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.label_MESSAGE;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 817);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(1047, 37);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.checkBox_REFRESH;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 746);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(522, 35);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.checkBox_FILL;
            this.layoutControlItem15.Location = new System.Drawing.Point(522, 746);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(525, 35);
            this.layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem15.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.simpleButton_MESSEN;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 781);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(522, 36);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.simpleButton_RELOAD;
            this.layoutControlItem10.Location = new System.Drawing.Point(522, 781);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(261, 36);
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            this.layoutControlItem10.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.simpleButton_SELECT;
            this.layoutControlItem12.Location = new System.Drawing.Point(783, 781);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(264, 36);
            this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem12.TextVisible = false;
            this.layoutControlItem12.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControl2
            // 
            this.layoutControl2.AllowCustomization = false;
            this.layoutControl2.Controls.Add(this.checkedListBoxControl_HORIZON);
            this.layoutControl2.Controls.Add(this.simpleButton_INAKTIVE_EINBLENDEN);
            this.layoutControl2.Controls.Add(this.simpleButton_INAKTIVE_AUSBLENDEN);
            this.layoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl2.Location = new System.Drawing.Point(0, 0);
            this.layoutControl2.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1108, 0, 812, 500);
            this.layoutControl2.Root = this.layoutControlGroup1;
            this.layoutControl2.Size = new System.Drawing.Size(300, 892);
            this.layoutControl2.TabIndex = 11;
            this.layoutControl2.Text = "layoutControl2";
            // 
            // checkedListBoxControl_HORIZON
            // 
            this.checkedListBoxControl_HORIZON.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkedListBoxControl_HORIZON.CheckOnClick = true;
            this.checkedListBoxControl_HORIZON.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkedListBoxControl_HORIZON.Location = new System.Drawing.Point(5, 109);
            this.checkedListBoxControl_HORIZON.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkedListBoxControl_HORIZON.Name = "checkedListBoxControl_HORIZON";
            this.checkedListBoxControl_HORIZON.Size = new System.Drawing.Size(290, 778);
            this.checkedListBoxControl_HORIZON.StyleController = this.layoutControl2;
            this.checkedListBoxControl_HORIZON.TabIndex = 4;
            this.checkedListBoxControl_HORIZON.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.checkedListBoxControl_HORIZON_ItemCheck);
            // 
            // simpleButton_INAKTIVE_EINBLENDEN
            // 
            this.simpleButton_INAKTIVE_EINBLENDEN.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_INAKTIVE_EINBLENDEN.Location = new System.Drawing.Point(5, 37);
            this.simpleButton_INAKTIVE_EINBLENDEN.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.simpleButton_INAKTIVE_EINBLENDEN.Name = "simpleButton_INAKTIVE_EINBLENDEN";
            this.simpleButton_INAKTIVE_EINBLENDEN.Size = new System.Drawing.Size(290, 32);
            this.simpleButton_INAKTIVE_EINBLENDEN.StyleController = this.layoutControl2;
            this.simpleButton_INAKTIVE_EINBLENDEN.TabIndex = 9;
            this.simpleButton_INAKTIVE_EINBLENDEN.Text = "";
            this.simpleButton_INAKTIVE_EINBLENDEN.Click += new System.EventHandler(this.simpleButton_INAKTIVE_EINBLENDEN_Click);
            // 
            // simpleButton_INAKTIVE_AUSBLENDEN
            // 
            this.simpleButton_INAKTIVE_AUSBLENDEN.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_INAKTIVE_AUSBLENDEN.Location = new System.Drawing.Point(5, 73);
            this.simpleButton_INAKTIVE_AUSBLENDEN.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.simpleButton_INAKTIVE_AUSBLENDEN.Name = "simpleButton_INAKTIVE_AUSBLENDEN";
            this.simpleButton_INAKTIVE_AUSBLENDEN.Size = new System.Drawing.Size(290, 32);
            this.simpleButton_INAKTIVE_AUSBLENDEN.StyleController = this.layoutControl2;
            this.simpleButton_INAKTIVE_AUSBLENDEN.TabIndex = 8;
            this.simpleButton_INAKTIVE_AUSBLENDEN.Text = "";
            this.simpleButton_INAKTIVE_AUSBLENDEN.Click += new System.EventHandler(this.simpleButton_INAKTIVE_AUSBLENDEN_Click);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroupHorizonte});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(300, 892);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlGroupHorizonte
            // 
            this.layoutControlGroupHorizonte.BestFitWeight = 0;
            this.layoutControlGroupHorizonte.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem11,
            this.layoutControlItem8,
            this.layoutControlItem9});
            this.layoutControlGroupHorizonte.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupHorizonte.Name = "layoutControlGroupHorizonte";
            this.layoutControlGroupHorizonte.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroupHorizonte.Size = new System.Drawing.Size(300, 892);
            this.layoutControlGroupHorizonte.Text = "";
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.checkedListBoxControl_HORIZON;
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(294, 782);
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.simpleButton_INAKTIVE_EINBLENDEN;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(294, 36);
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.simpleButton_INAKTIVE_AUSBLENDEN;
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 36);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(294, 36);
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem13,
            this.splitterItemSelection,
            this.layoutControlItem3,
            this.layoutControlItem14,
            this.layoutControlItem16,
            this.layoutControlItem17,
            this.layoutControlItem5});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(1790, 952);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.splitContainerControlMain;
            this.layoutControlItem2.Location = new System.Drawing.Point(398, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(1372, 896);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // splitterItemSelection
            // 
            this.splitterItemSelection.AllowHotTrack = true;
            this.splitterItemSelection.Location = new System.Drawing.Point(383, 0);
            this.splitterItemSelection.Name = "splitterItemSelection";
            this.splitterItemSelection.Size = new System.Drawing.Size(15, 896);
            this.splitterItemSelection.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.simpleButton_CUTLINE_CHANGE;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 896);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(447, 36);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.simpleButton_DXF;
            this.layoutControlItem14.Location = new System.Drawing.Point(447, 896);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(365, 36);
            this.layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem14.TextVisible = false;
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.simpleButton_SAVEVIEW;
            this.layoutControlItem16.Location = new System.Drawing.Point(812, 896);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(186, 36);
            this.layoutControlItem16.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem16.TextVisible = false;
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.simpleButton_OPTIONS;
            this.layoutControlItem17.Location = new System.Drawing.Point(998, 896);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(316, 36);
            this.layoutControlItem17.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem17.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.simpleButton_SCHLIESSEN;
            this.layoutControlItem5.Location = new System.Drawing.Point(1314, 896);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(456, 36);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // xctrleasyDGMAnzeigeSchnittSelektion
            // 
            this.xctrleasyDGMAnzeigeSchnittSelektion.Location = new System.Drawing.Point(12, 12);
            this.xctrleasyDGMAnzeigeSchnittSelektion.Margin = new System.Windows.Forms.Padding(0);
            this.xctrleasyDGMAnzeigeSchnittSelektion.Name = "xctrleasyDGMAnzeigeSchnittSelektion";
            this.xctrleasyDGMAnzeigeSchnittSelektion.Size = new System.Drawing.Size(379, 892);
            this.xctrleasyDGMAnzeigeSchnittSelektion.TabIndex = 11;
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.xctrleasyDGMAnzeigeSchnittSelektion;
            this.layoutControlItem13.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(383, 896);
            this.layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem13.TextVisible = false;
            this.layoutControlItem13.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // xctrleasyDGMAnzeigeSchnitt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "xctrleasyDGMAnzeigeSchnitt";
            this.Size = new System.Drawing.Size(1790, 952);
            this.Load += new System.EventHandler(this.xctrleasyDGMAnzeigeSchnitt_Load);
            this.SizeChanged += new System.EventHandler(this.xctrleasyDGMAnzeigeSchnitt_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControlMain.Panel1)).EndInit();
            this.splitContainerControlMain.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControlMain.Panel2)).EndInit();
            this.splitContainerControlMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControlMain)).EndInit();
            this.splitContainerControlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).EndInit();
            this.layoutControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_FILL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_REFRESH.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupHorizontschnitt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            this.layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControl_HORIZON)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupHorizonte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItemSelection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private lorlaZa.graphicControl2D graphicControl2D;
        private DevExpress.XtraEditors.SimpleButton simpleButton_SCHLIESSEN;
        private DevExpress.XtraEditors.SimpleButton simpleButton_MESSEN;
        private DevExpress.XtraEditors.CheckedListBoxControl checkedListBoxControl_HORIZON;
        private DevExpress.XtraEditors.SimpleButton simpleButton_CUTLINE_CHANGE;
        private System.Windows.Forms.Label label_MESSAGE;
        private DevExpress.XtraEditors.SimpleButton simpleButton_INAKTIVE_AUSBLENDEN;
        private DevExpress.XtraEditors.SimpleButton simpleButton_INAKTIVE_EINBLENDEN;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControlMain;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControl layoutControl3;
        private DevExpress.XtraEditors.CheckEdit checkBox_REFRESH;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupHorizontschnitt;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupHorizonte;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.SimpleButton simpleButton_RELOAD;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraEditors.SimpleButton simpleButton_SELECT;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private xctrleasyDGMAnzeigeSchnittSelektion xctrleasyDGMAnzeigeSchnittSelektion;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.SplitterItem splitterItemSelection;
        private DevExpress.XtraEditors.SimpleButton simpleButton_DXF;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraEditors.CheckEdit checkBox_FILL;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraEditors.SimpleButton simpleButton_SAVEVIEW;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OPTIONS;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
    }
}
