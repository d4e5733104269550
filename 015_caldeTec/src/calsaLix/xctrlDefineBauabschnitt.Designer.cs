namespace calsaLix
{
    partial class xctrlDefineBauabschnitt
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton but_Anlegen;
        private DevExpress.XtraEditors.DateEdit dateEditEnddatum;
        private DevExpress.XtraEditors.DateEdit dateEditAnfangsdatum;
        private DevExpress.XtraEditors.TextEdit tb_Name;
        private DevExpress.XtraLayout.LayoutControlItem lc_tb_Name;
        private DevExpress.XtraLayout.LayoutControlItem lc_dateEditAnfangsdatum;
        private DevExpress.XtraLayout.LayoutControlItem lc_dateEditEnddatum;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.SimpleButton but_Abbruch;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void InitializeComponent()
        {
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.but_Abbruch = new DevExpress.XtraEditors.SimpleButton();
            this.but_Anlegen = new DevExpress.XtraEditors.SimpleButton();
            this.dateEditEnddatum = new DevExpress.XtraEditors.DateEdit();
            this.dateEditAnfangsdatum = new DevExpress.XtraEditors.DateEdit();
            this.tb_Name = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_tb_Name = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_dateEditAnfangsdatum = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_dateEditEnddatum = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditEnddatum.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditEnddatum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditAnfangsdatum.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditAnfangsdatum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_Name.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_tb_Name)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_dateEditAnfangsdatum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_dateEditEnddatum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.AllowCustomization = false;
            this.layoutControl.Controls.Add(this.but_Abbruch);
            this.layoutControl.Controls.Add(this.but_Anlegen);
            this.layoutControl.Controls.Add(this.dateEditEnddatum);
            this.layoutControl.Controls.Add(this.dateEditAnfangsdatum);
            this.layoutControl.Controls.Add(this.tb_Name);
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(0, 0);
            this.layoutControl.Name = "";
            this.layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(277, 327, 864, 468);
            this.layoutControl.Root = this.layoutControlGroup1;
            this.layoutControl.Size = new System.Drawing.Size(236, 131);
            this.layoutControl.TabIndex = 0;
            this.layoutControl.Text = "";
            // 
            // but_Abbruch
            // 
            this.but_Abbruch.Location = new System.Drawing.Point(130, 97);
            this.but_Abbruch.Name = "";
            this.but_Abbruch.Size = new System.Drawing.Size(94, 22);
            this.but_Abbruch.StyleController = this.layoutControl;
            this.but_Abbruch.TabIndex = 9;
            this.but_Abbruch.Text = "";
            this.but_Abbruch.Click += new System.EventHandler(this.but_Abbruch_Click);
            // 
            // but_Anlegen
            // 
            this.but_Anlegen.Location = new System.Drawing.Point(12, 97);
            this.but_Anlegen.Name = "";
            this.but_Anlegen.Size = new System.Drawing.Size(114, 22);
            this.but_Anlegen.StyleController = this.layoutControl;
            this.but_Anlegen.TabIndex = 8;
            this.but_Anlegen.Text = "";
            this.but_Anlegen.Click += new System.EventHandler(this.but_Anlegen_Click);
            // 
            // dateEditEnddatum
            // 
            this.dateEditEnddatum.EditValue = null;
            this.dateEditEnddatum.Location = new System.Drawing.Point(89, 60);
            this.dateEditEnddatum.Name = "";
            this.dateEditEnddatum.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEditEnddatum.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateEditEnddatum.Size = new System.Drawing.Size(135, 20);
            this.dateEditEnddatum.StyleController = this.layoutControl;
            this.dateEditEnddatum.TabIndex = 6;
            // 
            // dateEditAnfangsdatum
            // 
            this.dateEditAnfangsdatum.EditValue = null;
            this.dateEditAnfangsdatum.Location = new System.Drawing.Point(89, 36);
            this.dateEditAnfangsdatum.Name = "";
            this.dateEditAnfangsdatum.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEditAnfangsdatum.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateEditAnfangsdatum.Size = new System.Drawing.Size(135, 20);
            this.dateEditAnfangsdatum.StyleController = this.layoutControl;
            this.dateEditAnfangsdatum.TabIndex = 5;
            // 
            // tb_Name
            // 
            this.tb_Name.Location = new System.Drawing.Point(89, 12);
            this.tb_Name.Name = "";
            this.tb_Name.Size = new System.Drawing.Size(135, 20);
            this.tb_Name.StyleController = this.layoutControl;
            this.tb_Name.TabIndex = 4;
            this.tb_Name.TextChanged += new System.EventHandler(this.tb_Name_TextChanged);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_tb_Name,
            this.lc_dateEditAnfangsdatum,
            this.lc_dateEditEnddatum,
            this.layoutControlItem2,
            this.emptySpaceItem1,
            this.layoutControlItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "";
            this.layoutControlGroup1.Size = new System.Drawing.Size(236, 131);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lc_tb_Name
            // 
            this.lc_tb_Name.Control = this.tb_Name;
            this.lc_tb_Name.CustomizationFormText = "";
            this.lc_tb_Name.Location = new System.Drawing.Point(0, 0);
            this.lc_tb_Name.Name = "";
            this.lc_tb_Name.Size = new System.Drawing.Size(216, 24);
            this.lc_tb_Name.Text = "";
            this.lc_tb_Name.TextSize = new System.Drawing.Size(74, 13);
            // 
            // lc_dateEditAnfangsdatum
            // 
            this.lc_dateEditAnfangsdatum.Control = this.dateEditAnfangsdatum;
            this.lc_dateEditAnfangsdatum.CustomizationFormText = "";
            this.lc_dateEditAnfangsdatum.Location = new System.Drawing.Point(0, 24);
            this.lc_dateEditAnfangsdatum.Name = "";
            this.lc_dateEditAnfangsdatum.Size = new System.Drawing.Size(216, 24);
            this.lc_dateEditAnfangsdatum.Text = "";
            this.lc_dateEditAnfangsdatum.TextSize = new System.Drawing.Size(74, 13);
            // 
            // lc_dateEditEnddatum
            // 
            this.lc_dateEditEnddatum.Control = this.dateEditEnddatum;
            this.lc_dateEditEnddatum.CustomizationFormText = "";
            this.lc_dateEditEnddatum.Location = new System.Drawing.Point(0, 48);
            this.lc_dateEditEnddatum.Name = "";
            this.lc_dateEditEnddatum.Size = new System.Drawing.Size(216, 24);
            this.lc_dateEditEnddatum.Text = "";
            this.lc_dateEditEnddatum.TextSize = new System.Drawing.Size(74, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.but_Anlegen;
            this.layoutControlItem2.CustomizationFormText = "";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 85);
            this.layoutControlItem2.Name = "";
            this.layoutControlItem2.Size = new System.Drawing.Size(118, 26);
            this.layoutControlItem2.Text = "";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 72);
            this.emptySpaceItem1.Name = "";
            this.emptySpaceItem1.Size = new System.Drawing.Size(216, 13);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.but_Abbruch;
            this.layoutControlItem1.Location = new System.Drawing.Point(118, 85);
            this.layoutControlItem1.Name = "";
            this.layoutControlItem1.Size = new System.Drawing.Size(98, 26);
            this.layoutControlItem1.Text = "";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // xctrlDefineBauabschnitt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl);
            this.Name = "";
            this.Size = new System.Drawing.Size(236, 131);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dateEditEnddatum.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditEnddatum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditAnfangsdatum.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditAnfangsdatum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_Name.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_tb_Name)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_dateEditAnfangsdatum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_dateEditEnddatum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
