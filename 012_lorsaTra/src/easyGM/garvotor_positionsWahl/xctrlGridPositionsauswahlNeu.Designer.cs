namespace lorsaTra.easyGM.garvotor_positionsWahl
{
    partial class xctrlGridPositionsauswahlNeu
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.CheckEdit checkEditValidPositionsOnly;
        private DevExpress.XtraEditors.CheckEdit checkEditZugewiesenerStil;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraGrid.GridControl gridControlPositionsauswahl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewPositionsauswahl;
        private DevExpress.XtraEditors.TextEdit textEditFilter;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;

        private RowStateHelper rowStateHelper1;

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
        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.gridControlPositionsauswahl = new DevExpress.XtraGrid.GridControl();
            this.gridViewPositionsauswahl = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.textEditFilter = new DevExpress.XtraEditors.TextEdit();
            this.checkEditValidPositionsOnly = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditZugewiesenerStil = new DevExpress.XtraEditors.CheckEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.rowStateHelper1 = new RowStateHelper();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlPositionsauswahl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewPositionsauswahl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditFilter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditValidPositionsOnly.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditZugewiesenerStil.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.gridControlPositionsauswahl);
            this.layoutControl1.Controls.Add(this.textEditFilter);
            this.layoutControl1.Controls.Add(this.checkEditValidPositionsOnly);
            this.layoutControl1.Controls.Add(this.checkEditZugewiesenerStil);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(-1327, 660, 975, 600);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(904, 466);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // gridControlPositionsauswahl
            // 
            this.gridControlPositionsauswahl.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gridControlPositionsauswahl.Location = new System.Drawing.Point(3, 94);
            this.gridControlPositionsauswahl.MainView = this.gridViewPositionsauswahl;
            this.gridControlPositionsauswahl.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gridControlPositionsauswahl.Name = "gridControlPositionsauswahl";
            this.gridControlPositionsauswahl.Size = new System.Drawing.Size(898, 369);
            this.gridControlPositionsauswahl.TabIndex = 7;
            this.gridControlPositionsauswahl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewPositionsauswahl});
            this.gridControlPositionsauswahl.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.gridControlPositionsauswahl_MouseDoubleClick);
            // 
            // gridViewPositionsauswahl
            // 
            this.gridViewPositionsauswahl.GridControl = this.gridControlPositionsauswahl;
            this.gridViewPositionsauswahl.Name = "gridViewPositionsauswahl";
            this.gridViewPositionsauswahl.OptionsBehavior.Editable = false;
            this.gridViewPositionsauswahl.OptionsBehavior.ReadOnly = true;
            this.gridViewPositionsauswahl.OptionsView.BestFitMode = DevExpress.XtraGrid.Views.Grid.GridBestFitMode.Fast;
            this.gridViewPositionsauswahl.OptionsView.ShowGroupPanel = false;
            this.gridViewPositionsauswahl.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gridViewPositionsauswahl_RowCellStyle);
            // 
            // textEditFilter
            // 
            this.textEditFilter.Location = new System.Drawing.Point(61, 44);
            this.textEditFilter.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textEditFilter.Name = "textEditFilter";
            this.textEditFilter.Size = new System.Drawing.Size(840, 44);
            this.textEditFilter.StyleController = this.layoutControl1;
            this.textEditFilter.TabIndex = 6;
            this.textEditFilter.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textEditFilter_KeyUp);
            // 
            // checkEditValidPositionsOnly
            // 
            this.checkEditValidPositionsOnly.Location = new System.Drawing.Point(472, 3);
            this.checkEditValidPositionsOnly.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkEditValidPositionsOnly.Name = "checkEditValidPositionsOnly";
            this.checkEditValidPositionsOnly.Properties.Caption = "Nur zum Geometrietyp passende Einheiten";
            this.checkEditValidPositionsOnly.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgCheckBox2;
            this.checkEditValidPositionsOnly.Properties.CheckBoxOptions.SvgColorChecked = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(179)))), ((int)(((byte)(58)))));
            this.checkEditValidPositionsOnly.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkEditValidPositionsOnly.Size = new System.Drawing.Size(429, 29);
            this.checkEditValidPositionsOnly.StyleController = this.layoutControl1;
            this.checkEditValidPositionsOnly.TabIndex = 5;
            this.checkEditValidPositionsOnly.CheckedChanged += new System.EventHandler(this.checkEditValidPositionsOnly_CheckedChanged);
            // 
            // checkEditZugewiesenerStil
            // 
            this.checkEditZugewiesenerStil.Location = new System.Drawing.Point(3, 3);
            this.checkEditZugewiesenerStil.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkEditZugewiesenerStil.Name = "checkEditZugewiesenerStil";
            this.checkEditZugewiesenerStil.Properties.Appearance.Options.UseTextOptions = true;
            this.checkEditZugewiesenerStil.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.checkEditZugewiesenerStil.Properties.Caption = "Nur Positionen mit Standardstil anzeigen";
            this.checkEditZugewiesenerStil.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgCheckBox2;
            this.checkEditZugewiesenerStil.Properties.CheckBoxOptions.SvgColorChecked = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(179)))), ((int)(((byte)(58)))));
            this.checkEditZugewiesenerStil.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkEditZugewiesenerStil.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.checkEditZugewiesenerStil.Size = new System.Drawing.Size(463, 29);
            this.checkEditZugewiesenerStil.StyleController = this.layoutControl1;
            this.checkEditZugewiesenerStil.TabIndex = 4;
            this.checkEditZugewiesenerStil.CheckedChanged += new System.EventHandler(this.checkEditZugewiesenerStil_CheckedChanged);
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem4});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(904, 466);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.checkEditZugewiesenerStil;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(0, 41);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(288, 41);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(469, 41);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.checkEditValidPositionsOnly;
            this.layoutControlItem2.Location = new System.Drawing.Point(469, 0);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(0, 41);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(321, 41);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(435, 41);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.textEditFilter;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 41);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(0, 50);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(126, 50);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(904, 50);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.Text = "Filter: ";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(42, 25);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.gridControlPositionsauswahl;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 91);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(106, 26);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(904, 375);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // rowStateHelper1
            // 
            this.rowStateHelper1.AppearanceDisabledRow.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Strikeout);
            this.rowStateHelper1.AppearanceDisabledRow.ForeColor = System.Drawing.Color.Gray;
            this.rowStateHelper1.AppearanceDisabledRow.Options.UseBackColor = true;
            this.rowStateHelper1.AppearanceDisabledRow.Options.UseFont = true;
            this.rowStateHelper1.AppearanceDisabledRow.Options.UseForeColor = true;
            this.rowStateHelper1.Expression = null;
            this.rowStateHelper1.GridView = this.gridViewPositionsauswahl;
            // 
            // xctrlGridPositionsauswahlNeu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "xctrlGridPositionsauswahlNeu";
            this.Size = new System.Drawing.Size(904, 466);
            this.Load += new System.EventHandler(this.xctrlGridPositionsauswahlNeu_Load);
            this.VisibleChanged += new System.EventHandler(this.xctrlGridPositionsauswahl_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlPositionsauswahl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewPositionsauswahl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditFilter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditValidPositionsOnly.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditZugewiesenerStil.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
