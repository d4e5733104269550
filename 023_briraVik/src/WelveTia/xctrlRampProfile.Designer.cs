namespace WelveTia
{
    partial class xctrlRampProfile
    {
        private static xctrlRampProfile instance = null;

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
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonPickStation = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEditSeite = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEditNeigung = new DevExpress.XtraEditors.TextEdit();
            this.textEditBreite = new DevExpress.XtraEditors.TextEdit();
            this.textEditVonStation = new DevExpress.XtraEditors.TextEdit();
            this.textEditActRampName = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_textEditActRampName = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditVonStation = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditBreite = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditNeigung = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_comboBoxEditSeite = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_simpleButtonPickStation = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_simpleButtonOK = new DevExpress.XtraLayout.LayoutControlItem();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.barButtonItemQuerschnittAnlegen = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSeite.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditNeigung.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditBreite.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditVonStation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditActRampName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditActRampName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditVonStation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditBreite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditNeigung)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditSeite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonPickStation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.simpleButtonOK);
            this.layoutControl1.Controls.Add(this.simpleButtonPickStation);
            this.layoutControl1.Controls.Add(this.comboBoxEditSeite);
            this.layoutControl1.Controls.Add(this.textEditNeigung);
            this.layoutControl1.Controls.Add(this.textEditBreite);
            this.layoutControl1.Controls.Add(this.textEditVonStation);
            this.layoutControl1.Controls.Add(this.textEditActRampName);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 28);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(381, 701);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new System.Drawing.Point(14, 147);
            this.simpleButtonOK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(353, 27);
            this.simpleButtonOK.StyleController = this.layoutControl1;
            this.simpleButtonOK.TabIndex = 10;
            this.simpleButtonOK.Text = "OK";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            // 
            // simpleButtonPickStation
            // 
            this.simpleButtonPickStation.Location = new System.Drawing.Point(343, 40);
            this.simpleButtonPickStation.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.simpleButtonPickStation.Name = "simpleButtonPickStation";
            this.simpleButtonPickStation.Size = new System.Drawing.Size(24, 25);
            this.simpleButtonPickStation.StyleController = this.layoutControl1;
            this.simpleButtonPickStation.TabIndex = 9;
            this.simpleButtonPickStation.Click += new System.EventHandler(this.simpleButtonPickStation_Click);
            // 
            // comboBoxEditSeite
            // 
            this.comboBoxEditSeite.Location = new System.Drawing.Point(128, 121);
            this.comboBoxEditSeite.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBoxEditSeite.Name = "comboBoxEditSeite";
            this.comboBoxEditSeite.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditSeite.Size = new System.Drawing.Size(239, 22);
            this.comboBoxEditSeite.StyleController = this.layoutControl1;
            this.comboBoxEditSeite.TabIndex = 8;
            // 
            // textEditNeigung
            // 
            this.textEditNeigung.Location = new System.Drawing.Point(128, 95);
            this.textEditNeigung.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEditNeigung.Name = "textEditNeigung";
            this.textEditNeigung.Size = new System.Drawing.Size(239, 22);
            this.textEditNeigung.StyleController = this.layoutControl1;
            this.textEditNeigung.TabIndex = 7;
            // 
            // textEditBreite
            // 
            this.textEditBreite.Location = new System.Drawing.Point(128, 69);
            this.textEditBreite.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEditBreite.Name = "textEditBreite";
            this.textEditBreite.Size = new System.Drawing.Size(239, 22);
            this.textEditBreite.StyleController = this.layoutControl1;
            this.textEditBreite.TabIndex = 6;
            this.textEditBreite.EditValueChanged += new System.EventHandler(this.textEditBreite_EditValueChanged);
            // 
            // textEditVonStation
            // 
            this.textEditVonStation.Location = new System.Drawing.Point(128, 40);
            this.textEditVonStation.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEditVonStation.Name = "textEditVonStation";
            this.textEditVonStation.Properties.AutoHeight = false;
            this.textEditVonStation.Size = new System.Drawing.Size(211, 25);
            this.textEditVonStation.StyleController = this.layoutControl1;
            this.textEditVonStation.TabIndex = 5;
            this.textEditVonStation.EditValueChanged += new System.EventHandler(this.textEditVonStation_EditValueChanged);
            // 
            // textEditActRampName
            // 
            this.textEditActRampName.Enabled = false;
            this.textEditActRampName.Location = new System.Drawing.Point(128, 14);
            this.textEditActRampName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEditActRampName.Name = "textEditActRampName";
            this.textEditActRampName.Size = new System.Drawing.Size(239, 22);
            this.textEditActRampName.StyleController = this.layoutControl1;
            this.textEditActRampName.TabIndex = 4;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "Rohrelement";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_textEditActRampName,
            this.lc_textEditVonStation,
            this.lc_textEditBreite,
            this.lc_textEditNeigung,
            this.lc_comboBoxEditSeite,
            this.lc_simpleButtonPickStation,
            this.lc_simpleButtonOK});
            this.layoutControlGroup1.Name = "Rohrelement";
            this.layoutControlGroup1.Size = new System.Drawing.Size(381, 701);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lc_textEditActRampName
            // 
            this.lc_textEditActRampName.Control = this.textEditActRampName;
            this.lc_textEditActRampName.CustomizationFormText = "Name der Rampe";
            this.lc_textEditActRampName.Location = new System.Drawing.Point(0, 0);
            this.lc_textEditActRampName.Name = "lc_textEditActRampName";
            this.lc_textEditActRampName.Size = new System.Drawing.Size(357, 26);
            this.lc_textEditActRampName.Text = "Name der Rampe";
            this.lc_textEditActRampName.TextSize = new System.Drawing.Size(111, 16);
            // 
            // lc_textEditVonStation
            // 
            this.lc_textEditVonStation.Control = this.textEditVonStation;
            this.lc_textEditVonStation.CustomizationFormText = "Von Station:";
            this.lc_textEditVonStation.Location = new System.Drawing.Point(0, 26);
            this.lc_textEditVonStation.Name = "lc_textEditVonStation";
            this.lc_textEditVonStation.Size = new System.Drawing.Size(329, 29);
            this.lc_textEditVonStation.Text = "Von Station:";
            this.lc_textEditVonStation.TextSize = new System.Drawing.Size(111, 16);
            // 
            // lc_textEditBreite
            // 
            this.lc_textEditBreite.Control = this.textEditBreite;
            this.lc_textEditBreite.CustomizationFormText = "Breite:";
            this.lc_textEditBreite.Location = new System.Drawing.Point(0, 55);
            this.lc_textEditBreite.Name = "lc_textEditBreite";
            this.lc_textEditBreite.Size = new System.Drawing.Size(357, 26);
            this.lc_textEditBreite.Text = "Breite:";
            this.lc_textEditBreite.TextSize = new System.Drawing.Size(111, 16);
            // 
            // lc_textEditNeigung
            // 
            this.lc_textEditNeigung.Control = this.textEditNeigung;
            this.lc_textEditNeigung.CustomizationFormText = "Neigung:";
            this.lc_textEditNeigung.Location = new System.Drawing.Point(0, 81);
            this.lc_textEditNeigung.Name = "lc_textEditNeigung";
            this.lc_textEditNeigung.Size = new System.Drawing.Size(357, 26);
            this.lc_textEditNeigung.Text = "Neigung:";
            this.lc_textEditNeigung.TextSize = new System.Drawing.Size(111, 16);
            // 
            // lc_comboBoxEditSeite
            // 
            this.lc_comboBoxEditSeite.Control = this.comboBoxEditSeite;
            this.lc_comboBoxEditSeite.CustomizationFormText = "Gefälle:";
            this.lc_comboBoxEditSeite.Location = new System.Drawing.Point(0, 107);
            this.lc_comboBoxEditSeite.Name = "lc_comboBoxEditSeite";
            this.lc_comboBoxEditSeite.Size = new System.Drawing.Size(357, 26);
            this.lc_comboBoxEditSeite.Text = "Gefälle:";
            this.lc_comboBoxEditSeite.TextSize = new System.Drawing.Size(111, 16);
            // 
            // lc_simpleButtonPickStation
            // 
            this.lc_simpleButtonPickStation.Control = this.simpleButtonPickStation;
            this.lc_simpleButtonPickStation.CustomizationFormText = "lc_simpleButtonPickStation";
            this.lc_simpleButtonPickStation.Location = new System.Drawing.Point(329, 26);
            this.lc_simpleButtonPickStation.Name = "lc_simpleButtonPickStation";
            this.lc_simpleButtonPickStation.Size = new System.Drawing.Size(28, 29);
            this.lc_simpleButtonPickStation.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButtonPickStation.TextVisible = false;
            // 
            // lc_simpleButtonOK
            // 
            this.lc_simpleButtonOK.Control = this.simpleButtonOK;
            this.lc_simpleButtonOK.CustomizationFormText = "lc_simpleButtonOK";
            this.lc_simpleButtonOK.Location = new System.Drawing.Point(0, 133);
            this.lc_simpleButtonOK.Name = "lc_simpleButtonOK";
            this.lc_simpleButtonOK.Size = new System.Drawing.Size(357, 544);
            this.lc_simpleButtonOK.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButtonOK.TextVisible = false;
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
            this.barButtonItemQuerschnittAnlegen});
            this.barManager1.MainMenu = this.bar2;
            this.barManager1.MaxItemId = 1;
            // 
            // bar2
            // 
            this.bar2.BarName = "Rohrelemente";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemQuerschnittAnlegen)});
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.DrawDragBorder = false;
            this.bar2.OptionsBar.MultiLine = true;
            this.bar2.OptionsBar.UseWholeRow = true;
            this.bar2.Text = "Rohrelemente";
            // 
            // barButtonItemQuerschnittAnlegen
            // 
            this.barButtonItemQuerschnittAnlegen.Caption = "Zugehörigen Querschnitt anlegen";
            this.barButtonItemQuerschnittAnlegen.Id = 0;
            this.barButtonItemQuerschnittAnlegen.Name = "barButtonItemQuerschnittAnlegen";
            this.barButtonItemQuerschnittAnlegen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemQuerschnittAnlegen_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.barDockControlTop.Size = new System.Drawing.Size(381, 28);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 729);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.barDockControlBottom.Size = new System.Drawing.Size(381, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 28);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 701);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(381, 28);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 701);
            // 
            // xctrlRampProfile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "xctrlRampProfile";
            this.Size = new System.Drawing.Size(381, 729);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSeite.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditNeigung.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditBreite.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditVonStation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditActRampName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditActRampName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditVonStation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditBreite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditNeigung)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditSeite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonPickStation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.TextEdit textEditActRampName;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditActRampName;
        private DevExpress.XtraEditors.TextEdit textEditVonStation;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditVonStation;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditSeite;
        private DevExpress.XtraEditors.TextEdit textEditNeigung;
        private DevExpress.XtraEditors.TextEdit textEditBreite;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditBreite;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditNeigung;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEditSeite;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarButtonItem barButtonItemQuerschnittAnlegen;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPickStation;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonPickStation;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonOK;
    }
}
