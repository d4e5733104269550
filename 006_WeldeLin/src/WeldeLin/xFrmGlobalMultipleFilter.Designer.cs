namespace WeldeLin
{
    partial class xFrmGlobalMultipleFilter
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
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.checkEditAnschlüsse = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditHaltungen = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditSchächte = new DevExpress.XtraEditors.CheckEdit();
            this.textEditDNParentConnector = new DevExpress.XtraEditors.TextEdit();
            this.checkEditDNParentConnector = new DevExpress.XtraEditors.CheckEdit();
            this.butCancel = new DevExpress.XtraEditors.SimpleButton();
            this.textEditKostentraeger = new DevExpress.XtraEditors.TextEdit();
            this.textEditAnzahl = new DevExpress.XtraEditors.TextEdit();
            this.textEditBisTiefe = new DevExpress.XtraEditors.TextEdit();
            this.checkEditHeightMode = new DevExpress.XtraEditors.CheckEdit();
            this.comboBoxEditHASchacht = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkEditHASchacht = new DevExpress.XtraEditors.CheckEdit();
            this.comboBoxEditAnschlussart = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkEditAnschlussart = new DevExpress.XtraEditors.CheckEdit();
            this.comboBoxEditHeightMode = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkEditKostentraeger = new DevExpress.XtraEditors.CheckEdit();
            this.textEditDNAblauf = new DevExpress.XtraEditors.TextEdit();
            this.checkEditDNAblauf = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditAnzahl = new DevExpress.XtraEditors.CheckEdit();
            this.textEditVonTiefe = new DevExpress.XtraEditors.TextEdit();
            this.checkEditTiefe = new DevExpress.XtraEditors.CheckEdit();
            this.comboBoxEditEntwaesserungsart = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkEditEntwaesserungsart = new DevExpress.XtraEditors.CheckEdit();
            this.textEditDescr = new DevExpress.XtraEditors.TextEdit();
            this.checkEditDescr = new DevExpress.XtraEditors.CheckEdit();
            this.butOK = new DevExpress.XtraEditors.SimpleButton();
            this.textEditDN = new DevExpress.XtraEditors.TextEdit();
            this.textEditMat = new DevExpress.XtraEditors.TextEdit();
            this.textEditNum = new DevExpress.XtraEditors.TextEdit();
            this.checkDN = new DevExpress.XtraEditors.CheckEdit();
            this.checkMat = new DevExpress.XtraEditors.CheckEdit();
            this.checkNum = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_checkNum = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_checkMat = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_checkDN = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditNum = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditMat = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditDN = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_checkEditDescr = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditDescr = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_checkEditTiefe = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditVonTiefe = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_checkEditAnzahl = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_checkEditDNAblauf = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditDNAblauf = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_checkEditKostentraeger = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_checkEditAnschlussart = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_comboBoxEditAnschlussart = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_checkEditHASchacht = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_comboBoxEditHASchacht = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_checkEditHeightMode = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_comboBoxEditHeightMode = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_checkEditEntwaesserungsart = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_comboBoxEditEntwaesserungsart = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditBisTiefe = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditAnzahl = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditKostentraeger = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_checkEditDNParentConnector = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditDNParentConnector = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroupFilter = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAnschlüsse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditHaltungen.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditSchächte.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDNParentConnector.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDNParentConnector.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditKostentraeger.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAnzahl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditBisTiefe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditHeightMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditHASchacht.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditHASchacht.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditAnschlussart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAnschlussart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditHeightMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditKostentraeger.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDNAblauf.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDNAblauf.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAnzahl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditVonTiefe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditTiefe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditEntwaesserungsart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditEntwaesserungsart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDescr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDescr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDN.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditMat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditNum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkDN.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkMat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkNum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkMat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkDN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditMat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditDN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditDescr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditDescr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditTiefe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditVonTiefe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditAnzahl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditDNAblauf)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditDNAblauf)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditKostentraeger)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditAnschlussart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditAnschlussart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditHASchacht)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditHASchacht)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditHeightMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditHeightMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditEntwaesserungsart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditEntwaesserungsart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditBisTiefe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditAnzahl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditKostentraeger)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditDNParentConnector)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditDNParentConnector)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.checkEditAnschlüsse);
            this.layoutControl1.Controls.Add(this.checkEditHaltungen);
            this.layoutControl1.Controls.Add(this.checkEditSchächte);
            this.layoutControl1.Controls.Add(this.textEditDNParentConnector);
            this.layoutControl1.Controls.Add(this.checkEditDNParentConnector);
            this.layoutControl1.Controls.Add(this.butCancel);
            this.layoutControl1.Controls.Add(this.textEditKostentraeger);
            this.layoutControl1.Controls.Add(this.textEditAnzahl);
            this.layoutControl1.Controls.Add(this.textEditBisTiefe);
            this.layoutControl1.Controls.Add(this.checkEditHeightMode);
            this.layoutControl1.Controls.Add(this.comboBoxEditHASchacht);
            this.layoutControl1.Controls.Add(this.checkEditHASchacht);
            this.layoutControl1.Controls.Add(this.comboBoxEditAnschlussart);
            this.layoutControl1.Controls.Add(this.checkEditAnschlussart);
            this.layoutControl1.Controls.Add(this.comboBoxEditHeightMode);
            this.layoutControl1.Controls.Add(this.checkEditKostentraeger);
            this.layoutControl1.Controls.Add(this.textEditDNAblauf);
            this.layoutControl1.Controls.Add(this.checkEditDNAblauf);
            this.layoutControl1.Controls.Add(this.checkEditAnzahl);
            this.layoutControl1.Controls.Add(this.textEditVonTiefe);
            this.layoutControl1.Controls.Add(this.checkEditTiefe);
            this.layoutControl1.Controls.Add(this.comboBoxEditEntwaesserungsart);
            this.layoutControl1.Controls.Add(this.checkEditEntwaesserungsart);
            this.layoutControl1.Controls.Add(this.textEditDescr);
            this.layoutControl1.Controls.Add(this.checkEditDescr);
            this.layoutControl1.Controls.Add(this.butOK);
            this.layoutControl1.Controls.Add(this.textEditDN);
            this.layoutControl1.Controls.Add(this.textEditMat);
            this.layoutControl1.Controls.Add(this.textEditNum);
            this.layoutControl1.Controls.Add(this.checkDN);
            this.layoutControl1.Controls.Add(this.checkMat);
            this.layoutControl1.Controls.Add(this.checkNum);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(767, -904, 650, 400);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(482, 468);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // checkEditAnschlüsse
            // 
            this.checkEditAnschlüsse.Location = new System.Drawing.Point(330, 45);
            this.checkEditAnschlüsse.Name = "checkEditAnschlüsse";
            this.checkEditAnschlüsse.Properties.Caption = "";
            this.checkEditAnschlüsse.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgYesNo1;
            this.checkEditAnschlüsse.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkEditAnschlüsse.Properties.RadioGroupIndex = 0;
            this.checkEditAnschlüsse.Size = new System.Drawing.Size(128, 22);
            this.checkEditAnschlüsse.StyleController = this.layoutControl1;
            this.checkEditAnschlüsse.TabIndex = 39;
            this.checkEditAnschlüsse.TabStop = false;
            // 
            // checkEditHaltungen
            // 
            this.checkEditHaltungen.Location = new System.Drawing.Point(181, 45);
            this.checkEditHaltungen.Name = "checkEditHaltungen";
            this.checkEditHaltungen.Properties.Caption = "";
            this.checkEditHaltungen.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgYesNo1;
            this.checkEditHaltungen.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkEditHaltungen.Properties.RadioGroupIndex = 0;
            this.checkEditHaltungen.Size = new System.Drawing.Size(145, 22);
            this.checkEditHaltungen.StyleController = this.layoutControl1;
            this.checkEditHaltungen.TabIndex = 38;
            this.checkEditHaltungen.TabStop = false;
            // 
            // checkEditSchächte
            // 
            this.checkEditSchächte.EditValue = true;
            this.checkEditSchächte.Location = new System.Drawing.Point(24, 45);
            this.checkEditSchächte.Name = "checkEditSchächte";
            this.checkEditSchächte.Properties.Caption = "";
            this.checkEditSchächte.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgYesNo1;
            this.checkEditSchächte.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkEditSchächte.Properties.RadioGroupIndex = 0;
            this.checkEditSchächte.Size = new System.Drawing.Size(153, 22);
            this.checkEditSchächte.StyleController = this.layoutControl1;
            this.checkEditSchächte.TabIndex = 37;
            // 
            // textEditDNParentConnector
            // 
            this.textEditDNParentConnector.Location = new System.Drawing.Point(242, 291);
            this.textEditDNParentConnector.Name = "textEditDNParentConnector";
            this.textEditDNParentConnector.Size = new System.Drawing.Size(228, 20);
            this.textEditDNParentConnector.StyleController = this.layoutControl1;
            this.textEditDNParentConnector.TabIndex = 36;
            // 
            // checkEditDNParentConnector
            // 
            this.checkEditDNParentConnector.Location = new System.Drawing.Point(12, 291);
            this.checkEditDNParentConnector.Name = "checkEditDNParentConnector";
            this.checkEditDNParentConnector.Properties.Caption = "";
            this.checkEditDNParentConnector.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgYesNo1;
            this.checkEditDNParentConnector.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkEditDNParentConnector.Size = new System.Drawing.Size(226, 22);
            this.checkEditDNParentConnector.StyleController = this.layoutControl1;
            this.checkEditDNParentConnector.TabIndex = 35;
            // 
            // butCancel
            // 
            this.butCancel.Location = new System.Drawing.Point(242, 433);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new System.Drawing.Size(228, 22);
            this.butCancel.StyleController = this.layoutControl1;
            this.butCancel.TabIndex = 34;
            this.butCancel.Text = "";
            this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
            // 
            // textEditKostentraeger
            // 
            this.textEditKostentraeger.Location = new System.Drawing.Point(242, 395);
            this.textEditKostentraeger.Name = "textEditKostentraeger";
            this.textEditKostentraeger.Size = new System.Drawing.Size(228, 20);
            this.textEditKostentraeger.StyleController = this.layoutControl1;
            this.textEditKostentraeger.TabIndex = 33;
            // 
            // textEditAnzahl
            // 
            this.textEditAnzahl.Location = new System.Drawing.Point(242, 265);
            this.textEditAnzahl.Name = "textEditAnzahl";
            this.textEditAnzahl.Size = new System.Drawing.Size(228, 20);
            this.textEditAnzahl.StyleController = this.layoutControl1;
            this.textEditAnzahl.TabIndex = 32;
            // 
            // textEditBisTiefe
            // 
            this.textEditBisTiefe.Location = new System.Drawing.Point(414, 239);
            this.textEditBisTiefe.Name = "textEditBisTiefe";
            this.textEditBisTiefe.Size = new System.Drawing.Size(56, 20);
            this.textEditBisTiefe.StyleController = this.layoutControl1;
            this.textEditBisTiefe.TabIndex = 31;
            // 
            // checkEditHeightMode
            // 
            this.checkEditHeightMode.Location = new System.Drawing.Point(12, 369);
            this.checkEditHeightMode.Name = "checkEditHeightMode";
            this.checkEditHeightMode.Properties.Caption = "";
            this.checkEditHeightMode.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgYesNo1;
            this.checkEditHeightMode.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkEditHeightMode.Size = new System.Drawing.Size(226, 22);
            this.checkEditHeightMode.StyleController = this.layoutControl1;
            this.checkEditHeightMode.TabIndex = 28;
            // 
            // comboBoxEditHASchacht
            // 
            this.comboBoxEditHASchacht.EditValue = "";
            this.comboBoxEditHASchacht.Location = new System.Drawing.Point(242, 343);
            this.comboBoxEditHASchacht.Name = "comboBoxEditHASchacht";
            this.comboBoxEditHASchacht.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditHASchacht.Properties.Items.AddRange(new object[] {
            "",
            ""});
            this.comboBoxEditHASchacht.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditHASchacht.Size = new System.Drawing.Size(228, 20);
            this.comboBoxEditHASchacht.StyleController = this.layoutControl1;
            this.comboBoxEditHASchacht.TabIndex = 27;
            // 
            // checkEditHASchacht
            // 
            this.checkEditHASchacht.Location = new System.Drawing.Point(12, 343);
            this.checkEditHASchacht.Name = "checkEditHASchacht";
            this.checkEditHASchacht.Properties.Caption = "";
            this.checkEditHASchacht.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgYesNo1;
            this.checkEditHASchacht.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkEditHASchacht.Size = new System.Drawing.Size(226, 22);
            this.checkEditHASchacht.StyleController = this.layoutControl1;
            this.checkEditHASchacht.TabIndex = 26;
            // 
            // comboBoxEditAnschlussart
            // 
            this.comboBoxEditAnschlussart.Location = new System.Drawing.Point(242, 213);
            this.comboBoxEditAnschlussart.Name = "comboBoxEditAnschlussart";
            this.comboBoxEditAnschlussart.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditAnschlussart.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditAnschlussart.Size = new System.Drawing.Size(228, 20);
            this.comboBoxEditAnschlussart.StyleController = this.layoutControl1;
            this.comboBoxEditAnschlussart.TabIndex = 25;
            // 
            // checkEditAnschlussart
            // 
            this.checkEditAnschlussart.Location = new System.Drawing.Point(12, 213);
            this.checkEditAnschlussart.Name = "checkEditAnschlussart";
            this.checkEditAnschlussart.Properties.Caption = "";
            this.checkEditAnschlussart.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgYesNo1;
            this.checkEditAnschlussart.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkEditAnschlussart.Size = new System.Drawing.Size(226, 22);
            this.checkEditAnschlussart.StyleController = this.layoutControl1;
            this.checkEditAnschlussart.TabIndex = 24;
            // 
            // comboBoxEditHeightMode
            // 
            this.comboBoxEditHeightMode.EditValue = "";
            this.comboBoxEditHeightMode.Location = new System.Drawing.Point(242, 369);
            this.comboBoxEditHeightMode.Name = "comboBoxEditHeightMode";
            this.comboBoxEditHeightMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditHeightMode.Properties.Items.AddRange(new object[] {
            "",
            ""});
            this.comboBoxEditHeightMode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditHeightMode.Size = new System.Drawing.Size(228, 20);
            this.comboBoxEditHeightMode.StyleController = this.layoutControl1;
            this.comboBoxEditHeightMode.TabIndex = 23;
            // 
            // checkEditKostentraeger
            // 
            this.checkEditKostentraeger.Location = new System.Drawing.Point(12, 395);
            this.checkEditKostentraeger.Name = "checkEditKostentraeger";
            this.checkEditKostentraeger.Properties.Caption = "";
            this.checkEditKostentraeger.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgYesNo1;
            this.checkEditKostentraeger.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkEditKostentraeger.Size = new System.Drawing.Size(226, 22);
            this.checkEditKostentraeger.StyleController = this.layoutControl1;
            this.checkEditKostentraeger.TabIndex = 22;
            // 
            // textEditDNAblauf
            // 
            this.textEditDNAblauf.Location = new System.Drawing.Point(242, 317);
            this.textEditDNAblauf.Name = "textEditDNAblauf";
            this.textEditDNAblauf.Size = new System.Drawing.Size(228, 20);
            this.textEditDNAblauf.StyleController = this.layoutControl1;
            this.textEditDNAblauf.TabIndex = 21;
            // 
            // checkEditDNAblauf
            // 
            this.checkEditDNAblauf.Location = new System.Drawing.Point(12, 317);
            this.checkEditDNAblauf.Name = "checkEditDNAblauf";
            this.checkEditDNAblauf.Properties.Caption = "";
            this.checkEditDNAblauf.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgYesNo1;
            this.checkEditDNAblauf.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkEditDNAblauf.Size = new System.Drawing.Size(226, 22);
            this.checkEditDNAblauf.StyleController = this.layoutControl1;
            this.checkEditDNAblauf.TabIndex = 20;
            // 
            // checkEditAnzahl
            // 
            this.checkEditAnzahl.Location = new System.Drawing.Point(12, 265);
            this.checkEditAnzahl.Name = "checkEditAnzahl";
            this.checkEditAnzahl.Properties.Caption = "";
            this.checkEditAnzahl.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgYesNo1;
            this.checkEditAnzahl.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkEditAnzahl.Size = new System.Drawing.Size(226, 22);
            this.checkEditAnzahl.StyleController = this.layoutControl1;
            this.checkEditAnzahl.TabIndex = 18;
            // 
            // textEditVonTiefe
            // 
            this.textEditVonTiefe.Location = new System.Drawing.Point(299, 239);
            this.textEditVonTiefe.Name = "textEditVonTiefe";
            this.textEditVonTiefe.Size = new System.Drawing.Size(54, 20);
            this.textEditVonTiefe.StyleController = this.layoutControl1;
            this.textEditVonTiefe.TabIndex = 17;
            // 
            // checkEditTiefe
            // 
            this.checkEditTiefe.Location = new System.Drawing.Point(12, 239);
            this.checkEditTiefe.Name = "checkEditTiefe";
            this.checkEditTiefe.Properties.Caption = "Tiefe von";
            this.checkEditTiefe.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgYesNo1;
            this.checkEditTiefe.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkEditTiefe.Size = new System.Drawing.Size(226, 22);
            this.checkEditTiefe.StyleController = this.layoutControl1;
            this.checkEditTiefe.TabIndex = 16;
            // 
            // comboBoxEditEntwaesserungsart
            // 
            this.comboBoxEditEntwaesserungsart.Location = new System.Drawing.Point(242, 161);
            this.comboBoxEditEntwaesserungsart.Name = "comboBoxEditEntwaesserungsart";
            this.comboBoxEditEntwaesserungsart.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditEntwaesserungsart.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditEntwaesserungsart.Size = new System.Drawing.Size(228, 20);
            this.comboBoxEditEntwaesserungsart.StyleController = this.layoutControl1;
            this.comboBoxEditEntwaesserungsart.TabIndex = 15;
            // 
            // checkEditEntwaesserungsart
            // 
            this.checkEditEntwaesserungsart.Location = new System.Drawing.Point(12, 161);
            this.checkEditEntwaesserungsart.Name = "checkEditEntwaesserungsart";
            this.checkEditEntwaesserungsart.Properties.Caption = "";
            this.checkEditEntwaesserungsart.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgYesNo1;
            this.checkEditEntwaesserungsart.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkEditEntwaesserungsart.Size = new System.Drawing.Size(226, 22);
            this.checkEditEntwaesserungsart.StyleController = this.layoutControl1;
            this.checkEditEntwaesserungsart.TabIndex = 14;
            // 
            // textEditDescr
            // 
            this.textEditDescr.Location = new System.Drawing.Point(242, 187);
            this.textEditDescr.Name = "textEditDescr";
            this.textEditDescr.Size = new System.Drawing.Size(228, 20);
            this.textEditDescr.StyleController = this.layoutControl1;
            this.textEditDescr.TabIndex = 13;
            // 
            // checkEditDescr
            // 
            this.checkEditDescr.Location = new System.Drawing.Point(12, 187);
            this.checkEditDescr.Name = "checkEditDescr";
            this.checkEditDescr.Properties.Caption = "";
            this.checkEditDescr.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgYesNo1;
            this.checkEditDescr.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkEditDescr.Size = new System.Drawing.Size(226, 22);
            this.checkEditDescr.StyleController = this.layoutControl1;
            this.checkEditDescr.TabIndex = 12;
            // 
            // butOK
            // 
            this.butOK.Location = new System.Drawing.Point(12, 433);
            this.butOK.Name = "butOK";
            this.butOK.Size = new System.Drawing.Size(226, 22);
            this.butOK.StyleController = this.layoutControl1;
            this.butOK.TabIndex = 10;
            this.butOK.Text = "";
            this.butOK.Click += new System.EventHandler(this.butOK_Click);
            // 
            // textEditDN
            // 
            this.textEditDN.Location = new System.Drawing.Point(242, 135);
            this.textEditDN.Name = "textEditDN";
            this.textEditDN.Size = new System.Drawing.Size(228, 20);
            this.textEditDN.StyleController = this.layoutControl1;
            this.textEditDN.TabIndex = 9;
            // 
            // textEditMat
            // 
            this.textEditMat.Location = new System.Drawing.Point(242, 109);
            this.textEditMat.Name = "textEditMat";
            this.textEditMat.Size = new System.Drawing.Size(228, 20);
            this.textEditMat.StyleController = this.layoutControl1;
            this.textEditMat.TabIndex = 8;
            // 
            // textEditNum
            // 
            this.textEditNum.Location = new System.Drawing.Point(242, 83);
            this.textEditNum.Name = "textEditNum";
            this.textEditNum.Size = new System.Drawing.Size(228, 20);
            this.textEditNum.StyleController = this.layoutControl1;
            this.textEditNum.TabIndex = 7;
            // 
            // checkDN
            // 
            this.checkDN.Location = new System.Drawing.Point(12, 135);
            this.checkDN.Name = "checkDN";
            this.checkDN.Properties.Caption = "";
            this.checkDN.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgYesNo1;
            this.checkDN.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkDN.Size = new System.Drawing.Size(226, 22);
            this.checkDN.StyleController = this.layoutControl1;
            this.checkDN.TabIndex = 6;
            // 
            // checkMat
            // 
            this.checkMat.Location = new System.Drawing.Point(12, 109);
            this.checkMat.Name = "checkMat";
            this.checkMat.Properties.Caption = "";
            this.checkMat.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgYesNo1;
            this.checkMat.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkMat.Size = new System.Drawing.Size(226, 22);
            this.checkMat.StyleController = this.layoutControl1;
            this.checkMat.TabIndex = 5;
            // 
            // checkNum
            // 
            this.checkNum.Location = new System.Drawing.Point(12, 83);
            this.checkNum.Name = "checkNum";
            this.checkNum.Properties.Caption = "";
            this.checkNum.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgYesNo1;
            this.checkNum.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkNum.Size = new System.Drawing.Size(226, 22);
            this.checkNum.StyleController = this.layoutControl1;
            this.checkNum.TabIndex = 4;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_checkNum,
            this.lc_checkMat,
            this.lc_checkDN,
            this.lc_textEditNum,
            this.lc_textEditMat,
            this.lc_textEditDN,
            this.lc_checkEditDescr,
            this.lc_textEditDescr,
            this.lc_checkEditTiefe,
            this.lc_textEditVonTiefe,
            this.lc_checkEditAnzahl,
            this.lc_checkEditDNAblauf,
            this.lc_textEditDNAblauf,
            this.lc_checkEditKostentraeger,
            this.lc_checkEditAnschlussart,
            this.lc_comboBoxEditAnschlussart,
            this.lc_checkEditHASchacht,
            this.lc_comboBoxEditHASchacht,
            this.lc_checkEditHeightMode,
            this.lc_comboBoxEditHeightMode,
            this.emptySpaceItem1,
            this.layoutControlItem7,
            this.lc_checkEditEntwaesserungsart,
            this.lc_comboBoxEditEntwaesserungsart,
            this.lc_textEditBisTiefe,
            this.lc_textEditAnzahl,
            this.lc_textEditKostentraeger,
            this.layoutControlItem1,
            this.lc_checkEditDNParentConnector,
            this.lc_textEditDNParentConnector,
            this.emptySpaceItem2,
            this.layoutControlGroupFilter});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(482, 468);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lc_checkNum
            // 
            this.lc_checkNum.Control = this.checkNum;
            this.lc_checkNum.Location = new System.Drawing.Point(0, 71);
            this.lc_checkNum.Name = "lc_checkNum";
            this.lc_checkNum.Size = new System.Drawing.Size(230, 26);
            this.lc_checkNum.TextSize = new System.Drawing.Size(0, 0);
            this.lc_checkNum.TextVisible = false;
            // 
            // lc_checkMat
            // 
            this.lc_checkMat.Control = this.checkMat;
            this.lc_checkMat.Location = new System.Drawing.Point(0, 97);
            this.lc_checkMat.Name = "lc_checkMat";
            this.lc_checkMat.Size = new System.Drawing.Size(230, 26);
            this.lc_checkMat.TextSize = new System.Drawing.Size(0, 0);
            this.lc_checkMat.TextVisible = false;
            // 
            // lc_checkDN
            // 
            this.lc_checkDN.Control = this.checkDN;
            this.lc_checkDN.Location = new System.Drawing.Point(0, 123);
            this.lc_checkDN.Name = "lc_checkDN";
            this.lc_checkDN.Size = new System.Drawing.Size(230, 26);
            this.lc_checkDN.TextSize = new System.Drawing.Size(0, 0);
            this.lc_checkDN.TextVisible = false;
            // 
            // lc_textEditNum
            // 
            this.lc_textEditNum.Control = this.textEditNum;
            this.lc_textEditNum.Location = new System.Drawing.Point(230, 71);
            this.lc_textEditNum.Name = "lc_textEditNum";
            this.lc_textEditNum.Size = new System.Drawing.Size(232, 26);
            this.lc_textEditNum.TextSize = new System.Drawing.Size(0, 0);
            this.lc_textEditNum.TextVisible = false;
            // 
            // lc_textEditMat
            // 
            this.lc_textEditMat.Control = this.textEditMat;
            this.lc_textEditMat.Location = new System.Drawing.Point(230, 97);
            this.lc_textEditMat.Name = "lc_textEditMat";
            this.lc_textEditMat.Size = new System.Drawing.Size(232, 26);
            this.lc_textEditMat.TextSize = new System.Drawing.Size(0, 0);
            this.lc_textEditMat.TextVisible = false;
            // 
            // lc_textEditDN
            // 
            this.lc_textEditDN.Control = this.textEditDN;
            this.lc_textEditDN.Location = new System.Drawing.Point(230, 123);
            this.lc_textEditDN.Name = "lc_textEditDN";
            this.lc_textEditDN.Size = new System.Drawing.Size(232, 26);
            this.lc_textEditDN.TextSize = new System.Drawing.Size(0, 0);
            this.lc_textEditDN.TextVisible = false;
            // 
            // lc_checkEditDescr
            // 
            this.lc_checkEditDescr.Control = this.checkEditDescr;
            this.lc_checkEditDescr.Location = new System.Drawing.Point(0, 175);
            this.lc_checkEditDescr.Name = "lc_checkEditDescr";
            this.lc_checkEditDescr.Size = new System.Drawing.Size(230, 26);
            this.lc_checkEditDescr.TextSize = new System.Drawing.Size(0, 0);
            this.lc_checkEditDescr.TextVisible = false;
            // 
            // lc_textEditDescr
            // 
            this.lc_textEditDescr.Control = this.textEditDescr;
            this.lc_textEditDescr.Location = new System.Drawing.Point(230, 175);
            this.lc_textEditDescr.Name = "lc_textEditDescr";
            this.lc_textEditDescr.Size = new System.Drawing.Size(232, 26);
            this.lc_textEditDescr.TextSize = new System.Drawing.Size(0, 0);
            this.lc_textEditDescr.TextVisible = false;
            // 
            // lc_checkEditTiefe
            // 
            this.lc_checkEditTiefe.Control = this.checkEditTiefe;
            this.lc_checkEditTiefe.Location = new System.Drawing.Point(0, 227);
            this.lc_checkEditTiefe.Name = "lc_checkEditTiefe";
            this.lc_checkEditTiefe.Size = new System.Drawing.Size(230, 26);
            this.lc_checkEditTiefe.TextSize = new System.Drawing.Size(0, 0);
            this.lc_checkEditTiefe.TextVisible = false;
            // 
            // lc_textEditVonTiefe
            // 
            this.lc_textEditVonTiefe.Control = this.textEditVonTiefe;
            this.lc_textEditVonTiefe.Location = new System.Drawing.Point(230, 227);
            this.lc_textEditVonTiefe.Name = "lc_textEditVonTiefe";
            this.lc_textEditVonTiefe.Size = new System.Drawing.Size(115, 26);
            this.lc_textEditVonTiefe.Text = "";
            this.lc_textEditVonTiefe.TextSize = new System.Drawing.Size(45, 13);
            // 
            // lc_checkEditAnzahl
            // 
            this.lc_checkEditAnzahl.Control = this.checkEditAnzahl;
            this.lc_checkEditAnzahl.Location = new System.Drawing.Point(0, 253);
            this.lc_checkEditAnzahl.Name = "lc_checkEditAnzahl";
            this.lc_checkEditAnzahl.Size = new System.Drawing.Size(230, 26);
            this.lc_checkEditAnzahl.TextSize = new System.Drawing.Size(0, 0);
            this.lc_checkEditAnzahl.TextVisible = false;
            // 
            // lc_checkEditDNAblauf
            // 
            this.lc_checkEditDNAblauf.Control = this.checkEditDNAblauf;
            this.lc_checkEditDNAblauf.Location = new System.Drawing.Point(0, 305);
            this.lc_checkEditDNAblauf.Name = "lc_checkEditDNAblauf";
            this.lc_checkEditDNAblauf.Size = new System.Drawing.Size(230, 26);
            this.lc_checkEditDNAblauf.TextSize = new System.Drawing.Size(0, 0);
            this.lc_checkEditDNAblauf.TextVisible = false;
            // 
            // lc_textEditDNAblauf
            // 
            this.lc_textEditDNAblauf.Control = this.textEditDNAblauf;
            this.lc_textEditDNAblauf.Location = new System.Drawing.Point(230, 305);
            this.lc_textEditDNAblauf.Name = "lc_textEditDNAblauf";
            this.lc_textEditDNAblauf.Size = new System.Drawing.Size(232, 26);
            this.lc_textEditDNAblauf.TextSize = new System.Drawing.Size(0, 0);
            this.lc_textEditDNAblauf.TextVisible = false;
            // 
            // lc_checkEditKostentraeger
            // 
            this.lc_checkEditKostentraeger.Control = this.checkEditKostentraeger;
            this.lc_checkEditKostentraeger.Location = new System.Drawing.Point(0, 383);
            this.lc_checkEditKostentraeger.Name = "lc_checkEditKostentraeger";
            this.lc_checkEditKostentraeger.Size = new System.Drawing.Size(230, 26);
            this.lc_checkEditKostentraeger.TextSize = new System.Drawing.Size(0, 0);
            this.lc_checkEditKostentraeger.TextVisible = false;
            // 
            // lc_checkEditAnschlussart
            // 
            this.lc_checkEditAnschlussart.Control = this.checkEditAnschlussart;
            this.lc_checkEditAnschlussart.Location = new System.Drawing.Point(0, 201);
            this.lc_checkEditAnschlussart.Name = "lc_checkEditAnschlussart";
            this.lc_checkEditAnschlussart.Size = new System.Drawing.Size(230, 26);
            this.lc_checkEditAnschlussart.TextSize = new System.Drawing.Size(0, 0);
            this.lc_checkEditAnschlussart.TextVisible = false;
            // 
            // lc_comboBoxEditAnschlussart
            // 
            this.lc_comboBoxEditAnschlussart.Control = this.comboBoxEditAnschlussart;
            this.lc_comboBoxEditAnschlussart.Location = new System.Drawing.Point(230, 201);
            this.lc_comboBoxEditAnschlussart.Name = "lc_comboBoxEditAnschlussart";
            this.lc_comboBoxEditAnschlussart.Size = new System.Drawing.Size(232, 26);
            this.lc_comboBoxEditAnschlussart.TextSize = new System.Drawing.Size(0, 0);
            this.lc_comboBoxEditAnschlussart.TextVisible = false;
            // 
            // lc_checkEditHASchacht
            // 
            this.lc_checkEditHASchacht.Control = this.checkEditHASchacht;
            this.lc_checkEditHASchacht.Location = new System.Drawing.Point(0, 331);
            this.lc_checkEditHASchacht.Name = "lc_checkEditHASchacht";
            this.lc_checkEditHASchacht.Size = new System.Drawing.Size(230, 26);
            this.lc_checkEditHASchacht.TextSize = new System.Drawing.Size(0, 0);
            this.lc_checkEditHASchacht.TextVisible = false;
            // 
            // lc_comboBoxEditHASchacht
            // 
            this.lc_comboBoxEditHASchacht.Control = this.comboBoxEditHASchacht;
            this.lc_comboBoxEditHASchacht.Location = new System.Drawing.Point(230, 331);
            this.lc_comboBoxEditHASchacht.Name = "lc_comboBoxEditHASchacht";
            this.lc_comboBoxEditHASchacht.Size = new System.Drawing.Size(232, 26);
            this.lc_comboBoxEditHASchacht.TextSize = new System.Drawing.Size(0, 0);
            this.lc_comboBoxEditHASchacht.TextVisible = false;
            // 
            // lc_checkEditHeightMode
            // 
            this.lc_checkEditHeightMode.Control = this.checkEditHeightMode;
            this.lc_checkEditHeightMode.Location = new System.Drawing.Point(0, 357);
            this.lc_checkEditHeightMode.Name = "lc_checkEditHeightMode";
            this.lc_checkEditHeightMode.Size = new System.Drawing.Size(230, 26);
            this.lc_checkEditHeightMode.TextSize = new System.Drawing.Size(0, 0);
            this.lc_checkEditHeightMode.TextVisible = false;
            // 
            // lc_comboBoxEditHeightMode
            // 
            this.lc_comboBoxEditHeightMode.Control = this.comboBoxEditHeightMode;
            this.lc_comboBoxEditHeightMode.Location = new System.Drawing.Point(230, 357);
            this.lc_comboBoxEditHeightMode.Name = "lc_comboBoxEditHeightMode";
            this.lc_comboBoxEditHeightMode.Size = new System.Drawing.Size(232, 26);
            this.lc_comboBoxEditHeightMode.TextSize = new System.Drawing.Size(0, 0);
            this.lc_comboBoxEditHeightMode.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 447);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(104, 1);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(462, 1);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.butOK;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 421);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(230, 26);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // lc_checkEditEntwaesserungsart
            // 
            this.lc_checkEditEntwaesserungsart.Control = this.checkEditEntwaesserungsart;
            this.lc_checkEditEntwaesserungsart.Location = new System.Drawing.Point(0, 149);
            this.lc_checkEditEntwaesserungsart.Name = "lc_checkEditEntwaesserungsart";
            this.lc_checkEditEntwaesserungsart.Size = new System.Drawing.Size(230, 26);
            this.lc_checkEditEntwaesserungsart.TextSize = new System.Drawing.Size(0, 0);
            this.lc_checkEditEntwaesserungsart.TextVisible = false;
            // 
            // lc_comboBoxEditEntwaesserungsart
            // 
            this.lc_comboBoxEditEntwaesserungsart.Control = this.comboBoxEditEntwaesserungsart;
            this.lc_comboBoxEditEntwaesserungsart.Location = new System.Drawing.Point(230, 149);
            this.lc_comboBoxEditEntwaesserungsart.Name = "lc_comboBoxEditEntwaesserungsart";
            this.lc_comboBoxEditEntwaesserungsart.Size = new System.Drawing.Size(232, 26);
            this.lc_comboBoxEditEntwaesserungsart.TextSize = new System.Drawing.Size(0, 0);
            this.lc_comboBoxEditEntwaesserungsart.TextVisible = false;
            // 
            // lc_textEditBisTiefe
            // 
            this.lc_textEditBisTiefe.Control = this.textEditBisTiefe;
            this.lc_textEditBisTiefe.Location = new System.Drawing.Point(345, 227);
            this.lc_textEditBisTiefe.Name = "lc_textEditBisTiefe";
            this.lc_textEditBisTiefe.Size = new System.Drawing.Size(117, 26);
            this.lc_textEditBisTiefe.Text = "";
            this.lc_textEditBisTiefe.TextSize = new System.Drawing.Size(45, 13);
            // 
            // lc_textEditAnzahl
            // 
            this.lc_textEditAnzahl.Control = this.textEditAnzahl;
            this.lc_textEditAnzahl.Location = new System.Drawing.Point(230, 253);
            this.lc_textEditAnzahl.Name = "lc_textEditAnzahl";
            this.lc_textEditAnzahl.Size = new System.Drawing.Size(232, 26);
            this.lc_textEditAnzahl.TextSize = new System.Drawing.Size(0, 0);
            this.lc_textEditAnzahl.TextVisible = false;
            // 
            // lc_textEditKostentraeger
            // 
            this.lc_textEditKostentraeger.Control = this.textEditKostentraeger;
            this.lc_textEditKostentraeger.Location = new System.Drawing.Point(230, 383);
            this.lc_textEditKostentraeger.Name = "lc_textEditKostentraeger";
            this.lc_textEditKostentraeger.Size = new System.Drawing.Size(232, 26);
            this.lc_textEditKostentraeger.TextSize = new System.Drawing.Size(0, 0);
            this.lc_textEditKostentraeger.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.butCancel;
            this.layoutControlItem1.Location = new System.Drawing.Point(230, 421);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(232, 26);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // lc_checkEditDNParentConnector
            // 
            this.lc_checkEditDNParentConnector.Control = this.checkEditDNParentConnector;
            this.lc_checkEditDNParentConnector.Location = new System.Drawing.Point(0, 279);
            this.lc_checkEditDNParentConnector.Name = "lc_checkEditDNParentConnector";
            this.lc_checkEditDNParentConnector.Size = new System.Drawing.Size(230, 26);
            this.lc_checkEditDNParentConnector.TextSize = new System.Drawing.Size(0, 0);
            this.lc_checkEditDNParentConnector.TextVisible = false;
            // 
            // lc_textEditDNParentConnector
            // 
            this.lc_textEditDNParentConnector.Control = this.textEditDNParentConnector;
            this.lc_textEditDNParentConnector.Location = new System.Drawing.Point(230, 279);
            this.lc_textEditDNParentConnector.Name = "lc_textEditDNParentConnector";
            this.lc_textEditDNParentConnector.Size = new System.Drawing.Size(232, 26);
            this.lc_textEditDNParentConnector.TextSize = new System.Drawing.Size(0, 0);
            this.lc_textEditDNParentConnector.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 409);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(462, 12);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroupFilter
            // 
            this.layoutControlGroupFilter.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem4});
            this.layoutControlGroupFilter.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupFilter.Name = "layoutControlGroupFilter";
            this.layoutControlGroupFilter.Size = new System.Drawing.Size(462, 71);
            this.layoutControlGroupFilter.Text = "";
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.checkEditSchächte;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(157, 26);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.checkEditHaltungen;
            this.layoutControlItem3.Location = new System.Drawing.Point(157, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(149, 26);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.checkEditAnschlüsse;
            this.layoutControlItem4.Location = new System.Drawing.Point(306, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(132, 26);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // xFrmGlobalMultipleFilter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(482, 468);
            this.Controls.Add(this.layoutControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "xFrmGlobalMultipleFilter";
            this.Text = "";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.xFrmFilterAtPositions_FormClosing);
            this.Load += new System.EventHandler(this.xFrmFilterAtPositions_Load);
            this.Shown += new System.EventHandler(this.xFrmFilterAtPositions_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAnschlüsse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditHaltungen.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditSchächte.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDNParentConnector.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDNParentConnector.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditKostentraeger.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAnzahl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditBisTiefe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditHeightMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditHASchacht.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditHASchacht.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditAnschlussart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAnschlussart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditHeightMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditKostentraeger.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDNAblauf.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDNAblauf.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAnzahl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditVonTiefe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditTiefe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditEntwaesserungsart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditEntwaesserungsart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDescr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDescr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDN.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditMat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditNum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkDN.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkMat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkNum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkMat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkDN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditMat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditDN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditDescr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditDescr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditTiefe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditVonTiefe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditAnzahl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditDNAblauf)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditDNAblauf)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditKostentraeger)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditAnschlussart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditAnschlussart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditHASchacht)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditHASchacht)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditHeightMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditHeightMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditEntwaesserungsart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditEntwaesserungsart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditBisTiefe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditAnzahl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditKostentraeger)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditDNParentConnector)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditDNParentConnector)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton butOK;
        private DevExpress.XtraEditors.TextEdit textEditDN;
        private DevExpress.XtraEditors.TextEdit textEditMat;
        private DevExpress.XtraEditors.TextEdit textEditNum;
        private DevExpress.XtraEditors.CheckEdit checkDN;
        private DevExpress.XtraEditors.CheckEdit checkMat;
        private DevExpress.XtraEditors.CheckEdit checkNum;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkNum;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkMat;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkDN;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditNum;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditMat;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditDN;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.TextEdit textEditDescr;
        private DevExpress.XtraEditors.CheckEdit checkEditDescr;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkEditDescr;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditDescr;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditHASchacht;
        private DevExpress.XtraEditors.CheckEdit checkEditHASchacht;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditAnschlussart;
        private DevExpress.XtraEditors.CheckEdit checkEditAnschlussart;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditHeightMode;
        private DevExpress.XtraEditors.CheckEdit checkEditKostentraeger;
        private DevExpress.XtraEditors.TextEdit textEditDNAblauf;
        private DevExpress.XtraEditors.CheckEdit checkEditDNAblauf;
        private DevExpress.XtraEditors.CheckEdit checkEditAnzahl;
        private DevExpress.XtraEditors.TextEdit textEditVonTiefe;
        private DevExpress.XtraEditors.CheckEdit checkEditTiefe;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditEntwaesserungsart;
        private DevExpress.XtraEditors.CheckEdit checkEditEntwaesserungsart;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkEditEntwaesserungsart;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEditEntwaesserungsart;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkEditTiefe;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditVonTiefe;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkEditAnzahl;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkEditDNAblauf;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditDNAblauf;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkEditKostentraeger;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEditHeightMode;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkEditAnschlussart;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEditAnschlussart;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkEditHASchacht;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEditHASchacht;
        private DevExpress.XtraEditors.CheckEdit checkEditHeightMode;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkEditHeightMode;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.TextEdit textEditBisTiefe;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditBisTiefe;
        private DevExpress.XtraEditors.TextEdit textEditAnzahl;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditAnzahl;
        private DevExpress.XtraEditors.TextEdit textEditKostentraeger;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditKostentraeger;
        private DevExpress.XtraEditors.SimpleButton butCancel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.CheckEdit checkEditDNParentConnector;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkEditDNParentConnector;
        private DevExpress.XtraEditors.TextEdit textEditDNParentConnector;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditDNParentConnector;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.CheckEdit checkEditAnschlüsse;
        private DevExpress.XtraEditors.CheckEdit checkEditHaltungen;
        private DevExpress.XtraEditors.CheckEdit checkEditSchächte;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupFilter;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
    }
}
