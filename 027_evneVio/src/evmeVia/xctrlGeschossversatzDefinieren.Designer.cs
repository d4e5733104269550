namespace evmeVia
{
    partial class xctrlGeschossversatzDefinieren
    {
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code
        private void InitializeComponent()
        {
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            labelControlBodenstaerke_Unit = new DevExpress.XtraEditors.LabelControl();
            textEditBodenstaerke = new DevExpress.XtraEditors.TextEdit();
            comboBoxEditVersatzmethode = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEditVersatzrichtung = new DevExpress.XtraEditors.ComboBoxEdit();
            xtraTabControlLayerDef = new DevExpress.XtraTab.XtraTabControl();
            xtraTabPageBoden = new DevExpress.XtraTab.XtraTabPage();
            layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            xctrlLayerSelectionDecke = new xctrlLayerSelection();
            layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            lc_xctrlLayerSelectionDecke = new DevExpress.XtraLayout.LayoutControlItem();
            xtraTabPageMauerwerk = new DevExpress.XtraTab.XtraTabPage();
            layoutControl3 = new DevExpress.XtraLayout.LayoutControl();
            xctrlLayerSelectionMauerwerk = new xctrlLayerSelection();
            layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            lc_xctrlLayerSelectionMauerwerk = new DevExpress.XtraLayout.LayoutControlItem();
            labelControlHoehenversatz_Unit = new DevExpress.XtraEditors.LabelControl();
            simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            textEditHoehenversatz = new DevExpress.XtraEditors.TextEdit();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            lc_textEditHoehenversatz = new DevExpress.XtraLayout.LayoutControlItem();
            lc_simpleButtonOK = new DevExpress.XtraLayout.LayoutControlItem();
            lc_labelControlHoehenversatz_Unit = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            lc_xtraTabControlLayerDef = new DevExpress.XtraLayout.LayoutControlItem();
            lc_comboBoxEditVersatzrichtung = new DevExpress.XtraLayout.LayoutControlItem();
            lc_comboBoxEditVersatzmethode = new DevExpress.XtraLayout.LayoutControlItem();
            lc_textEditBodenstaerke = new DevExpress.XtraLayout.LayoutControlItem();
            lc_labelControlBodenstaerke_Unit = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(layoutControl1)).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(textEditBodenstaerke.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(comboBoxEditVersatzmethode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(comboBoxEditVersatzrichtung.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xtraTabControlLayerDef)).BeginInit();
            xtraTabControlLayerDef.SuspendLayout();
            xtraTabPageBoden.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(layoutControl2)).BeginInit();
            layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lc_xctrlLayerSelectionDecke)).BeginInit();
            xtraTabPageMauerwerk.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(layoutControl3)).BeginInit();
            layoutControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lc_xctrlLayerSelectionMauerwerk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textEditHoehenversatz.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lc_textEditHoehenversatz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lc_simpleButtonOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lc_labelControlHoehenversatz_Unit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lc_xtraTabControlLayerDef)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lc_comboBoxEditVersatzrichtung)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lc_comboBoxEditVersatzmethode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lc_textEditBodenstaerke)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lc_labelControlBodenstaerke_Unit)).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.AllowCustomization = false;
            layoutControl1.Controls.Add(labelControlBodenstaerke_Unit);
            layoutControl1.Controls.Add(textEditBodenstaerke);
            layoutControl1.Controls.Add(comboBoxEditVersatzmethode);
            layoutControl1.Controls.Add(comboBoxEditVersatzrichtung);
            layoutControl1.Controls.Add(xtraTabControlLayerDef);
            layoutControl1.Controls.Add(labelControlHoehenversatz_Unit);
            layoutControl1.Controls.Add(simpleButtonOK);
            layoutControl1.Controls.Add(textEditHoehenversatz);
            layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = layoutControlGroup1;
            layoutControl1.Size = new System.Drawing.Size(327, 592);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // labelControlBodenstaerke_Unit
            // 
            labelControlBodenstaerke_Unit.Location = new System.Drawing.Point(292, 84);
            labelControlBodenstaerke_Unit.Name = "labelControlBodenstaerke_Unit";
            labelControlBodenstaerke_Unit.Size = new System.Drawing.Size(23, 20);
            labelControlBodenstaerke_Unit.StyleController = layoutControl1;
            labelControlBodenstaerke_Unit.TabIndex = 15;
            labelControlBodenstaerke_Unit.Text = "m";
            // 
            // textEditBodenstaerke
            // 
            textEditBodenstaerke.EditValue = "0";
            textEditBodenstaerke.Location = new System.Drawing.Point(97, 84);
            textEditBodenstaerke.Name = "textEditBodenstaerke";
            textEditBodenstaerke.Properties.ReadOnly = true;
            textEditBodenstaerke.Size = new System.Drawing.Size(191, 20);
            textEditBodenstaerke.StyleController = layoutControl1;
            textEditBodenstaerke.TabIndex = 14;
            // 
            // comboBoxEditVersatzmethode
            // 
            comboBoxEditVersatzmethode.EditValue = "Mauerwerksversatz";
            comboBoxEditVersatzmethode.Location = new System.Drawing.Point(97, 12);
            comboBoxEditVersatzmethode.Name = "comboBoxEditVersatzmethode";
            comboBoxEditVersatzmethode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            comboBoxEditVersatzmethode.Properties.Items.AddRange(new object[] {
            "Mauerwerksversatz",
            "Bodenversatz"});
            comboBoxEditVersatzmethode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEditVersatzmethode.Size = new System.Drawing.Size(218, 20);
            comboBoxEditVersatzmethode.StyleController = layoutControl1;
            comboBoxEditVersatzmethode.TabIndex = 13;
            comboBoxEditVersatzmethode.SelectedIndexChanged += new System.EventHandler(comboBoxEditVersatzmethode_SelectedIndexChanged);
            // 
            // comboBoxEditVersatzrichtung
            // 
            comboBoxEditVersatzrichtung.EditValue = "Nach oben";
            comboBoxEditVersatzrichtung.Location = new System.Drawing.Point(97, 36);
            comboBoxEditVersatzrichtung.Name = "comboBoxEditVersatzrichtung";
            comboBoxEditVersatzrichtung.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            comboBoxEditVersatzrichtung.Properties.Items.AddRange(new object[] {
            "Nach oben",
            "Nach unten"});
            comboBoxEditVersatzrichtung.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEditVersatzrichtung.Size = new System.Drawing.Size(218, 20);
            comboBoxEditVersatzrichtung.StyleController = layoutControl1;
            comboBoxEditVersatzrichtung.TabIndex = 12;
            comboBoxEditVersatzrichtung.SelectedIndexChanged += new System.EventHandler(comboBoxEditVersatzrichtung_SelectedIndexChanged);
            // 
            // xtraTabControlLayerDef
            // 
            xtraTabControlLayerDef.Location = new System.Drawing.Point(24, 138);
            xtraTabControlLayerDef.Name = "xtraTabControlLayerDef";
            xtraTabControlLayerDef.SelectedTabPage = xtraTabPageBoden;
            xtraTabControlLayerDef.Size = new System.Drawing.Size(279, 262);
            xtraTabControlLayerDef.TabIndex = 11;
            xtraTabControlLayerDef.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            xtraTabPageBoden,
            xtraTabPageMauerwerk});
            // 
            // xtraTabPageBoden
            // 
            xtraTabPageBoden.Controls.Add(layoutControl2);
            xtraTabPageBoden.Name = "xtraTabPageBoden";
            xtraTabPageBoden.PageVisible = false;
            xtraTabPageBoden.Size = new System.Drawing.Size(273, 234);
            xtraTabPageBoden.Text = "Boden";
            // 
            // layoutControl2
            // 
            layoutControl2.Controls.Add(xctrlLayerSelectionDecke);
            layoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl2.Location = new System.Drawing.Point(0, 0);
            layoutControl2.Name = "layoutControl2";
            layoutControl2.Root = layoutControlGroup4;
            layoutControl2.Size = new System.Drawing.Size(273, 234);
            layoutControl2.TabIndex = 9;
            layoutControl2.Text = "layoutControl2";
            // 
            // xctrlLayerSelectionDecke
            // 
            xctrlLayerSelectionDecke.Location = new System.Drawing.Point(2, 2);
            xctrlLayerSelectionDecke.Name = "xctrlLayerSelectionDecke";
            xctrlLayerSelectionDecke.Size = new System.Drawing.Size(269, 230);
            xctrlLayerSelectionDecke.TabIndex = 4;
            // 
            // layoutControlGroup4
            // 
            layoutControlGroup4.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup4.GroupBordersVisible = false;
            layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            lc_xctrlLayerSelectionDecke});
            layoutControlGroup4.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup4.Name = "layoutControlGroup4";
            layoutControlGroup4.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlGroup4.Size = new System.Drawing.Size(273, 234);
            layoutControlGroup4.TextVisible = false;
            // 
            // lc_xctrlLayerSelectionDecke
            // 
            lc_xctrlLayerSelectionDecke.Control = xctrlLayerSelectionDecke;
            lc_xctrlLayerSelectionDecke.Location = new System.Drawing.Point(0, 0);
            lc_xctrlLayerSelectionDecke.Name = "lc_xctrlLayerSelectionDecke";
            lc_xctrlLayerSelectionDecke.Size = new System.Drawing.Size(273, 234);
            lc_xctrlLayerSelectionDecke.TextSize = new System.Drawing.Size(0, 0);
            lc_xctrlLayerSelectionDecke.TextVisible = false;
            // 
            // xtraTabPageMauerwerk
            // 
            xtraTabPageMauerwerk.Controls.Add(layoutControl3);
            xtraTabPageMauerwerk.Name = "xtraTabPageMauerwerk";
            xtraTabPageMauerwerk.Size = new System.Drawing.Size(273, 234);
            xtraTabPageMauerwerk.Text = "Mauerwerk";
            // 
            // layoutControl3
            // 
            layoutControl3.Controls.Add(xctrlLayerSelectionMauerwerk);
            layoutControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl3.Location = new System.Drawing.Point(0, 0);
            layoutControl3.Name = "layoutControl3";
            layoutControl3.Root = layoutControlGroup5;
            layoutControl3.Size = new System.Drawing.Size(273, 234);
            layoutControl3.TabIndex = 0;
            layoutControl3.Text = "layoutControl3";
            // 
            // xctrlLayerSelectionMauerwerk
            // 
            xctrlLayerSelectionMauerwerk.Location = new System.Drawing.Point(2, 2);
            xctrlLayerSelectionMauerwerk.Name = "xctrlLayerSelectionMauerwerk";
            xctrlLayerSelectionMauerwerk.Size = new System.Drawing.Size(269, 230);
            xctrlLayerSelectionMauerwerk.TabIndex = 8;
            // 
            // layoutControlGroup5
            // 
            layoutControlGroup5.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup5.GroupBordersVisible = false;
            layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            lc_xctrlLayerSelectionMauerwerk});
            layoutControlGroup5.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup5.Name = "layoutControlGroup5";
            layoutControlGroup5.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlGroup5.Size = new System.Drawing.Size(273, 234);
            layoutControlGroup5.TextVisible = false;
            // 
            // lc_xctrlLayerSelectionMauerwerk
            // 
            lc_xctrlLayerSelectionMauerwerk.Control = xctrlLayerSelectionMauerwerk;
            lc_xctrlLayerSelectionMauerwerk.Location = new System.Drawing.Point(0, 0);
            lc_xctrlLayerSelectionMauerwerk.Name = "lc_xctrlLayerSelectionMauerwerk";
            lc_xctrlLayerSelectionMauerwerk.Size = new System.Drawing.Size(273, 234);
            lc_xctrlLayerSelectionMauerwerk.TextSize = new System.Drawing.Size(0, 0);
            lc_xctrlLayerSelectionMauerwerk.TextVisible = false;
            // 
            // labelControlHoehenversatz_Unit
            // 
            labelControlHoehenversatz_Unit.Location = new System.Drawing.Point(292, 60);
            labelControlHoehenversatz_Unit.Name = "labelControlHoehenversatz_Unit";
            labelControlHoehenversatz_Unit.Size = new System.Drawing.Size(23, 20);
            labelControlHoehenversatz_Unit.StyleController = layoutControl1;
            labelControlHoehenversatz_Unit.TabIndex = 7;
            labelControlHoehenversatz_Unit.Text = "m";
            // 
            // simpleButtonOK
            // 
            simpleButtonOK.Location = new System.Drawing.Point(12, 416);
            simpleButtonOK.Name = "simpleButtonOK";
            simpleButtonOK.Size = new System.Drawing.Size(303, 22);
            simpleButtonOK.StyleController = layoutControl1;
            simpleButtonOK.TabIndex = 6;
            simpleButtonOK.Text = "Geschossversatz erzeugen";
            simpleButtonOK.Click += new System.EventHandler(simpleButtonOK_Click);
            // 
            // textEditHoehenversatz
            // 
            textEditHoehenversatz.EditValue = "0";
            textEditHoehenversatz.Location = new System.Drawing.Point(97, 60);
            textEditHoehenversatz.Name = "textEditHoehenversatz";
            textEditHoehenversatz.Size = new System.Drawing.Size(191, 20);
            textEditHoehenversatz.StyleController = layoutControl1;
            textEditHoehenversatz.TabIndex = 4;
            textEditHoehenversatz.EditValueChanged += new System.EventHandler(textEditHoehenversatz_EditValueChanged);
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            lc_textEditHoehenversatz,
            lc_simpleButtonOK,
            lc_labelControlHoehenversatz_Unit,
            emptySpaceItem1,
            layoutControlGroup2,
            lc_comboBoxEditVersatzrichtung,
            lc_comboBoxEditVersatzmethode,
            lc_textEditBodenstaerke,
            lc_labelControlBodenstaerke_Unit});
            layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup1.Name = "Root";
            layoutControlGroup1.Size = new System.Drawing.Size(327, 592);
            layoutControlGroup1.TextVisible = false;
            // 
            // lc_textEditHoehenversatz
            // 
            lc_textEditHoehenversatz.Control = textEditHoehenversatz;
            lc_textEditHoehenversatz.Location = new System.Drawing.Point(0, 48);
            lc_textEditHoehenversatz.Name = "lc_textEditHoehenversatz";
            lc_textEditHoehenversatz.Size = new System.Drawing.Size(280, 24);
            lc_textEditHoehenversatz.Text = "Höhenversatz";
            lc_textEditHoehenversatz.TextSize = new System.Drawing.Size(82, 13);
            // 
            // lc_simpleButtonOK
            // 
            lc_simpleButtonOK.Control = simpleButtonOK;
            lc_simpleButtonOK.Location = new System.Drawing.Point(0, 404);
            lc_simpleButtonOK.Name = "lc_simpleButtonOK";
            lc_simpleButtonOK.Size = new System.Drawing.Size(307, 26);
            lc_simpleButtonOK.TextSize = new System.Drawing.Size(0, 0);
            lc_simpleButtonOK.TextVisible = false;
            // 
            // lc_labelControlHoehenversatz_Unit
            // 
            lc_labelControlHoehenversatz_Unit.Control = labelControlHoehenversatz_Unit;
            lc_labelControlHoehenversatz_Unit.Location = new System.Drawing.Point(280, 48);
            lc_labelControlHoehenversatz_Unit.MaxSize = new System.Drawing.Size(27, 0);
            lc_labelControlHoehenversatz_Unit.MinSize = new System.Drawing.Size(27, 17);
            lc_labelControlHoehenversatz_Unit.Name = "lc_labelControlHoehenversatz_Unit";
            lc_labelControlHoehenversatz_Unit.Size = new System.Drawing.Size(27, 24);
            lc_labelControlHoehenversatz_Unit.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            lc_labelControlHoehenversatz_Unit.TextSize = new System.Drawing.Size(0, 0);
            lc_labelControlHoehenversatz_Unit.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.Location = new System.Drawing.Point(0, 430);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new System.Drawing.Size(307, 142);
            emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroup2
            // 
            layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            lc_xtraTabControlLayerDef});
            layoutControlGroup2.Location = new System.Drawing.Point(0, 96);
            layoutControlGroup2.Name = "layoutControlGroup2";
            layoutControlGroup2.Size = new System.Drawing.Size(307, 308);
            layoutControlGroup2.Text = "Layerdefinition";
            // 
            // lc_xtraTabControlLayerDef
            // 
            lc_xtraTabControlLayerDef.Control = xtraTabControlLayerDef;
            lc_xtraTabControlLayerDef.Location = new System.Drawing.Point(0, 0);
            lc_xtraTabControlLayerDef.Name = "lc_xtraTabControlLayerDef";
            lc_xtraTabControlLayerDef.Size = new System.Drawing.Size(283, 266);
            lc_xtraTabControlLayerDef.TextSize = new System.Drawing.Size(0, 0);
            lc_xtraTabControlLayerDef.TextVisible = false;
            // 
            // lc_comboBoxEditVersatzrichtung
            // 
            lc_comboBoxEditVersatzrichtung.Control = comboBoxEditVersatzrichtung;
            lc_comboBoxEditVersatzrichtung.Location = new System.Drawing.Point(0, 24);
            lc_comboBoxEditVersatzrichtung.Name = "lc_comboBoxEditVersatzrichtung";
            lc_comboBoxEditVersatzrichtung.Size = new System.Drawing.Size(307, 24);
            lc_comboBoxEditVersatzrichtung.Text = "Versatzrichtung";
            lc_comboBoxEditVersatzrichtung.TextSize = new System.Drawing.Size(82, 13);
            lc_comboBoxEditVersatzrichtung.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lc_comboBoxEditVersatzmethode
            // 
            lc_comboBoxEditVersatzmethode.Control = comboBoxEditVersatzmethode;
            lc_comboBoxEditVersatzmethode.Location = new System.Drawing.Point(0, 0);
            lc_comboBoxEditVersatzmethode.Name = "lc_comboBoxEditVersatzmethode";
            lc_comboBoxEditVersatzmethode.Size = new System.Drawing.Size(307, 24);
            lc_comboBoxEditVersatzmethode.Text = "Versatzmethode";
            lc_comboBoxEditVersatzmethode.TextSize = new System.Drawing.Size(82, 13);
            // 
            // lc_textEditBodenstaerke
            // 
            lc_textEditBodenstaerke.Control = textEditBodenstaerke;
            lc_textEditBodenstaerke.Location = new System.Drawing.Point(0, 72);
            lc_textEditBodenstaerke.Name = "lc_textEditBodenstaerke";
            lc_textEditBodenstaerke.Size = new System.Drawing.Size(280, 24);
            lc_textEditBodenstaerke.Text = "Bodenstärke";
            lc_textEditBodenstaerke.TextSize = new System.Drawing.Size(82, 13);
            lc_textEditBodenstaerke.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lc_labelControlBodenstaerke_Unit
            // 
            lc_labelControlBodenstaerke_Unit.Control = labelControlBodenstaerke_Unit;
            lc_labelControlBodenstaerke_Unit.Location = new System.Drawing.Point(280, 72);
            lc_labelControlBodenstaerke_Unit.MaxSize = new System.Drawing.Size(27, 0);
            lc_labelControlBodenstaerke_Unit.MinSize = new System.Drawing.Size(27, 17);
            lc_labelControlBodenstaerke_Unit.Name = "lc_labelControlBodenstaerke_Unit";
            lc_labelControlBodenstaerke_Unit.Size = new System.Drawing.Size(27, 24);
            lc_labelControlBodenstaerke_Unit.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            lc_labelControlBodenstaerke_Unit.TextSize = new System.Drawing.Size(0, 0);
            lc_labelControlBodenstaerke_Unit.TextVisible = false;
            lc_labelControlBodenstaerke_Unit.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // xctrlGeschossversatzDefinieren
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(layoutControl1);
            Name = "xctrlGeschossversatzDefinieren";
            Size = new System.Drawing.Size(327, 592);
            Load += new System.EventHandler(xctrlGeschossversatzDefinieren_Load);
            ((System.ComponentModel.ISupportInitialize)(layoutControl1)).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(textEditBodenstaerke.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(comboBoxEditVersatzmethode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(comboBoxEditVersatzrichtung.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xtraTabControlLayerDef)).EndInit();
            xtraTabControlLayerDef.ResumeLayout(false);
            xtraTabPageBoden.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(layoutControl2)).EndInit();
            layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lc_xctrlLayerSelectionDecke)).EndInit();
            xtraTabPageMauerwerk.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(layoutControl3)).EndInit();
            layoutControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lc_xctrlLayerSelectionMauerwerk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textEditHoehenversatz.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lc_textEditHoehenversatz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lc_simpleButtonOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lc_labelControlHoehenversatz_Unit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lc_xtraTabControlLayerDef)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lc_comboBoxEditVersatzrichtung)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lc_comboBoxEditVersatzmethode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lc_textEditBodenstaerke)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lc_labelControlBodenstaerke_Unit)).EndInit();
            ResumeLayout(false);

        }
        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.TextEdit textEditHoehenversatz;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditHoehenversatz;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonOK;
        private DevExpress.XtraEditors.LabelControl labelControlHoehenversatz_Unit;
        private DevExpress.XtraLayout.LayoutControlItem lc_labelControlHoehenversatz_Unit;
        private xctrlLayerSelection xctrlLayerSelectionMauerwerk;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraTab.XtraTabControl xtraTabControlLayerDef;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageBoden;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageMauerwerk;
        private DevExpress.XtraLayout.LayoutControlItem lc_xtraTabControlLayerDef;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControl layoutControl3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraLayout.LayoutControlItem lc_xctrlLayerSelectionMauerwerk;
        private DevExpress.XtraEditors.LabelControl labelControlBodenstaerke_Unit;
        private DevExpress.XtraEditors.TextEdit textEditBodenstaerke;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditVersatzmethode;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditVersatzrichtung;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEditVersatzrichtung;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEditVersatzmethode;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditBodenstaerke;
        private DevExpress.XtraLayout.LayoutControlItem lc_labelControlBodenstaerke_Unit;
        private xctrlLayerSelection xctrlLayerSelectionDecke;
        private DevExpress.XtraLayout.LayoutControlItem lc_xctrlLayerSelectionDecke;
    }
}
