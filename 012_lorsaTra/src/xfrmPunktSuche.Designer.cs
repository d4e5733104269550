namespace lorsaTra
{
    partial class xfrmPunktSuche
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.checkEditAehnlich = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditExakt = new DevExpress.XtraEditors.CheckEdit();
            this.gridControlPunkte = new DevExpress.XtraGrid.GridControl();
            this.gridViewPunkte = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.but_Plus = new DevExpress.XtraEditors.SimpleButton();
            this.but_Minus = new DevExpress.XtraEditors.SimpleButton();
            this.textEditPunktnummer = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_gridControlPunkte = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_checkEditExakt = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lc_but_Minus = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_but_Plus = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditPunktnummer = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_checkEditAehnlich = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAehnlich.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditExakt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlPunkte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewPunkte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPunktnummer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_gridControlPunkte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditExakt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_Minus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_Plus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditPunktnummer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditAehnlich)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.checkEditAehnlich);
            this.layoutControl1.Controls.Add(this.checkEditExakt);
            this.layoutControl1.Controls.Add(this.gridControlPunkte);
            this.layoutControl1.Controls.Add(this.but_Plus);
            this.layoutControl1.Controls.Add(this.but_Minus);
            this.layoutControl1.Controls.Add(this.textEditPunktnummer);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(801, 0, 812, 500);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(680, 538);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // checkEditAehnlich
            // 
            this.checkEditAehnlich.Location = new System.Drawing.Point(345, 131);
            this.checkEditAehnlich.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.checkEditAehnlich.Name = "checkEditAehnlich";
            this.checkEditAehnlich.Properties.Caption = "Ähnliche Suche";
            this.checkEditAehnlich.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgToggle1;
            this.checkEditAehnlich.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkEditAehnlich.Properties.RadioGroupIndex = 1;
            this.checkEditAehnlich.Size = new System.Drawing.Size(300, 29);
            this.checkEditAehnlich.StyleController = this.layoutControl1;
            this.checkEditAehnlich.TabIndex = 9;
            this.checkEditAehnlich.TabStop = false;
            this.checkEditAehnlich.CheckedChanged += new System.EventHandler(this.checkEditAehnlich_CheckedChanged);
            // 
            // checkEditExakt
            // 
            this.checkEditExakt.EditValue = true;
            this.checkEditExakt.Location = new System.Drawing.Point(35, 131);
            this.checkEditExakt.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.checkEditExakt.Name = "checkEditExakt";
            this.checkEditExakt.Properties.Caption = "Exakte Suche";
            this.checkEditExakt.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgToggle1;
            this.checkEditExakt.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkEditExakt.Properties.RadioGroupIndex = 1;
            this.checkEditExakt.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkEditExakt.Size = new System.Drawing.Size(300, 29);
            this.checkEditExakt.StyleController = this.layoutControl1;
            this.checkEditExakt.TabIndex = 8;
            this.checkEditExakt.CheckedChanged += new System.EventHandler(this.checkEditExakt_CheckedChanged);
            // 
            // gridControlPunkte
            // 
            this.gridControlPunkte.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(8, 12, 8, 12);
            this.gridControlPunkte.Location = new System.Drawing.Point(35, 220);
            this.gridControlPunkte.MainView = this.gridViewPunkte;
            this.gridControlPunkte.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.gridControlPunkte.Name = "gridControlPunkte";
            this.gridControlPunkte.Size = new System.Drawing.Size(610, 277);
            this.gridControlPunkte.TabIndex = 7;
            this.gridControlPunkte.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewPunkte});
            // 
            // gridViewPunkte
            // 
            this.gridViewPunkte.DetailHeight = 673;
            this.gridViewPunkte.FixedLineWidth = 3;
            this.gridViewPunkte.GridControl = this.gridControlPunkte;
            this.gridViewPunkte.Name = "gridViewPunkte";
            this.gridViewPunkte.OptionsBehavior.Editable = false;
            this.gridViewPunkte.OptionsCustomization.AllowColumnMoving = false;
            this.gridViewPunkte.OptionsCustomization.AllowFilter = false;
            this.gridViewPunkte.OptionsEditForm.PopupEditFormWidth = 1333;
            this.gridViewPunkte.OptionsMenu.EnableColumnMenu = false;
            this.gridViewPunkte.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewPunkte.OptionsView.ShowGroupPanel = false;
            // 
            // but_Plus
            // 
            this.but_Plus.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.but_Plus.Location = new System.Drawing.Point(613, 172);
            this.but_Plus.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.but_Plus.Name = "but_Plus";
            this.but_Plus.Size = new System.Drawing.Size(32, 36);
            this.but_Plus.StyleController = this.layoutControl1;
            this.but_Plus.TabIndex = 6;
            this.but_Plus.Click += new System.EventHandler(this.but_Plus_Click);
            // 
            // but_Minus
            // 
            this.but_Minus.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.but_Minus.Location = new System.Drawing.Point(571, 172);
            this.but_Minus.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.but_Minus.Name = "but_Minus";
            this.but_Minus.Size = new System.Drawing.Size(32, 36);
            this.but_Minus.StyleController = this.layoutControl1;
            this.but_Minus.TabIndex = 5;
            this.but_Minus.Click += new System.EventHandler(this.but_Minus_Click);
            // 
            // textEditPunktnummer
            // 
            this.textEditPunktnummer.Location = new System.Drawing.Point(178, 75);
            this.textEditPunktnummer.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.textEditPunktnummer.Name = "textEditPunktnummer";
            this.textEditPunktnummer.Size = new System.Drawing.Size(467, 44);
            this.textEditPunktnummer.StyleController = this.layoutControl1;
            this.textEditPunktnummer.TabIndex = 4;
            this.textEditPunktnummer.EditValueChanged += new System.EventHandler(this.textEditPunktnummer_EditValueChanged);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup2});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(680, 538);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_gridControlPunkte,
            this.lc_checkEditExakt,
            this.emptySpaceItem1,
            this.lc_but_Minus,
            this.lc_but_Plus,
            this.lc_textEditPunktnummer,
            this.lc_checkEditAehnlich});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(678, 536);
            this.layoutControlGroup2.Spacing = new DevExpress.XtraLayout.Utils.Padding(8, 8, 10, 10);
            this.layoutControlGroup2.Text = "Suche";
            // 
            // lc_gridControlPunkte
            // 
            this.lc_gridControlPunkte.Control = this.gridControlPunkte;
            this.lc_gridControlPunkte.CustomizationFormText = "layoutControlItem4";
            this.lc_gridControlPunkte.Location = new System.Drawing.Point(0, 145);
            this.lc_gridControlPunkte.MinSize = new System.Drawing.Size(170, 42);
            this.lc_gridControlPunkte.Name = "lc_gridControlPunkte";
            this.lc_gridControlPunkte.OptionsTableLayoutItem.RowIndex = 3;
            this.lc_gridControlPunkte.Size = new System.Drawing.Size(620, 289);
            this.lc_gridControlPunkte.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_gridControlPunkte.TextSize = new System.Drawing.Size(0, 0);
            this.lc_gridControlPunkte.TextVisible = false;
            // 
            // lc_checkEditExakt
            // 
            this.lc_checkEditExakt.Control = this.checkEditExakt;
            this.lc_checkEditExakt.CustomizationFormText = "layoutControlItem2";
            this.lc_checkEditExakt.Location = new System.Drawing.Point(0, 56);
            this.lc_checkEditExakt.Name = "lc_checkEditExakt";
            this.lc_checkEditExakt.OptionsTableLayoutItem.ColumnIndex = 1;
            this.lc_checkEditExakt.Size = new System.Drawing.Size(310, 41);
            this.lc_checkEditExakt.TextSize = new System.Drawing.Size(0, 0);
            this.lc_checkEditExakt.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 97);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(170, 42);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.OptionsTableLayoutItem.ColumnIndex = 1;
            this.emptySpaceItem1.OptionsTableLayoutItem.RowIndex = 1;
            this.emptySpaceItem1.Size = new System.Drawing.Size(536, 48);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lc_but_Minus
            // 
            this.lc_but_Minus.Control = this.but_Minus;
            this.lc_but_Minus.CustomizationFormText = "layoutControlItem3";
            this.lc_but_Minus.Location = new System.Drawing.Point(536, 97);
            this.lc_but_Minus.MaxSize = new System.Drawing.Size(42, 48);
            this.lc_but_Minus.MinSize = new System.Drawing.Size(42, 48);
            this.lc_but_Minus.Name = "lc_but_Minus";
            this.lc_but_Minus.OptionsTableLayoutItem.RowIndex = 2;
            this.lc_but_Minus.Size = new System.Drawing.Size(42, 48);
            this.lc_but_Minus.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_but_Minus.TextSize = new System.Drawing.Size(0, 0);
            this.lc_but_Minus.TextVisible = false;
            // 
            // lc_but_Plus
            // 
            this.lc_but_Plus.Control = this.but_Plus;
            this.lc_but_Plus.CustomizationFormText = "layoutControlItem5";
            this.lc_but_Plus.Location = new System.Drawing.Point(578, 97);
            this.lc_but_Plus.MaxSize = new System.Drawing.Size(42, 48);
            this.lc_but_Plus.MinSize = new System.Drawing.Size(42, 48);
            this.lc_but_Plus.Name = "lc_but_Plus";
            this.lc_but_Plus.OptionsTableLayoutItem.ColumnIndex = 1;
            this.lc_but_Plus.OptionsTableLayoutItem.RowIndex = 2;
            this.lc_but_Plus.Size = new System.Drawing.Size(42, 48);
            this.lc_but_Plus.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_but_Plus.TextSize = new System.Drawing.Size(0, 0);
            this.lc_but_Plus.TextVisible = false;
            // 
            // lc_textEditPunktnummer
            // 
            this.lc_textEditPunktnummer.Control = this.textEditPunktnummer;
            this.lc_textEditPunktnummer.CustomizationFormText = "Punktnummer";
            this.lc_textEditPunktnummer.Location = new System.Drawing.Point(0, 0);
            this.lc_textEditPunktnummer.Name = "lc_textEditPunktnummer";
            this.lc_textEditPunktnummer.Size = new System.Drawing.Size(620, 56);
            this.lc_textEditPunktnummer.Text = "Punktnummer";
            this.lc_textEditPunktnummer.TextSize = new System.Drawing.Size(116, 25);
            // 
            // lc_checkEditAehnlich
            // 
            this.lc_checkEditAehnlich.Control = this.checkEditAehnlich;
            this.lc_checkEditAehnlich.CustomizationFormText = "layoutControlItem3";
            this.lc_checkEditAehnlich.Location = new System.Drawing.Point(310, 56);
            this.lc_checkEditAehnlich.Name = "lc_checkEditAehnlich";
            this.lc_checkEditAehnlich.OptionsTableLayoutItem.RowIndex = 1;
            this.lc_checkEditAehnlich.Size = new System.Drawing.Size(310, 41);
            this.lc_checkEditAehnlich.TextSize = new System.Drawing.Size(0, 0);
            this.lc_checkEditAehnlich.TextVisible = false;
            // 
            // xfrmPunktSuche
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 25F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(680, 538);
            this.Controls.Add(this.layoutControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.IconOptions.ShowIcon = false;
            this.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "xfrmPunktSuche";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Punktsuche";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.xfrmPunktSuche_FormClosing);
            this.Load += new System.EventHandler(this.xfrmPunktSuche_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAehnlich.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditExakt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlPunkte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewPunkte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPunktnummer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_gridControlPunkte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditExakt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_Minus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_Plus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditPunktnummer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditAehnlich)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton but_Plus;
        private DevExpress.XtraEditors.SimpleButton but_Minus;
        private DevExpress.XtraEditors.TextEdit textEditPunktnummer;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditPunktnummer;
        private DevExpress.XtraLayout.LayoutControlItem lc_but_Minus;
        private DevExpress.XtraLayout.LayoutControlItem lc_but_Plus;
        private DevExpress.XtraGrid.GridControl gridControlPunkte;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewPunkte;
        private DevExpress.XtraLayout.LayoutControlItem lc_gridControlPunkte;
        private DevExpress.XtraEditors.CheckEdit checkEditAehnlich;
        private DevExpress.XtraEditors.CheckEdit checkEditExakt;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkEditExakt;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkEditAehnlich;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
    }
}
