namespace lorsaTra.Basis
{
    partial class xctrlLinienInAndereGruppeSchieben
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
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.pictureEditError = new DevExpress.XtraEditors.PictureEdit();
            this.simpleButtonKopieren = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonVerschieben = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEditNeueLiniengruppe = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkEditAlleLinien = new DevExpress.XtraEditors.CheckEdit();
            this.checkedListBoxLinien = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.comboBoxEditOriginalLiniengruppe = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_comboBoxEditOriginalLiniengruppe = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_checkedListBoxLinien = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_checkEditAlleLinien = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_comboBoxEditNeueLiniengruppe = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_simpleButtonVerschieben = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_simpleButtonKopieren = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItemError = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lc_pictureEditError = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditError.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditNeueLiniengruppe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAlleLinien.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxLinien)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditOriginalLiniengruppe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditOriginalLiniengruppe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkedListBoxLinien)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditAlleLinien)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditNeueLiniengruppe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonVerschieben)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonKopieren)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemError)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_pictureEditError)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.pictureEditError);
            this.layoutControl1.Controls.Add(this.simpleButtonKopieren);
            this.layoutControl1.Controls.Add(this.simpleButtonVerschieben);
            this.layoutControl1.Controls.Add(this.comboBoxEditNeueLiniengruppe);
            this.layoutControl1.Controls.Add(this.checkEditAlleLinien);
            this.layoutControl1.Controls.Add(this.checkedListBoxLinien);
            this.layoutControl1.Controls.Add(this.comboBoxEditOriginalLiniengruppe);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(293, 548);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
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
            this.pictureEditError.TabIndex = 11;
            // 
            // simpleButtonKopieren
            // 
            this.simpleButtonKopieren.Location = new System.Drawing.Point(148, 320);
            this.simpleButtonKopieren.Name = "simpleButtonKopieren";
            this.simpleButtonKopieren.Size = new System.Drawing.Size(133, 22);
            this.simpleButtonKopieren.StyleController = this.layoutControl1;
            this.simpleButtonKopieren.TabIndex = 10;
            this.simpleButtonKopieren.Text = "Kopieren";
            this.simpleButtonKopieren.Click += new System.EventHandler(this.simpleButtonKopieren_Click);
            // 
            // simpleButtonVerschieben
            // 
            this.simpleButtonVerschieben.Location = new System.Drawing.Point(12, 320);
            this.simpleButtonVerschieben.Name = "simpleButtonVerschieben";
            this.simpleButtonVerschieben.Size = new System.Drawing.Size(132, 22);
            this.simpleButtonVerschieben.StyleController = this.layoutControl1;
            this.simpleButtonVerschieben.TabIndex = 8;
            this.simpleButtonVerschieben.Text = "Verschieben";
            this.simpleButtonVerschieben.Click += new System.EventHandler(this.simpleButtonVerschieben_Click);
            // 
            // comboBoxEditNeueLiniengruppe
            // 
            this.comboBoxEditNeueLiniengruppe.Location = new System.Drawing.Point(148, 296);
            this.comboBoxEditNeueLiniengruppe.Name = "comboBoxEditNeueLiniengruppe";
            this.comboBoxEditNeueLiniengruppe.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditNeueLiniengruppe.Size = new System.Drawing.Size(133, 20);
            this.comboBoxEditNeueLiniengruppe.StyleController = this.layoutControl1;
            this.comboBoxEditNeueLiniengruppe.TabIndex = 7;
            this.comboBoxEditNeueLiniengruppe.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditNeueLiniengruppe_SelectedIndexChanged);
            // 
            // checkEditAlleLinien
            // 
            this.checkEditAlleLinien.Location = new System.Drawing.Point(12, 272);
            this.checkEditAlleLinien.Name = "checkEditAlleLinien";
            this.checkEditAlleLinien.Properties.Caption = "Alle Linien";
            this.checkEditAlleLinien.Size = new System.Drawing.Size(269, 20);
            this.checkEditAlleLinien.StyleController = this.layoutControl1;
            this.checkEditAlleLinien.TabIndex = 6;
            this.checkEditAlleLinien.CheckedChanged += new System.EventHandler(this.checkEditAlleLinien_CheckedChanged);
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
            // comboBoxEditOriginalLiniengruppe
            // 
            this.comboBoxEditOriginalLiniengruppe.Location = new System.Drawing.Point(148, 12);
            this.comboBoxEditOriginalLiniengruppe.Name = "comboBoxEditOriginalLiniengruppe";
            this.comboBoxEditOriginalLiniengruppe.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditOriginalLiniengruppe.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditOriginalLiniengruppe.Size = new System.Drawing.Size(133, 20);
            this.comboBoxEditOriginalLiniengruppe.StyleController = this.layoutControl1;
            this.comboBoxEditOriginalLiniengruppe.TabIndex = 4;
            this.comboBoxEditOriginalLiniengruppe.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditOriginalLiniengruppe_SelectedIndexChanged);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_comboBoxEditOriginalLiniengruppe,
            this.lc_checkedListBoxLinien,
            this.lc_checkEditAlleLinien,
            this.lc_comboBoxEditNeueLiniengruppe,
            this.lc_simpleButtonVerschieben,
            this.lc_simpleButtonKopieren,
            this.emptySpaceItem2,
            this.emptySpaceItemError,
            this.lc_pictureEditError});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(293, 548);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lc_comboBoxEditOriginalLiniengruppe
            // 
            this.lc_comboBoxEditOriginalLiniengruppe.Control = this.comboBoxEditOriginalLiniengruppe;
            this.lc_comboBoxEditOriginalLiniengruppe.Location = new System.Drawing.Point(0, 0);
            this.lc_comboBoxEditOriginalLiniengruppe.Name = "lc_comboBoxEditOriginalLiniengruppe";
            this.lc_comboBoxEditOriginalLiniengruppe.Size = new System.Drawing.Size(273, 24);
            this.lc_comboBoxEditOriginalLiniengruppe.Text = "Originale Liniengruppe";
            this.lc_comboBoxEditOriginalLiniengruppe.TextSize = new System.Drawing.Size(133, 13);
            // 
            // lc_checkedListBoxLinien
            // 
            this.lc_checkedListBoxLinien.Control = this.checkedListBoxLinien;
            this.lc_checkedListBoxLinien.Location = new System.Drawing.Point(20, 24);
            this.lc_checkedListBoxLinien.MaxSize = new System.Drawing.Size(0, 236);
            this.lc_checkedListBoxLinien.MinSize = new System.Drawing.Size(137, 236);
            this.lc_checkedListBoxLinien.Name = "lc_checkedListBoxLinien";
            this.lc_checkedListBoxLinien.Size = new System.Drawing.Size(253, 236);
            this.lc_checkedListBoxLinien.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_checkedListBoxLinien.Text = "Linien";
            this.lc_checkedListBoxLinien.TextLocation = DevExpress.Utils.Locations.Top;
            this.lc_checkedListBoxLinien.TextSize = new System.Drawing.Size(133, 13);
            // 
            // lc_checkEditAlleLinien
            // 
            this.lc_checkEditAlleLinien.Control = this.checkEditAlleLinien;
            this.lc_checkEditAlleLinien.Location = new System.Drawing.Point(0, 260);
            this.lc_checkEditAlleLinien.Name = "lc_checkEditAlleLinien";
            this.lc_checkEditAlleLinien.Size = new System.Drawing.Size(273, 24);
            this.lc_checkEditAlleLinien.TextSize = new System.Drawing.Size(0, 0);
            this.lc_checkEditAlleLinien.TextVisible = false;
            // 
            // lc_comboBoxEditNeueLiniengruppe
            // 
            this.lc_comboBoxEditNeueLiniengruppe.Control = this.comboBoxEditNeueLiniengruppe;
            this.lc_comboBoxEditNeueLiniengruppe.Location = new System.Drawing.Point(0, 284);
            this.lc_comboBoxEditNeueLiniengruppe.Name = "lc_comboBoxEditNeueLiniengruppe";
            this.lc_comboBoxEditNeueLiniengruppe.Size = new System.Drawing.Size(273, 24);
            this.lc_comboBoxEditNeueLiniengruppe.Text = "Neue Liniengruppe";
            this.lc_comboBoxEditNeueLiniengruppe.TextSize = new System.Drawing.Size(133, 13);
            // 
            // lc_simpleButtonVerschieben
            // 
            this.lc_simpleButtonVerschieben.Control = this.simpleButtonVerschieben;
            this.lc_simpleButtonVerschieben.Location = new System.Drawing.Point(0, 308);
            this.lc_simpleButtonVerschieben.Name = "lc_simpleButtonVerschieben";
            this.lc_simpleButtonVerschieben.Size = new System.Drawing.Size(136, 26);
            this.lc_simpleButtonVerschieben.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButtonVerschieben.TextVisible = false;
            // 
            // lc_simpleButtonKopieren
            // 
            this.lc_simpleButtonKopieren.Control = this.simpleButtonKopieren;
            this.lc_simpleButtonKopieren.Location = new System.Drawing.Point(136, 308);
            this.lc_simpleButtonKopieren.Name = "lc_simpleButtonKopieren";
            this.lc_simpleButtonKopieren.Size = new System.Drawing.Size(137, 26);
            this.lc_simpleButtonKopieren.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButtonKopieren.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 334);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(273, 194);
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
            // xctrlLinienInAndereGruppeSchieben
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "xctrlLinienInAndereGruppeSchieben";
            this.Size = new System.Drawing.Size(293, 548);
            this.Load += new System.EventHandler(this.xctrlLinienInAndereGruppeSchieben_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditError.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditNeueLiniengruppe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAlleLinien.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxLinien)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditOriginalLiniengruppe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditOriginalLiniengruppe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkedListBoxLinien)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditAlleLinien)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditNeueLiniengruppe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonVerschieben)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonKopieren)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemError)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_pictureEditError)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditOriginalLiniengruppe;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEditOriginalLiniengruppe;
        private DevExpress.XtraEditors.CheckedListBoxControl checkedListBoxLinien;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkedListBoxLinien;
        private DevExpress.XtraEditors.CheckEdit checkEditAlleLinien;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkEditAlleLinien;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditNeueLiniengruppe;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEditNeueLiniengruppe;
        private DevExpress.XtraEditors.SimpleButton simpleButtonVerschieben;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonVerschieben;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItemError;
        private DevExpress.XtraEditors.SimpleButton simpleButtonKopieren;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonKopieren;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.PictureEdit pictureEditError;
        private DevExpress.XtraLayout.LayoutControlItem lc_pictureEditError;
    }
}
