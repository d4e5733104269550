namespace MelreRen
{
    partial class xctrlSurfaceEnter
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

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.simpleButtonShowSurfaceStyle = new DevExpress.XtraEditors.SimpleButton();
            this.imageComboBoxEditFill = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.colorPickEditSurface = new DevExpress.XtraEditors.ColorPickEdit();
            this.imageComboBoxEditSurfaceHatch = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEditFill.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorPickEditSurface.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEditSurfaceHatch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.simpleButtonShowSurfaceStyle);
            this.layoutControl1.Controls.Add(this.imageComboBoxEditFill);
            this.layoutControl1.Controls.Add(this.colorPickEditSurface);
            this.layoutControl1.Controls.Add(this.imageComboBoxEditSurfaceHatch);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(189, 96);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // simpleButtonShowSurfaceStyle
            // 
            this.simpleButtonShowSurfaceStyle.Location = new System.Drawing.Point(2, 2);
            this.simpleButtonShowSurfaceStyle.Name = "simpleButtonShowSurfaceStyle";
            this.simpleButtonShowSurfaceStyle.Size = new System.Drawing.Size(185, 20);
            this.simpleButtonShowSurfaceStyle.StyleController = this.layoutControl1;
            this.simpleButtonShowSurfaceStyle.TabIndex = 5;
            this.simpleButtonShowSurfaceStyle.Text = "Muster auswählen";
            this.simpleButtonShowSurfaceStyle.Click += new System.EventHandler(this.simpleButtonShowSurfaceStyle_Click);
            // 
            // imageComboBoxEditFill
            // 
            this.imageComboBoxEditFill.Location = new System.Drawing.Point(104, 26);
            this.imageComboBoxEditFill.Name = "imageComboBoxEditFill";
            this.imageComboBoxEditFill.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.imageComboBoxEditFill.Size = new System.Drawing.Size(83, 20);
            this.imageComboBoxEditFill.StyleController = this.layoutControl1;
            this.imageComboBoxEditFill.TabIndex = 10;
            this.imageComboBoxEditFill.EditValueChanged += new System.EventHandler(this.control_EditValueChanged);
            // 
            // colorPickEditSurface
            // 
            this.colorPickEditSurface.EditValue = System.Drawing.Color.Empty;
            this.colorPickEditSurface.Enabled = false;
            this.colorPickEditSurface.Location = new System.Drawing.Point(104, 50);
            this.colorPickEditSurface.Name = "colorPickEditSurface";
            this.colorPickEditSurface.Properties.AutomaticColor = System.Drawing.Color.Black;
            this.colorPickEditSurface.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorPickEditSurface.Size = new System.Drawing.Size(83, 20);
            this.colorPickEditSurface.StyleController = this.layoutControl1;
            this.colorPickEditSurface.TabIndex = 11;
            this.colorPickEditSurface.EditValueChanged += new System.EventHandler(this.control_EditValueChanged);
            // 
            // imageComboBoxEditSurfaceHatch
            // 
            this.imageComboBoxEditSurfaceHatch.Enabled = false;
            this.imageComboBoxEditSurfaceHatch.Location = new System.Drawing.Point(104, 74);
            this.imageComboBoxEditSurfaceHatch.Name = "imageComboBoxEditSurfaceHatch";
            this.imageComboBoxEditSurfaceHatch.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.imageComboBoxEditSurfaceHatch.Size = new System.Drawing.Size(83, 20);
            this.imageComboBoxEditSurfaceHatch.StyleController = this.layoutControl1;
            this.imageComboBoxEditSurfaceHatch.TabIndex = 12;
            this.imageComboBoxEditSurfaceHatch.EditValueChanged += new System.EventHandler(this.control_EditValueChanged);
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItem7});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(189, 96);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.simpleButtonShowSurfaceStyle;
            this.layoutControlItem1.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(102, 24);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(189, 24);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.imageComboBoxEditFill;
            this.layoutControlItem5.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem5.CustomizationFormText = "Füllung";
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(189, 24);
            this.layoutControlItem5.Text = "Füllung";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(90, 13);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.colorPickEditSurface;
            this.layoutControlItem6.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem6.CustomizationFormText = "Farbe";
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(189, 24);
            this.layoutControlItem6.Text = "Farbe";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(90, 13);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.imageComboBoxEditSurfaceHatch;
            this.layoutControlItem7.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem7.CustomizationFormText = "Schraffur";
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(189, 24);
            this.layoutControlItem7.Text = "Schraffur";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(90, 13);
            // 
            // xctrlSurfaceEnter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "xctrlSurfaceEnter";
            this.Size = new System.Drawing.Size(189, 96);
            this.Load += new System.EventHandler(this.xctrlSurfaceEnter_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEditFill.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorPickEditSurface.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEditSurfaceHatch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.SimpleButton simpleButtonShowSurfaceStyle;
        private DevExpress.XtraEditors.ImageComboBoxEdit imageComboBoxEditFill;
        private DevExpress.XtraEditors.ColorPickEdit colorPickEditSurface;
        private DevExpress.XtraEditors.ImageComboBoxEdit imageComboBoxEditSurfaceHatch;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
    }
}
