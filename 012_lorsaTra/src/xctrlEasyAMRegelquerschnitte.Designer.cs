namespace lorsaTra
{
    partial class xctrlEasyAMRegelquerschnitte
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
            if (disposing && (components != null))
            {
                components.Dispose();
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
			this.components = new System.ComponentModel.Container();
			this.layoutControlRegelquerschnitte = new DevExpress.XtraLayout.LayoutControl();
			this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
			this.colorPickEditRegelquerschnitt = new DevExpress.XtraEditors.ColorPickEdit();
			this.simpleButtonNebenachseSelect = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonVonStationFreePick = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonNebenachseBisStationFreePick = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonNebenachseVonStationFreePick = new DevExpress.XtraEditors.SimpleButton();
			this.lookUpEditNebenachse = new DevExpress.XtraEditors.LookUpEdit();
			this.textEditNebenachseBisStation = new DevExpress.XtraEditors.TextEdit();
			this.textEditNebenachseVonStation = new DevExpress.XtraEditors.TextEdit();
			this.textEditRQName = new DevExpress.XtraEditors.TextEdit();
			this.textEditAktuelleAchse = new DevExpress.XtraEditors.TextEdit();
			this.simpleButtonBisStationFreePick = new DevExpress.XtraEditors.SimpleButton();
			this.gridControlRQSideAxes = new DevExpress.XtraGrid.GridControl();
			this.gridViewRQSideAxes = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.textEditRQVonStation = new DevExpress.XtraEditors.TextEdit();
			this.textEditRQBisStation = new DevExpress.XtraEditors.TextEdit();
			this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlGroupNebenachsen = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItemNebenachseVonStation = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemNebenachseBisStation = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemRegelquerschnittSideAxes = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemNebenachse = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.layoutControlGroupRegelquerschnitt = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItemAktuelleAchse = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemRegelquerschnitt = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemVonStation = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemBisStation = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemRegelquerschnittColor = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
			this.bar2 = new DevExpress.XtraBars.Bar();
			this.barButtonItemRegelquerschnittErzeugen = new DevExpress.XtraBars.BarLargeButtonItem();
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlRegelquerschnitte)).BeginInit();
			this.layoutControlRegelquerschnitte.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.colorPickEditRegelquerschnitt.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lookUpEditNebenachse.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditNebenachseBisStation.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditNebenachseVonStation.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditRQName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditAktuelleAchse.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControlRQSideAxes)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewRQSideAxes)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditRQVonStation.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditRQBisStation.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupNebenachsen)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemNebenachseVonStation)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemNebenachseBisStation)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemRegelquerschnittSideAxes)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemNebenachse)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupRegelquerschnitt)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAktuelleAchse)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemRegelquerschnitt)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemVonStation)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemBisStation)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemRegelquerschnittColor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
			this.SuspendLayout();
			// 
			// layoutControlRegelquerschnitte
			// 
			this.layoutControlRegelquerschnitte.AllowCustomization = false;
			this.layoutControlRegelquerschnitte.Controls.Add(this.simpleButton1);
			this.layoutControlRegelquerschnitte.Controls.Add(this.colorPickEditRegelquerschnitt);
			this.layoutControlRegelquerschnitte.Controls.Add(this.simpleButtonNebenachseSelect);
			this.layoutControlRegelquerschnitte.Controls.Add(this.simpleButtonVonStationFreePick);
			this.layoutControlRegelquerschnitte.Controls.Add(this.simpleButtonNebenachseBisStationFreePick);
			this.layoutControlRegelquerschnitte.Controls.Add(this.simpleButtonNebenachseVonStationFreePick);
			this.layoutControlRegelquerschnitte.Controls.Add(this.lookUpEditNebenachse);
			this.layoutControlRegelquerschnitte.Controls.Add(this.textEditNebenachseBisStation);
			this.layoutControlRegelquerschnitte.Controls.Add(this.textEditNebenachseVonStation);
			this.layoutControlRegelquerschnitte.Controls.Add(this.textEditRQName);
			this.layoutControlRegelquerschnitte.Controls.Add(this.textEditAktuelleAchse);
			this.layoutControlRegelquerschnitte.Controls.Add(this.simpleButtonBisStationFreePick);
			this.layoutControlRegelquerschnitte.Controls.Add(this.gridControlRQSideAxes);
			this.layoutControlRegelquerschnitte.Controls.Add(this.textEditRQVonStation);
			this.layoutControlRegelquerschnitte.Controls.Add(this.textEditRQBisStation);
			this.layoutControlRegelquerschnitte.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControlRegelquerschnitte.Location = new System.Drawing.Point(0, 20);
			this.layoutControlRegelquerschnitte.Name = "layoutControlRegelquerschnitte";
			this.layoutControlRegelquerschnitte.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(806, 218, 250, 350);
			this.layoutControlRegelquerschnitte.Root = this.layoutControlGroup1;
			this.layoutControlRegelquerschnitte.Size = new System.Drawing.Size(333, 601);
			this.layoutControlRegelquerschnitte.TabIndex = 4;
			this.layoutControlRegelquerschnitte.Text = "layoutControl1";
			// 
			// simpleButton1
			// 
			this.simpleButton1.Location = new System.Drawing.Point(19, 278);
			this.simpleButton1.Name = "simpleButton1";
			this.simpleButton1.Size = new System.Drawing.Size(295, 22);
			this.simpleButton1.StyleController = this.layoutControlRegelquerschnitte;
			this.simpleButton1.TabIndex = 22;
			this.simpleButton1.Text = "Primärachsen Anlegen";
			this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
			// 
			// colorPickEditRegelquerschnitt
			// 
			this.colorPickEditRegelquerschnitt.EditValue = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
			this.colorPickEditRegelquerschnitt.Location = new System.Drawing.Point(268, 69);
			this.colorPickEditRegelquerschnitt.Name = "colorPickEditRegelquerschnitt";
			this.colorPickEditRegelquerschnitt.Properties.AutomaticColor = System.Drawing.Color.Black;
			this.colorPickEditRegelquerschnitt.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.colorPickEditRegelquerschnitt.Size = new System.Drawing.Size(46, 20);
			this.colorPickEditRegelquerschnitt.StyleController = this.layoutControlRegelquerschnitte;
			this.colorPickEditRegelquerschnitt.TabIndex = 21;
			// 
			// simpleButtonNebenachseSelect
			// 
			this.simpleButtonNebenachseSelect.Location = new System.Drawing.Point(288, 200);
			this.simpleButtonNebenachseSelect.Name = "simpleButtonNebenachseSelect";
			this.simpleButtonNebenachseSelect.Size = new System.Drawing.Size(26, 22);
			this.simpleButtonNebenachseSelect.StyleController = this.layoutControlRegelquerschnitte;
			this.simpleButtonNebenachseSelect.TabIndex = 20;
			this.simpleButtonNebenachseSelect.Click += new System.EventHandler(this.simpleButtonNebenachseSelect_Click);
			// 
			// simpleButtonVonStationFreePick
			// 
			this.simpleButtonVonStationFreePick.Enabled = false;
			this.simpleButtonVonStationFreePick.Location = new System.Drawing.Point(292, 93);
			this.simpleButtonVonStationFreePick.Name = "simpleButtonVonStationFreePick";
			this.simpleButtonVonStationFreePick.Size = new System.Drawing.Size(22, 22);
			this.simpleButtonVonStationFreePick.StyleController = this.layoutControlRegelquerschnitte;
			this.simpleButtonVonStationFreePick.TabIndex = 18;
			this.simpleButtonVonStationFreePick.Click += new System.EventHandler(this.simpleButtonVonStationFreePick_Click);
			// 
			// simpleButtonNebenachseBisStationFreePick
			// 
			this.simpleButtonNebenachseBisStationFreePick.Enabled = false;
			this.simpleButtonNebenachseBisStationFreePick.Location = new System.Drawing.Point(288, 252);
			this.simpleButtonNebenachseBisStationFreePick.Name = "simpleButtonNebenachseBisStationFreePick";
			this.simpleButtonNebenachseBisStationFreePick.Size = new System.Drawing.Size(26, 22);
			this.simpleButtonNebenachseBisStationFreePick.StyleController = this.layoutControlRegelquerschnitte;
			this.simpleButtonNebenachseBisStationFreePick.TabIndex = 16;
			this.simpleButtonNebenachseBisStationFreePick.Click += new System.EventHandler(this.simpleButtonNebenachseBisStationFreePick_Click);
			// 
			// simpleButtonNebenachseVonStationFreePick
			// 
			this.simpleButtonNebenachseVonStationFreePick.Enabled = false;
			this.simpleButtonNebenachseVonStationFreePick.Location = new System.Drawing.Point(288, 226);
			this.simpleButtonNebenachseVonStationFreePick.Name = "simpleButtonNebenachseVonStationFreePick";
			this.simpleButtonNebenachseVonStationFreePick.Size = new System.Drawing.Size(26, 22);
			this.simpleButtonNebenachseVonStationFreePick.StyleController = this.layoutControlRegelquerschnitte;
			this.simpleButtonNebenachseVonStationFreePick.TabIndex = 14;
			this.simpleButtonNebenachseVonStationFreePick.Click += new System.EventHandler(this.simpleButtonNebenachseVonStationFreePick_Click);
			// 
			// lookUpEditNebenachse
			// 
			this.lookUpEditNebenachse.Location = new System.Drawing.Point(105, 200);
			this.lookUpEditNebenachse.Name = "lookUpEditNebenachse";
			this.lookUpEditNebenachse.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lookUpEditNebenachse.Properties.NullText = "";
			this.lookUpEditNebenachse.Size = new System.Drawing.Size(179, 20);
			this.lookUpEditNebenachse.StyleController = this.layoutControlRegelquerschnitte;
			this.lookUpEditNebenachse.TabIndex = 13;
			this.lookUpEditNebenachse.EditValueChanged += new System.EventHandler(this.lookUpEditNebenachse_EditValueChanged);
			// 
			// textEditNebenachseBisStation
			// 
			this.textEditNebenachseBisStation.Enabled = false;
			this.textEditNebenachseBisStation.Location = new System.Drawing.Point(105, 252);
			this.textEditNebenachseBisStation.Name = "textEditNebenachseBisStation";
			this.textEditNebenachseBisStation.Properties.DisplayFormat.FormatString = "{0}";
			this.textEditNebenachseBisStation.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
			this.textEditNebenachseBisStation.Size = new System.Drawing.Size(179, 20);
			this.textEditNebenachseBisStation.StyleController = this.layoutControlRegelquerschnitte;
			this.textEditNebenachseBisStation.TabIndex = 12;
			this.textEditNebenachseBisStation.EditValueChanged += new System.EventHandler(this.textEditNebenachseStation_EditValueChanged);
			// 
			// textEditNebenachseVonStation
			// 
			this.textEditNebenachseVonStation.Enabled = false;
			this.textEditNebenachseVonStation.Location = new System.Drawing.Point(105, 226);
			this.textEditNebenachseVonStation.Name = "textEditNebenachseVonStation";
			this.textEditNebenachseVonStation.Properties.DisplayFormat.FormatString = "{0}";
			this.textEditNebenachseVonStation.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
			this.textEditNebenachseVonStation.Size = new System.Drawing.Size(179, 20);
			this.textEditNebenachseVonStation.StyleController = this.layoutControlRegelquerschnitte;
			this.textEditNebenachseVonStation.TabIndex = 11;
			this.textEditNebenachseVonStation.EditValueChanged += new System.EventHandler(this.textEditNebenachseStation_EditValueChanged);
			// 
			// textEditRQName
			// 
			this.textEditRQName.Location = new System.Drawing.Point(105, 69);
			this.textEditRQName.Name = "textEditRQName";
			this.textEditRQName.Size = new System.Drawing.Size(159, 20);
			this.textEditRQName.StyleController = this.layoutControlRegelquerschnitte;
			this.textEditRQName.TabIndex = 5;
			this.textEditRQName.EditValueChanged += new System.EventHandler(this.textEditRQName_EditValueChanged);
			// 
			// textEditAktuelleAchse
			// 
			this.textEditAktuelleAchse.Enabled = false;
			this.textEditAktuelleAchse.Location = new System.Drawing.Point(105, 45);
			this.textEditAktuelleAchse.Name = "textEditAktuelleAchse";
			this.textEditAktuelleAchse.Size = new System.Drawing.Size(209, 20);
			this.textEditAktuelleAchse.StyleController = this.layoutControlRegelquerschnitte;
			this.textEditAktuelleAchse.TabIndex = 4;
			// 
			// simpleButtonBisStationFreePick
			// 
			this.simpleButtonBisStationFreePick.Enabled = false;
			this.simpleButtonBisStationFreePick.Location = new System.Drawing.Point(292, 119);
			this.simpleButtonBisStationFreePick.Name = "simpleButtonBisStationFreePick";
			this.simpleButtonBisStationFreePick.Size = new System.Drawing.Size(22, 21);
			this.simpleButtonBisStationFreePick.StyleController = this.layoutControlRegelquerschnitte;
			this.simpleButtonBisStationFreePick.TabIndex = 9;
			this.simpleButtonBisStationFreePick.Click += new System.EventHandler(this.simpleButtonBisStationFreePick_Click);
			// 
			// gridControlRQSideAxes
			// 
			this.gridControlRQSideAxes.Location = new System.Drawing.Point(19, 317);
			this.gridControlRQSideAxes.MainView = this.gridViewRQSideAxes;
			this.gridControlRQSideAxes.Name = "gridControlRQSideAxes";
			this.gridControlRQSideAxes.Size = new System.Drawing.Size(295, 260);
			this.gridControlRQSideAxes.TabIndex = 8;
			this.gridControlRQSideAxes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewRQSideAxes});
			// 
			// gridViewRQSideAxes
			// 
			this.gridViewRQSideAxes.GridControl = this.gridControlRQSideAxes;
			this.gridViewRQSideAxes.Name = "gridViewRQSideAxes";
			this.gridViewRQSideAxes.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
			this.gridViewRQSideAxes.OptionsBehavior.Editable = false;
			this.gridViewRQSideAxes.OptionsView.ShowGroupPanel = false;
			this.gridViewRQSideAxes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridViewRQSideAxes_KeyDown);
			// 
			// textEditRQVonStation
			// 
			this.textEditRQVonStation.Location = new System.Drawing.Point(105, 93);
			this.textEditRQVonStation.Name = "textEditRQVonStation";
			this.textEditRQVonStation.Properties.DisplayFormat.FormatString = "{0}";
			this.textEditRQVonStation.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
			this.textEditRQVonStation.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
			this.textEditRQVonStation.Properties.MaskSettings.Set("MaskManagerSignature", "allowNull=False");
			this.textEditRQVonStation.Properties.MaskSettings.Set("mask", typeof(double));
			this.textEditRQVonStation.Size = new System.Drawing.Size(183, 20);
			this.textEditRQVonStation.StyleController = this.layoutControlRegelquerschnitte;
			this.textEditRQVonStation.TabIndex = 6;
			// 
			// textEditRQBisStation
			// 
			this.textEditRQBisStation.Location = new System.Drawing.Point(105, 119);
			this.textEditRQBisStation.Name = "textEditRQBisStation";
			this.textEditRQBisStation.Properties.DisplayFormat.FormatString = "{0}";
			this.textEditRQBisStation.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
			this.textEditRQBisStation.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
			this.textEditRQBisStation.Properties.MaskSettings.Set("MaskManagerSignature", "allowNull=False");
			this.textEditRQBisStation.Properties.MaskSettings.Set("mask", typeof(double));
			this.textEditRQBisStation.Size = new System.Drawing.Size(183, 20);
			this.textEditRQBisStation.StyleController = this.layoutControlRegelquerschnitte;
			this.textEditRQBisStation.TabIndex = 7;
			// 
			// layoutControlGroup1
			// 
			this.layoutControlGroup1.CustomizationFormText = "Root";
			this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.layoutControlGroup1.GroupBordersVisible = false;
			this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroupNebenachsen,
            this.layoutControlGroupRegelquerschnitt,
            this.emptySpaceItem1});
			this.layoutControlGroup1.Name = "Root";
			this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 10, 10);
			this.layoutControlGroup1.Size = new System.Drawing.Size(333, 601);
			this.layoutControlGroup1.TextVisible = false;
			// 
			// layoutControlGroupNebenachsen
			// 
			this.layoutControlGroupNebenachsen.CustomizationFormText = "Nebenachse(n)";
			this.layoutControlGroupNebenachsen.ExpandButtonVisible = true;
			this.layoutControlGroupNebenachsen.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemNebenachseVonStation,
            this.layoutControlItemNebenachseBisStation,
            this.layoutControlItemRegelquerschnittSideAxes,
            this.layoutControlItemNebenachse,
            this.layoutControlItem3,
            this.layoutControlItem5,
            this.layoutControlItem9,
            this.layoutControlItem10,
            this.emptySpaceItem3});
			this.layoutControlGroupNebenachsen.Location = new System.Drawing.Point(0, 155);
			this.layoutControlGroupNebenachsen.Name = "layoutControlGroupNebenachsen";
			this.layoutControlGroupNebenachsen.Size = new System.Drawing.Size(323, 426);
			this.layoutControlGroupNebenachsen.Text = "Nebenachse(n)";
			this.layoutControlGroupNebenachsen.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			// 
			// layoutControlItemNebenachseVonStation
			// 
			this.layoutControlItemNebenachseVonStation.Control = this.textEditNebenachseVonStation;
			this.layoutControlItemNebenachseVonStation.CustomizationFormText = "Von-Station";
			this.layoutControlItemNebenachseVonStation.Location = new System.Drawing.Point(0, 26);
			this.layoutControlItemNebenachseVonStation.MaxSize = new System.Drawing.Size(0, 26);
			this.layoutControlItemNebenachseVonStation.MinSize = new System.Drawing.Size(140, 26);
			this.layoutControlItemNebenachseVonStation.Name = "layoutControlItemNebenachseVonStation";
			this.layoutControlItemNebenachseVonStation.Size = new System.Drawing.Size(269, 26);
			this.layoutControlItemNebenachseVonStation.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItemNebenachseVonStation.Text = "Von-Station";
			this.layoutControlItemNebenachseVonStation.TextSize = new System.Drawing.Size(74, 13);
			// 
			// layoutControlItemNebenachseBisStation
			// 
			this.layoutControlItemNebenachseBisStation.Control = this.textEditNebenachseBisStation;
			this.layoutControlItemNebenachseBisStation.CustomizationFormText = "Bis-Station";
			this.layoutControlItemNebenachseBisStation.Location = new System.Drawing.Point(0, 52);
			this.layoutControlItemNebenachseBisStation.MaxSize = new System.Drawing.Size(0, 26);
			this.layoutControlItemNebenachseBisStation.MinSize = new System.Drawing.Size(140, 26);
			this.layoutControlItemNebenachseBisStation.Name = "layoutControlItemNebenachseBisStation";
			this.layoutControlItemNebenachseBisStation.Size = new System.Drawing.Size(269, 26);
			this.layoutControlItemNebenachseBisStation.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItemNebenachseBisStation.Text = "Bis-Station";
			this.layoutControlItemNebenachseBisStation.TextSize = new System.Drawing.Size(74, 13);
			// 
			// layoutControlItemRegelquerschnittSideAxes
			// 
			this.layoutControlItemRegelquerschnittSideAxes.Control = this.gridControlRQSideAxes;
			this.layoutControlItemRegelquerschnittSideAxes.CustomizationFormText = "layoutControlItemRegelquerschnittSideAxes";
			this.layoutControlItemRegelquerschnittSideAxes.Location = new System.Drawing.Point(0, 117);
			this.layoutControlItemRegelquerschnittSideAxes.Name = "layoutControlItemRegelquerschnittSideAxes";
			this.layoutControlItemRegelquerschnittSideAxes.Size = new System.Drawing.Size(299, 264);
			this.layoutControlItemRegelquerschnittSideAxes.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemRegelquerschnittSideAxes.TextVisible = false;
			// 
			// layoutControlItemNebenachse
			// 
			this.layoutControlItemNebenachse.Control = this.lookUpEditNebenachse;
			this.layoutControlItemNebenachse.CustomizationFormText = "Nebenachse";
			this.layoutControlItemNebenachse.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItemNebenachse.MaxSize = new System.Drawing.Size(0, 26);
			this.layoutControlItemNebenachse.MinSize = new System.Drawing.Size(140, 26);
			this.layoutControlItemNebenachse.Name = "layoutControlItemNebenachse";
			this.layoutControlItemNebenachse.Size = new System.Drawing.Size(269, 26);
			this.layoutControlItemNebenachse.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItemNebenachse.Text = "Nebenachse";
			this.layoutControlItemNebenachse.TextSize = new System.Drawing.Size(74, 13);
			// 
			// layoutControlItem3
			// 
			this.layoutControlItem3.Control = this.simpleButtonNebenachseVonStationFreePick;
			this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
			this.layoutControlItem3.Location = new System.Drawing.Point(269, 26);
			this.layoutControlItem3.MaxSize = new System.Drawing.Size(30, 26);
			this.layoutControlItem3.MinSize = new System.Drawing.Size(30, 26);
			this.layoutControlItem3.Name = "layoutControlItem3";
			this.layoutControlItem3.Size = new System.Drawing.Size(30, 26);
			this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem3.TextVisible = false;
			// 
			// layoutControlItem5
			// 
			this.layoutControlItem5.Control = this.simpleButtonNebenachseBisStationFreePick;
			this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
			this.layoutControlItem5.Location = new System.Drawing.Point(269, 52);
			this.layoutControlItem5.MaxSize = new System.Drawing.Size(30, 26);
			this.layoutControlItem5.MinSize = new System.Drawing.Size(30, 26);
			this.layoutControlItem5.Name = "layoutControlItem5";
			this.layoutControlItem5.Size = new System.Drawing.Size(30, 26);
			this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem5.TextVisible = false;
			// 
			// layoutControlItem9
			// 
			this.layoutControlItem9.Control = this.simpleButtonNebenachseSelect;
			this.layoutControlItem9.CustomizationFormText = "layoutControlItem9";
			this.layoutControlItem9.Location = new System.Drawing.Point(269, 0);
			this.layoutControlItem9.MaxSize = new System.Drawing.Size(30, 26);
			this.layoutControlItem9.MinSize = new System.Drawing.Size(30, 26);
			this.layoutControlItem9.Name = "layoutControlItem9";
			this.layoutControlItem9.Size = new System.Drawing.Size(30, 26);
			this.layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem9.TextVisible = false;
			// 
			// layoutControlItem10
			// 
			this.layoutControlItem10.Control = this.simpleButton1;
			this.layoutControlItem10.CustomizationFormText = "layoutControlItem10";
			this.layoutControlItem10.Location = new System.Drawing.Point(0, 78);
			this.layoutControlItem10.MaxSize = new System.Drawing.Size(0, 26);
			this.layoutControlItem10.MinSize = new System.Drawing.Size(115, 26);
			this.layoutControlItem10.Name = "layoutControlItem10";
			this.layoutControlItem10.Size = new System.Drawing.Size(299, 26);
			this.layoutControlItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem10.TextVisible = false;
			// 
			// emptySpaceItem3
			// 
			this.emptySpaceItem3.AllowHotTrack = false;
			this.emptySpaceItem3.CustomizationFormText = "emptySpaceItem3";
			this.emptySpaceItem3.Location = new System.Drawing.Point(0, 104);
			this.emptySpaceItem3.MaxSize = new System.Drawing.Size(0, 13);
			this.emptySpaceItem3.MinSize = new System.Drawing.Size(104, 13);
			this.emptySpaceItem3.Name = "emptySpaceItem3";
			this.emptySpaceItem3.Size = new System.Drawing.Size(299, 13);
			this.emptySpaceItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
			// 
			// layoutControlGroupRegelquerschnitt
			// 
			this.layoutControlGroupRegelquerschnitt.CustomizationFormText = "Regelquerschnitt";
			this.layoutControlGroupRegelquerschnitt.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemAktuelleAchse,
            this.layoutControlItemRegelquerschnitt,
            this.layoutControlItemVonStation,
            this.layoutControlItemBisStation,
            this.layoutControlItem1,
            this.layoutControlItem7,
            this.layoutControlItemRegelquerschnittColor});
			this.layoutControlGroupRegelquerschnitt.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroupRegelquerschnitt.Name = "layoutControlGroupRegelquerschnitt";
			this.layoutControlGroupRegelquerschnitt.Size = new System.Drawing.Size(323, 144);
			this.layoutControlGroupRegelquerschnitt.Text = "Regelquerschnitt";
			// 
			// layoutControlItemAktuelleAchse
			// 
			this.layoutControlItemAktuelleAchse.Control = this.textEditAktuelleAchse;
			this.layoutControlItemAktuelleAchse.CustomizationFormText = "Aktive Achse";
			this.layoutControlItemAktuelleAchse.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItemAktuelleAchse.MaxSize = new System.Drawing.Size(0, 24);
			this.layoutControlItemAktuelleAchse.MinSize = new System.Drawing.Size(140, 24);
			this.layoutControlItemAktuelleAchse.Name = "layoutControlItemEpsgCode";
			this.layoutControlItemAktuelleAchse.Size = new System.Drawing.Size(299, 24);
			this.layoutControlItemAktuelleAchse.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItemAktuelleAchse.Text = "Aktive Achse";
			this.layoutControlItemAktuelleAchse.TextSize = new System.Drawing.Size(74, 13);
			// 
			// layoutControlItemRegelquerschnitt
			// 
			this.layoutControlItemRegelquerschnitt.Control = this.textEditRQName;
			this.layoutControlItemRegelquerschnitt.CustomizationFormText = "Name";
			this.layoutControlItemRegelquerschnitt.Location = new System.Drawing.Point(0, 24);
			this.layoutControlItemRegelquerschnitt.MaxSize = new System.Drawing.Size(0, 24);
			this.layoutControlItemRegelquerschnitt.MinSize = new System.Drawing.Size(110, 24);
			this.layoutControlItemRegelquerschnitt.Name = "layoutControlItem1";
			this.layoutControlItemRegelquerschnitt.Size = new System.Drawing.Size(249, 24);
			this.layoutControlItemRegelquerschnitt.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItemRegelquerschnitt.Text = "Name";
			this.layoutControlItemRegelquerschnitt.TextSize = new System.Drawing.Size(74, 13);
			// 
			// layoutControlItemVonStation
			// 
			this.layoutControlItemVonStation.Control = this.textEditRQVonStation;
			this.layoutControlItemVonStation.CustomizationFormText = "Von-Station";
			this.layoutControlItemVonStation.Location = new System.Drawing.Point(0, 48);
			this.layoutControlItemVonStation.MinSize = new System.Drawing.Size(50, 25);
			this.layoutControlItemVonStation.Name = "layoutControlItem3";
			this.layoutControlItemVonStation.Size = new System.Drawing.Size(273, 26);
			this.layoutControlItemVonStation.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItemVonStation.Text = "Von-Station";
			this.layoutControlItemVonStation.TextSize = new System.Drawing.Size(74, 13);
			// 
			// layoutControlItemBisStation
			// 
			this.layoutControlItemBisStation.Control = this.textEditRQBisStation;
			this.layoutControlItemBisStation.CustomizationFormText = "Bis-Station";
			this.layoutControlItemBisStation.Location = new System.Drawing.Point(0, 74);
			this.layoutControlItemBisStation.MinSize = new System.Drawing.Size(50, 25);
			this.layoutControlItemBisStation.Name = "layoutControlItem4";
			this.layoutControlItemBisStation.Size = new System.Drawing.Size(273, 25);
			this.layoutControlItemBisStation.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItemBisStation.Text = "Bis-Station";
			this.layoutControlItemBisStation.TextSize = new System.Drawing.Size(74, 13);
			// 
			// layoutControlItem1
			// 
			this.layoutControlItem1.Control = this.simpleButtonBisStationFreePick;
			this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
			this.layoutControlItem1.Location = new System.Drawing.Point(273, 74);
			this.layoutControlItem1.MaxSize = new System.Drawing.Size(26, 25);
			this.layoutControlItem1.MinSize = new System.Drawing.Size(26, 25);
			this.layoutControlItem1.Name = "layoutControlItem1";
			this.layoutControlItem1.Size = new System.Drawing.Size(26, 25);
			this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem1.TextVisible = false;
			// 
			// layoutControlItem7
			// 
			this.layoutControlItem7.Control = this.simpleButtonVonStationFreePick;
			this.layoutControlItem7.CustomizationFormText = "layoutControlItem7";
			this.layoutControlItem7.Location = new System.Drawing.Point(273, 48);
			this.layoutControlItem7.MaxSize = new System.Drawing.Size(26, 26);
			this.layoutControlItem7.MinSize = new System.Drawing.Size(26, 26);
			this.layoutControlItem7.Name = "layoutControlItem7";
			this.layoutControlItem7.Size = new System.Drawing.Size(26, 26);
			this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem7.TextVisible = false;
			// 
			// layoutControlItemRegelquerschnittColor
			// 
			this.layoutControlItemRegelquerschnittColor.Control = this.colorPickEditRegelquerschnitt;
			this.layoutControlItemRegelquerschnittColor.CustomizationFormText = "layoutControlItemRegelquerschnittColor";
			this.layoutControlItemRegelquerschnittColor.Location = new System.Drawing.Point(249, 24);
			this.layoutControlItemRegelquerschnittColor.MaxSize = new System.Drawing.Size(50, 24);
			this.layoutControlItemRegelquerschnittColor.MinSize = new System.Drawing.Size(50, 24);
			this.layoutControlItemRegelquerschnittColor.Name = "layoutControlItemRegelquerschnittColor";
			this.layoutControlItemRegelquerschnittColor.Size = new System.Drawing.Size(50, 24);
			this.layoutControlItemRegelquerschnittColor.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItemRegelquerschnittColor.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemRegelquerschnittColor.TextVisible = false;
			// 
			// emptySpaceItem1
			// 
			this.emptySpaceItem1.AllowHotTrack = false;
			this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
			this.emptySpaceItem1.Location = new System.Drawing.Point(0, 144);
			this.emptySpaceItem1.Name = "emptySpaceItem1";
			this.emptySpaceItem1.Size = new System.Drawing.Size(323, 11);
			this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
			// 
			// barManager1
			// 
			this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar2});
			this.barManager1.DockControls.Add(this.barDockControlTop);
			this.barManager1.DockControls.Add(this.barDockControlBottom);
			this.barManager1.DockControls.Add(this.barDockControlLeft);
			this.barManager1.DockControls.Add(this.barDockControlRight);
			this.barManager1.Form = this;
			this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItemRegelquerschnittErzeugen});
			this.barManager1.MainMenu = this.bar2;
			this.barManager1.MaxItemId = 7;
			this.barManager1.SharedImageCollectionImageSizeMode = DevExpress.Utils.SharedImageCollectionImageSizeMode.UseImageSize;
			// 
			// bar2
			// 
			this.bar2.BarName = "Funktionen";
			this.bar2.DockCol = 0;
			this.bar2.DockRow = 0;
			this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
			this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemRegelquerschnittErzeugen)});
			this.bar2.OptionsBar.DrawDragBorder = false;
			this.bar2.OptionsBar.UseWholeRow = true;
			this.bar2.Text = "Funktionen";
			// 
			// barButtonItemRegelquerschnittErzeugen
			// 
			this.barButtonItemRegelquerschnittErzeugen.Caption = "Regelquerschnitt erzeugen";
			this.barButtonItemRegelquerschnittErzeugen.Id = 3;
			this.barButtonItemRegelquerschnittErzeugen.Name = "barButtonItemRegelquerschnittErzeugen";
			this.barButtonItemRegelquerschnittErzeugen.ShowCaptionOnBar = false;
			this.barButtonItemRegelquerschnittErzeugen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemRegelquerschnitt_ItemClick);
			// 
			// barDockControlTop
			// 
			this.barDockControlTop.CausesValidation = false;
			this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
			this.barDockControlTop.Manager = this.barManager1;
			this.barDockControlTop.Size = new System.Drawing.Size(333, 20);
			// 
			// barDockControlBottom
			// 
			this.barDockControlBottom.CausesValidation = false;
			this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.barDockControlBottom.Location = new System.Drawing.Point(0, 621);
			this.barDockControlBottom.Manager = this.barManager1;
			this.barDockControlBottom.Size = new System.Drawing.Size(333, 0);
			// 
			// barDockControlLeft
			// 
			this.barDockControlLeft.CausesValidation = false;
			this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.barDockControlLeft.Location = new System.Drawing.Point(0, 20);
			this.barDockControlLeft.Manager = this.barManager1;
			this.barDockControlLeft.Size = new System.Drawing.Size(0, 601);
			// 
			// barDockControlRight
			// 
			this.barDockControlRight.CausesValidation = false;
			this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.barDockControlRight.Location = new System.Drawing.Point(333, 20);
			this.barDockControlRight.Manager = this.barManager1;
			this.barDockControlRight.Size = new System.Drawing.Size(0, 601);
			// 
			// xctrlEasyAMRegelquerschnitte
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.layoutControlRegelquerschnitte);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.Name = "xctrlEasyAMRegelquerschnitte";
			this.Size = new System.Drawing.Size(333, 621);
			this.Load += new System.EventHandler(this.xctrlEasyAMRegelquerschnitte_Load);
			this.Enter += new System.EventHandler(this.xctrlEasyAMRegelquerschnitte_Enter);
			((System.ComponentModel.ISupportInitialize)(this.layoutControlRegelquerschnitte)).EndInit();
			this.layoutControlRegelquerschnitte.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.colorPickEditRegelquerschnitt.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lookUpEditNebenachse.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditNebenachseBisStation.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditNebenachseVonStation.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditRQName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditAktuelleAchse.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControlRQSideAxes)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewRQSideAxes)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditRQVonStation.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditRQBisStation.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupNebenachsen)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemNebenachseVonStation)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemNebenachseBisStation)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemRegelquerschnittSideAxes)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemNebenachse)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupRegelquerschnitt)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAktuelleAchse)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemRegelquerschnitt)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemVonStation)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemBisStation)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemRegelquerschnittColor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControlRegelquerschnitte;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.TextEdit textEditAktuelleAchse;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemAktuelleAchse;
        private DevExpress.XtraEditors.TextEdit textEditRQName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemRegelquerschnitt;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemVonStation;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemBisStation;
        private DevExpress.XtraGrid.GridControl gridControlRQSideAxes;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewRQSideAxes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemRegelquerschnittSideAxes;
        private DevExpress.XtraEditors.SimpleButton simpleButtonBisStationFreePick;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.ColorPickEdit colorPickEditRegelquerschnitt;
        private DevExpress.XtraEditors.SimpleButton simpleButtonNebenachseSelect;
        private DevExpress.XtraEditors.SimpleButton simpleButtonVonStationFreePick;
        private DevExpress.XtraEditors.SimpleButton simpleButtonNebenachseBisStationFreePick;
        private DevExpress.XtraEditors.SimpleButton simpleButtonNebenachseVonStationFreePick;
        private DevExpress.XtraEditors.LookUpEdit lookUpEditNebenachse;
        private DevExpress.XtraEditors.TextEdit textEditNebenachseBisStation;
        private DevExpress.XtraEditors.TextEdit textEditNebenachseVonStation;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupNebenachsen;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemNebenachseVonStation;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemNebenachseBisStation;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemNebenachse;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupRegelquerschnitt;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemRegelquerschnittColor;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarLargeButtonItem barButtonItemRegelquerschnittErzeugen;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private AchsManager.Data.AxisRQ currentAxisRQ = new AchsManager.Data.AxisRQ();
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.TextEdit textEditRQVonStation;
        private DevExpress.XtraEditors.TextEdit textEditRQBisStation;

        private AchsManager.Data.AxisObject currentAxisObject = new AchsManager.Data.AxisObject();
        private AchsManager.Data.AxisObject currentSideAxisObject = new AchsManager.Data.AxisObject();

    }
}
