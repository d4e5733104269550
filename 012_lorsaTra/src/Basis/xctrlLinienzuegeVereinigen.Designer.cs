namespace lorsaTra.Basis
{
    partial class xctrlLinienzuegeVereinigen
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
            this.simpleButtonVereinigen = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.textEditMaxHoehenunterschied = new DevExpress.XtraEditors.TextEdit();
            this.checkEditAusgangslinienLoeschen = new DevExpress.XtraEditors.CheckEdit();
            this.textEditLinie1 = new DevExpress.XtraEditors.TextEdit();
            this.simpleButtonLinie1 = new DevExpress.XtraEditors.SimpleButton();
            this.textEditLinie2 = new DevExpress.XtraEditors.TextEdit();
            this.simpleButtonLinie2 = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_textEditLinie1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_simpleButtonLinie1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditLinie2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_simpleButtonLinie2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_checkEditAusgangslinienLoeschen = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditMaxHoehenunterschied = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lc_simpleButtonVereinigen = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditMaxHoehenunterschied.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAusgangslinienLoeschen.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditLinie1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditLinie2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditLinie1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonLinie1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditLinie2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonLinie2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditAusgangslinienLoeschen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditMaxHoehenunterschied)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonVereinigen)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.simpleButtonVereinigen);
            this.layoutControl1.Controls.Add(this.labelControl1);
            this.layoutControl1.Controls.Add(this.textEditMaxHoehenunterschied);
            this.layoutControl1.Controls.Add(this.checkEditAusgangslinienLoeschen);
            this.layoutControl1.Controls.Add(this.textEditLinie1);
            this.layoutControl1.Controls.Add(this.simpleButtonLinie1);
            this.layoutControl1.Controls.Add(this.textEditLinie2);
            this.layoutControl1.Controls.Add(this.simpleButtonLinie2);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.layoutControl1.Name = "";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(638, 1054);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "";
            // 
            // simpleButtonVereinigen
            // 
            this.simpleButtonVereinigen.Location = new System.Drawing.Point(27, 260);
            this.simpleButtonVereinigen.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.simpleButtonVereinigen.Name = "";
            this.simpleButtonVereinigen.Size = new System.Drawing.Size(584, 44);
            this.simpleButtonVereinigen.StyleController = this.layoutControl1;
            this.simpleButtonVereinigen.TabIndex = 15;
            this.simpleButtonVereinigen.Text = "";
            this.simpleButtonVereinigen.Click += new System.EventHandler(this.simpleButtonVereinigen_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(574, 208);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.labelControl1.Name = "";
            this.labelControl1.Size = new System.Drawing.Size(37, 40);
            this.labelControl1.StyleController = this.layoutControl1;
            this.labelControl1.TabIndex = 14;
            this.labelControl1.Text = "";
            // 
            // textEditMaxHoehenunterschied
            // 
            this.textEditMaxHoehenunterschied.EditValue = "";
            this.textEditMaxHoehenunterschied.Location = new System.Drawing.Point(27, 205);
            this.textEditMaxHoehenunterschied.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.textEditMaxHoehenunterschied.Name = "";
            this.textEditMaxHoehenunterschied.Size = new System.Drawing.Size(537, 44);
            this.textEditMaxHoehenunterschied.StyleController = this.layoutControl1;
            this.textEditMaxHoehenunterschied.TabIndex = 13;
            this.textEditMaxHoehenunterschied.EditValueChanged += new System.EventHandler(this.textEditMaxHoehenunterschied_EditValueChanged);
            // 
            // checkEditAusgangslinienLoeschen
            // 
            this.checkEditAusgangslinienLoeschen.EditValue = true;
            this.checkEditAusgangslinienLoeschen.Location = new System.Drawing.Point(27, 129);
            this.checkEditAusgangslinienLoeschen.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.checkEditAusgangslinienLoeschen.Name = "";
            this.checkEditAusgangslinienLoeschen.Properties.Caption = "";
            this.checkEditAusgangslinienLoeschen.Size = new System.Drawing.Size(584, 29);
            this.checkEditAusgangslinienLoeschen.StyleController = this.layoutControl1;
            this.checkEditAusgangslinienLoeschen.TabIndex = 12;
            // 
            // textEditLinie1
            // 
            this.textEditLinie1.Location = new System.Drawing.Point(86, 31);
            this.textEditLinie1.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.textEditLinie1.Name = "";
            this.textEditLinie1.Properties.ReadOnly = true;
            this.textEditLinie1.Size = new System.Drawing.Size(478, 44);
            this.textEditLinie1.StyleController = this.layoutControl1;
            this.textEditLinie1.TabIndex = 10;
            // 
            // simpleButtonLinie1
            // 
            this.simpleButtonLinie1.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButtonLinie1.Location = new System.Drawing.Point(574, 31);
            this.simpleButtonLinie1.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.simpleButtonLinie1.Name = "";
            this.simpleButtonLinie1.Size = new System.Drawing.Size(37, 38);
            this.simpleButtonLinie1.StyleController = this.layoutControl1;
            this.simpleButtonLinie1.TabIndex = 4;
            this.simpleButtonLinie1.Click += new System.EventHandler(this.simpleButtonLinie1_Click);
            // 
            // textEditLinie2
            // 
            this.textEditLinie2.Location = new System.Drawing.Point(86, 81);
            this.textEditLinie2.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.textEditLinie2.Name = "";
            this.textEditLinie2.Properties.ReadOnly = true;
            this.textEditLinie2.Size = new System.Drawing.Size(478, 44);
            this.textEditLinie2.StyleController = this.layoutControl1;
            this.textEditLinie2.TabIndex = 11;
            // 
            // simpleButtonLinie2
            // 
            this.simpleButtonLinie2.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButtonLinie2.Location = new System.Drawing.Point(574, 81);
            this.simpleButtonLinie2.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.simpleButtonLinie2.Name = "";
            this.simpleButtonLinie2.Size = new System.Drawing.Size(37, 36);
            this.simpleButtonLinie2.StyleController = this.layoutControl1;
            this.simpleButtonLinie2.TabIndex = 5;
            this.simpleButtonLinie2.Click += new System.EventHandler(this.simpleButtonLinie2_Click);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_textEditLinie1,
            this.lc_simpleButtonLinie1,
            this.lc_textEditLinie2,
            this.lc_simpleButtonLinie2,
            this.lc_checkEditAusgangslinienLoeschen,
            this.lc_textEditMaxHoehenunterschied,
            this.layoutControlItem3,
            this.emptySpaceItem1,
            this.emptySpaceItem2,
            this.lc_simpleButtonVereinigen});
            this.layoutControlGroup1.Name = "";
            this.layoutControlGroup1.Size = new System.Drawing.Size(638, 1054);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lc_textEditLinie1
            // 
            this.lc_textEditLinie1.Control = this.textEditLinie1;
            this.lc_textEditLinie1.CustomizationFormText = "";
            this.lc_textEditLinie1.Location = new System.Drawing.Point(0, 0);
            this.lc_textEditLinie1.MaxSize = new System.Drawing.Size(0, 50);
            this.lc_textEditLinie1.MinSize = new System.Drawing.Size(2, 50);
            this.lc_textEditLinie1.Name = "";
            this.lc_textEditLinie1.Size = new System.Drawing.Size(547, 50);
            this.lc_textEditLinie1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_textEditLinie1.Text = "";
            this.lc_textEditLinie1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.lc_textEditLinie1.TextSize = new System.Drawing.Size(54, 25);
            this.lc_textEditLinie1.TextToControlDistance = 5;
            // 
            // lc_simpleButtonLinie1
            // 
            this.lc_simpleButtonLinie1.Control = this.simpleButtonLinie1;
            this.lc_simpleButtonLinie1.CustomizationFormText = "";
            this.lc_simpleButtonLinie1.Location = new System.Drawing.Point(547, 0);
            this.lc_simpleButtonLinie1.MaxSize = new System.Drawing.Size(47, 50);
            this.lc_simpleButtonLinie1.MinSize = new System.Drawing.Size(47, 50);
            this.lc_simpleButtonLinie1.Name = "";
            this.lc_simpleButtonLinie1.Size = new System.Drawing.Size(47, 50);
            this.lc_simpleButtonLinie1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_simpleButtonLinie1.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButtonLinie1.TextVisible = false;
            // 
            // lc_textEditLinie2
            // 
            this.lc_textEditLinie2.Control = this.textEditLinie2;
            this.lc_textEditLinie2.CustomizationFormText = "";
            this.lc_textEditLinie2.Location = new System.Drawing.Point(0, 50);
            this.lc_textEditLinie2.MaxSize = new System.Drawing.Size(0, 48);
            this.lc_textEditLinie2.MinSize = new System.Drawing.Size(2, 48);
            this.lc_textEditLinie2.Name = "";
            this.lc_textEditLinie2.Size = new System.Drawing.Size(547, 48);
            this.lc_textEditLinie2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_textEditLinie2.Text = "";
            this.lc_textEditLinie2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.lc_textEditLinie2.TextSize = new System.Drawing.Size(54, 25);
            this.lc_textEditLinie2.TextToControlDistance = 5;
            // 
            // lc_simpleButtonLinie2
            // 
            this.lc_simpleButtonLinie2.Control = this.simpleButtonLinie2;
            this.lc_simpleButtonLinie2.CustomizationFormText = "";
            this.lc_simpleButtonLinie2.Location = new System.Drawing.Point(547, 50);
            this.lc_simpleButtonLinie2.MaxSize = new System.Drawing.Size(47, 48);
            this.lc_simpleButtonLinie2.MinSize = new System.Drawing.Size(47, 48);
            this.lc_simpleButtonLinie2.Name = "";
            this.lc_simpleButtonLinie2.Size = new System.Drawing.Size(47, 48);
            this.lc_simpleButtonLinie2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_simpleButtonLinie2.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButtonLinie2.TextVisible = false;
            // 
            // lc_checkEditAusgangslinienLoeschen
            // 
            this.lc_checkEditAusgangslinienLoeschen.Control = this.checkEditAusgangslinienLoeschen;
            this.lc_checkEditAusgangslinienLoeschen.Location = new System.Drawing.Point(0, 98);
            this.lc_checkEditAusgangslinienLoeschen.Name = "";
            this.lc_checkEditAusgangslinienLoeschen.Size = new System.Drawing.Size(594, 41);
            this.lc_checkEditAusgangslinienLoeschen.TextSize = new System.Drawing.Size(0, 0);
            this.lc_checkEditAusgangslinienLoeschen.TextVisible = false;
            // 
            // lc_textEditMaxHoehenunterschied
            // 
            this.lc_textEditMaxHoehenunterschied.Control = this.textEditMaxHoehenunterschied;
            this.lc_textEditMaxHoehenunterschied.Location = new System.Drawing.Point(0, 139);
            this.lc_textEditMaxHoehenunterschied.MinSize = new System.Drawing.Size(458, 90);
            this.lc_textEditMaxHoehenunterschied.Name = "";
            this.lc_textEditMaxHoehenunterschied.Size = new System.Drawing.Size(547, 90);
            this.lc_textEditMaxHoehenunterschied.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_textEditMaxHoehenunterschied.Text = "";
            this.lc_textEditMaxHoehenunterschied.TextLocation = DevExpress.Utils.Locations.Top;
            this.lc_textEditMaxHoehenunterschied.TextSize = new System.Drawing.Size(449, 25);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.labelControl1;
            this.layoutControlItem3.Location = new System.Drawing.Point(547, 177);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(47, 52);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(47, 52);
            this.layoutControlItem3.Name = "";
            this.layoutControlItem3.Size = new System.Drawing.Size(47, 52);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(547, 139);
            this.emptySpaceItem1.MaxSize = new System.Drawing.Size(47, 38);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(47, 38);
            this.emptySpaceItem1.Name = "";
            this.emptySpaceItem1.Size = new System.Drawing.Size(47, 38);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 285);
            this.emptySpaceItem2.Name = "";
            this.emptySpaceItem2.Size = new System.Drawing.Size(594, 719);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lc_simpleButtonVereinigen
            // 
            this.lc_simpleButtonVereinigen.Control = this.simpleButtonVereinigen;
            this.lc_simpleButtonVereinigen.Location = new System.Drawing.Point(0, 229);
            this.lc_simpleButtonVereinigen.MaxSize = new System.Drawing.Size(0, 56);
            this.lc_simpleButtonVereinigen.MinSize = new System.Drawing.Size(100, 56);
            this.lc_simpleButtonVereinigen.Name = "";
            this.lc_simpleButtonVereinigen.Size = new System.Drawing.Size(594, 56);
            this.lc_simpleButtonVereinigen.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_simpleButtonVereinigen.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButtonVereinigen.TextVisible = false;
            // 
            // xctrlLinienzuegeVereinigen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 25F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.Name = "";
            this.Size = new System.Drawing.Size(638, 1054);
            this.Load += new System.EventHandler(this.xctrlLinienzuegeVereinigen_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEditMaxHoehenunterschied.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAusgangslinienLoeschen.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditLinie1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditLinie2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditLinie1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonLinie1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditLinie2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonLinie2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditAusgangslinienLoeschen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditMaxHoehenunterschied)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonVereinigen)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.TextEdit textEditLinie1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonLinie1;
        private DevExpress.XtraEditors.TextEdit textEditLinie2;
        private DevExpress.XtraEditors.SimpleButton simpleButtonLinie2;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditLinie1;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonLinie1;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditLinie2;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonLinie2;
        private DevExpress.XtraEditors.CheckEdit checkEditAusgangslinienLoeschen;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkEditAusgangslinienLoeschen;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit textEditMaxHoehenunterschied;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditMaxHoehenunterschied;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.SimpleButton simpleButtonVereinigen;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonVereinigen;
    }
}
