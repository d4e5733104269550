namespace lorsaTra
{
    partial class xctrlRK_Anlegen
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

        #region Vom Komponenten-Designer generierter Code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.textEdit_PolygonName = new DevExpress.XtraEditors.TextEdit();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.barButtonItemAnlegen = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.lookUpEditKostentraeger = new DevExpress.XtraEditors.LookUpEdit();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEditKostentraeger = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditTyp = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEditName = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroupKriterium = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_textEditName = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_comboBoxEditTyp = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupPolygon = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_comboBoxEditKostentraeger = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_lookUpEditKostentraeger = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_PolygonName = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lc_simpleButtonOK = new DevExpress.XtraLayout.LayoutControlItem();
            this.colorEdit_PolygonColor = new DevExpress.XtraEditors.ColorEdit();
            this.lc_PolygonColor = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_PolygonName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEditKostentraeger.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditKostentraeger.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditTyp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupKriterium)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditTyp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupPolygon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditKostentraeger)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_lookUpEditKostentraeger)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_PolygonName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEdit_PolygonColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_PolygonColor)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.colorEdit_PolygonColor);
            this.layoutControl1.Controls.Add(this.textEdit_PolygonName);
            this.layoutControl1.Controls.Add(this.lookUpEditKostentraeger);
            this.layoutControl1.Controls.Add(this.simpleButtonOK);
            this.layoutControl1.Controls.Add(this.comboBoxEditKostentraeger);
            this.layoutControl1.Controls.Add(this.comboBoxEditTyp);
            this.layoutControl1.Controls.Add(this.textEditName);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 20);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(327, 572);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // textEdit_PolygonName
            // 
            this.textEdit_PolygonName.Location = new System.Drawing.Point(94, 132);
            this.textEdit_PolygonName.MenuManager = this.barManager1;
            this.textEdit_PolygonName.Name = "textEdit_PolygonName";
            this.textEdit_PolygonName.Size = new System.Drawing.Size(209, 20);
            this.textEdit_PolygonName.StyleController = this.layoutControl1;
            this.textEdit_PolygonName.TabIndex = 9;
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
            this.barButtonItemAnlegen});
            this.barManager1.MainMenu = this.bar2;
            this.barManager1.MaxItemId = 1;
            // 
            // bar2
            // 
            this.bar2.BarName = "Main menu";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemAnlegen)});
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.MultiLine = true;
            this.bar2.OptionsBar.UseWholeRow = true;
            this.bar2.Text = "Main menu";
            // 
            // barButtonItemAnlegen
            // 
            this.barButtonItemAnlegen.Caption = "Anlegen";
            this.barButtonItemAnlegen.Id = 0;
            this.barButtonItemAnlegen.Name = "barButtonItemAnlegen";
            this.barButtonItemAnlegen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemAnlegen_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(327, 20);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 592);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(327, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 20);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 572);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(327, 20);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 572);
            // 
            // lookUpEditKostentraeger
            // 
            this.lookUpEditKostentraeger.Location = new System.Drawing.Point(94, 180);
            this.lookUpEditKostentraeger.MenuManager = this.barManager1;
            this.lookUpEditKostentraeger.Name = "lookUpEditKostentraeger";
            this.lookUpEditKostentraeger.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookUpEditKostentraeger.Properties.PopupSizeable = false;
            this.lookUpEditKostentraeger.Properties.ShowFooter = false;
            this.lookUpEditKostentraeger.Properties.ShowHeader = false;
            this.lookUpEditKostentraeger.Size = new System.Drawing.Size(209, 20);
            this.lookUpEditKostentraeger.StyleController = this.layoutControl1;
            this.lookUpEditKostentraeger.TabIndex = 8;
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new System.Drawing.Point(12, 240);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(303, 22);
            this.simpleButtonOK.StyleController = this.layoutControl1;
            this.simpleButtonOK.TabIndex = 7;
            this.simpleButtonOK.Text = "OK";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            // 
            // comboBoxEditKostentraeger
            // 
            this.comboBoxEditKostentraeger.Location = new System.Drawing.Point(94, 156);
            this.comboBoxEditKostentraeger.Name = "comboBoxEditKostentraeger";
            this.comboBoxEditKostentraeger.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditKostentraeger.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditKostentraeger.Size = new System.Drawing.Size(209, 20);
            this.comboBoxEditKostentraeger.StyleController = this.layoutControl1;
            this.comboBoxEditKostentraeger.TabIndex = 6;
            // 
            // comboBoxEditTyp
            // 
            this.comboBoxEditTyp.Location = new System.Drawing.Point(94, 66);
            this.comboBoxEditTyp.Name = "comboBoxEditTyp";
            this.comboBoxEditTyp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditTyp.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditTyp.Size = new System.Drawing.Size(209, 20);
            this.comboBoxEditTyp.StyleController = this.layoutControl1;
            this.comboBoxEditTyp.TabIndex = 5;
            // 
            // textEditName
            // 
            this.textEditName.Location = new System.Drawing.Point(94, 42);
            this.textEditName.Name = "textEditName";
            this.textEditName.Size = new System.Drawing.Size(209, 20);
            this.textEditName.StyleController = this.layoutControl1;
            this.textEditName.TabIndex = 4;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "Root";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroupKriterium,
            this.layoutControlGroupPolygon,
            this.emptySpaceItem1,
            this.lc_simpleButtonOK});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(327, 572);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlGroupKriterium
            // 
            this.layoutControlGroupKriterium.CustomizationFormText = "Kriterium";
            this.layoutControlGroupKriterium.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_textEditName,
            this.lc_comboBoxEditTyp});
            this.layoutControlGroupKriterium.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupKriterium.Name = "layoutControlGroupKriterium";
            this.layoutControlGroupKriterium.Size = new System.Drawing.Size(307, 90);
            this.layoutControlGroupKriterium.Text = "Kriterium";
            // 
            // lc_textEditName
            // 
            this.lc_textEditName.Control = this.textEditName;
            this.lc_textEditName.CustomizationFormText = "Name";
            this.lc_textEditName.Location = new System.Drawing.Point(0, 0);
            this.lc_textEditName.Name = "lc_textEditName";
            this.lc_textEditName.Size = new System.Drawing.Size(283, 24);
            this.lc_textEditName.Text = "Name";
            this.lc_textEditName.TextSize = new System.Drawing.Size(67, 13);
            // 
            // lc_comboBoxEditTyp
            // 
            this.lc_comboBoxEditTyp.Control = this.comboBoxEditTyp;
            this.lc_comboBoxEditTyp.CustomizationFormText = "Typ";
            this.lc_comboBoxEditTyp.Location = new System.Drawing.Point(0, 24);
            this.lc_comboBoxEditTyp.Name = "lc_comboBoxEditTyp";
            this.lc_comboBoxEditTyp.Size = new System.Drawing.Size(283, 24);
            this.lc_comboBoxEditTyp.Text = "Typ";
            this.lc_comboBoxEditTyp.TextSize = new System.Drawing.Size(67, 13);
            // 
            // layoutControlGroupPolygon
            // 
            this.layoutControlGroupPolygon.CustomizationFormText = "Polygon";
            this.layoutControlGroupPolygon.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_comboBoxEditKostentraeger,
            this.lc_lookUpEditKostentraeger,
            this.lc_PolygonName,
            this.lc_PolygonColor});
            this.layoutControlGroupPolygon.Location = new System.Drawing.Point(0, 90);
            this.layoutControlGroupPolygon.Name = "layoutControlGroupPolygon";
            this.layoutControlGroupPolygon.Size = new System.Drawing.Size(307, 138);
            this.layoutControlGroupPolygon.Text = "Polygon";
            // 
            // lc_comboBoxEditKostentraeger
            // 
            this.lc_comboBoxEditKostentraeger.Control = this.comboBoxEditKostentraeger;
            this.lc_comboBoxEditKostentraeger.CustomizationFormText = "Kostenträger";
            this.lc_comboBoxEditKostentraeger.Location = new System.Drawing.Point(0, 24);
            this.lc_comboBoxEditKostentraeger.Name = "lc_comboBoxEditKostentraeger";
            this.lc_comboBoxEditKostentraeger.Size = new System.Drawing.Size(283, 24);
            this.lc_comboBoxEditKostentraeger.Text = "Kostenträger";
            this.lc_comboBoxEditKostentraeger.TextSize = new System.Drawing.Size(67, 13);
            // 
            // lc_lookUpEditKostentraeger
            // 
            this.lc_lookUpEditKostentraeger.Control = this.lookUpEditKostentraeger;
            this.lc_lookUpEditKostentraeger.CustomizationFormText = "Kostenträger";
            this.lc_lookUpEditKostentraeger.Location = new System.Drawing.Point(0, 48);
            this.lc_lookUpEditKostentraeger.Name = "lc_lookUpEditKostentraeger";
            this.lc_lookUpEditKostentraeger.Size = new System.Drawing.Size(283, 24);
            this.lc_lookUpEditKostentraeger.Text = "Kostenträger";
            this.lc_lookUpEditKostentraeger.TextSize = new System.Drawing.Size(67, 13);
            this.lc_lookUpEditKostentraeger.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lc_PolygonName
            // 
            this.lc_PolygonName.Control = this.textEdit_PolygonName;
            this.lc_PolygonName.Location = new System.Drawing.Point(0, 0);
            this.lc_PolygonName.Name = "lc_PolygonName";
            this.lc_PolygonName.Size = new System.Drawing.Size(283, 24);
            this.lc_PolygonName.Text = "Name";
            this.lc_PolygonName.TextSize = new System.Drawing.Size(67, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 254);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(307, 298);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lc_simpleButtonOK
            // 
            this.lc_simpleButtonOK.Control = this.simpleButtonOK;
            this.lc_simpleButtonOK.CustomizationFormText = "lc_simpleButtonOK";
            this.lc_simpleButtonOK.Location = new System.Drawing.Point(0, 228);
            this.lc_simpleButtonOK.Name = "lc_simpleButtonOK";
            this.lc_simpleButtonOK.Size = new System.Drawing.Size(307, 26);
            this.lc_simpleButtonOK.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButtonOK.TextVisible = false;
            // 
            // colorEdit_PolygonColor
            // 
            this.colorEdit_PolygonColor.EditValue = System.Drawing.Color.Black;
            this.colorEdit_PolygonColor.Location = new System.Drawing.Point(94, 204);
            this.colorEdit_PolygonColor.MenuManager = this.barManager1;
            this.colorEdit_PolygonColor.Name = "colorEdit_PolygonColor";
            this.colorEdit_PolygonColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorEdit_PolygonColor.Size = new System.Drawing.Size(209, 20);
            this.colorEdit_PolygonColor.StyleController = this.layoutControl1;
            this.colorEdit_PolygonColor.TabIndex = 10;
            // 
            // lc_PolygonColor
            // 
            this.lc_PolygonColor.Control = this.colorEdit_PolygonColor;
            this.lc_PolygonColor.Location = new System.Drawing.Point(0, 72);
            this.lc_PolygonColor.Name = "lc_PolygonColor";
            this.lc_PolygonColor.Size = new System.Drawing.Size(283, 24);
            this.lc_PolygonColor.Text = "Farbe";
            this.lc_PolygonColor.TextSize = new System.Drawing.Size(67, 13);
            // 
            // xctrlRK_Anlegen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "xctrlRK_Anlegen";
            this.Size = new System.Drawing.Size(327, 592);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_PolygonName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEditKostentraeger.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditKostentraeger.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditTyp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupKriterium)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditTyp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupPolygon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditKostentraeger)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_lookUpEditKostentraeger)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_PolygonName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEdit_PolygonColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_PolygonColor)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditKostentraeger;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditTyp;
        private DevExpress.XtraEditors.TextEdit textEditName;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditName;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEditTyp;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEditKostentraeger;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarButtonItem barButtonItemAnlegen;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupKriterium;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupPolygon;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonOK;
        private DevExpress.XtraEditors.LookUpEdit lookUpEditKostentraeger;
        private DevExpress.XtraLayout.LayoutControlItem lc_lookUpEditKostentraeger;
        private DevExpress.XtraEditors.TextEdit textEdit_PolygonName;
        private DevExpress.XtraLayout.LayoutControlItem lc_PolygonName;
        private DevExpress.XtraEditors.ColorEdit colorEdit_PolygonColor;
        private DevExpress.XtraLayout.LayoutControlItem lc_PolygonColor;
    }
}
