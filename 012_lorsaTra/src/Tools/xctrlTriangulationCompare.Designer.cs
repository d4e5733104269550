namespace lorsaTra.Tools {
    partial class xctrlTriangulationCompare {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.xtraTabControlMAIN = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage_HULLS = new DevExpress.XtraTab.XtraTabPage();
            this.gridControl_HULLDATA = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.labelControl_HULLS_TWO = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_HULLS_ONE = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_HULL_TWO = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_HULL_ONE = new DevExpress.XtraEditors.ComboBoxEdit();
            this.xtraTabPage_POINTS = new DevExpress.XtraTab.XtraTabPage();
            this.comboBoxEdit_POINTS_SELECT_HORIZON = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl_SELECTHORIZON = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton_CLOSE = new DevExpress.XtraEditors.SimpleButton();
            this.splitContainerControl_HORIZONS = new DevExpress.XtraEditors.SplitContainerControl();
            this.xctrlPropertyGrid_ONE = new xctrlPropertyGrid();
            this.xctrlPropertyGrid_TWO = new xctrlPropertyGrid();
            this.simpleButton_CREATE_DGM = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlMAIN)).BeginInit();
            this.xtraTabControlMAIN.SuspendLayout();
            this.xtraTabPage_HULLS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_HULLDATA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_HULL_TWO.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_HULL_ONE.Properties)).BeginInit();
            this.xtraTabPage_POINTS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_POINTS_SELECT_HORIZON.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_HORIZONS)).BeginInit();
            this.splitContainerControl_HORIZONS.SuspendLayout();
            this.SuspendLayout();
            // 
            // xtraTabControlMAIN
            // 
            this.xtraTabControlMAIN.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.xtraTabControlMAIN.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControlMAIN.Name = "";
            this.xtraTabControlMAIN.SelectedTabPage = this.xtraTabPage_HULLS;
            this.xtraTabControlMAIN.Size = new System.Drawing.Size(600, 558);
            this.xtraTabControlMAIN.TabIndex = 0;
            this.xtraTabControlMAIN.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage_HULLS,
            this.xtraTabPage_POINTS});
            // 
            // xtraTabPage_HULLS
            // 
            this.xtraTabPage_HULLS.Controls.Add(this.gridControl_HULLDATA);
            this.xtraTabPage_HULLS.Controls.Add(this.labelControl_HULLS_TWO);
            this.xtraTabPage_HULLS.Controls.Add(this.labelControl_HULLS_ONE);
            this.xtraTabPage_HULLS.Controls.Add(this.comboBoxEdit_HULL_TWO);
            this.xtraTabPage_HULLS.Controls.Add(this.comboBoxEdit_HULL_ONE);
            this.xtraTabPage_HULLS.Name = "";
            this.xtraTabPage_HULLS.Size = new System.Drawing.Size(594, 530);
            this.xtraTabPage_HULLS.Text = "";
            // 
            // gridControl_HULLDATA
            // 
            this.gridControl_HULLDATA.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControl_HULLDATA.Location = new System.Drawing.Point(24, 44);
            this.gridControl_HULLDATA.MainView = this.gridView1;
            this.gridControl_HULLDATA.Name = "";
            this.gridControl_HULLDATA.Size = new System.Drawing.Size(558, 206);
            this.gridControl_HULLDATA.TabIndex = 4;
            this.gridControl_HULLDATA.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gridControl_HULLDATA;
            this.gridView1.Name = "";
            // 
            // labelControl_HULLS_TWO
            // 
            this.labelControl_HULLS_TWO.Location = new System.Drawing.Point(301, 21);
            this.labelControl_HULLS_TWO.Name = "";
            this.labelControl_HULLS_TWO.Size = new System.Drawing.Size(46, 13);
            this.labelControl_HULLS_TWO.TabIndex = 3;
            this.labelControl_HULLS_TWO.Text = "";
            // 
            // labelControl_HULLS_ONE
            // 
            this.labelControl_HULLS_ONE.Location = new System.Drawing.Point(24, 21);
            this.labelControl_HULLS_ONE.Name = "";
            this.labelControl_HULLS_ONE.Size = new System.Drawing.Size(47, 13);
            this.labelControl_HULLS_ONE.TabIndex = 2;
            this.labelControl_HULLS_ONE.Text = "";
            // 
            // comboBoxEdit_HULL_TWO
            // 
            this.comboBoxEdit_HULL_TWO.Location = new System.Drawing.Point(371, 18);
            this.comboBoxEdit_HULL_TWO.Name = "";
            this.comboBoxEdit_HULL_TWO.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_HULL_TWO.Size = new System.Drawing.Size(150, 20);
            this.comboBoxEdit_HULL_TWO.TabIndex = 1;
            // 
            // comboBoxEdit_HULL_ONE
            // 
            this.comboBoxEdit_HULL_ONE.Location = new System.Drawing.Point(93, 18);
            this.comboBoxEdit_HULL_ONE.Name = "";
            this.comboBoxEdit_HULL_ONE.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_HULL_ONE.Size = new System.Drawing.Size(150, 20);
            this.comboBoxEdit_HULL_ONE.TabIndex = 0;
            // 
            // xtraTabPage_POINTS
            // 
            this.xtraTabPage_POINTS.Controls.Add(this.comboBoxEdit_POINTS_SELECT_HORIZON);
            this.xtraTabPage_POINTS.Controls.Add(this.labelControl_SELECTHORIZON);
            this.xtraTabPage_POINTS.Name = "";
            this.xtraTabPage_POINTS.Size = new System.Drawing.Size(594, 530);
            this.xtraTabPage_POINTS.Text = "";
            // 
            // comboBoxEdit_POINTS_SELECT_HORIZON
            // 
            this.comboBoxEdit_POINTS_SELECT_HORIZON.Location = new System.Drawing.Point(75, 24);
            this.comboBoxEdit_POINTS_SELECT_HORIZON.Name = "";
            this.comboBoxEdit_POINTS_SELECT_HORIZON.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_POINTS_SELECT_HORIZON.Size = new System.Drawing.Size(161, 20);
            this.comboBoxEdit_POINTS_SELECT_HORIZON.TabIndex = 4;
            // 
            // labelControl_SELECTHORIZON
            // 
            this.labelControl_SELECTHORIZON.Location = new System.Drawing.Point(25, 27);
            this.labelControl_SELECTHORIZON.Name = "";
            this.labelControl_SELECTHORIZON.Size = new System.Drawing.Size(44, 13);
            this.labelControl_SELECTHORIZON.TabIndex = 3;
            this.labelControl_SELECTHORIZON.Text = "";
            // 
            // simpleButton_CLOSE
            // 
            this.simpleButton_CLOSE.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_CLOSE.Location = new System.Drawing.Point(765, 532);
            this.simpleButton_CLOSE.Name = "";
            this.simpleButton_CLOSE.Size = new System.Drawing.Size(75, 23);
            this.simpleButton_CLOSE.TabIndex = 1;
            this.simpleButton_CLOSE.Text = "";
            this.simpleButton_CLOSE.Click += new System.EventHandler(this.simpleButton_CLOSE_Click);
            // 
            // splitContainerControl_HORIZONS
            // 
            this.splitContainerControl_HORIZONS.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainerControl_HORIZONS.Horizontal = false;
            this.splitContainerControl_HORIZONS.Location = new System.Drawing.Point(606, 23);
            this.splitContainerControl_HORIZONS.Name = "";
            this.splitContainerControl_HORIZONS.Panel1.Controls.Add(this.xctrlPropertyGrid_ONE);
            this.splitContainerControl_HORIZONS.Panel1.Text = "";
            this.splitContainerControl_HORIZONS.Panel2.Controls.Add(this.xctrlPropertyGrid_TWO);
            this.splitContainerControl_HORIZONS.Panel2.Text = "";
            this.splitContainerControl_HORIZONS.Size = new System.Drawing.Size(234, 503);
            this.splitContainerControl_HORIZONS.SplitterPosition = 240;
            this.splitContainerControl_HORIZONS.TabIndex = 2;
            this.splitContainerControl_HORIZONS.Text = "";
            // 
            // xctrlPropertyGrid_ONE
            // 
            this.xctrlPropertyGrid_ONE.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xctrlPropertyGrid_ONE.Location = new System.Drawing.Point(0, 0);
            this.xctrlPropertyGrid_ONE.Name = "";
            this.xctrlPropertyGrid_ONE.Size = new System.Drawing.Size(234, 240);
            this.xctrlPropertyGrid_ONE.TabIndex = 0;
            // 
            // xctrlPropertyGrid_TWO
            // 
            this.xctrlPropertyGrid_TWO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xctrlPropertyGrid_TWO.Location = new System.Drawing.Point(0, 0);
            this.xctrlPropertyGrid_TWO.Name = "";
            this.xctrlPropertyGrid_TWO.Size = new System.Drawing.Size(234, 258);
            this.xctrlPropertyGrid_TWO.TabIndex = 0;
            // 
            // simpleButton_CREATE_DGM
            // 
            this.simpleButton_CREATE_DGM.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_CREATE_DGM.Location = new System.Drawing.Point(606, 532);
            this.simpleButton_CREATE_DGM.Name = "";
            this.simpleButton_CREATE_DGM.Size = new System.Drawing.Size(121, 23);
            this.simpleButton_CREATE_DGM.TabIndex = 3;
            this.simpleButton_CREATE_DGM.Text = "";
            this.simpleButton_CREATE_DGM.Click += new System.EventHandler(this.simpleButton_CREATE_DGM_Click);
            // 
            // xctrlTriangulationCompare
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.simpleButton_CREATE_DGM);
            this.Controls.Add(this.splitContainerControl_HORIZONS);
            this.Controls.Add(this.simpleButton_CLOSE);
            this.Controls.Add(this.xtraTabControlMAIN);
            this.Name = "";
            this.Size = new System.Drawing.Size(843, 558);
            this.Load += new System.EventHandler(this.xctrlTriangulationCompare_Load);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlMAIN)).EndInit();
            this.xtraTabControlMAIN.ResumeLayout(false);
            this.xtraTabPage_HULLS.ResumeLayout(false);
            this.xtraTabPage_HULLS.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_HULLDATA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_HULL_TWO.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_HULL_ONE.Properties)).EndInit();
            this.xtraTabPage_POINTS.ResumeLayout(false);
            this.xtraTabPage_POINTS.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_POINTS_SELECT_HORIZON.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_HORIZONS)).EndInit();
            this.splitContainerControl_HORIZONS.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private DevExpress.XtraTab.XtraTabControl xtraTabControlMAIN;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_HULLS;
        private DevExpress.XtraEditors.LabelControl labelControl_HULLS_TWO;
        private DevExpress.XtraEditors.LabelControl labelControl_HULLS_ONE;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_HULL_TWO;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_HULL_ONE;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_POINTS;
        private DevExpress.XtraGrid.GridControl gridControl_HULLDATA;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.SimpleButton simpleButton_CLOSE;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl_HORIZONS;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_POINTS_SELECT_HORIZON;
        private DevExpress.XtraEditors.LabelControl labelControl_SELECTHORIZON;
        private xctrlPropertyGrid xctrlPropertyGrid_ONE;
        private xctrlPropertyGrid xctrlPropertyGrid_TWO;
        private DevExpress.XtraEditors.SimpleButton simpleButton_CREATE_DGM;
    }
}
