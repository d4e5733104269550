namespace quaveNia
{
    partial class XctrlPolar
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
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.checkEditPolarGradiente = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButtonPolarPunkt = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonPolarHorizont = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEditPolarNeigungEinheit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditPolarNeigung = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditPolarStrecke = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditPolarPunkt = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditPolarHorizont = new DevExpress.XtraEditors.ComboBoxEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroupPolar = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemPolarStrecke = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemGrabenPunkt = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemPolarGradiente = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditPolarGradiente.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPolarNeigungEinheit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPolarNeigung.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPolarStrecke.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPolarPunkt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPolarHorizont.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupPolar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPolarStrecke)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemGrabenPunkt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPolarGradiente)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.checkEditPolarGradiente);
            this.layoutControl1.Controls.Add(this.simpleButtonPolarPunkt);
            this.layoutControl1.Controls.Add(this.simpleButtonPolarHorizont);
            this.layoutControl1.Controls.Add(this.comboBoxEditPolarNeigungEinheit);
            this.layoutControl1.Controls.Add(this.comboBoxEditPolarNeigung);
            this.layoutControl1.Controls.Add(this.comboBoxEditPolarStrecke);
            this.layoutControl1.Controls.Add(this.comboBoxEditPolarPunkt);
            this.layoutControl1.Controls.Add(this.comboBoxEditPolarHorizont);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(4);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1173, -1127, 812, 500);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(336, 420);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // checkEditPolarGradiente
            // 
            this.checkEditPolarGradiente.Location = new System.Drawing.Point(15, 177);
            this.checkEditPolarGradiente.Name = "checkEditPolarGradiente";
            this.checkEditPolarGradiente.Properties.Caption = "Gradiente aufgrund der Fahrspurbreite";
            this.checkEditPolarGradiente.Size = new System.Drawing.Size(306, 21);
            this.checkEditPolarGradiente.StyleController = this.layoutControl1;
            this.checkEditPolarGradiente.TabIndex = 13;
            this.checkEditPolarGradiente.CheckedChanged += new System.EventHandler(this.checkEditPolarGradiente_CheckedChanged);
            // 
            // simpleButtonPolarPunkt
            // 
            this.simpleButtonPolarPunkt.Location = new System.Drawing.Point(294, 70);
            this.simpleButtonPolarPunkt.Margin = new System.Windows.Forms.Padding(4);
            this.simpleButtonPolarPunkt.Name = "simpleButtonPolarPunkt";
            this.simpleButtonPolarPunkt.Size = new System.Drawing.Size(27, 25);
            this.simpleButtonPolarPunkt.StyleController = this.layoutControl1;
            this.simpleButtonPolarPunkt.TabIndex = 12;
            // 
            // simpleButtonPolarHorizont
            // 
            this.simpleButtonPolarHorizont.Location = new System.Drawing.Point(294, 41);
            this.simpleButtonPolarHorizont.Margin = new System.Windows.Forms.Padding(4);
            this.simpleButtonPolarHorizont.Name = "simpleButtonPolarHorizont";
            this.simpleButtonPolarHorizont.Size = new System.Drawing.Size(27, 25);
            this.simpleButtonPolarHorizont.StyleController = this.layoutControl1;
            this.simpleButtonPolarHorizont.TabIndex = 11;
            // 
            // comboBoxEditPolarNeigungEinheit
            // 
            this.comboBoxEditPolarNeigungEinheit.Location = new System.Drawing.Point(140, 151);
            this.comboBoxEditPolarNeigungEinheit.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxEditPolarNeigungEinheit.Name = "comboBoxEditPolarNeigungEinheit";
            this.comboBoxEditPolarNeigungEinheit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditPolarNeigungEinheit.Size = new System.Drawing.Size(181, 22);
            this.comboBoxEditPolarNeigungEinheit.StyleController = this.layoutControl1;
            this.comboBoxEditPolarNeigungEinheit.TabIndex = 9;
            // 
            // comboBoxEditPolarNeigung
            // 
            this.comboBoxEditPolarNeigung.Location = new System.Drawing.Point(140, 125);
            this.comboBoxEditPolarNeigung.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxEditPolarNeigung.Name = "comboBoxEditPolarNeigung";
            this.comboBoxEditPolarNeigung.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditPolarNeigung.Size = new System.Drawing.Size(181, 22);
            this.comboBoxEditPolarNeigung.StyleController = this.layoutControl1;
            this.comboBoxEditPolarNeigung.TabIndex = 8;
            // 
            // comboBoxEditPolarStrecke
            // 
            this.comboBoxEditPolarStrecke.Location = new System.Drawing.Point(140, 99);
            this.comboBoxEditPolarStrecke.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxEditPolarStrecke.Name = "comboBoxEditPolarStrecke";
            this.comboBoxEditPolarStrecke.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditPolarStrecke.Size = new System.Drawing.Size(181, 22);
            this.comboBoxEditPolarStrecke.StyleController = this.layoutControl1;
            this.comboBoxEditPolarStrecke.TabIndex = 7;
            this.comboBoxEditPolarStrecke.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditPolarStrecke_SelectedIndexChanged);
            // 
            // comboBoxEditPolarPunkt
            // 
            this.comboBoxEditPolarPunkt.Location = new System.Drawing.Point(140, 70);
            this.comboBoxEditPolarPunkt.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxEditPolarPunkt.Name = "comboBoxEditPolarPunkt";
            this.comboBoxEditPolarPunkt.Properties.AutoHeight = false;
            this.comboBoxEditPolarPunkt.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditPolarPunkt.Size = new System.Drawing.Size(150, 25);
            this.comboBoxEditPolarPunkt.StyleController = this.layoutControl1;
            this.comboBoxEditPolarPunkt.TabIndex = 5;
            // 
            // comboBoxEditPolarHorizont
            // 
            this.comboBoxEditPolarHorizont.Location = new System.Drawing.Point(140, 41);
            this.comboBoxEditPolarHorizont.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxEditPolarHorizont.Name = "comboBoxEditPolarHorizont";
            this.comboBoxEditPolarHorizont.Properties.AutoHeight = false;
            this.comboBoxEditPolarHorizont.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditPolarHorizont.Size = new System.Drawing.Size(150, 25);
            this.comboBoxEditPolarHorizont.StyleController = this.layoutControl1;
            this.comboBoxEditPolarHorizont.TabIndex = 4;
            this.comboBoxEditPolarHorizont.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditPolarHorizont_SelectedIndexChanged);
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem1,
            this.layoutControlGroupPolar});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.Root.Size = new System.Drawing.Size(336, 420);
            this.Root.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 211);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(334, 207);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroupPolar
            // 
            this.layoutControlGroupPolar.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem6,
            this.layoutControlItem5,
            this.layoutControlItemPolarStrecke,
            this.layoutControlItem9,
            this.layoutControlItemGrabenPunkt,
            this.layoutControlItem8,
            this.layoutControlItem1,
            this.layoutControlItemPolarGradiente});
            this.layoutControlGroupPolar.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupPolar.Name = "layoutControlGroupPolar";
            this.layoutControlGroupPolar.Size = new System.Drawing.Size(334, 211);
            this.layoutControlGroupPolar.Text = "Polarpunkt";
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.comboBoxEditPolarNeigungEinheit;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 110);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(310, 26);
            this.layoutControlItem6.Text = "Einh. der Neigung";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(122, 16);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.comboBoxEditPolarNeigung;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 84);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(310, 26);
            this.layoutControlItem5.Text = "Neigung";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(122, 16);
            // 
            // layoutControlItemPolarStrecke
            // 
            this.layoutControlItemPolarStrecke.Control = this.comboBoxEditPolarStrecke;
            this.layoutControlItemPolarStrecke.Location = new System.Drawing.Point(0, 58);
            this.layoutControlItemPolarStrecke.Name = "layoutControlItemPolarStrecke";
            this.layoutControlItemPolarStrecke.Size = new System.Drawing.Size(310, 26);
            this.layoutControlItemPolarStrecke.Text = "Strecke";
            this.layoutControlItemPolarStrecke.TextSize = new System.Drawing.Size(122, 16);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.simpleButtonPolarPunkt;
            this.layoutControlItem9.Location = new System.Drawing.Point(279, 29);
            this.layoutControlItem9.MaxSize = new System.Drawing.Size(31, 29);
            this.layoutControlItem9.MinSize = new System.Drawing.Size(31, 29);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(31, 29);
            this.layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // layoutControlItemGrabenPunkt
            // 
            this.layoutControlItemGrabenPunkt.Control = this.comboBoxEditPolarPunkt;
            this.layoutControlItemGrabenPunkt.Location = new System.Drawing.Point(0, 29);
            this.layoutControlItemGrabenPunkt.Name = "layoutControlItemGrabenPunkt";
            this.layoutControlItemGrabenPunkt.Size = new System.Drawing.Size(279, 29);
            this.layoutControlItemGrabenPunkt.Text = "Bezugspunkt";
            this.layoutControlItemGrabenPunkt.TextSize = new System.Drawing.Size(122, 16);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.simpleButtonPolarHorizont;
            this.layoutControlItem8.Location = new System.Drawing.Point(279, 0);
            this.layoutControlItem8.MaxSize = new System.Drawing.Size(31, 29);
            this.layoutControlItem8.MinSize = new System.Drawing.Size(31, 29);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(31, 29);
            this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.comboBoxEditPolarHorizont;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(279, 29);
            this.layoutControlItem1.Text = "Horizont";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(122, 16);
            // 
            // layoutControlItemPolarGradiente
            // 
            this.layoutControlItemPolarGradiente.Control = this.checkEditPolarGradiente;
            this.layoutControlItemPolarGradiente.Location = new System.Drawing.Point(0, 136);
            this.layoutControlItemPolarGradiente.Name = "layoutControlItemPolarGradiente";
            this.layoutControlItemPolarGradiente.Size = new System.Drawing.Size(310, 25);
            this.layoutControlItemPolarGradiente.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemPolarGradiente.TextVisible = false;
            // 
            // XctrlPolar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "XctrlPolar";
            this.Size = new System.Drawing.Size(336, 420);
            this.Load += new System.EventHandler(this.XctrlPolar_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditPolarGradiente.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPolarNeigungEinheit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPolarNeigung.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPolarStrecke.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPolarPunkt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPolarHorizont.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupPolar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPolarStrecke)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemGrabenPunkt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPolarGradiente)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemPolarStrecke;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        public DevExpress.XtraEditors.ComboBoxEdit comboBoxEditPolarHorizont;
        public DevExpress.XtraEditors.SimpleButton simpleButtonPolarHorizont;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupPolar;
        public DevExpress.XtraEditors.ComboBoxEdit comboBoxEditPolarPunkt;
        public DevExpress.XtraEditors.SimpleButton simpleButtonPolarPunkt;
        public DevExpress.XtraEditors.ComboBoxEdit comboBoxEditPolarNeigungEinheit;
        public DevExpress.XtraEditors.ComboBoxEdit comboBoxEditPolarNeigung;
        public DevExpress.XtraEditors.ComboBoxEdit comboBoxEditPolarStrecke;
        public DevExpress.XtraLayout.LayoutControlItem layoutControlItemGrabenPunkt;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemPolarGradiente;
        public DevExpress.XtraEditors.CheckEdit checkEditPolarGradiente;
    }
}
