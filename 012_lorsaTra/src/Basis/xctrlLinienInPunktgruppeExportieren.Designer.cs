namespace lorsaTra.Basis
{
    partial class xctrlLinienInPunktgruppeExportieren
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
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.but_Auto = new DevExpress.XtraEditors.CheckButton();
            this.but_GraphicUpdate = new DevExpress.XtraEditors.SimpleButton();
            this.pictureEditError = new DevExpress.XtraEditors.PictureEdit();
            this.spinEditIntervall = new DevExpress.XtraEditors.SpinEdit();
            this.simpleButtonExportieren = new DevExpress.XtraEditors.SimpleButton();
            this.checkEditAlleLinien = new DevExpress.XtraEditors.CheckEdit();
            this.comboBoxEditPunktgruppe = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkedListBoxLinien = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.comboBoxEditLiniengruppe = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_comboBoxEditLiniengruppe = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_checkedListBoxLinien = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_comboBoxEditPunktgruppe = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_checkEditAlleLinien = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_simpleButtonExportieren = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_spinEditIntervall = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_pictureEditError = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItemError = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditError.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditIntervall.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAlleLinien.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPunktgruppe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxLinien)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditLiniengruppe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditLiniengruppe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkedListBoxLinien)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditPunktgruppe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditAlleLinien)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonExportieren)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_spinEditIntervall)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_pictureEditError)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemError)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.but_Auto);
            this.layoutControl1.Controls.Add(this.but_GraphicUpdate);
            this.layoutControl1.Controls.Add(this.pictureEditError);
            this.layoutControl1.Controls.Add(this.spinEditIntervall);
            this.layoutControl1.Controls.Add(this.simpleButtonExportieren);
            this.layoutControl1.Controls.Add(this.checkEditAlleLinien);
            this.layoutControl1.Controls.Add(this.comboBoxEditPunktgruppe);
            this.layoutControl1.Controls.Add(this.checkedListBoxLinien);
            this.layoutControl1.Controls.Add(this.comboBoxEditLiniengruppe);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(293, 548);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // but_Auto
            // 
            this.but_Auto.AppearancePressed.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.but_Auto.AppearancePressed.Options.UseFont = true;
            this.but_Auto.Location = new System.Drawing.Point(246, 344);
            this.but_Auto.Name = "but_Auto";
            this.but_Auto.Size = new System.Drawing.Size(35, 22);
            this.but_Auto.StyleController = this.layoutControl1;
            toolTipTitleItem1.Text = "Automatic graphic update";
            toolTipItem1.Text = "Updates the graphic after every change.";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.but_Auto.SuperTip = superToolTip1;
            this.but_Auto.TabIndex = 12;
            this.but_Auto.Text = "Auto";
            this.but_Auto.CheckedChanged += new System.EventHandler(this.but_Auto_CheckedChanged);
            // 
            // but_GraphicUpdate
            // 
            this.but_GraphicUpdate.Location = new System.Drawing.Point(12, 344);
            this.but_GraphicUpdate.Name = "but_GraphicUpdate";
            this.but_GraphicUpdate.Size = new System.Drawing.Size(230, 22);
            this.but_GraphicUpdate.StyleController = this.layoutControl1;
            this.but_GraphicUpdate.TabIndex = 11;
            this.but_GraphicUpdate.Text = "Graphic update";
            this.but_GraphicUpdate.Click += new System.EventHandler(this.but_GraphicUpdate_Click);
            // 
            // pictureEditError
            // 
            this.pictureEditError.Location = new System.Drawing.Point(12, 36);
            this.pictureEditError.Name = "pictureEditError";
            this.pictureEditError.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pictureEditError.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEditError.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEditError.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEditError.Size = new System.Drawing.Size(16, 20);
            this.pictureEditError.StyleController = this.layoutControl1;
            this.pictureEditError.TabIndex = 10;
            // 
            // spinEditIntervall
            // 
            this.spinEditIntervall.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditIntervall.Location = new System.Drawing.Point(89, 296);
            this.spinEditIntervall.Name = "spinEditIntervall";
            this.spinEditIntervall.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditIntervall.Properties.EditValueChangedDelay = 500;
            this.spinEditIntervall.Size = new System.Drawing.Size(192, 20);
            this.spinEditIntervall.StyleController = this.layoutControl1;
            this.spinEditIntervall.TabIndex = 9;
            this.spinEditIntervall.EditValueChanged += new System.EventHandler(this.spinEditIntervall_EditValueChanged);
            // 
            // simpleButtonExportieren
            // 
            this.simpleButtonExportieren.Location = new System.Drawing.Point(12, 370);
            this.simpleButtonExportieren.Name = "simpleButtonExportieren";
            this.simpleButtonExportieren.Size = new System.Drawing.Size(269, 22);
            this.simpleButtonExportieren.StyleController = this.layoutControl1;
            this.simpleButtonExportieren.TabIndex = 8;
            this.simpleButtonExportieren.Text = "Export";
            this.simpleButtonExportieren.Click += new System.EventHandler(this.simpleButtonExportieren_Click);
            // 
            // checkEditAlleLinien
            // 
            this.checkEditAlleLinien.Location = new System.Drawing.Point(15, 272);
            this.checkEditAlleLinien.Name = "checkEditAlleLinien";
            this.checkEditAlleLinien.Properties.Caption = "All lines";
            this.checkEditAlleLinien.Size = new System.Drawing.Size(266, 20);
            this.checkEditAlleLinien.StyleController = this.layoutControl1;
            this.checkEditAlleLinien.TabIndex = 7;
            this.checkEditAlleLinien.CheckedChanged += new System.EventHandler(this.checkEditAlleLinien_CheckedChanged);
            // 
            // comboBoxEditPunktgruppe
            // 
            this.comboBoxEditPunktgruppe.Location = new System.Drawing.Point(89, 320);
            this.comboBoxEditPunktgruppe.Name = "comboBoxEditPunktgruppe";
            this.comboBoxEditPunktgruppe.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditPunktgruppe.Size = new System.Drawing.Size(192, 20);
            this.comboBoxEditPunktgruppe.StyleController = this.layoutControl1;
            this.comboBoxEditPunktgruppe.TabIndex = 6;
            // 
            // checkedListBoxLinien
            // 
            this.checkedListBoxLinien.CheckOnClick = true;
            this.checkedListBoxLinien.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkedListBoxLinien.Location = new System.Drawing.Point(32, 52);
            this.checkedListBoxLinien.Name = "checkedListBoxLinien";
            this.checkedListBoxLinien.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.checkedListBoxLinien.Size = new System.Drawing.Size(249, 216);
            this.checkedListBoxLinien.StyleController = this.layoutControl1;
            this.checkedListBoxLinien.TabIndex = 5;
            this.checkedListBoxLinien.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.checkedListBoxLinien_ItemCheck);
            this.checkedListBoxLinien.SelectedIndexChanged += new System.EventHandler(this.checkedListBoxLinien_SelectedIndexChanged);
            // 
            // comboBoxEditLiniengruppe
            // 
            this.comboBoxEditLiniengruppe.Location = new System.Drawing.Point(89, 12);
            this.comboBoxEditLiniengruppe.Name = "comboBoxEditLiniengruppe";
            this.comboBoxEditLiniengruppe.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditLiniengruppe.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditLiniengruppe.Size = new System.Drawing.Size(192, 20);
            this.comboBoxEditLiniengruppe.StyleController = this.layoutControl1;
            this.comboBoxEditLiniengruppe.TabIndex = 4;
            this.comboBoxEditLiniengruppe.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditLiniengruppe_SelectedIndexChanged);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_comboBoxEditLiniengruppe,
            this.lc_checkedListBoxLinien,
            this.lc_comboBoxEditPunktgruppe,
            this.lc_checkEditAlleLinien,
            this.lc_simpleButtonExportieren,
            this.lc_spinEditIntervall,
            this.lc_pictureEditError,
            this.emptySpaceItem2,
            this.emptySpaceItemError,
            this.layoutControlItem1,
            this.layoutControlItem2});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(293, 548);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lc_comboBoxEditLiniengruppe
            // 
            this.lc_comboBoxEditLiniengruppe.Control = this.comboBoxEditLiniengruppe;
            this.lc_comboBoxEditLiniengruppe.Location = new System.Drawing.Point(0, 0);
            this.lc_comboBoxEditLiniengruppe.Name = "lc_comboBoxEditLiniengruppe";
            this.lc_comboBoxEditLiniengruppe.Size = new System.Drawing.Size(273, 24);
            this.lc_comboBoxEditLiniengruppe.Text = "Linegroup";
            this.lc_comboBoxEditLiniengruppe.TextSize = new System.Drawing.Size(65, 13);
            // 
            // lc_checkedListBoxLinien
            // 
            this.lc_checkedListBoxLinien.Control = this.checkedListBoxLinien;
            this.lc_checkedListBoxLinien.Location = new System.Drawing.Point(20, 24);
            this.lc_checkedListBoxLinien.MaxSize = new System.Drawing.Size(0, 236);
            this.lc_checkedListBoxLinien.MinSize = new System.Drawing.Size(69, 236);
            this.lc_checkedListBoxLinien.Name = "lc_checkedListBoxLinien";
            this.lc_checkedListBoxLinien.Size = new System.Drawing.Size(253, 236);
            this.lc_checkedListBoxLinien.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_checkedListBoxLinien.Text = "Lines";
            this.lc_checkedListBoxLinien.TextLocation = DevExpress.Utils.Locations.Top;
            this.lc_checkedListBoxLinien.TextSize = new System.Drawing.Size(65, 13);
            // 
            // lc_comboBoxEditPunktgruppe
            // 
            this.lc_comboBoxEditPunktgruppe.Control = this.comboBoxEditPunktgruppe;
            this.lc_comboBoxEditPunktgruppe.Location = new System.Drawing.Point(0, 308);
            this.lc_comboBoxEditPunktgruppe.Name = "lc_comboBoxEditPunktgruppe";
            this.lc_comboBoxEditPunktgruppe.Size = new System.Drawing.Size(273, 24);
            this.lc_comboBoxEditPunktgruppe.Text = "Pointgroup";
            this.lc_comboBoxEditPunktgruppe.TextSize = new System.Drawing.Size(65, 13);
            // 
            // lc_checkEditAlleLinien
            // 
            this.lc_checkEditAlleLinien.Control = this.checkEditAlleLinien;
            this.lc_checkEditAlleLinien.Location = new System.Drawing.Point(0, 260);
            this.lc_checkEditAlleLinien.Name = "lc_checkEditAlleLinien";
            this.lc_checkEditAlleLinien.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 2, 2, 2);
            this.lc_checkEditAlleLinien.Size = new System.Drawing.Size(273, 24);
            this.lc_checkEditAlleLinien.TextSize = new System.Drawing.Size(0, 0);
            this.lc_checkEditAlleLinien.TextVisible = false;
            // 
            // lc_simpleButtonExportieren
            // 
            this.lc_simpleButtonExportieren.Control = this.simpleButtonExportieren;
            this.lc_simpleButtonExportieren.Location = new System.Drawing.Point(0, 358);
            this.lc_simpleButtonExportieren.Name = "lc_simpleButtonExportieren";
            this.lc_simpleButtonExportieren.Size = new System.Drawing.Size(273, 26);
            this.lc_simpleButtonExportieren.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButtonExportieren.TextVisible = false;
            // 
            // lc_spinEditIntervall
            // 
            this.lc_spinEditIntervall.Control = this.spinEditIntervall;
            this.lc_spinEditIntervall.Location = new System.Drawing.Point(0, 284);
            this.lc_spinEditIntervall.Name = "lc_spinEditIntervall";
            this.lc_spinEditIntervall.Size = new System.Drawing.Size(273, 24);
            this.lc_spinEditIntervall.Text = "Interval";
            this.lc_spinEditIntervall.TextSize = new System.Drawing.Size(65, 13);
            // 
            // lc_pictureEditError
            // 
            this.lc_pictureEditError.Control = this.pictureEditError;
            this.lc_pictureEditError.Location = new System.Drawing.Point(0, 24);
            this.lc_pictureEditError.MinSize = new System.Drawing.Size(20, 24);
            this.lc_pictureEditError.Name = "lc_pictureEditError";
            this.lc_pictureEditError.Size = new System.Drawing.Size(20, 24);
            this.lc_pictureEditError.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_pictureEditError.TextSize = new System.Drawing.Size(0, 0);
            this.lc_pictureEditError.TextVisible = false;
            this.lc_pictureEditError.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 384);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(273, 144);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItemError
            // 
            this.emptySpaceItemError.AllowHotTrack = false;
            this.emptySpaceItemError.Location = new System.Drawing.Point(0, 48);
            this.emptySpaceItemError.Name = "emptySpaceItemError";
            this.emptySpaceItemError.Size = new System.Drawing.Size(20, 212);
            this.emptySpaceItemError.TextSize = new System.Drawing.Size(0, 0);
            this.emptySpaceItemError.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.but_GraphicUpdate;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 332);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(234, 26);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.but_Auto;
            this.layoutControlItem2.Location = new System.Drawing.Point(234, 332);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(39, 26);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(39, 26);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(39, 26);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "Auto";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            this.layoutControlItem2.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // xctrlLinienInPunktgruppeExportieren
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "xctrlLinienInPunktgruppeExportieren";
            this.Size = new System.Drawing.Size(293, 548);
            this.Load += new System.EventHandler(this.xctrlLinienInPunktgruppeExportieren_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditError.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditIntervall.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAlleLinien.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPunktgruppe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxLinien)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditLiniengruppe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditLiniengruppe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkedListBoxLinien)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditPunktgruppe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditAlleLinien)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonExportieren)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_spinEditIntervall)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_pictureEditError)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemError)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SpinEdit spinEditIntervall;
        private DevExpress.XtraEditors.SimpleButton simpleButtonExportieren;
        private DevExpress.XtraEditors.CheckEdit checkEditAlleLinien;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditPunktgruppe;
        private DevExpress.XtraEditors.CheckedListBoxControl checkedListBoxLinien;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditLiniengruppe;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEditLiniengruppe;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkedListBoxLinien;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEditPunktgruppe;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkEditAlleLinien;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonExportieren;
        private DevExpress.XtraLayout.LayoutControlItem lc_spinEditIntervall;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItemError;
        private DevExpress.XtraEditors.PictureEdit pictureEditError;
        private DevExpress.XtraLayout.LayoutControlItem lc_pictureEditError;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.CheckButton but_Auto;
        private DevExpress.XtraEditors.SimpleButton but_GraphicUpdate;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
    }
}
