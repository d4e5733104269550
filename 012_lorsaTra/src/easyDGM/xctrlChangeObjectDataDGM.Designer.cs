namespace lorsaTra.easyDGM
{
    partial class xctrlChangeObjectDataDGM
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
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.but_ResetDreieckBeschriftungGroesse = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit_DreieckBeschriftungGroesse = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEdit_DreieckName = new DevExpress.XtraEditors.ComboBoxEdit();
            this.but_ResetPunktTextGroesse = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit_PunktTextGroesse = new DevExpress.XtraEditors.TextEdit();
            this.but_ResetPunktGroesse = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit_PunktGroesse = new DevExpress.XtraEditors.TextEdit();
            this.but_ResetUmringColorPick = new DevExpress.XtraEditors.SimpleButton();
            this.but_ResetTriangleColorPick = new DevExpress.XtraEditors.SimpleButton();
            this.but_Abort = new DevExpress.XtraEditors.SimpleButton();
            this.but_Okay = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEdit_Koordinaten = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_Punktstil = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_Punktcode = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_Punkthoehe = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_Punktname = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_Anzeigeart = new DevExpress.XtraEditors.ComboBoxEdit();
            this.colorEdit_Dreieckfarbe = new DevExpress.XtraEditors.ColorEdit();
            this.colorEdit_Umringfarbe = new DevExpress.XtraEditors.ColorEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lcg_Darstellung = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lci__Dreieckfarbe = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_Umringfarbe = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_Anzeigeart = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_ResetTriangleColorPick = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_ResetumringColorPick = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci__DreieckName = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_DreieckBeschriftungGroesse = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_ResetDreieckBeschriftungGroesse = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcg_Punkte = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lci_Punktname = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_Punkthoehe = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_Punktcode = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_Punktstil = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_Koordinaten = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_Punktgroesse = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_ResetPunktGroesse = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_PunktTextGroesse = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_ResetPunktTextGroesse = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcg_Ausfuehren = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lci_but_Okay = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_but_Abort = new DevExpress.XtraLayout.LayoutControlItem();
            this.behaviorManager1 = new DevExpress.Utils.Behaviors.BehaviorManager(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_DreieckBeschriftungGroesse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_DreieckName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_PunktTextGroesse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_PunktGroesse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Koordinaten.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Punktstil.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Punktcode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Punkthoehe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Punktname.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Anzeigeart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEdit_Dreieckfarbe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEdit_Umringfarbe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcg_Darstellung)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci__Dreieckfarbe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_Umringfarbe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_Anzeigeart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_ResetTriangleColorPick)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_ResetumringColorPick)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci__DreieckName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_DreieckBeschriftungGroesse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_ResetDreieckBeschriftungGroesse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcg_Punkte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_Punktname)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_Punkthoehe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_Punktcode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_Punktstil)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_Koordinaten)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_Punktgroesse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_ResetPunktGroesse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_PunktTextGroesse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_ResetPunktTextGroesse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcg_Ausfuehren)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_but_Okay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_but_Abort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.behaviorManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.but_ResetDreieckBeschriftungGroesse);
            this.layoutControl1.Controls.Add(this.textEdit_DreieckBeschriftungGroesse);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_DreieckName);
            this.layoutControl1.Controls.Add(this.but_ResetPunktTextGroesse);
            this.layoutControl1.Controls.Add(this.textEdit_PunktTextGroesse);
            this.layoutControl1.Controls.Add(this.but_ResetPunktGroesse);
            this.layoutControl1.Controls.Add(this.textEdit_PunktGroesse);
            this.layoutControl1.Controls.Add(this.but_ResetUmringColorPick);
            this.layoutControl1.Controls.Add(this.but_ResetTriangleColorPick);
            this.layoutControl1.Controls.Add(this.but_Abort);
            this.layoutControl1.Controls.Add(this.but_Okay);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Koordinaten);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Punktstil);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Punktcode);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Punkthoehe);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Punktname);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Anzeigeart);
            this.layoutControl1.Controls.Add(this.colorEdit_Dreieckfarbe);
            this.layoutControl1.Controls.Add(this.colorEdit_Umringfarbe);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(383, 513);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // but_ResetDreieckBeschriftungGroesse
            // 
            this.but_ResetDreieckBeschriftungGroesse.Location = new System.Drawing.Point(320, 69);
            this.but_ResetDreieckBeschriftungGroesse.Name = "but_ResetDreieckBeschriftungGroesse";
            this.but_ResetDreieckBeschriftungGroesse.Size = new System.Drawing.Size(22, 20);
            this.but_ResetDreieckBeschriftungGroesse.StyleController = this.layoutControl1;
            this.but_ResetDreieckBeschriftungGroesse.TabIndex = 22;
            this.but_ResetDreieckBeschriftungGroesse.Click += new System.EventHandler(this.but_ResetDreieckBeschriftungGroesse_Click);
            // 
            // textEdit_DreieckBeschriftungGroesse
            // 
            this.textEdit_DreieckBeschriftungGroesse.Location = new System.Drawing.Point(111, 69);
            this.textEdit_DreieckBeschriftungGroesse.Name = "textEdit_DreieckBeschriftungGroesse";
            this.textEdit_DreieckBeschriftungGroesse.Properties.Mask.EditMask = "";
            this.textEdit_DreieckBeschriftungGroesse.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textEdit_DreieckBeschriftungGroesse.Size = new System.Drawing.Size(205, 20);
            this.textEdit_DreieckBeschriftungGroesse.StyleController = this.layoutControl1;
            toolTipItem1.Text = "";
            superToolTip1.Items.Add(toolTipItem1);
            this.textEdit_DreieckBeschriftungGroesse.SuperTip = superToolTip1;
            this.textEdit_DreieckBeschriftungGroesse.TabIndex = 21;
            this.textEdit_DreieckBeschriftungGroesse.TextChanged += new System.EventHandler(this.textEdit_DreieckBeschriftungGroesse_TextChanged);
            // 
            // comboBoxEdit_DreieckName
            // 
            this.comboBoxEdit_DreieckName.Location = new System.Drawing.Point(111, 45);
            this.comboBoxEdit_DreieckName.Name = "comboBoxEdit_DreieckName";
            this.comboBoxEdit_DreieckName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_DreieckName.Properties.CustomItemDisplayText += new DevExpress.XtraEditors.CustomItemDisplayTextEventHandler(this.comboBoxEdit_Properties_CustomItemDisplayText);
            this.comboBoxEdit_DreieckName.Properties.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.comboBoxEdit_Properties_CustomDisplayText);
            this.comboBoxEdit_DreieckName.Size = new System.Drawing.Size(231, 20);
            this.comboBoxEdit_DreieckName.StyleController = this.layoutControl1;
            this.comboBoxEdit_DreieckName.TabIndex = 20;
            // 
            // but_ResetPunktTextGroesse
            // 
            this.but_ResetPunktTextGroesse.Location = new System.Drawing.Point(320, 286);
            this.but_ResetPunktTextGroesse.Name = "but_ResetPunktTextGroesse";
            this.but_ResetPunktTextGroesse.Size = new System.Drawing.Size(22, 20);
            this.but_ResetPunktTextGroesse.StyleController = this.layoutControl1;
            this.but_ResetPunktTextGroesse.TabIndex = 19;
            this.but_ResetPunktTextGroesse.Click += new System.EventHandler(this.but_ResetPunktTextGroesse_Click);
            // 
            // textEdit_PunktTextGroesse
            // 
            this.textEdit_PunktTextGroesse.Location = new System.Drawing.Point(111, 286);
            this.textEdit_PunktTextGroesse.Name = "textEdit_PunktTextGroesse";
            this.textEdit_PunktTextGroesse.Properties.Mask.EditMask = "";
            this.textEdit_PunktTextGroesse.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textEdit_PunktTextGroesse.Size = new System.Drawing.Size(205, 20);
            this.textEdit_PunktTextGroesse.StyleController = this.layoutControl1;
            this.textEdit_PunktTextGroesse.TabIndex = 18;
            this.textEdit_PunktTextGroesse.TextChanged += new System.EventHandler(this.textEdit_PunktTextGroesse_TextChanged);
            // 
            // but_ResetPunktGroesse
            // 
            this.but_ResetPunktGroesse.Location = new System.Drawing.Point(320, 262);
            this.but_ResetPunktGroesse.Name = "but_ResetPunktGroesse";
            this.but_ResetPunktGroesse.Size = new System.Drawing.Size(22, 20);
            this.but_ResetPunktGroesse.StyleController = this.layoutControl1;
            this.but_ResetPunktGroesse.TabIndex = 17;
            this.but_ResetPunktGroesse.Click += new System.EventHandler(this.but_ResetPunktGroesse_Click);
            // 
            // textEdit_PunktGroesse
            // 
            this.textEdit_PunktGroesse.Location = new System.Drawing.Point(111, 262);
            this.textEdit_PunktGroesse.Name = "textEdit_PunktGroesse";
            this.textEdit_PunktGroesse.Properties.Mask.EditMask = "";
            this.textEdit_PunktGroesse.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textEdit_PunktGroesse.Size = new System.Drawing.Size(205, 20);
            this.textEdit_PunktGroesse.StyleController = this.layoutControl1;
            this.textEdit_PunktGroesse.TabIndex = 16;
            this.textEdit_PunktGroesse.TextChanged += new System.EventHandler(this.textEdit_PunktGroesse_TextChanged);
            // 
            // but_ResetUmringColorPick
            // 
            this.but_ResetUmringColorPick.Location = new System.Drawing.Point(24, 167);
            this.but_ResetUmringColorPick.Name = "but_ResetUmringColorPick";
            this.but_ResetUmringColorPick.Size = new System.Drawing.Size(318, 22);
            this.but_ResetUmringColorPick.StyleController = this.layoutControl1;
            this.but_ResetUmringColorPick.TabIndex = 15;
            this.but_ResetUmringColorPick.Text = "";
            this.but_ResetUmringColorPick.Click += new System.EventHandler(this.but_ResetUmringColorPick_Click);
            // 
            // but_ResetTriangleColorPick
            // 
            this.but_ResetTriangleColorPick.Location = new System.Drawing.Point(24, 117);
            this.but_ResetTriangleColorPick.Name = "but_ResetTriangleColorPick";
            this.but_ResetTriangleColorPick.Size = new System.Drawing.Size(318, 22);
            this.but_ResetTriangleColorPick.StyleController = this.layoutControl1;
            this.but_ResetTriangleColorPick.TabIndex = 14;
            this.but_ResetTriangleColorPick.Text = "";
            this.but_ResetTriangleColorPick.Click += new System.EventHandler(this.but_ResetTriangleColorPick_Click);
            // 
            // but_Abort
            // 
            this.but_Abort.Location = new System.Drawing.Point(185, 475);
            this.but_Abort.Name = "but_Abort";
            this.but_Abort.Size = new System.Drawing.Size(157, 22);
            this.but_Abort.StyleController = this.layoutControl1;
            this.but_Abort.TabIndex = 13;
            this.but_Abort.Text = "";
            this.but_Abort.Click += new System.EventHandler(this.but_Abort_Click);
            // 
            // but_Okay
            // 
            this.but_Okay.Location = new System.Drawing.Point(24, 475);
            this.but_Okay.Name = "but_Okay";
            this.but_Okay.Size = new System.Drawing.Size(157, 22);
            this.but_Okay.StyleController = this.layoutControl1;
            this.but_Okay.TabIndex = 12;
            this.but_Okay.Text = "";
            this.but_Okay.Click += new System.EventHandler(this.but_Okay_Click);
            // 
            // comboBoxEdit_Koordinaten
            // 
            this.comboBoxEdit_Koordinaten.Location = new System.Drawing.Point(111, 406);
            this.comboBoxEdit_Koordinaten.Name = "comboBoxEdit_Koordinaten";
            this.comboBoxEdit_Koordinaten.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Koordinaten.Properties.CustomItemDisplayText += new DevExpress.XtraEditors.CustomItemDisplayTextEventHandler(this.comboBoxEdit_Properties_CustomItemDisplayText);
            this.comboBoxEdit_Koordinaten.Properties.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.comboBoxEdit_Properties_CustomDisplayText);
            this.comboBoxEdit_Koordinaten.Size = new System.Drawing.Size(231, 20);
            this.comboBoxEdit_Koordinaten.StyleController = this.layoutControl1;
            this.comboBoxEdit_Koordinaten.TabIndex = 11;
            // 
            // comboBoxEdit_Punktstil
            // 
            this.comboBoxEdit_Punktstil.Location = new System.Drawing.Point(111, 382);
            this.comboBoxEdit_Punktstil.Name = "comboBoxEdit_Punktstil";
            this.comboBoxEdit_Punktstil.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Punktstil.Properties.CustomItemDisplayText += new DevExpress.XtraEditors.CustomItemDisplayTextEventHandler(this.comboBoxEdit_Properties_CustomItemDisplayText);
            this.comboBoxEdit_Punktstil.Properties.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.comboBoxEdit_Properties_CustomDisplayText);
            this.comboBoxEdit_Punktstil.Size = new System.Drawing.Size(231, 20);
            this.comboBoxEdit_Punktstil.StyleController = this.layoutControl1;
            this.comboBoxEdit_Punktstil.TabIndex = 10;
            // 
            // comboBoxEdit_Punktcode
            // 
            this.comboBoxEdit_Punktcode.Location = new System.Drawing.Point(111, 358);
            this.comboBoxEdit_Punktcode.Name = "comboBoxEdit_Punktcode";
            this.comboBoxEdit_Punktcode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Punktcode.Properties.CustomItemDisplayText += new DevExpress.XtraEditors.CustomItemDisplayTextEventHandler(this.comboBoxEdit_Properties_CustomItemDisplayText);
            this.comboBoxEdit_Punktcode.Properties.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.comboBoxEdit_Properties_CustomDisplayText);
            this.comboBoxEdit_Punktcode.Size = new System.Drawing.Size(231, 20);
            this.comboBoxEdit_Punktcode.StyleController = this.layoutControl1;
            this.comboBoxEdit_Punktcode.TabIndex = 9;
            // 
            // comboBoxEdit_Punkthoehe
            // 
            this.comboBoxEdit_Punkthoehe.Location = new System.Drawing.Point(111, 334);
            this.comboBoxEdit_Punkthoehe.Name = "comboBoxEdit_Punkthoehe";
            this.comboBoxEdit_Punkthoehe.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Punkthoehe.Properties.CustomItemDisplayText += new DevExpress.XtraEditors.CustomItemDisplayTextEventHandler(this.comboBoxEdit_Properties_CustomItemDisplayText);
            this.comboBoxEdit_Punkthoehe.Properties.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.comboBoxEdit_Properties_CustomDisplayText);
            this.comboBoxEdit_Punkthoehe.Size = new System.Drawing.Size(231, 20);
            this.comboBoxEdit_Punkthoehe.StyleController = this.layoutControl1;
            this.comboBoxEdit_Punkthoehe.TabIndex = 8;
            // 
            // comboBoxEdit_Punktname
            // 
            this.comboBoxEdit_Punktname.Location = new System.Drawing.Point(111, 310);
            this.comboBoxEdit_Punktname.Name = "comboBoxEdit_Punktname";
            this.comboBoxEdit_Punktname.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Punktname.Properties.CustomItemDisplayText += new DevExpress.XtraEditors.CustomItemDisplayTextEventHandler(this.comboBoxEdit_Properties_CustomItemDisplayText);
            this.comboBoxEdit_Punktname.Properties.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.comboBoxEdit_Properties_CustomDisplayText);
            this.comboBoxEdit_Punktname.Size = new System.Drawing.Size(231, 20);
            this.comboBoxEdit_Punktname.StyleController = this.layoutControl1;
            this.comboBoxEdit_Punktname.TabIndex = 7;
            // 
            // comboBoxEdit_Anzeigeart
            // 
            this.comboBoxEdit_Anzeigeart.Location = new System.Drawing.Point(111, 193);
            this.comboBoxEdit_Anzeigeart.Name = "comboBoxEdit_Anzeigeart";
            this.comboBoxEdit_Anzeigeart.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Anzeigeart.Properties.CustomItemDisplayText += new DevExpress.XtraEditors.CustomItemDisplayTextEventHandler(this.comboBoxEdit_Properties_CustomItemDisplayText);
            this.comboBoxEdit_Anzeigeart.Properties.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.comboBoxEdit_Properties_CustomDisplayText);
            this.comboBoxEdit_Anzeigeart.Size = new System.Drawing.Size(231, 20);
            this.comboBoxEdit_Anzeigeart.StyleController = this.layoutControl1;
            this.comboBoxEdit_Anzeigeart.TabIndex = 6;
            // 
            // colorEdit_Dreieckfarbe
            // 
            this.colorEdit_Dreieckfarbe.EditValue = System.Drawing.Color.Empty;
            this.colorEdit_Dreieckfarbe.Location = new System.Drawing.Point(111, 93);
            this.colorEdit_Dreieckfarbe.Name = "colorEdit_Dreieckfarbe";
            this.colorEdit_Dreieckfarbe.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorEdit_Dreieckfarbe.Size = new System.Drawing.Size(231, 20);
            this.colorEdit_Dreieckfarbe.StyleController = this.layoutControl1;
            this.colorEdit_Dreieckfarbe.TabIndex = 4;
            this.colorEdit_Dreieckfarbe.Modified += new System.EventHandler(this.colorEdit_Dreieckfarbe_Modified);
            // 
            // colorEdit_Umringfarbe
            // 
            this.colorEdit_Umringfarbe.EditValue = System.Drawing.Color.Empty;
            this.colorEdit_Umringfarbe.Location = new System.Drawing.Point(111, 143);
            this.colorEdit_Umringfarbe.Name = "colorEdit_Umringfarbe";
            this.colorEdit_Umringfarbe.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorEdit_Umringfarbe.Size = new System.Drawing.Size(231, 20);
            this.colorEdit_Umringfarbe.StyleController = this.layoutControl1;
            this.colorEdit_Umringfarbe.TabIndex = 5;
            this.colorEdit_Umringfarbe.Modified += new System.EventHandler(this.colorEdit_Umringfarbe_Modified);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lcg_Darstellung,
            this.lcg_Punkte,
            this.lcg_Ausfuehren});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(366, 521);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lcg_Darstellung
            // 
            this.lcg_Darstellung.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lci__Dreieckfarbe,
            this.lci_Umringfarbe,
            this.lci_Anzeigeart,
            this.lci_ResetTriangleColorPick,
            this.lci_ResetumringColorPick,
            this.lci__DreieckName,
            this.lci_DreieckBeschriftungGroesse,
            this.lci_ResetDreieckBeschriftungGroesse});
            this.lcg_Darstellung.Location = new System.Drawing.Point(0, 0);
            this.lcg_Darstellung.Name = "lcg_Darstellung";
            this.lcg_Darstellung.Size = new System.Drawing.Size(346, 217);
            this.lcg_Darstellung.Text = "";
            // 
            // lci__Dreieckfarbe
            // 
            this.lci__Dreieckfarbe.Control = this.colorEdit_Dreieckfarbe;
            this.lci__Dreieckfarbe.Location = new System.Drawing.Point(0, 48);
            this.lci__Dreieckfarbe.Name = "lci__Dreieckfarbe";
            this.lci__Dreieckfarbe.Size = new System.Drawing.Size(322, 24);
            this.lci__Dreieckfarbe.Text = "";
            this.lci__Dreieckfarbe.TextSize = new System.Drawing.Size(75, 13);
            // 
            // lci_Umringfarbe
            // 
            this.lci_Umringfarbe.Control = this.colorEdit_Umringfarbe;
            this.lci_Umringfarbe.Location = new System.Drawing.Point(0, 98);
            this.lci_Umringfarbe.Name = "lci_Umringfarbe";
            this.lci_Umringfarbe.Size = new System.Drawing.Size(322, 24);
            this.lci_Umringfarbe.Text = "";
            this.lci_Umringfarbe.TextSize = new System.Drawing.Size(75, 13);
            // 
            // lci_Anzeigeart
            // 
            this.lci_Anzeigeart.Control = this.comboBoxEdit_Anzeigeart;
            this.lci_Anzeigeart.Location = new System.Drawing.Point(0, 148);
            this.lci_Anzeigeart.Name = "lci_Anzeigeart";
            this.lci_Anzeigeart.Size = new System.Drawing.Size(322, 24);
            this.lci_Anzeigeart.Text = "";
            this.lci_Anzeigeart.TextSize = new System.Drawing.Size(75, 13);
            // 
            // lci_ResetTriangleColorPick
            // 
            this.lci_ResetTriangleColorPick.Control = this.but_ResetTriangleColorPick;
            this.lci_ResetTriangleColorPick.Location = new System.Drawing.Point(0, 72);
            this.lci_ResetTriangleColorPick.Name = "lci_ResetTriangleColorPick";
            this.lci_ResetTriangleColorPick.Size = new System.Drawing.Size(322, 26);
            this.lci_ResetTriangleColorPick.TextSize = new System.Drawing.Size(0, 0);
            this.lci_ResetTriangleColorPick.TextVisible = false;
            this.lci_ResetTriangleColorPick.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lci_ResetumringColorPick
            // 
            this.lci_ResetumringColorPick.Control = this.but_ResetUmringColorPick;
            this.lci_ResetumringColorPick.Location = new System.Drawing.Point(0, 122);
            this.lci_ResetumringColorPick.Name = "lci_ResetumringColorPick";
            this.lci_ResetumringColorPick.Size = new System.Drawing.Size(322, 26);
            this.lci_ResetumringColorPick.TextSize = new System.Drawing.Size(0, 0);
            this.lci_ResetumringColorPick.TextVisible = false;
            this.lci_ResetumringColorPick.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lci__DreieckName
            // 
            this.lci__DreieckName.Control = this.comboBoxEdit_DreieckName;
            this.lci__DreieckName.Location = new System.Drawing.Point(0, 0);
            this.lci__DreieckName.Name = "lci__DreieckName";
            this.lci__DreieckName.Size = new System.Drawing.Size(322, 24);
            this.lci__DreieckName.Text = "";
            this.lci__DreieckName.TextSize = new System.Drawing.Size(75, 13);
            // 
            // lci_DreieckBeschriftungGroesse
            // 
            this.lci_DreieckBeschriftungGroesse.Control = this.textEdit_DreieckBeschriftungGroesse;
            this.lci_DreieckBeschriftungGroesse.Location = new System.Drawing.Point(0, 24);
            this.lci_DreieckBeschriftungGroesse.Name = "lci_DreieckBeschriftungGroesse";
            this.lci_DreieckBeschriftungGroesse.Size = new System.Drawing.Size(296, 24);
            this.lci_DreieckBeschriftungGroesse.Text = "";
            this.lci_DreieckBeschriftungGroesse.TextSize = new System.Drawing.Size(75, 13);
            // 
            // lci_ResetDreieckBeschriftungGroesse
            // 
            this.lci_ResetDreieckBeschriftungGroesse.Control = this.but_ResetDreieckBeschriftungGroesse;
            this.lci_ResetDreieckBeschriftungGroesse.Location = new System.Drawing.Point(296, 24);
            this.lci_ResetDreieckBeschriftungGroesse.MaxSize = new System.Drawing.Size(26, 24);
            this.lci_ResetDreieckBeschriftungGroesse.MinSize = new System.Drawing.Size(26, 24);
            this.lci_ResetDreieckBeschriftungGroesse.Name = "lci_ResetDreieckBeschriftungGroesse";
            this.lci_ResetDreieckBeschriftungGroesse.Size = new System.Drawing.Size(26, 24);
            this.lci_ResetDreieckBeschriftungGroesse.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lci_ResetDreieckBeschriftungGroesse.TextSize = new System.Drawing.Size(0, 0);
            this.lci_ResetDreieckBeschriftungGroesse.TextVisible = false;
            this.lci_ResetDreieckBeschriftungGroesse.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lcg_Punkte
            // 
            this.lcg_Punkte.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lci_Punktname,
            this.lci_Punkthoehe,
            this.lci_Punktcode,
            this.lci_Punktstil,
            this.lci_Koordinaten,
            this.lci_Punktgroesse,
            this.lci_ResetPunktGroesse,
            this.lci_PunktTextGroesse,
            this.lci_ResetPunktTextGroesse});
            this.lcg_Punkte.Location = new System.Drawing.Point(0, 217);
            this.lcg_Punkte.Name = "lcg_Punkte";
            this.lcg_Punkte.Size = new System.Drawing.Size(346, 213);
            this.lcg_Punkte.Text = "";
            // 
            // lci_Punktname
            // 
            this.lci_Punktname.Control = this.comboBoxEdit_Punktname;
            this.lci_Punktname.Location = new System.Drawing.Point(0, 48);
            this.lci_Punktname.Name = "lci_Punktname";
            this.lci_Punktname.Size = new System.Drawing.Size(322, 24);
            this.lci_Punktname.Text = "";
            this.lci_Punktname.TextSize = new System.Drawing.Size(75, 13);
            // 
            // lci_Punkthoehe
            // 
            this.lci_Punkthoehe.Control = this.comboBoxEdit_Punkthoehe;
            this.lci_Punkthoehe.Location = new System.Drawing.Point(0, 72);
            this.lci_Punkthoehe.Name = "lci_Punkthoehe";
            this.lci_Punkthoehe.Size = new System.Drawing.Size(322, 24);
            this.lci_Punkthoehe.Text = "";
            this.lci_Punkthoehe.TextSize = new System.Drawing.Size(75, 13);
            // 
            // lci_Punktcode
            // 
            this.lci_Punktcode.Control = this.comboBoxEdit_Punktcode;
            this.lci_Punktcode.Location = new System.Drawing.Point(0, 96);
            this.lci_Punktcode.Name = "lci_Punktcode";
            this.lci_Punktcode.Size = new System.Drawing.Size(322, 24);
            this.lci_Punktcode.Text = "";
            this.lci_Punktcode.TextSize = new System.Drawing.Size(75, 13);
            // 
            // lci_Punktstil
            // 
            this.lci_Punktstil.Control = this.comboBoxEdit_Punktstil;
            this.lci_Punktstil.Location = new System.Drawing.Point(0, 120);
            this.lci_Punktstil.Name = "lci_Punktstil";
            this.lci_Punktstil.Size = new System.Drawing.Size(322, 24);
            this.lci_Punktstil.Text = "";
            this.lci_Punktstil.TextSize = new System.Drawing.Size(75, 13);
            // 
            // lci_Koordinaten
            // 
            this.lci_Koordinaten.Control = this.comboBoxEdit_Koordinaten;
            this.lci_Koordinaten.Location = new System.Drawing.Point(0, 144);
            this.lci_Koordinaten.Name = "lci_Koordinaten";
            this.lci_Koordinaten.Size = new System.Drawing.Size(322, 24);
            this.lci_Koordinaten.Text = "";
            this.lci_Koordinaten.TextSize = new System.Drawing.Size(75, 13);
            // 
            // lci_Punktgroesse
            // 
            this.lci_Punktgroesse.Control = this.textEdit_PunktGroesse;
            this.lci_Punktgroesse.Location = new System.Drawing.Point(0, 0);
            this.lci_Punktgroesse.MaxSize = new System.Drawing.Size(0, 24);
            this.lci_Punktgroesse.MinSize = new System.Drawing.Size(132, 24);
            this.lci_Punktgroesse.Name = "lci_Punktgroesse";
            this.lci_Punktgroesse.Size = new System.Drawing.Size(296, 24);
            this.lci_Punktgroesse.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lci_Punktgroesse.Text = "";
            this.lci_Punktgroesse.TextSize = new System.Drawing.Size(75, 13);
            // 
            // lci_ResetPunktGroesse
            // 
            this.lci_ResetPunktGroesse.Control = this.but_ResetPunktGroesse;
            this.lci_ResetPunktGroesse.Location = new System.Drawing.Point(296, 0);
            this.lci_ResetPunktGroesse.MaxSize = new System.Drawing.Size(26, 24);
            this.lci_ResetPunktGroesse.MinSize = new System.Drawing.Size(26, 24);
            this.lci_ResetPunktGroesse.Name = "lci_ResetPunktGroesse";
            this.lci_ResetPunktGroesse.Size = new System.Drawing.Size(26, 24);
            this.lci_ResetPunktGroesse.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lci_ResetPunktGroesse.TextSize = new System.Drawing.Size(0, 0);
            this.lci_ResetPunktGroesse.TextVisible = false;
            this.lci_ResetPunktGroesse.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lci_PunktTextGroesse
            // 
            this.lci_PunktTextGroesse.Control = this.textEdit_PunktTextGroesse;
            this.lci_PunktTextGroesse.Location = new System.Drawing.Point(0, 24);
            this.lci_PunktTextGroesse.MaxSize = new System.Drawing.Size(0, 24);
            this.lci_PunktTextGroesse.MinSize = new System.Drawing.Size(132, 24);
            this.lci_PunktTextGroesse.Name = "lci_PunktTextGroesse";
            this.lci_PunktTextGroesse.Size = new System.Drawing.Size(296, 24);
            this.lci_PunktTextGroesse.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lci_PunktTextGroesse.Text = "";
            this.lci_PunktTextGroesse.TextSize = new System.Drawing.Size(75, 13);
            // 
            // lci_ResetPunktTextGroesse
            // 
            this.lci_ResetPunktTextGroesse.Control = this.but_ResetPunktTextGroesse;
            this.lci_ResetPunktTextGroesse.Location = new System.Drawing.Point(296, 24);
            this.lci_ResetPunktTextGroesse.MaxSize = new System.Drawing.Size(26, 24);
            this.lci_ResetPunktTextGroesse.MinSize = new System.Drawing.Size(26, 24);
            this.lci_ResetPunktTextGroesse.Name = "lci_ResetPunktTextGroesse";
            this.lci_ResetPunktTextGroesse.Size = new System.Drawing.Size(26, 24);
            this.lci_ResetPunktTextGroesse.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lci_ResetPunktTextGroesse.TextSize = new System.Drawing.Size(0, 0);
            this.lci_ResetPunktTextGroesse.TextVisible = false;
            this.lci_ResetPunktTextGroesse.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lcg_Ausfuehren
            // 
            this.lcg_Ausfuehren.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lci_but_Okay,
            this.lci_but_Abort});
            this.lcg_Ausfuehren.Location = new System.Drawing.Point(0, 430);
            this.lcg_Ausfuehren.Name = "lcg_Ausfuehren";
            this.lcg_Ausfuehren.Size = new System.Drawing.Size(346, 71);
            this.lcg_Ausfuehren.Text = "";
            // 
            // lci_but_Okay
            // 
            this.lci_but_Okay.Control = this.but_Okay;
            this.lci_but_Okay.Location = new System.Drawing.Point(0, 0);
            this.lci_but_Okay.Name = "lci_but_Okay";
            this.lci_but_Okay.Size = new System.Drawing.Size(161, 26);
            this.lci_but_Okay.TextSize = new System.Drawing.Size(0, 0);
            this.lci_but_Okay.TextVisible = false;
            // 
            // lci_but_Abort
            // 
            this.lci_but_Abort.Control = this.but_Abort;
            this.lci_but_Abort.Location = new System.Drawing.Point(161, 0);
            this.lci_but_Abort.Name = "lci_but_Abort";
            this.lci_but_Abort.Size = new System.Drawing.Size(161, 26);
            this.lci_but_Abort.TextSize = new System.Drawing.Size(0, 0);
            this.lci_but_Abort.TextVisible = false;
            // 
            // xctrlChangeObjectDataDGM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "xctrlChangeObjectDataDGM";
            this.Size = new System.Drawing.Size(383, 513);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_DreieckBeschriftungGroesse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_DreieckName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_PunktTextGroesse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_PunktGroesse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Koordinaten.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Punktstil.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Punktcode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Punkthoehe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Punktname.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Anzeigeart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEdit_Dreieckfarbe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEdit_Umringfarbe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcg_Darstellung)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci__Dreieckfarbe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_Umringfarbe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_Anzeigeart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_ResetTriangleColorPick)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_ResetumringColorPick)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci__DreieckName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_DreieckBeschriftungGroesse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_ResetDreieckBeschriftungGroesse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcg_Punkte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_Punktname)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_Punkthoehe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_Punktcode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_Punktstil)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_Koordinaten)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_Punktgroesse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_ResetPunktGroesse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_PunktTextGroesse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_ResetPunktTextGroesse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcg_Ausfuehren)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_but_Okay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_but_Abort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.behaviorManager1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Koordinaten;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Punktstil;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Punktcode;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Punkthoehe;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Punktname;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Anzeigeart;
        private DevExpress.XtraLayout.LayoutControlGroup lcg_Darstellung;
        private DevExpress.XtraLayout.LayoutControlItem lci__Dreieckfarbe;
        private DevExpress.XtraLayout.LayoutControlItem lci_Umringfarbe;
        private DevExpress.XtraLayout.LayoutControlItem lci_Anzeigeart;
        private DevExpress.XtraLayout.LayoutControlGroup lcg_Punkte;
        private DevExpress.XtraLayout.LayoutControlItem lci_Punktname;
        private DevExpress.XtraLayout.LayoutControlItem lci_Punkthoehe;
        private DevExpress.XtraLayout.LayoutControlItem lci_Punktcode;
        private DevExpress.XtraLayout.LayoutControlItem lci_Punktstil;
        private DevExpress.XtraLayout.LayoutControlItem lci_Koordinaten;
        private DevExpress.XtraEditors.SimpleButton but_Abort;
        private DevExpress.XtraEditors.SimpleButton but_Okay;
        private DevExpress.XtraLayout.LayoutControlGroup lcg_Ausfuehren;
        private DevExpress.XtraLayout.LayoutControlItem lci_but_Okay;
        private DevExpress.XtraLayout.LayoutControlItem lci_but_Abort;
        private DevExpress.XtraEditors.SimpleButton but_ResetTriangleColorPick;
        private DevExpress.XtraLayout.LayoutControlItem lci_ResetTriangleColorPick;
        private DevExpress.XtraEditors.ColorEdit colorEdit_Dreieckfarbe;
        private DevExpress.XtraEditors.ColorEdit colorEdit_Umringfarbe;
        private DevExpress.XtraEditors.SimpleButton but_ResetUmringColorPick;
        private DevExpress.XtraLayout.LayoutControlItem lci_ResetumringColorPick;
        private DevExpress.XtraEditors.SimpleButton but_ResetPunktGroesse;
        private DevExpress.XtraEditors.TextEdit textEdit_PunktGroesse;
        private DevExpress.XtraLayout.LayoutControlItem lci_Punktgroesse;
        private DevExpress.XtraLayout.LayoutControlItem lci_ResetPunktGroesse;
        private DevExpress.Utils.Behaviors.BehaviorManager behaviorManager1;
        private DevExpress.XtraEditors.SimpleButton but_ResetPunktTextGroesse;
        private DevExpress.XtraEditors.TextEdit textEdit_PunktTextGroesse;
        private DevExpress.XtraLayout.LayoutControlItem lci_PunktTextGroesse;
        private DevExpress.XtraLayout.LayoutControlItem lci_ResetPunktTextGroesse;
        private DevExpress.XtraEditors.TextEdit textEdit_DreieckBeschriftungGroesse;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_DreieckName;
        private DevExpress.XtraLayout.LayoutControlItem lci__DreieckName;
        private DevExpress.XtraLayout.LayoutControlItem lci_DreieckBeschriftungGroesse;
        private DevExpress.XtraEditors.SimpleButton but_ResetDreieckBeschriftungGroesse;
        private DevExpress.XtraLayout.LayoutControlItem lci_ResetDreieckBeschriftungGroesse;
    }
}
