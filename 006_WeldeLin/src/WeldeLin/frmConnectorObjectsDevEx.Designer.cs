namespace WeldeLin
{
    partial class frmConnectorObjectsDevEx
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

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.buttonAdd = new DevExpress.XtraEditors.SimpleButton();
            this.propertyGridObj = new DevExpress.XtraVerticalGrid.PropertyGridControl();
            this.listBoxObj = new DevExpress.XtraEditors.ListBoxControl();
            this.checkBoxExtra = new DevExpress.XtraEditors.CheckEdit();
            this.checkBoxCrossing = new DevExpress.XtraEditors.CheckEdit();
            this.buttonSave = new DevExpress.XtraEditors.SimpleButton();
            this.buttonOZChange = new DevExpress.XtraEditors.SimpleButton();
            this.buttonDel = new DevExpress.XtraEditors.SimpleButton();
            this.buttonOZIn = new DevExpress.XtraEditors.SimpleButton();
            this.buttonOzOut = new DevExpress.XtraEditors.SimpleButton();
            this.buttonPickStat = new DevExpress.XtraEditors.SimpleButton();
            this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.textBoxOzIn = new DevExpress.XtraEditors.TextEdit();
            this.textBoxWidth = new DevExpress.XtraEditors.TextEdit();
            this.textBoxThick = new DevExpress.XtraEditors.TextEdit();
            this.textBoxAngle = new DevExpress.XtraEditors.TextEdit();
            this.textBoxDepth = new DevExpress.XtraEditors.TextEdit();
            this.textBoxOzOut = new DevExpress.XtraEditors.TextEdit();
            this.textBoxExtR = new DevExpress.XtraEditors.TextEdit();
            this.textBoxExtL = new DevExpress.XtraEditors.TextEdit();
            this.textBoxStat = new DevExpress.XtraEditors.TextEdit();
            this.textBoxDescr = new DevExpress.XtraEditors.TextEdit();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemOZAusbau = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemOZEinbau = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemOZAusbauButton = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemOZEinbauButton = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(layoutControl1)).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGridObj)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxObj)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxExtra.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxCrossing.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxOzIn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxThick.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxAngle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxDepth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxOzOut.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxExtR.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxExtL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxStat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxDescr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOZAusbau)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOZEinbau)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOZAusbauButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOZEinbauButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.AllowCustomization = false;
            layoutControl1.Controls.Add(this.buttonAdd);
            layoutControl1.Controls.Add(this.propertyGridObj);
            layoutControl1.Controls.Add(this.listBoxObj);
            layoutControl1.Controls.Add(this.checkBoxExtra);
            layoutControl1.Controls.Add(this.checkBoxCrossing);
            layoutControl1.Controls.Add(this.buttonSave);
            layoutControl1.Controls.Add(this.buttonOZChange);
            layoutControl1.Controls.Add(this.buttonDel);
            layoutControl1.Controls.Add(this.buttonOZIn);
            layoutControl1.Controls.Add(this.buttonOzOut);
            layoutControl1.Controls.Add(this.buttonPickStat);
            layoutControl1.Controls.Add(this.buttonCancel);
            layoutControl1.Controls.Add(this.textBoxOzIn);
            layoutControl1.Controls.Add(this.textBoxWidth);
            layoutControl1.Controls.Add(this.textBoxThick);
            layoutControl1.Controls.Add(this.textBoxAngle);
            layoutControl1.Controls.Add(this.textBoxDepth);
            layoutControl1.Controls.Add(this.textBoxOzOut);
            layoutControl1.Controls.Add(this.textBoxExtR);
            layoutControl1.Controls.Add(this.textBoxExtL);
            layoutControl1.Controls.Add(this.textBoxStat);
            layoutControl1.Controls.Add(this.textBoxDescr);
            layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(870, -897, 650, 400);
            layoutControl1.Root = Root;
            layoutControl1.Size = new System.Drawing.Size(561, 444);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // buttonAdd
            // 
            this.buttonAdd.Location = new System.Drawing.Point(24, 191);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(174, 22);
            this.buttonAdd.StyleController = layoutControl1;
            this.buttonAdd.TabIndex = 25;
            this.buttonAdd.Text = "Hinzufügen neu";
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // propertyGridObj
            // 
            this.propertyGridObj.Cursor = System.Windows.Forms.Cursors.Default;
            this.propertyGridObj.Location = new System.Drawing.Point(24, 217);
            this.propertyGridObj.Name = "propertyGridObj";
            this.propertyGridObj.OptionsView.AllowReadOnlyRowAppearance = DevExpress.Utils.DefaultBoolean.True;
            this.propertyGridObj.Size = new System.Drawing.Size(254, 148);
            this.propertyGridObj.TabIndex = 24;
            // 
            // listBoxObj
            // 
            this.listBoxObj.Location = new System.Drawing.Point(282, 217);
            this.listBoxObj.Name = "listBoxObj";
            this.listBoxObj.Size = new System.Drawing.Size(255, 148);
            this.listBoxObj.StyleController = layoutControl1;
            this.listBoxObj.TabIndex = 23;
            this.listBoxObj.SelectedIndexChanged += new System.EventHandler(this.listBoxObj_SelectedIndexChanged);
            // 
            // checkBoxExtra
            // 
            this.checkBoxExtra.Location = new System.Drawing.Point(282, 132);
            this.checkBoxExtra.Name = "checkBoxExtra";
            this.checkBoxExtra.Properties.Caption = "Anlagen nach RuNK für Los 2 erfordern Zulage";
            this.checkBoxExtra.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgToggle1;
            this.checkBoxExtra.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkBoxExtra.Size = new System.Drawing.Size(267, 22);
            this.checkBoxExtra.StyleController = layoutControl1;
            this.checkBoxExtra.TabIndex = 22;
            // 
            // checkBoxCrossing
            // 
            this.checkBoxCrossing.Location = new System.Drawing.Point(12, 132);
            this.checkBoxCrossing.Name = "checkBoxCrossing";
            this.checkBoxCrossing.Properties.Caption = "Objekt dient nur zur Querung";
            this.checkBoxCrossing.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgToggle1;
            this.checkBoxCrossing.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkBoxCrossing.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBoxCrossing.Size = new System.Drawing.Size(266, 22);
            this.checkBoxCrossing.StyleController = layoutControl1;
            this.checkBoxCrossing.TabIndex = 21;
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(12, 410);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(266, 22);
            this.buttonSave.StyleController = layoutControl1;
            this.buttonSave.TabIndex = 20;
            this.buttonSave.Text = "Übernehmen";
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonOZChange
            // 
            this.buttonOZChange.Location = new System.Drawing.Point(202, 191);
            this.buttonOZChange.Name = "buttonOZChange";
            this.buttonOZChange.Size = new System.Drawing.Size(168, 22);
            this.buttonOZChange.StyleController = layoutControl1;
            this.buttonOZChange.TabIndex = 19;
            this.buttonOZChange.Text = "Ändern";
            this.buttonOZChange.Click += new System.EventHandler(this.buttonOZChange_Click);
            // 
            // buttonDel
            // 
            this.buttonDel.Location = new System.Drawing.Point(374, 191);
            this.buttonDel.Name = "buttonDel";
            this.buttonDel.Size = new System.Drawing.Size(163, 22);
            this.buttonDel.StyleController = layoutControl1;
            this.buttonDel.TabIndex = 18;
            this.buttonDel.Text = "Löschen";
            this.buttonDel.Click += new System.EventHandler(this.buttonDel_Click);
            // 
            // buttonOZIn
            // 
            this.buttonOZIn.Location = new System.Drawing.Point(526, 108);
            this.buttonOZIn.Name = "buttonOZIn";
            this.buttonOZIn.Size = new System.Drawing.Size(23, 20);
            this.buttonOZIn.StyleController = layoutControl1;
            this.buttonOZIn.TabIndex = 17;
            this.buttonOZIn.Click += new System.EventHandler(this.buttonOZIn_Click);
            // 
            // buttonOzOut
            // 
            this.buttonOzOut.Location = new System.Drawing.Point(256, 108);
            this.buttonOzOut.Name = "buttonOzOut";
            this.buttonOzOut.Size = new System.Drawing.Size(22, 20);
            this.buttonOzOut.StyleController = layoutControl1;
            this.buttonOzOut.TabIndex = 16;
            this.buttonOzOut.Click += new System.EventHandler(this.buttonOzOut_Click);
            // 
            // buttonPickStat
            // 
            this.buttonPickStat.Location = new System.Drawing.Point(256, 36);
            this.buttonPickStat.Name = "buttonPickStat";
            this.buttonPickStat.Size = new System.Drawing.Size(22, 20);
            this.buttonPickStat.StyleController = layoutControl1;
            this.buttonPickStat.TabIndex = 15;
            this.buttonPickStat.Click += new System.EventHandler(this.buttonPickStat_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(282, 410);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(267, 22);
            this.buttonCancel.StyleController = layoutControl1;
            this.buttonCancel.TabIndex = 14;
            this.buttonCancel.Text = "Abbrechen";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // textBoxOzIn
            // 
            this.textBoxOzIn.Location = new System.Drawing.Point(389, 108);
            this.textBoxOzIn.Name = "textBoxOzIn";
            this.textBoxOzIn.Size = new System.Drawing.Size(133, 20);
            this.textBoxOzIn.StyleController = layoutControl1;
            this.textBoxOzIn.TabIndex = 13;
            // 
            // textBoxWidth
            // 
            this.textBoxWidth.Location = new System.Drawing.Point(389, 12);
            this.textBoxWidth.Name = "textBoxWidth";
            this.textBoxWidth.Size = new System.Drawing.Size(160, 20);
            this.textBoxWidth.StyleController = layoutControl1;
            this.textBoxWidth.TabIndex = 12;
            // 
            // textBoxThick
            // 
            this.textBoxThick.Location = new System.Drawing.Point(389, 36);
            this.textBoxThick.Name = "textBoxThick";
            this.textBoxThick.Properties.MaskSettings.Set("mask", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textBoxThick.Properties.MaskSettings.Set("MaskManagerSignature", "allowDecimal");
            this.textBoxThick.Properties.MaskSettings.Set("RegEx", "\\d{0,2},\\d{0,2}");
            this.textBoxThick.Properties.MaskSettings.Set("ValidateMaskValueOnEnterKeyPress", "true"); ;
            this.textBoxThick.Size = new System.Drawing.Size(160, 20);
            this.textBoxThick.StyleController = layoutControl1;
            this.textBoxThick.TabIndex = 11;
            // 
            // textBoxAngle
            // 
            this.textBoxAngle.Location = new System.Drawing.Point(389, 84);
            this.textBoxAngle.Name = "textBoxAngle";
            this.textBoxAngle.Properties.MaskSettings.Set("mask", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textBoxAngle.Properties.MaskSettings.Set("MaskManagerSignature", "allowDecimal");
            this.textBoxAngle.Properties.MaskSettings.Set("RegEx", "\\d{0,2},\\d{0,2}");
            this.textBoxAngle.Properties.MaskSettings.Set("ValidateMaskValueOnEnterKeyPress", "true"); ;
            this.textBoxAngle.Size = new System.Drawing.Size(160, 20);
            this.textBoxAngle.StyleController = layoutControl1;
            this.textBoxAngle.TabIndex = 10;
            // 
            // textBoxDepth
            // 
            this.textBoxDepth.Location = new System.Drawing.Point(389, 60);
            this.textBoxDepth.Name = "textBoxDepth";
            this.textBoxDepth.Properties.MaskSettings.Set("mask", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textBoxDepth.Properties.MaskSettings.Set("MaskManagerSignature", "allowDecimal");
            this.textBoxDepth.Properties.MaskSettings.Set("RegEx", "\\d{0,2},\\d{0,2}");
            this.textBoxDepth.Properties.MaskSettings.Set("ValidateMaskValueOnEnterKeyPress", "true"); ;
            this.textBoxDepth.Size = new System.Drawing.Size(160, 20);
            this.textBoxDepth.StyleController = layoutControl1;
            this.textBoxDepth.TabIndex = 9;
            // 
            // textBoxOzOut
            // 
            this.textBoxOzOut.Location = new System.Drawing.Point(119, 108);
            this.textBoxOzOut.Name = "textBoxOzOut";
            this.textBoxOzOut.Size = new System.Drawing.Size(133, 20);
            this.textBoxOzOut.StyleController = layoutControl1;
            this.textBoxOzOut.TabIndex = 8;
            // 
            // textBoxExtR
            // 
            this.textBoxExtR.Location = new System.Drawing.Point(119, 84);
            this.textBoxExtR.Name = "textBoxExtR";
            this.textBoxExtR.Properties.MaskSettings.Set("mask", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textBoxExtR.Properties.MaskSettings.Set("MaskManagerSignature", "allowDecimal");
            this.textBoxExtR.Properties.MaskSettings.Set("RegEx", "\\d{0,2},\\d{0,2}");
            this.textBoxExtR.Properties.MaskSettings.Set("ValidateMaskValueOnEnterKeyPress", "true"); ;
            this.textBoxExtR.Size = new System.Drawing.Size(159, 20);
            this.textBoxExtR.StyleController = layoutControl1;
            this.textBoxExtR.TabIndex = 7;
            // 
            // textBoxExtL
            // 
            this.textBoxExtL.Location = new System.Drawing.Point(119, 60);
            this.textBoxExtL.Name = "textBoxExtL";
            this.textBoxExtL.Properties.MaskSettings.Set("mask", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textBoxExtL.Properties.MaskSettings.Set("MaskManagerSignature", "allowDecimal");
            this.textBoxExtL.Properties.MaskSettings.Set("RegEx", "\\d{0,2},\\d{0,2}");
            this.textBoxExtL.Properties.MaskSettings.Set("ValidateMaskValueOnEnterKeyPress", "true"); ;
            this.textBoxExtL.Size = new System.Drawing.Size(159, 20);
            this.textBoxExtL.StyleController = layoutControl1;
            this.textBoxExtL.TabIndex = 6;
            // 
            // textBoxStat
            // 
            this.textBoxStat.Location = new System.Drawing.Point(119, 36);
            this.textBoxStat.Name = "textBoxStat";
            this.textBoxStat.Properties.MaskSettings.Set("mask", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textBoxStat.Properties.MaskSettings.Set("MaskManagerSignature", "allowDecimal");
            this.textBoxStat.Properties.MaskSettings.Set("RegEx", "\\d{0,2},\\d{0,2}");
            this.textBoxStat.Properties.MaskSettings.Set("ValidateMaskValueOnEnterKeyPress", "true");
            this.textBoxStat.Size = new System.Drawing.Size(133, 20);
            this.textBoxStat.StyleController = layoutControl1;
            this.textBoxStat.TabIndex = 5;
            // 
            // textBoxDescr
            // 
            this.textBoxDescr.Location = new System.Drawing.Point(119, 12);
            this.textBoxDescr.Name = "textBoxDescr";
            this.textBoxDescr.Size = new System.Drawing.Size(159, 20);
            this.textBoxDescr.StyleController = layoutControl1;
            this.textBoxDescr.TabIndex = 4;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem1, layoutControlItem2, layoutControlItem3, layoutControlItem4, this.layoutControlItemOZAusbau, layoutControlItem9, layoutControlItem8, layoutControlItem6, layoutControlItem7, this.layoutControlItemOZEinbau, layoutControlItem11, layoutControlItem12, this.layoutControlItemOZAusbauButton, this.layoutControlItemOZEinbauButton, this.layoutControlItem18, this.layoutControlItem19, this.layoutControlItem17, emptySpaceItem1, this.layoutControlGroup1 });
            Root.Name = "Root";
            Root.Size = new System.Drawing.Size(561, 444);
            Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = this.textBoxDescr;
            layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(270, 24);
            layoutControlItem1.Text = "Bezeichnung:";
            layoutControlItem1.TextSize = new System.Drawing.Size(95, 13);
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = this.textBoxStat;
            layoutControlItem2.Location = new System.Drawing.Point(0, 24);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(244, 24);
            layoutControlItem2.Text = "Station:";
            layoutControlItem2.TextSize = new System.Drawing.Size(95, 13);
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = this.textBoxExtL;
            layoutControlItem3.Location = new System.Drawing.Point(0, 48);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new System.Drawing.Size(270, 24);
            layoutControlItem3.Text = "Abrückung links:";
            layoutControlItem3.TextSize = new System.Drawing.Size(95, 13);
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = this.textBoxExtR;
            layoutControlItem4.Location = new System.Drawing.Point(0, 72);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new System.Drawing.Size(270, 24);
            layoutControlItem4.Text = "Abrückung rechts:";
            layoutControlItem4.TextSize = new System.Drawing.Size(95, 13);
            // 
            // layoutControlItemOZAusbau
            // 
            this.layoutControlItemOZAusbau.Control = this.textBoxOzOut;
            this.layoutControlItemOZAusbau.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItemOZAusbau.Name = "layoutControlItemOZAusbau";
            this.layoutControlItemOZAusbau.Size = new System.Drawing.Size(244, 24);
            this.layoutControlItemOZAusbau.Text = "Ordnungszahl Ausbau:";
            this.layoutControlItemOZAusbau.TextSize = new System.Drawing.Size(95, 13);
            // 
            // layoutControlItem9
            // 
            layoutControlItem9.Control = this.textBoxWidth;
            layoutControlItem9.Location = new System.Drawing.Point(270, 0);
            layoutControlItem9.Name = "layoutControlItem9";
            layoutControlItem9.Size = new System.Drawing.Size(271, 24);
            layoutControlItem9.Text = "Breite:";
            layoutControlItem9.TextSize = new System.Drawing.Size(95, 13);
            // 
            // layoutControlItem8
            // 
            layoutControlItem8.Control = this.textBoxThick;
            layoutControlItem8.Location = new System.Drawing.Point(270, 24);
            layoutControlItem8.Name = "layoutControlItem8";
            layoutControlItem8.Size = new System.Drawing.Size(271, 24);
            layoutControlItem8.Text = "Dicke:";
            layoutControlItem8.TextSize = new System.Drawing.Size(95, 13);
            // 
            // layoutControlItem6
            // 
            layoutControlItem6.Control = this.textBoxDepth;
            layoutControlItem6.Location = new System.Drawing.Point(270, 48);
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.Size = new System.Drawing.Size(271, 24);
            layoutControlItem6.Text = "Tiefe:";
            layoutControlItem6.TextSize = new System.Drawing.Size(95, 13);
            // 
            // layoutControlItem7
            // 
            layoutControlItem7.Control = this.textBoxAngle;
            layoutControlItem7.Location = new System.Drawing.Point(270, 72);
            layoutControlItem7.Name = "layoutControlItem7";
            layoutControlItem7.Size = new System.Drawing.Size(271, 24);
            layoutControlItem7.Text = "Winkel (0-100):";
            layoutControlItem7.TextSize = new System.Drawing.Size(95, 13);
            // 
            // layoutControlItemOZEinbau
            // 
            this.layoutControlItemOZEinbau.Control = this.textBoxOzIn;
            this.layoutControlItemOZEinbau.Location = new System.Drawing.Point(270, 96);
            this.layoutControlItemOZEinbau.Name = "layoutControlItemOZEinbau";
            this.layoutControlItemOZEinbau.Size = new System.Drawing.Size(244, 24);
            this.layoutControlItemOZEinbau.Text = "Ordnungszahl Einbau:";
            this.layoutControlItemOZEinbau.TextSize = new System.Drawing.Size(95, 13);
            // 
            // layoutControlItem11
            // 
            layoutControlItem11.Control = this.buttonCancel;
            layoutControlItem11.Location = new System.Drawing.Point(270, 398);
            layoutControlItem11.Name = "layoutControlItem11";
            layoutControlItem11.Size = new System.Drawing.Size(271, 26);
            layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem11.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            layoutControlItem12.Control = this.buttonPickStat;
            layoutControlItem12.Location = new System.Drawing.Point(244, 24);
            layoutControlItem12.Name = "layoutControlItem12";
            layoutControlItem12.Size = new System.Drawing.Size(26, 24);
            layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem12.TextVisible = false;
            // 
            // layoutControlItemOZAusbauButton
            // 
            this.layoutControlItemOZAusbauButton.Control = this.buttonOzOut;
            this.layoutControlItemOZAusbauButton.Location = new System.Drawing.Point(244, 96);
            this.layoutControlItemOZAusbauButton.Name = "layoutControlItemOZAusbauButton";
            this.layoutControlItemOZAusbauButton.Size = new System.Drawing.Size(26, 24);
            this.layoutControlItemOZAusbauButton.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemOZAusbauButton.TextVisible = false;
            // 
            // layoutControlItemOZEinbauButton
            // 
            this.layoutControlItemOZEinbauButton.Control = this.buttonOZIn;
            this.layoutControlItemOZEinbauButton.Location = new System.Drawing.Point(514, 96);
            this.layoutControlItemOZEinbauButton.Name = "layoutControlItemOZEinbauButton";
            this.layoutControlItemOZEinbauButton.Size = new System.Drawing.Size(27, 24);
            this.layoutControlItemOZEinbauButton.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemOZEinbauButton.TextVisible = false;
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.checkBoxCrossing;
            this.layoutControlItem18.Location = new System.Drawing.Point(0, 120);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new System.Drawing.Size(270, 26);
            this.layoutControlItem18.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem18.TextVisible = false;
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.checkBoxExtra;
            this.layoutControlItem19.Location = new System.Drawing.Point(270, 120);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Size = new System.Drawing.Size(271, 26);
            this.layoutControlItem19.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem19.TextVisible = false;
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.buttonSave;
            this.layoutControlItem17.Location = new System.Drawing.Point(0, 398);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(270, 26);
            this.layoutControlItem17.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem17.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.Location = new System.Drawing.Point(0, 369);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new System.Drawing.Size(541, 29);
            emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlItem20, this.layoutControlItem22, this.layoutControlItem16, this.layoutControlItem15, this.layoutControlItem21 });
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 146);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(541, 223);
            this.layoutControlGroup1.Text = "InfraObjekt";
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.Control = this.listBoxObj;
            this.layoutControlItem20.Location = new System.Drawing.Point(258, 26);
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Size = new System.Drawing.Size(259, 152);
            this.layoutControlItem20.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem20.TextVisible = false;
            // 
            // layoutControlItem22
            // 
            this.layoutControlItem22.Control = this.buttonAdd;
            this.layoutControlItem22.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem22.Name = "layoutControlItem22";
            this.layoutControlItem22.Size = new System.Drawing.Size(178, 26);
            this.layoutControlItem22.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem22.TextVisible = false;
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.buttonOZChange;
            this.layoutControlItem16.Location = new System.Drawing.Point(178, 0);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(172, 26);
            this.layoutControlItem16.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem16.TextVisible = false;
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.buttonDel;
            this.layoutControlItem15.Location = new System.Drawing.Point(350, 0);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(167, 26);
            this.layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem15.TextVisible = false;
            // 
            // layoutControlItem21
            // 
            this.layoutControlItem21.Control = this.propertyGridObj;
            this.layoutControlItem21.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem21.Name = "layoutControlItem21";
            this.layoutControlItem21.Size = new System.Drawing.Size(258, 152);
            this.layoutControlItem21.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem21.TextVisible = false;
            // 
            // frmConnectorObjectsDevEx
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(561, 444);
            Controls.Add(layoutControl1);
            Name = "frmConnectorObjectsDevEx";
            Text = "Infra-Objekt Eigenschaften";
            TopMost = true;
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(frmConnectorObjects_FormClosing);
            Load += new System.EventHandler(frmConnectorObjects_Load);
            ((System.ComponentModel.ISupportInitialize)(layoutControl1)).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.propertyGridObj)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxObj)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxExtra.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxCrossing.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxOzIn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxThick.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxAngle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxDepth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxOzOut.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxExtR.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxExtL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxStat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxDescr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOZAusbau)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOZEinbau)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOZAusbauButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOZEinbauButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).EndInit();
            ResumeLayout(false);

        }

        #endregion
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.TextEdit textBoxDescr;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.TextEdit textBoxWidth;
        private DevExpress.XtraEditors.TextEdit textBoxThick;
        private DevExpress.XtraEditors.TextEdit textBoxAngle;
        private DevExpress.XtraEditors.TextEdit textBoxDepth;
        private DevExpress.XtraEditors.TextEdit textBoxOzOut;
        private DevExpress.XtraEditors.TextEdit textBoxExtR;
        private DevExpress.XtraEditors.TextEdit textBoxExtL;
        private DevExpress.XtraEditors.TextEdit textBoxStat;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemOZAusbau;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraEditors.SimpleButton buttonPickStat;
        private DevExpress.XtraEditors.SimpleButton buttonCancel;
        private DevExpress.XtraEditors.TextEdit textBoxOzIn;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemOZEinbau;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraEditors.CheckEdit checkBoxExtra;
        private DevExpress.XtraEditors.CheckEdit checkBoxCrossing;
        private DevExpress.XtraEditors.SimpleButton buttonSave;
        private DevExpress.XtraEditors.SimpleButton buttonOzOut;
        private DevExpress.XtraEditors.SimpleButton buttonOZIn;
        private DevExpress.XtraEditors.SimpleButton buttonOZChange;
        private DevExpress.XtraEditors.SimpleButton buttonDel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemOZAusbauButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemOZEinbauButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraVerticalGrid.PropertyGridControl propertyGridObj;
        private DevExpress.XtraEditors.ListBoxControl listBoxObj;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraEditors.SimpleButton buttonAdd;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
    }
}
