namespace caldeTec
{
    partial class xctrlPunktDefinieren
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
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.but_FlaechePicken = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEdit_Flaeche = new DevExpress.XtraEditors.ComboBoxEdit();
            this.but_ReferenzpunktAendern = new DevExpress.XtraEditors.SimpleButton();
            this.but_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.but_OK = new DevExpress.XtraEditors.SimpleButton();
            this.but_FormelDeltaZ = new DevExpress.XtraEditors.SimpleButton();
            this.textEditFormelDeltaZ = new DevExpress.XtraEditors.TextEdit();
            this.but_FormelDeltaY = new DevExpress.XtraEditors.SimpleButton();
            this.textEditFormelDeltaY = new DevExpress.XtraEditors.TextEdit();
            this.labelControlReferenzpunkt = new DevExpress.XtraEditors.LabelControl();
            this.checkEditAndererPunkt = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditEinfuegepunkt = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditVorgaenger = new DevExpress.XtraEditors.CheckEdit();
            this.textEditPunktname = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_textEditPunktname = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupBezugspunkt = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_checkEditEinfuegepunkt = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_checkEditVorgaenger = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_checkEditAndererPunkt = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
            this.lc_labelControlReferenzpunkt = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lc_but_ReferenzpunktAendern = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lc_textEditFormelDeltaY = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_but_FormelDeltaY = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditFormelDeltaZ = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_but_FormelDeltaZ = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_but_OK = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_but_Cancel = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_Flaeche = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_butFlaechePicken = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Flaeche.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditFormelDeltaZ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditFormelDeltaY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAndererPunkt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditEinfuegepunkt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditVorgaenger.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPunktname.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditPunktname)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupBezugspunkt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditEinfuegepunkt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditVorgaenger)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditAndererPunkt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_labelControlReferenzpunkt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_ReferenzpunktAendern)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditFormelDeltaY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_FormelDeltaY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditFormelDeltaZ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_FormelDeltaZ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_OK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_Cancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_Flaeche)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_butFlaechePicken)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.but_FlaechePicken);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Flaeche);
            this.layoutControl1.Controls.Add(this.but_ReferenzpunktAendern);
            this.layoutControl1.Controls.Add(this.but_Cancel);
            this.layoutControl1.Controls.Add(this.but_OK);
            this.layoutControl1.Controls.Add(this.but_FormelDeltaZ);
            this.layoutControl1.Controls.Add(this.textEditFormelDeltaZ);
            this.layoutControl1.Controls.Add(this.but_FormelDeltaY);
            this.layoutControl1.Controls.Add(this.textEditFormelDeltaY);
            this.layoutControl1.Controls.Add(this.labelControlReferenzpunkt);
            this.layoutControl1.Controls.Add(this.checkEditAndererPunkt);
            this.layoutControl1.Controls.Add(this.checkEditEinfuegepunkt);
            this.layoutControl1.Controls.Add(this.checkEditVorgaenger);
            this.layoutControl1.Controls.Add(this.textEditPunktname);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(741, -763, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(415, 300);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "";
            // 
            // but_FlaechePicken
            // 
            this.but_FlaechePicken.Location = new System.Drawing.Point(380, 214);
            this.but_FlaechePicken.Name = "";
            this.but_FlaechePicken.Size = new System.Drawing.Size(23, 20);
            this.but_FlaechePicken.StyleController = this.layoutControl1;
            toolTipItem1.Text = "";
            superToolTip1.Items.Add(toolTipItem1);
            this.but_FlaechePicken.SuperTip = superToolTip1;
            this.but_FlaechePicken.TabIndex = 17;
            this.but_FlaechePicken.Click += new System.EventHandler(this.but_FlaechePicken_Click);
            // 
            // comboBoxEdit_Flaeche
            // 
            this.comboBoxEdit_Flaeche.Location = new System.Drawing.Point(99, 214);
            this.comboBoxEdit_Flaeche.Name = "";
            this.comboBoxEdit_Flaeche.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Flaeche.Size = new System.Drawing.Size(277, 20);
            this.comboBoxEdit_Flaeche.StyleController = this.layoutControl1;
            this.comboBoxEdit_Flaeche.TabIndex = 16;
            this.comboBoxEdit_Flaeche.SelectedValueChanged += new System.EventHandler(this.comboBoxEdit_Flaeche_SelectedValueChanged);
            // 
            // but_ReferenzpunktAendern
            // 
            this.but_ReferenzpunktAendern.Location = new System.Drawing.Point(226, 116);
            this.but_ReferenzpunktAendern.Name = "";
            this.but_ReferenzpunktAendern.Size = new System.Drawing.Size(165, 22);
            this.but_ReferenzpunktAendern.StyleController = this.layoutControl1;
            this.but_ReferenzpunktAendern.TabIndex = 15;
            this.but_ReferenzpunktAendern.Text = "";
            this.but_ReferenzpunktAendern.Click += new System.EventHandler(this.but_ReferenzpunktAendern_Click);
            // 
            // but_Cancel
            // 
            this.but_Cancel.CausesValidation = false;
            this.but_Cancel.Location = new System.Drawing.Point(209, 266);
            this.but_Cancel.Name = "";
            this.but_Cancel.Size = new System.Drawing.Size(194, 22);
            this.but_Cancel.StyleController = this.layoutControl1;
            this.but_Cancel.TabIndex = 14;
            this.but_Cancel.Text = "";
            this.but_Cancel.Click += new System.EventHandler(this.but_Cancel_Click);
            // 
            // but_OK
            // 
            this.but_OK.Location = new System.Drawing.Point(12, 266);
            this.but_OK.Name = "";
            this.but_OK.Size = new System.Drawing.Size(193, 22);
            this.but_OK.StyleController = this.layoutControl1;
            this.but_OK.TabIndex = 13;
            this.but_OK.Text = "";
            this.but_OK.Click += new System.EventHandler(this.but_OK_Click);
            // 
            // but_FormelDeltaZ
            // 
            this.but_FormelDeltaZ.Location = new System.Drawing.Point(380, 190);
            this.but_FormelDeltaZ.Name = "";
            this.but_FormelDeltaZ.Size = new System.Drawing.Size(23, 20);
            this.but_FormelDeltaZ.StyleController = this.layoutControl1;
            this.but_FormelDeltaZ.TabIndex = 12;
            this.but_FormelDeltaZ.Click += new System.EventHandler(this.but_FormelDeltaZ_Click);
            // 
            // textEditFormelDeltaZ
            // 
            this.textEditFormelDeltaZ.Location = new System.Drawing.Point(99, 190);
            this.textEditFormelDeltaZ.Name = "";
            this.textEditFormelDeltaZ.Properties.AutoHeight = false;
            this.textEditFormelDeltaZ.Size = new System.Drawing.Size(277, 20);
            this.textEditFormelDeltaZ.StyleController = this.layoutControl1;
            this.textEditFormelDeltaZ.TabIndex = 11;
            // 
            // but_FormelDeltaY
            // 
            this.but_FormelDeltaY.Location = new System.Drawing.Point(380, 164);
            this.but_FormelDeltaY.Name = "";
            this.but_FormelDeltaY.Size = new System.Drawing.Size(23, 22);
            this.but_FormelDeltaY.StyleController = this.layoutControl1;
            this.but_FormelDeltaY.TabIndex = 10;
            this.but_FormelDeltaY.Click += new System.EventHandler(this.but_FormelDeltaY_Click);
            // 
            // textEditFormelDeltaY
            // 
            this.textEditFormelDeltaY.Location = new System.Drawing.Point(99, 164);
            this.textEditFormelDeltaY.Name = "";
            this.textEditFormelDeltaY.Properties.AutoHeight = false;
            this.textEditFormelDeltaY.Size = new System.Drawing.Size(277, 22);
            this.textEditFormelDeltaY.StyleController = this.layoutControl1;
            this.textEditFormelDeltaY.TabIndex = 9;
            // 
            // labelControlReferenzpunkt
            // 
            this.labelControlReferenzpunkt.Location = new System.Drawing.Point(111, 116);
            this.labelControlReferenzpunkt.Name = "";
            this.labelControlReferenzpunkt.Size = new System.Drawing.Size(111, 22);
            this.labelControlReferenzpunkt.StyleController = this.layoutControl1;
            this.labelControlReferenzpunkt.TabIndex = 8;
            this.labelControlReferenzpunkt.Text = "";
            // 
            // checkEditAndererPunkt
            // 
            this.checkEditAndererPunkt.Location = new System.Drawing.Point(263, 79);
            this.checkEditAndererPunkt.Name = "";
            this.checkEditAndererPunkt.Properties.Caption = "";
            this.checkEditAndererPunkt.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgRadio2;
            this.checkEditAndererPunkt.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkEditAndererPunkt.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Standard;
            this.checkEditAndererPunkt.Size = new System.Drawing.Size(128, 22);
            this.checkEditAndererPunkt.StyleController = this.layoutControl1;
            this.checkEditAndererPunkt.TabIndex = 7;
            this.checkEditAndererPunkt.CheckedChanged += new System.EventHandler(this.checkEditPunkte_CheckedChanged);
            // 
            // checkEditEinfuegepunkt
            // 
            this.checkEditEinfuegepunkt.EditValue = true;
            this.checkEditEinfuegepunkt.Location = new System.Drawing.Point(138, 79);
            this.checkEditEinfuegepunkt.Name = "";
            this.checkEditEinfuegepunkt.Properties.Caption = "";
            this.checkEditEinfuegepunkt.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgRadio2;
            this.checkEditEinfuegepunkt.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkEditEinfuegepunkt.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Standard;
            this.checkEditEinfuegepunkt.Size = new System.Drawing.Size(121, 22);
            this.checkEditEinfuegepunkt.StyleController = this.layoutControl1;
            this.checkEditEinfuegepunkt.TabIndex = 6;
            this.checkEditEinfuegepunkt.CheckedChanged += new System.EventHandler(this.checkEditPunkte_CheckedChanged);
            // 
            // checkEditVorgaenger
            // 
            this.checkEditVorgaenger.Location = new System.Drawing.Point(24, 79);
            this.checkEditVorgaenger.Name = "";
            this.checkEditVorgaenger.Properties.Caption = "";
            this.checkEditVorgaenger.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgRadio2;
            this.checkEditVorgaenger.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkEditVorgaenger.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Standard;
            this.checkEditVorgaenger.Size = new System.Drawing.Size(110, 22);
            this.checkEditVorgaenger.StyleController = this.layoutControl1;
            this.checkEditVorgaenger.TabIndex = 5;
            this.checkEditVorgaenger.CheckedChanged += new System.EventHandler(this.checkEditPunkte_CheckedChanged);
            // 
            // textEditPunktname
            // 
            this.textEditPunktname.Location = new System.Drawing.Point(99, 12);
            this.textEditPunktname.Name = "";
            this.textEditPunktname.Size = new System.Drawing.Size(304, 20);
            this.textEditPunktname.StyleController = this.layoutControl1;
            this.textEditPunktname.TabIndex = 4;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_textEditPunktname,
            this.layoutControlGroupBezugspunkt,
            this.emptySpaceItem2,
            this.emptySpaceItem3,
            this.emptySpaceItem4,
            this.lc_textEditFormelDeltaY,
            this.lc_but_FormelDeltaY,
            this.lc_textEditFormelDeltaZ,
            this.lc_but_FormelDeltaZ,
            this.lc_but_OK,
            this.lc_but_Cancel,
            this.lci_Flaeche,
            this.lci_butFlaechePicken});
            this.layoutControlGroup1.Name = "";
            this.layoutControlGroup1.Size = new System.Drawing.Size(415, 300);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lc_textEditPunktname
            // 
            this.lc_textEditPunktname.Control = this.textEditPunktname;
            this.lc_textEditPunktname.CustomizationFormText = "";
            this.lc_textEditPunktname.Location = new System.Drawing.Point(0, 0);
            this.lc_textEditPunktname.Name = "";
            this.lc_textEditPunktname.Size = new System.Drawing.Size(395, 24);
            this.lc_textEditPunktname.Text = "";
            this.lc_textEditPunktname.TextSize = new System.Drawing.Size(75, 13);
            // 
            // layoutControlGroupBezugspunkt
            // 
            this.layoutControlGroupBezugspunkt.CustomizationFormText = "";
            this.layoutControlGroupBezugspunkt.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_checkEditEinfuegepunkt,
            this.lc_checkEditVorgaenger,
            this.lc_checkEditAndererPunkt,
            this.simpleSeparator1,
            this.lc_labelControlReferenzpunkt,
            this.emptySpaceItem1,
            this.lc_but_ReferenzpunktAendern});
            this.layoutControlGroupBezugspunkt.Location = new System.Drawing.Point(0, 34);
            this.layoutControlGroupBezugspunkt.Name = "";
            this.layoutControlGroupBezugspunkt.Size = new System.Drawing.Size(395, 108);
            this.layoutControlGroupBezugspunkt.Text = "";
            // 
            // lc_checkEditEinfuegepunkt
            // 
            this.lc_checkEditEinfuegepunkt.Control = this.checkEditEinfuegepunkt;
            this.lc_checkEditEinfuegepunkt.CustomizationFormText = "";
            this.lc_checkEditEinfuegepunkt.Location = new System.Drawing.Point(114, 0);
            this.lc_checkEditEinfuegepunkt.Name = "";
            this.lc_checkEditEinfuegepunkt.Size = new System.Drawing.Size(125, 26);
            this.lc_checkEditEinfuegepunkt.TextSize = new System.Drawing.Size(0, 0);
            this.lc_checkEditEinfuegepunkt.TextVisible = false;
            // 
            // lc_checkEditVorgaenger
            // 
            this.lc_checkEditVorgaenger.Control = this.checkEditVorgaenger;
            this.lc_checkEditVorgaenger.CustomizationFormText = "";
            this.lc_checkEditVorgaenger.Location = new System.Drawing.Point(0, 0);
            this.lc_checkEditVorgaenger.Name = "";
            this.lc_checkEditVorgaenger.Size = new System.Drawing.Size(114, 26);
            this.lc_checkEditVorgaenger.TextSize = new System.Drawing.Size(0, 0);
            this.lc_checkEditVorgaenger.TextVisible = false;
            // 
            // lc_checkEditAndererPunkt
            // 
            this.lc_checkEditAndererPunkt.Control = this.checkEditAndererPunkt;
            this.lc_checkEditAndererPunkt.CustomizationFormText = "";
            this.lc_checkEditAndererPunkt.Location = new System.Drawing.Point(239, 0);
            this.lc_checkEditAndererPunkt.Name = "";
            this.lc_checkEditAndererPunkt.Size = new System.Drawing.Size(132, 26);
            this.lc_checkEditAndererPunkt.TextSize = new System.Drawing.Size(0, 0);
            this.lc_checkEditAndererPunkt.TextVisible = false;
            // 
            // simpleSeparator1
            // 
            this.simpleSeparator1.AllowHotTrack = false;
            this.simpleSeparator1.CustomizationFormText = "";
            this.simpleSeparator1.Location = new System.Drawing.Point(0, 26);
            this.simpleSeparator1.Name = "";
            this.simpleSeparator1.Size = new System.Drawing.Size(371, 1);
            // 
            // lc_labelControlReferenzpunkt
            // 
            this.lc_labelControlReferenzpunkt.Control = this.labelControlReferenzpunkt;
            this.lc_labelControlReferenzpunkt.CustomizationFormText = "";
            this.lc_labelControlReferenzpunkt.Location = new System.Drawing.Point(0, 37);
            this.lc_labelControlReferenzpunkt.MaxSize = new System.Drawing.Size(202, 0);
            this.lc_labelControlReferenzpunkt.MinSize = new System.Drawing.Size(202, 17);
            this.lc_labelControlReferenzpunkt.Name = "";
            this.lc_labelControlReferenzpunkt.Size = new System.Drawing.Size(202, 26);
            this.lc_labelControlReferenzpunkt.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_labelControlReferenzpunkt.Text = "";
            this.lc_labelControlReferenzpunkt.TextSize = new System.Drawing.Size(75, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 27);
            this.emptySpaceItem1.MaxSize = new System.Drawing.Size(0, 10);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItem1.Name = "";
            this.emptySpaceItem1.Size = new System.Drawing.Size(371, 10);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lc_but_ReferenzpunktAendern
            // 
            this.lc_but_ReferenzpunktAendern.Control = this.but_ReferenzpunktAendern;
            this.lc_but_ReferenzpunktAendern.CustomizationFormText = "";
            this.lc_but_ReferenzpunktAendern.Location = new System.Drawing.Point(202, 37);
            this.lc_but_ReferenzpunktAendern.Name = "";
            this.lc_but_ReferenzpunktAendern.Size = new System.Drawing.Size(169, 26);
            this.lc_but_ReferenzpunktAendern.TextSize = new System.Drawing.Size(0, 0);
            this.lc_but_ReferenzpunktAendern.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "";
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 226);
            this.emptySpaceItem2.Name = "";
            this.emptySpaceItem2.Size = new System.Drawing.Size(395, 28);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.CustomizationFormText = "";
            this.emptySpaceItem3.Location = new System.Drawing.Point(0, 24);
            this.emptySpaceItem3.MaxSize = new System.Drawing.Size(0, 10);
            this.emptySpaceItem3.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItem3.Name = "";
            this.emptySpaceItem3.Size = new System.Drawing.Size(395, 10);
            this.emptySpaceItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.CustomizationFormText = "";
            this.emptySpaceItem4.Location = new System.Drawing.Point(0, 142);
            this.emptySpaceItem4.MaxSize = new System.Drawing.Size(0, 10);
            this.emptySpaceItem4.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItem4.Name = "";
            this.emptySpaceItem4.Size = new System.Drawing.Size(395, 10);
            this.emptySpaceItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lc_textEditFormelDeltaY
            // 
            this.lc_textEditFormelDeltaY.Control = this.textEditFormelDeltaY;
            this.lc_textEditFormelDeltaY.CustomizationFormText = "";
            this.lc_textEditFormelDeltaY.Location = new System.Drawing.Point(0, 152);
            this.lc_textEditFormelDeltaY.Name = "";
            this.lc_textEditFormelDeltaY.Size = new System.Drawing.Size(368, 26);
            this.lc_textEditFormelDeltaY.Text = "";
            this.lc_textEditFormelDeltaY.TextSize = new System.Drawing.Size(75, 13);
            // 
            // lc_but_FormelDeltaY
            // 
            this.lc_but_FormelDeltaY.Control = this.but_FormelDeltaY;
            this.lc_but_FormelDeltaY.CustomizationFormText = "";
            this.lc_but_FormelDeltaY.Location = new System.Drawing.Point(368, 152);
            this.lc_but_FormelDeltaY.MaxSize = new System.Drawing.Size(27, 26);
            this.lc_but_FormelDeltaY.MinSize = new System.Drawing.Size(27, 26);
            this.lc_but_FormelDeltaY.Name = "";
            this.lc_but_FormelDeltaY.Size = new System.Drawing.Size(27, 26);
            this.lc_but_FormelDeltaY.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_but_FormelDeltaY.TextSize = new System.Drawing.Size(0, 0);
            this.lc_but_FormelDeltaY.TextVisible = false;
            // 
            // lc_textEditFormelDeltaZ
            // 
            this.lc_textEditFormelDeltaZ.Control = this.textEditFormelDeltaZ;
            this.lc_textEditFormelDeltaZ.CustomizationFormText = "";
            this.lc_textEditFormelDeltaZ.Location = new System.Drawing.Point(0, 178);
            this.lc_textEditFormelDeltaZ.Name = "";
            this.lc_textEditFormelDeltaZ.Size = new System.Drawing.Size(368, 24);
            this.lc_textEditFormelDeltaZ.Text = "";
            this.lc_textEditFormelDeltaZ.TextSize = new System.Drawing.Size(75, 13);
            // 
            // lc_but_FormelDeltaZ
            // 
            this.lc_but_FormelDeltaZ.Control = this.but_FormelDeltaZ;
            this.lc_but_FormelDeltaZ.CustomizationFormText = "";
            this.lc_but_FormelDeltaZ.Location = new System.Drawing.Point(368, 178);
            this.lc_but_FormelDeltaZ.MaxSize = new System.Drawing.Size(27, 24);
            this.lc_but_FormelDeltaZ.MinSize = new System.Drawing.Size(27, 24);
            this.lc_but_FormelDeltaZ.Name = "";
            this.lc_but_FormelDeltaZ.Size = new System.Drawing.Size(27, 24);
            this.lc_but_FormelDeltaZ.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_but_FormelDeltaZ.TextSize = new System.Drawing.Size(0, 0);
            this.lc_but_FormelDeltaZ.TextVisible = false;
            // 
            // lc_but_OK
            // 
            this.lc_but_OK.Control = this.but_OK;
            this.lc_but_OK.CustomizationFormText = "";
            this.lc_but_OK.Location = new System.Drawing.Point(0, 254);
            this.lc_but_OK.Name = "";
            this.lc_but_OK.Size = new System.Drawing.Size(197, 26);
            this.lc_but_OK.TextSize = new System.Drawing.Size(0, 0);
            this.lc_but_OK.TextVisible = false;
            // 
            // lc_but_Cancel
            // 
            this.lc_but_Cancel.Control = this.but_Cancel;
            this.lc_but_Cancel.CustomizationFormText = "";
            this.lc_but_Cancel.Location = new System.Drawing.Point(197, 254);
            this.lc_but_Cancel.Name = "";
            this.lc_but_Cancel.Size = new System.Drawing.Size(198, 26);
            this.lc_but_Cancel.TextSize = new System.Drawing.Size(0, 0);
            this.lc_but_Cancel.TextVisible = false;
            // 
            // lci_Flaeche
            // 
            this.lci_Flaeche.Control = this.comboBoxEdit_Flaeche;
            this.lci_Flaeche.Location = new System.Drawing.Point(0, 202);
            this.lci_Flaeche.Name = "";
            this.lci_Flaeche.Size = new System.Drawing.Size(368, 24);
            this.lci_Flaeche.Text = "";
            this.lci_Flaeche.TextSize = new System.Drawing.Size(75, 13);
            // 
            // lci_butFlaechePicken
            // 
            this.lci_butFlaechePicken.Control = this.but_FlaechePicken;
            this.lci_butFlaechePicken.Location = new System.Drawing.Point(368, 202);
            this.lci_butFlaechePicken.MaxSize = new System.Drawing.Size(27, 24);
            this.lci_butFlaechePicken.MinSize = new System.Drawing.Size(27, 24);
            this.lci_butFlaechePicken.Name = "";
            this.lci_butFlaechePicken.Size = new System.Drawing.Size(27, 24);
            this.lci_butFlaechePicken.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lci_butFlaechePicken.TextSize = new System.Drawing.Size(0, 0);
            this.lci_butFlaechePicken.TextVisible = false;
            // 
            // xctrlPunktDefinieren
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "";
            this.Size = new System.Drawing.Size(415, 300);
            this.Load += new System.EventHandler(this.xctrlPunktEditieren_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Flaeche.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditFormelDeltaZ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditFormelDeltaY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAndererPunkt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditEinfuegepunkt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditVorgaenger.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPunktname.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditPunktname)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupBezugspunkt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditEinfuegepunkt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditVorgaenger)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditAndererPunkt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_labelControlReferenzpunkt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_ReferenzpunktAendern)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditFormelDeltaY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_FormelDeltaY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditFormelDeltaZ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_FormelDeltaZ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_OK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_Cancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_Flaeche)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_butFlaechePicken)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.LabelControl labelControlReferenzpunkt;
        private DevExpress.XtraEditors.CheckEdit checkEditAndererPunkt;
        private DevExpress.XtraEditors.CheckEdit checkEditEinfuegepunkt;
        private DevExpress.XtraEditors.CheckEdit checkEditVorgaenger;
        private DevExpress.XtraEditors.TextEdit textEditPunktname;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditPunktname;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupBezugspunkt;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkEditEinfuegepunkt;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkEditVorgaenger;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkEditAndererPunkt;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
        private DevExpress.XtraLayout.LayoutControlItem lc_labelControlReferenzpunkt;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.SimpleButton but_Cancel;
        private DevExpress.XtraEditors.SimpleButton but_OK;
        private DevExpress.XtraEditors.SimpleButton but_FormelDeltaZ;
        private DevExpress.XtraEditors.TextEdit textEditFormelDeltaZ;
        private DevExpress.XtraEditors.SimpleButton but_FormelDeltaY;
        private DevExpress.XtraEditors.TextEdit textEditFormelDeltaY;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditFormelDeltaY;
        private DevExpress.XtraLayout.LayoutControlItem lc_but_FormelDeltaY;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditFormelDeltaZ;
        private DevExpress.XtraLayout.LayoutControlItem lc_but_FormelDeltaZ;
        private DevExpress.XtraLayout.LayoutControlItem lc_but_OK;
        private DevExpress.XtraLayout.LayoutControlItem lc_but_Cancel;
        private DevExpress.XtraEditors.SimpleButton but_ReferenzpunktAendern;
        private DevExpress.XtraLayout.LayoutControlItem lc_but_ReferenzpunktAendern;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Flaeche;
        private DevExpress.XtraLayout.LayoutControlItem lci_Flaeche;
        private DevExpress.XtraEditors.SimpleButton but_FlaechePicken;
        private DevExpress.XtraLayout.LayoutControlItem lci_butFlaechePicken;
    }
}
