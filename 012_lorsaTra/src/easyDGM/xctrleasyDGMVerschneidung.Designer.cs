namespace lorsaTra.easyDGM
{
	partial class xctrleasyDGMVerschneidung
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
			this.layoutControl_MAIN = new DevExpress.XtraLayout.LayoutControl();
			this.simpleButton_SELPOS_AUFTRAG = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButton_SELPOS_ABTRAG = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButton_CANCEL = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
			this.layoutControlGroup_DATA = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.checkEdit_EXPORT_OKSTRA = new DevExpress.XtraEditors.CheckEdit();
			this.textEdit_REMOVESMALLHULLSPERCENT = new DevExpress.XtraEditors.TextEdit();
			this.checkEdit_REMOVESMALLHULLS = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit_DISPLAY3D = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit_CREATE_MODIFIEDHORIZONS = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit_OriginalHorizonKennziffer = new DevExpress.XtraEditors.CheckEdit();
			this.textEdit_NAME_BERICHT = new DevExpress.XtraEditors.TextEdit();
			this.checkEdit_EXPORT_REB = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit_CREATE_RESULTHORIZONS = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit_PRINT_PUNKTLISTE = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit_PRINT_PRISMENLISTE_PUNKTHOEHEN = new DevExpress.XtraEditors.CheckEdit();
			this.textEdit_POS_AUFTRAG = new DevExpress.XtraEditors.TextEdit();
			this.textEdit_POS_ABTRAG = new DevExpress.XtraEditors.TextEdit();
			this.comboBoxEdit_RESULT_MODE = new DevExpress.XtraEditors.ComboBoxEdit();
			this.checkEdit_PRINT_PRISMENLISTE_PUNKTNUMMERN = new DevExpress.XtraEditors.CheckEdit();
			this.comboBoxEdit_HORIZON_TWO = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit_HORIZON_ONE = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit_CALC_MODE = new DevExpress.XtraEditors.ComboBoxEdit();
			this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem24 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl_MAIN)).BeginInit();
			this.layoutControl_MAIN.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_DATA)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit_EXPORT_OKSTRA.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_REMOVESMALLHULLSPERCENT.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit_REMOVESMALLHULLS.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit_DISPLAY3D.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit_CREATE_MODIFIEDHORIZONS.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit_OriginalHorizonKennziffer.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_NAME_BERICHT.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit_EXPORT_REB.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit_CREATE_RESULTHORIZONS.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit_PRINT_PUNKTLISTE.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit_PRINT_PRISMENLISTE_PUNKTHOEHEN.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_POS_AUFTRAG.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_POS_ABTRAG.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_RESULT_MODE.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit_PRINT_PRISMENLISTE_PUNKTNUMMERN.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_HORIZON_TWO.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_HORIZON_ONE.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_CALC_MODE.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
			this.SuspendLayout();
			// 
			// layoutControl_MAIN
			// 
			this.layoutControl_MAIN.AllowCustomization = false;
			this.layoutControl_MAIN.Controls.Add(this.checkEdit_EXPORT_OKSTRA);
			this.layoutControl_MAIN.Controls.Add(this.textEdit_REMOVESMALLHULLSPERCENT);
			this.layoutControl_MAIN.Controls.Add(this.checkEdit_REMOVESMALLHULLS);
			this.layoutControl_MAIN.Controls.Add(this.checkEdit_DISPLAY3D);
			this.layoutControl_MAIN.Controls.Add(this.checkEdit_CREATE_MODIFIEDHORIZONS);
			this.layoutControl_MAIN.Controls.Add(this.checkEdit_OriginalHorizonKennziffer);
			this.layoutControl_MAIN.Controls.Add(this.simpleButton_SELPOS_AUFTRAG);
			this.layoutControl_MAIN.Controls.Add(this.simpleButton_SELPOS_ABTRAG);
			this.layoutControl_MAIN.Controls.Add(this.textEdit_NAME_BERICHT);
			this.layoutControl_MAIN.Controls.Add(this.checkEdit_EXPORT_REB);
			this.layoutControl_MAIN.Controls.Add(this.checkEdit_CREATE_RESULTHORIZONS);
			this.layoutControl_MAIN.Controls.Add(this.simpleButton_CANCEL);
			this.layoutControl_MAIN.Controls.Add(this.simpleButton_OK);
			this.layoutControl_MAIN.Controls.Add(this.checkEdit_PRINT_PUNKTLISTE);
			this.layoutControl_MAIN.Controls.Add(this.checkEdit_PRINT_PRISMENLISTE_PUNKTHOEHEN);
			this.layoutControl_MAIN.Controls.Add(this.textEdit_POS_AUFTRAG);
			this.layoutControl_MAIN.Controls.Add(this.textEdit_POS_ABTRAG);
			this.layoutControl_MAIN.Controls.Add(this.comboBoxEdit_RESULT_MODE);
			this.layoutControl_MAIN.Controls.Add(this.checkEdit_PRINT_PRISMENLISTE_PUNKTNUMMERN);
			this.layoutControl_MAIN.Controls.Add(this.comboBoxEdit_HORIZON_TWO);
			this.layoutControl_MAIN.Controls.Add(this.comboBoxEdit_HORIZON_ONE);
			this.layoutControl_MAIN.Controls.Add(this.comboBoxEdit_CALC_MODE);
			this.layoutControl_MAIN.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControl_MAIN.Location = new System.Drawing.Point(0, 0);
			this.layoutControl_MAIN.Name = "";
			this.layoutControl_MAIN.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(746, 156, 250, 350);
			this.layoutControl_MAIN.Root = this.layoutControlGroup_DATA;
			this.layoutControl_MAIN.Size = new System.Drawing.Size(646, 726);
			this.layoutControl_MAIN.TabIndex = 0;
			this.layoutControl_MAIN.Text = "";
			// 
			// simpleButton_SELPOS_AUFTRAG
			// 
			this.simpleButton_SELPOS_AUFTRAG.Location = new System.Drawing.Point(592, 230);
			this.simpleButton_SELPOS_AUFTRAG.MaximumSize = new System.Drawing.Size(70, 0);
			this.simpleButton_SELPOS_AUFTRAG.Name = "";
			this.simpleButton_SELPOS_AUFTRAG.Size = new System.Drawing.Size(34, 27);
			this.simpleButton_SELPOS_AUFTRAG.StyleController = this.layoutControl_MAIN;
			this.simpleButton_SELPOS_AUFTRAG.TabIndex = 23;
			this.simpleButton_SELPOS_AUFTRAG.Text = "";
			this.simpleButton_SELPOS_AUFTRAG.Click += new System.EventHandler(this.simpleButton_SELPOS_AUFTRAG_Click);
			// 
			// simpleButton_SELPOS_ABTRAG
			// 
			this.simpleButton_SELPOS_ABTRAG.Location = new System.Drawing.Point(592, 199);
			this.simpleButton_SELPOS_ABTRAG.MaximumSize = new System.Drawing.Size(70, 0);
			this.simpleButton_SELPOS_ABTRAG.Name = "";
			this.simpleButton_SELPOS_ABTRAG.Size = new System.Drawing.Size(34, 27);
			this.simpleButton_SELPOS_ABTRAG.StyleController = this.layoutControl_MAIN;
			this.simpleButton_SELPOS_ABTRAG.TabIndex = 22;
			this.simpleButton_SELPOS_ABTRAG.Text = "";
			this.simpleButton_SELPOS_ABTRAG.Click += new System.EventHandler(this.simpleButton_SELPOS_ABTRAG_Click);
			// 
			// simpleButton_CANCEL
			// 
			this.simpleButton_CANCEL.Location = new System.Drawing.Point(317, 689);
			this.simpleButton_CANCEL.Name = "";
			this.simpleButton_CANCEL.Size = new System.Drawing.Size(319, 27);
			this.simpleButton_CANCEL.StyleController = this.layoutControl_MAIN;
			this.simpleButton_CANCEL.TabIndex = 18;
			this.simpleButton_CANCEL.Text = "";
			this.simpleButton_CANCEL.Click += new System.EventHandler(this.simpleButton_CANCEL_Click_1);
			// 
			// simpleButton_OK
			// 
			this.simpleButton_OK.Location = new System.Drawing.Point(10, 689);
			this.simpleButton_OK.Name = "";
			this.simpleButton_OK.Size = new System.Drawing.Size(303, 27);
			this.simpleButton_OK.StyleController = this.layoutControl_MAIN;
			this.simpleButton_OK.TabIndex = 17;
			this.simpleButton_OK.Text = "";
			this.simpleButton_OK.Click += new System.EventHandler(this.simpleButton_OK_Click_1);
			// 
			// layoutControlGroup_DATA
			// 
			this.layoutControlGroup_DATA.CustomizationFormText = "";
			this.layoutControlGroup_DATA.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.layoutControlGroup_DATA.GroupBordersVisible = false;
			this.layoutControlGroup_DATA.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlGroup1,
			this.layoutControlGroup2,
			this.layoutControlGroup4,
			this.layoutControlItem13,
			this.layoutControlItem14,
			this.emptySpaceItem1});
			this.layoutControlGroup_DATA.Name = "";
			this.layoutControlGroup_DATA.Size = new System.Drawing.Size(646, 726);
			this.layoutControlGroup_DATA.TextVisible = false;
			// 
			// layoutControlGroup1
			// 
			this.layoutControlGroup1.CustomizationFormText = "";
			this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItem1,
			this.layoutControlItem2});
			this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroup1.Name = "";
			this.layoutControlGroup1.Size = new System.Drawing.Size(630, 100);
			this.layoutControlGroup1.Text = "";
			// 
			// layoutControlGroup2
			// 
			this.layoutControlGroup2.CustomizationFormText = "";
			this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItem4,
			this.layoutControlItem5,
			this.layoutControlItem7,
			this.layoutControlItem8,
			this.layoutControlItem18,
			this.layoutControlItem19});
			this.layoutControlGroup2.Location = new System.Drawing.Point(0, 100);
			this.layoutControlGroup2.Name = "";
			this.layoutControlGroup2.Size = new System.Drawing.Size(630, 162);
			this.layoutControlGroup2.Text = "";
			// 
			// layoutControlItem18
			// 
			this.layoutControlItem18.Control = this.simpleButton_SELPOS_ABTRAG;
			this.layoutControlItem18.Location = new System.Drawing.Point(572, 52);
			this.layoutControlItem18.Name = "";
			this.layoutControlItem18.Size = new System.Drawing.Size(38, 31);
			this.layoutControlItem18.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem18.TextVisible = false;
			// 
			// layoutControlItem19
			// 
			this.layoutControlItem19.Control = this.simpleButton_SELPOS_AUFTRAG;
			this.layoutControlItem19.Location = new System.Drawing.Point(572, 83);
			this.layoutControlItem19.Name = "";
			this.layoutControlItem19.Size = new System.Drawing.Size(38, 31);
			this.layoutControlItem19.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem19.TextVisible = false;
			// 
			// layoutControlGroup4
			// 
			this.layoutControlGroup4.CustomizationFormText = "";
			this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItem12,
			this.layoutControlItem11,
			this.layoutControlItem10,
			this.layoutControlItem15,
			this.layoutControlItem16,
			this.layoutControlItem17,
			this.layoutControlItem20,
			this.layoutControlItem22,
			this.layoutControlItem21,
			this.layoutControlItem23,
			this.layoutControlItem24,
			this.layoutControlItem6});
			this.layoutControlGroup4.Location = new System.Drawing.Point(0, 262);
			this.layoutControlGroup4.Name = "";
			this.layoutControlGroup4.Size = new System.Drawing.Size(630, 354);
			this.layoutControlGroup4.Text = "";
			this.layoutControlGroup4.TextLocation = DevExpress.Utils.Locations.Default;
			// 
			// layoutControlItem13
			// 
			this.layoutControlItem13.Control = this.simpleButton_OK;
			this.layoutControlItem13.CustomizationFormText = "";
			this.layoutControlItem13.Location = new System.Drawing.Point(0, 679);
			this.layoutControlItem13.Name = "";
			this.layoutControlItem13.Size = new System.Drawing.Size(307, 31);
			this.layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem13.TextVisible = false;
			// 
			// layoutControlItem14
			// 
			this.layoutControlItem14.Control = this.simpleButton_CANCEL;
			this.layoutControlItem14.CustomizationFormText = "";
			this.layoutControlItem14.Location = new System.Drawing.Point(307, 679);
			this.layoutControlItem14.Name = "";
			this.layoutControlItem14.Size = new System.Drawing.Size(323, 31);
			this.layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem14.TextVisible = false;
			// 
			// emptySpaceItem1
			// 
			this.emptySpaceItem1.AllowHotTrack = false;
			this.emptySpaceItem1.Location = new System.Drawing.Point(0, 616);
			this.emptySpaceItem1.Name = "";
			this.emptySpaceItem1.Size = new System.Drawing.Size(630, 63);
			this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
			// 
			// layoutControlGroup3
			// 
			this.layoutControlGroup3.CustomizationFormText = "";
			this.layoutControlGroup3.DefaultLayoutType = DevExpress.XtraLayout.Utils.LayoutType.Horizontal;
			this.layoutControlGroup3.Location = new System.Drawing.Point(0, 230);
			this.layoutControlGroup3.Name = "";
			this.layoutControlGroup3.OptionsItemText.TextToControlDistance = 5;
			this.layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
			this.layoutControlGroup3.Size = new System.Drawing.Size(534, 91);
			this.layoutControlGroup3.TextVisible = false;
			// 
			// checkEdit_EXPORT_OKSTRA
			// 
			this.checkEdit_EXPORT_OKSTRA.Location = new System.Drawing.Point(20, 335);
			this.checkEdit_EXPORT_OKSTRA.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.checkEdit_EXPORT_OKSTRA.Name = "";
			this.checkEdit_EXPORT_OKSTRA.Properties.Appearance.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.checkEdit_EXPORT_OKSTRA.Properties.Appearance.Options.UseFont = true;
			this.checkEdit_EXPORT_OKSTRA.Properties.Caption = "";
			this.checkEdit_EXPORT_OKSTRA.Size = new System.Drawing.Size(606, 24);
			this.checkEdit_EXPORT_OKSTRA.StyleController = this.layoutControl_MAIN;
			this.checkEdit_EXPORT_OKSTRA.TabIndex = 30;
			// 
			// textEdit_REMOVESMALLHULLSPERCENT
			// 
			this.textEdit_REMOVESMALLHULLSPERCENT.Location = new System.Drawing.Point(494, 587);
			this.textEdit_REMOVESMALLHULLSPERCENT.Name = "";
			this.textEdit_REMOVESMALLHULLSPERCENT.Size = new System.Drawing.Size(132, 22);
			this.textEdit_REMOVESMALLHULLSPERCENT.StyleController = this.layoutControl_MAIN;
			this.textEdit_REMOVESMALLHULLSPERCENT.TabIndex = 29;
			// 
			// checkEdit_REMOVESMALLHULLS
			// 
			this.checkEdit_REMOVESMALLHULLS.Location = new System.Drawing.Point(20, 587);
			this.checkEdit_REMOVESMALLHULLS.Name = "";
			this.checkEdit_REMOVESMALLHULLS.Properties.Appearance.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Bold);
			this.checkEdit_REMOVESMALLHULLS.Properties.Appearance.Options.UseFont = true;
			this.checkEdit_REMOVESMALLHULLS.Properties.Caption = "";
			this.checkEdit_REMOVESMALLHULLS.Size = new System.Drawing.Size(300, 24);
			this.checkEdit_REMOVESMALLHULLS.StyleController = this.layoutControl_MAIN;
			this.checkEdit_REMOVESMALLHULLS.TabIndex = 28;
			// 
			// checkEdit_DISPLAY3D
			// 
			this.checkEdit_DISPLAY3D.EditValue = true;
			this.checkEdit_DISPLAY3D.Location = new System.Drawing.Point(20, 559);
			this.checkEdit_DISPLAY3D.Name = "";
			this.checkEdit_DISPLAY3D.Properties.Appearance.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Bold);
			this.checkEdit_DISPLAY3D.Properties.Appearance.Options.UseFont = true;
			this.checkEdit_DISPLAY3D.Properties.Caption = "";
			this.checkEdit_DISPLAY3D.Size = new System.Drawing.Size(606, 24);
			this.checkEdit_DISPLAY3D.StyleController = this.layoutControl_MAIN;
			this.checkEdit_DISPLAY3D.TabIndex = 27;
			// 
			// checkEdit_CREATE_MODIFIEDHORIZONS
			// 
			this.checkEdit_CREATE_MODIFIEDHORIZONS.Location = new System.Drawing.Point(20, 531);
			this.checkEdit_CREATE_MODIFIEDHORIZONS.Name = "";
			this.checkEdit_CREATE_MODIFIEDHORIZONS.Properties.Appearance.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Bold);
			this.checkEdit_CREATE_MODIFIEDHORIZONS.Properties.Appearance.Options.UseFont = true;
			this.checkEdit_CREATE_MODIFIEDHORIZONS.Properties.Caption = "";
			this.checkEdit_CREATE_MODIFIEDHORIZONS.Size = new System.Drawing.Size(606, 24);
			this.checkEdit_CREATE_MODIFIEDHORIZONS.StyleController = this.layoutControl_MAIN;
			this.checkEdit_CREATE_MODIFIEDHORIZONS.TabIndex = 26;
			// 
			// checkEdit_OriginalHorizonKennziffer
			// 
			this.checkEdit_OriginalHorizonKennziffer.Location = new System.Drawing.Point(20, 503);
			this.checkEdit_OriginalHorizonKennziffer.Name = "";
			this.checkEdit_OriginalHorizonKennziffer.Properties.Appearance.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Bold);
			this.checkEdit_OriginalHorizonKennziffer.Properties.Appearance.Options.UseFont = true;
			this.checkEdit_OriginalHorizonKennziffer.Properties.Caption = "";
			this.checkEdit_OriginalHorizonKennziffer.Size = new System.Drawing.Size(606, 24);
			this.checkEdit_OriginalHorizonKennziffer.StyleController = this.layoutControl_MAIN;
			this.checkEdit_OriginalHorizonKennziffer.TabIndex = 24;
			// 
			// textEdit_NAME_BERICHT
			// 
			this.textEdit_NAME_BERICHT.Location = new System.Drawing.Point(190, 309);
			this.textEdit_NAME_BERICHT.Name = "";
			this.textEdit_NAME_BERICHT.Size = new System.Drawing.Size(436, 22);
			this.textEdit_NAME_BERICHT.StyleController = this.layoutControl_MAIN;
			this.textEdit_NAME_BERICHT.TabIndex = 21;
			// 
			// checkEdit_EXPORT_REB
			// 
			this.checkEdit_EXPORT_REB.Location = new System.Drawing.Point(20, 363);
			this.checkEdit_EXPORT_REB.Name = "";
			this.checkEdit_EXPORT_REB.Properties.Appearance.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Bold);
			this.checkEdit_EXPORT_REB.Properties.Appearance.Options.UseFont = true;
			this.checkEdit_EXPORT_REB.Properties.Caption = "";
			this.checkEdit_EXPORT_REB.Size = new System.Drawing.Size(606, 24);
			this.checkEdit_EXPORT_REB.StyleController = this.layoutControl_MAIN;
			this.checkEdit_EXPORT_REB.TabIndex = 20;
			this.checkEdit_EXPORT_REB.CheckedChanged += new System.EventHandler(this.checkEdit_EXPORT_REB_CheckedChanged);
			// 
			// checkEdit_CREATE_RESULTHORIZONS
			// 
			this.checkEdit_CREATE_RESULTHORIZONS.Location = new System.Drawing.Point(20, 475);
			this.checkEdit_CREATE_RESULTHORIZONS.Name = "";
			this.checkEdit_CREATE_RESULTHORIZONS.Properties.Appearance.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Bold);
			this.checkEdit_CREATE_RESULTHORIZONS.Properties.Appearance.Options.UseFont = true;
			this.checkEdit_CREATE_RESULTHORIZONS.Properties.Caption = "";
			this.checkEdit_CREATE_RESULTHORIZONS.Size = new System.Drawing.Size(606, 24);
			this.checkEdit_CREATE_RESULTHORIZONS.StyleController = this.layoutControl_MAIN;
			this.checkEdit_CREATE_RESULTHORIZONS.TabIndex = 19;
			this.checkEdit_CREATE_RESULTHORIZONS.CheckedChanged += new System.EventHandler(this.checkEdit_EXPORT_REB_CheckedChanged);
			// 
			// checkEdit_PRINT_PUNKTLISTE
			// 
			this.checkEdit_PRINT_PUNKTLISTE.Location = new System.Drawing.Point(20, 447);
			this.checkEdit_PRINT_PUNKTLISTE.Name = "";
			this.checkEdit_PRINT_PUNKTLISTE.Properties.Appearance.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Bold);
			this.checkEdit_PRINT_PUNKTLISTE.Properties.Appearance.Options.UseFont = true;
			this.checkEdit_PRINT_PUNKTLISTE.Properties.Caption = "";
			this.checkEdit_PRINT_PUNKTLISTE.Size = new System.Drawing.Size(606, 24);
			this.checkEdit_PRINT_PUNKTLISTE.StyleController = this.layoutControl_MAIN;
			this.checkEdit_PRINT_PUNKTLISTE.TabIndex = 16;
			this.checkEdit_PRINT_PUNKTLISTE.CheckedChanged += new System.EventHandler(this.checkEdit_EXPORT_REB_CheckedChanged);
			// 
			// checkEdit_PRINT_PRISMENLISTE_PUNKTHOEHEN
			// 
			this.checkEdit_PRINT_PRISMENLISTE_PUNKTHOEHEN.Location = new System.Drawing.Point(20, 391);
			this.checkEdit_PRINT_PRISMENLISTE_PUNKTHOEHEN.Name = "";
			this.checkEdit_PRINT_PRISMENLISTE_PUNKTHOEHEN.Properties.Appearance.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Bold);
			this.checkEdit_PRINT_PRISMENLISTE_PUNKTHOEHEN.Properties.Appearance.Options.UseFont = true;
			this.checkEdit_PRINT_PRISMENLISTE_PUNKTHOEHEN.Properties.Caption = "";
			this.checkEdit_PRINT_PRISMENLISTE_PUNKTHOEHEN.Size = new System.Drawing.Size(606, 24);
			this.checkEdit_PRINT_PRISMENLISTE_PUNKTHOEHEN.StyleController = this.layoutControl_MAIN;
			this.checkEdit_PRINT_PRISMENLISTE_PUNKTHOEHEN.TabIndex = 14;
			this.checkEdit_PRINT_PRISMENLISTE_PUNKTHOEHEN.CheckedChanged += new System.EventHandler(this.checkEdit_EXPORT_REB_CheckedChanged);
			// 
			// textEdit_POS_AUFTRAG
			// 
			this.textEdit_POS_AUFTRAG.Location = new System.Drawing.Point(190, 230);
			this.textEdit_POS_AUFTRAG.Name = "";
			this.textEdit_POS_AUFTRAG.Properties.AutoHeight = false;
			this.textEdit_POS_AUFTRAG.Size = new System.Drawing.Size(398, 27);
			this.textEdit_POS_AUFTRAG.StyleController = this.layoutControl_MAIN;
			this.textEdit_POS_AUFTRAG.TabIndex = 13;
			// 
			// textEdit_POS_ABTRAG
			// 
			this.textEdit_POS_ABTRAG.Location = new System.Drawing.Point(190, 199);
			this.textEdit_POS_ABTRAG.Name = "";
			this.textEdit_POS_ABTRAG.Properties.AutoHeight = false;
			this.textEdit_POS_ABTRAG.Size = new System.Drawing.Size(398, 27);
			this.textEdit_POS_ABTRAG.StyleController = this.layoutControl_MAIN;
			this.textEdit_POS_ABTRAG.TabIndex = 12;
			// 
			// comboBoxEdit_RESULT_MODE
			// 
			this.comboBoxEdit_RESULT_MODE.Location = new System.Drawing.Point(190, 173);
			this.comboBoxEdit_RESULT_MODE.Name = "";
			this.comboBoxEdit_RESULT_MODE.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEdit_RESULT_MODE.Properties.Items.AddRange(new object[] {
			"",
			"",
			""});
			this.comboBoxEdit_RESULT_MODE.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboBoxEdit_RESULT_MODE.Size = new System.Drawing.Size(436, 22);
			this.comboBoxEdit_RESULT_MODE.StyleController = this.layoutControl_MAIN;
			this.comboBoxEdit_RESULT_MODE.TabIndex = 7;
			// 
			// checkEdit_PRINT_PRISMENLISTE_PUNKTNUMMERN
			// 
			this.checkEdit_PRINT_PRISMENLISTE_PUNKTNUMMERN.Location = new System.Drawing.Point(20, 419);
			this.checkEdit_PRINT_PRISMENLISTE_PUNKTNUMMERN.Name = "";
			this.checkEdit_PRINT_PRISMENLISTE_PUNKTNUMMERN.Properties.Appearance.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Bold);
			this.checkEdit_PRINT_PRISMENLISTE_PUNKTNUMMERN.Properties.Appearance.Options.UseFont = true;
			this.checkEdit_PRINT_PRISMENLISTE_PUNKTNUMMERN.Properties.Caption = "";
			this.checkEdit_PRINT_PRISMENLISTE_PUNKTNUMMERN.Size = new System.Drawing.Size(606, 24);
			this.checkEdit_PRINT_PRISMENLISTE_PUNKTNUMMERN.StyleController = this.layoutControl_MAIN;
			this.checkEdit_PRINT_PRISMENLISTE_PUNKTNUMMERN.TabIndex = 15;
			this.checkEdit_PRINT_PRISMENLISTE_PUNKTNUMMERN.CheckedChanged += new System.EventHandler(this.checkEdit_EXPORT_REB_CheckedChanged);
			// 
			// comboBoxEdit_HORIZON_TWO
			// 
			this.comboBoxEdit_HORIZON_TWO.Location = new System.Drawing.Point(190, 73);
			this.comboBoxEdit_HORIZON_TWO.Name = "";
			this.comboBoxEdit_HORIZON_TWO.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEdit_HORIZON_TWO.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboBoxEdit_HORIZON_TWO.Size = new System.Drawing.Size(436, 22);
			this.comboBoxEdit_HORIZON_TWO.StyleController = this.layoutControl_MAIN;
			this.comboBoxEdit_HORIZON_TWO.TabIndex = 5;
			// 
			// comboBoxEdit_HORIZON_ONE
			// 
			this.comboBoxEdit_HORIZON_ONE.Location = new System.Drawing.Point(190, 47);
			this.comboBoxEdit_HORIZON_ONE.Name = "";
			this.comboBoxEdit_HORIZON_ONE.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEdit_HORIZON_ONE.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboBoxEdit_HORIZON_ONE.Size = new System.Drawing.Size(436, 22);
			this.comboBoxEdit_HORIZON_ONE.StyleController = this.layoutControl_MAIN;
			this.comboBoxEdit_HORIZON_ONE.TabIndex = 4;
			this.comboBoxEdit_HORIZON_ONE.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit_HORIZON_ONE_SelectedIndexChanged);
			// 
			// comboBoxEdit_CALC_MODE
			// 
			this.comboBoxEdit_CALC_MODE.Location = new System.Drawing.Point(190, 147);
			this.comboBoxEdit_CALC_MODE.Name = "";
			this.comboBoxEdit_CALC_MODE.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEdit_CALC_MODE.Properties.Items.AddRange(new object[] {
			"",
			"",
			""});
			this.comboBoxEdit_CALC_MODE.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboBoxEdit_CALC_MODE.Size = new System.Drawing.Size(436, 22);
			this.comboBoxEdit_CALC_MODE.StyleController = this.layoutControl_MAIN;
			this.comboBoxEdit_CALC_MODE.TabIndex = 6;
			// 
			// layoutControlItem1
			// 
			this.layoutControlItem1.AppearanceItemCaption.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.layoutControlItem1.AppearanceItemCaption.Options.UseFont = true;
			this.layoutControlItem1.Control = this.comboBoxEdit_HORIZON_ONE;
			this.layoutControlItem1.CustomizationFormText = "";
			this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem1.Name = "";
			this.layoutControlItem1.Size = new System.Drawing.Size(610, 26);
			this.layoutControlItem1.Text = "";
			this.layoutControlItem1.TextSize = new System.Drawing.Size(161, 19);
			// 
			// layoutControlItem2
			// 
			this.layoutControlItem2.AppearanceItemCaption.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.layoutControlItem2.AppearanceItemCaption.Options.UseFont = true;
			this.layoutControlItem2.Control = this.comboBoxEdit_HORIZON_TWO;
			this.layoutControlItem2.CustomizationFormText = "";
			this.layoutControlItem2.Location = new System.Drawing.Point(0, 26);
			this.layoutControlItem2.Name = "";
			this.layoutControlItem2.Size = new System.Drawing.Size(610, 26);
			this.layoutControlItem2.Text = "";
			this.layoutControlItem2.TextSize = new System.Drawing.Size(161, 19);
			// 
			// layoutControlItem4
			// 
			this.layoutControlItem4.AppearanceItemCaption.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.layoutControlItem4.AppearanceItemCaption.Options.UseFont = true;
			this.layoutControlItem4.Control = this.comboBoxEdit_CALC_MODE;
			this.layoutControlItem4.CustomizationFormText = "";
			this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem4.Name = "";
			this.layoutControlItem4.Size = new System.Drawing.Size(610, 26);
			this.layoutControlItem4.Text = "";
			this.layoutControlItem4.TextSize = new System.Drawing.Size(161, 19);
			// 
			// layoutControlItem5
			// 
			this.layoutControlItem5.AppearanceItemCaption.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.layoutControlItem5.AppearanceItemCaption.Options.UseFont = true;
			this.layoutControlItem5.Control = this.comboBoxEdit_RESULT_MODE;
			this.layoutControlItem5.CustomizationFormText = "";
			this.layoutControlItem5.Location = new System.Drawing.Point(0, 26);
			this.layoutControlItem5.Name = "";
			this.layoutControlItem5.Size = new System.Drawing.Size(610, 26);
			this.layoutControlItem5.Text = "";
			this.layoutControlItem5.TextSize = new System.Drawing.Size(161, 19);
			// 
			// layoutControlItem7
			// 
			this.layoutControlItem7.AppearanceItemCaption.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Bold);
			this.layoutControlItem7.AppearanceItemCaption.Options.UseFont = true;
			this.layoutControlItem7.Control = this.textEdit_POS_ABTRAG;
			this.layoutControlItem7.CustomizationFormText = "";
			this.layoutControlItem7.Location = new System.Drawing.Point(0, 52);
			this.layoutControlItem7.Name = "";
			this.layoutControlItem7.Size = new System.Drawing.Size(572, 31);
			this.layoutControlItem7.Text = "";
			this.layoutControlItem7.TextSize = new System.Drawing.Size(161, 19);
			// 
			// layoutControlItem8
			// 
			this.layoutControlItem8.AppearanceItemCaption.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Bold);
			this.layoutControlItem8.AppearanceItemCaption.Options.UseFont = true;
			this.layoutControlItem8.Control = this.textEdit_POS_AUFTRAG;
			this.layoutControlItem8.CustomizationFormText = "";
			this.layoutControlItem8.Location = new System.Drawing.Point(0, 83);
			this.layoutControlItem8.Name = "";
			this.layoutControlItem8.Size = new System.Drawing.Size(572, 31);
			this.layoutControlItem8.Text = "";
			this.layoutControlItem8.TextSize = new System.Drawing.Size(161, 19);
			// 
			// layoutControlItem12
			// 
			this.layoutControlItem12.Control = this.checkEdit_PRINT_PUNKTLISTE;
			this.layoutControlItem12.CustomizationFormText = "";
			this.layoutControlItem12.Location = new System.Drawing.Point(0, 138);
			this.layoutControlItem12.Name = "";
			this.layoutControlItem12.Size = new System.Drawing.Size(610, 28);
			this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem12.TextVisible = false;
			// 
			// layoutControlItem11
			// 
			this.layoutControlItem11.Control = this.checkEdit_PRINT_PRISMENLISTE_PUNKTNUMMERN;
			this.layoutControlItem11.CustomizationFormText = "";
			this.layoutControlItem11.Location = new System.Drawing.Point(0, 110);
			this.layoutControlItem11.Name = "";
			this.layoutControlItem11.Size = new System.Drawing.Size(610, 28);
			this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem11.TextVisible = false;
			// 
			// layoutControlItem10
			// 
			this.layoutControlItem10.Control = this.checkEdit_PRINT_PRISMENLISTE_PUNKTHOEHEN;
			this.layoutControlItem10.CustomizationFormText = "";
			this.layoutControlItem10.Location = new System.Drawing.Point(0, 82);
			this.layoutControlItem10.Name = "";
			this.layoutControlItem10.Size = new System.Drawing.Size(610, 28);
			this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem10.TextVisible = false;
			// 
			// layoutControlItem15
			// 
			this.layoutControlItem15.Control = this.checkEdit_CREATE_RESULTHORIZONS;
			this.layoutControlItem15.CustomizationFormText = "";
			this.layoutControlItem15.Location = new System.Drawing.Point(0, 166);
			this.layoutControlItem15.Name = "";
			this.layoutControlItem15.Size = new System.Drawing.Size(610, 28);
			this.layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem15.TextVisible = false;
			// 
			// layoutControlItem16
			// 
			this.layoutControlItem16.Control = this.checkEdit_EXPORT_REB;
			this.layoutControlItem16.CustomizationFormText = "";
			this.layoutControlItem16.Location = new System.Drawing.Point(0, 54);
			this.layoutControlItem16.Name = "";
			this.layoutControlItem16.Size = new System.Drawing.Size(610, 28);
			this.layoutControlItem16.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem16.TextVisible = false;
			// 
			// layoutControlItem17
			// 
			this.layoutControlItem17.AppearanceItemCaption.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.layoutControlItem17.AppearanceItemCaption.Options.UseFont = true;
			this.layoutControlItem17.Control = this.textEdit_NAME_BERICHT;
			this.layoutControlItem17.CustomizationFormText = "";
			this.layoutControlItem17.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem17.Name = "";
			this.layoutControlItem17.Size = new System.Drawing.Size(610, 26);
			this.layoutControlItem17.Text = "";
			this.layoutControlItem17.TextSize = new System.Drawing.Size(161, 18);
			// 
			// layoutControlItem20
			// 
			this.layoutControlItem20.Control = this.checkEdit_OriginalHorizonKennziffer;
			this.layoutControlItem20.Location = new System.Drawing.Point(0, 194);
			this.layoutControlItem20.Name = "";
			this.layoutControlItem20.Size = new System.Drawing.Size(610, 28);
			this.layoutControlItem20.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem20.TextVisible = false;
			// 
			// layoutControlItem22
			// 
			this.layoutControlItem22.Control = this.checkEdit_CREATE_MODIFIEDHORIZONS;
			this.layoutControlItem22.Location = new System.Drawing.Point(0, 222);
			this.layoutControlItem22.Name = "";
			this.layoutControlItem22.Size = new System.Drawing.Size(610, 28);
			this.layoutControlItem22.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem22.TextVisible = false;
			this.layoutControlItem22.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			// 
			// layoutControlItem21
			// 
			this.layoutControlItem21.Control = this.checkEdit_DISPLAY3D;
			this.layoutControlItem21.Location = new System.Drawing.Point(0, 250);
			this.layoutControlItem21.Name = "";
			this.layoutControlItem21.Size = new System.Drawing.Size(610, 28);
			this.layoutControlItem21.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem21.TextVisible = false;
			// 
			// layoutControlItem23
			// 
			this.layoutControlItem23.Control = this.checkEdit_REMOVESMALLHULLS;
			this.layoutControlItem23.Location = new System.Drawing.Point(0, 278);
			this.layoutControlItem23.Name = "";
			this.layoutControlItem23.Size = new System.Drawing.Size(304, 28);
			this.layoutControlItem23.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem23.TextVisible = false;
			// 
			// layoutControlItem24
			// 
			this.layoutControlItem24.AppearanceItemCaption.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.layoutControlItem24.AppearanceItemCaption.Options.UseFont = true;
			this.layoutControlItem24.Control = this.textEdit_REMOVESMALLHULLSPERCENT;
			this.layoutControlItem24.Location = new System.Drawing.Point(304, 278);
			this.layoutControlItem24.Name = "";
			this.layoutControlItem24.Size = new System.Drawing.Size(306, 28);
			this.layoutControlItem24.Text = "";
			this.layoutControlItem24.TextSize = new System.Drawing.Size(161, 18);
			// 
			// layoutControlItem6
			// 
			this.layoutControlItem6.Control = this.checkEdit_EXPORT_OKSTRA;
			this.layoutControlItem6.Location = new System.Drawing.Point(0, 26);
			this.layoutControlItem6.Name = "";
			this.layoutControlItem6.Size = new System.Drawing.Size(610, 28);
			this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem6.TextVisible = false;
			this.layoutControlItem6.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			// 
			// layoutControlItem3
			// 
			this.layoutControlItem3.AppearanceItemCaption.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.layoutControlItem3.AppearanceItemCaption.Options.UseFont = true;
			this.layoutControlItem3.Control = this.comboBoxEdit_HORIZON_TWO;
			this.layoutControlItem3.CustomizationFormText = "";
			this.layoutControlItem3.Location = new System.Drawing.Point(0, 24);
			this.layoutControlItem3.Name = "";
			this.layoutControlItem3.Size = new System.Drawing.Size(515, 264);
			this.layoutControlItem3.Text = "";
			this.layoutControlItem3.TextSize = new System.Drawing.Size(121, 16);
			// 
			// xctrleasyDGMVerschneidung
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.layoutControl_MAIN);
			this.Name = "";
			this.Size = new System.Drawing.Size(646, 726);
			this.Load += new System.EventHandler(this.xctrleasyDGMVerschneidung_Load);
			((System.ComponentModel.ISupportInitialize)(this.layoutControl_MAIN)).EndInit();
			this.layoutControl_MAIN.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_DATA)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit_EXPORT_OKSTRA.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_REMOVESMALLHULLSPERCENT.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit_REMOVESMALLHULLS.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit_DISPLAY3D.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit_CREATE_MODIFIEDHORIZONS.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit_OriginalHorizonKennziffer.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_NAME_BERICHT.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit_EXPORT_REB.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit_CREATE_RESULTHORIZONS.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit_PRINT_PUNKTLISTE.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit_PRINT_PRISMENLISTE_PUNKTHOEHEN.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_POS_AUFTRAG.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_POS_ABTRAG.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_RESULT_MODE.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit_PRINT_PRISMENLISTE_PUNKTNUMMERN.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_HORIZON_TWO.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_HORIZON_ONE.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_CALC_MODE.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private DevExpress.XtraLayout.LayoutControl layoutControl_MAIN;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_RESULT_MODE;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_CALC_MODE;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_HORIZON_TWO;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_HORIZON_ONE;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_DATA;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
		private DevExpress.XtraEditors.TextEdit textEdit_POS_AUFTRAG;
		private DevExpress.XtraEditors.TextEdit textEdit_POS_ABTRAG;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
		private DevExpress.XtraEditors.CheckEdit checkEdit_PRINT_PUNKTLISTE;
		private DevExpress.XtraEditors.CheckEdit checkEdit_PRINT_PRISMENLISTE_PUNKTHOEHEN;
		private DevExpress.XtraEditors.CheckEdit checkEdit_PRINT_PRISMENLISTE_PUNKTNUMMERN;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
		private DevExpress.XtraEditors.SimpleButton simpleButton_CANCEL;
		private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
		private DevExpress.XtraEditors.CheckEdit checkEdit_CREATE_RESULTHORIZONS;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
		private DevExpress.XtraEditors.CheckEdit checkEdit_EXPORT_REB;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
		private DevExpress.XtraEditors.TextEdit textEdit_NAME_BERICHT;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
		private DevExpress.XtraEditors.SimpleButton simpleButton_SELPOS_AUFTRAG;
		private DevExpress.XtraEditors.SimpleButton simpleButton_SELPOS_ABTRAG;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
		private DevExpress.XtraEditors.CheckEdit checkEdit_OriginalHorizonKennziffer;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
		private DevExpress.XtraEditors.CheckEdit checkEdit_CREATE_MODIFIEDHORIZONS;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
		private DevExpress.XtraEditors.CheckEdit checkEdit_DISPLAY3D;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
		private DevExpress.XtraEditors.CheckEdit checkEdit_REMOVESMALLHULLS;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
		private DevExpress.XtraEditors.TextEdit textEdit_REMOVESMALLHULLSPERCENT;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
		private DevExpress.XtraEditors.CheckEdit checkEdit_EXPORT_OKSTRA;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
	}
}
