namespace lorsaTra
{
    partial class xFrmLineSpacesOZ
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
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.butDefineNew = new DevExpress.XtraEditors.SimpleButton();
            this.butDivide = new DevExpress.XtraEditors.SimpleButton();
            this.butRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.butPrintPDF = new DevExpress.XtraEditors.SimpleButton();
            this.butExcel = new DevExpress.XtraEditors.SimpleButton();
            this.checkEdit = new DevExpress.XtraEditors.CheckEdit();
            this.butDel = new DevExpress.XtraEditors.SimpleButton();
            this.gridOZ = new DevExpress.XtraGrid.GridControl();
            this.gridViewOZ = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.butClose = new DevExpress.XtraEditors.SimpleButton();
            this.butOK = new DevExpress.XtraEditors.SimpleButton();
            this.but_ToStart = new DevExpress.XtraEditors.SimpleButton();
            this.but_Fill = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridOZ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewOZ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.butDefineNew);
            this.layoutControl1.Controls.Add(this.butDivide);
            this.layoutControl1.Controls.Add(this.butRefresh);
            this.layoutControl1.Controls.Add(this.butPrintPDF);
            this.layoutControl1.Controls.Add(this.butExcel);
            this.layoutControl1.Controls.Add(this.checkEdit);
            this.layoutControl1.Controls.Add(this.butDel);
            this.layoutControl1.Controls.Add(this.gridOZ);
            this.layoutControl1.Controls.Add(this.butClose);
            this.layoutControl1.Controls.Add(this.butOK);
            this.layoutControl1.Controls.Add(this.but_ToStart);
            this.layoutControl1.Controls.Add(this.but_Fill);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(749, 164, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(811, 479);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // butDefineNew
            // 
            this.butDefineNew.Location = new System.Drawing.Point(268, 38);
            this.butDefineNew.Name = "butDefineNew";
            this.butDefineNew.Size = new System.Drawing.Size(275, 22);
            this.butDefineNew.StyleController = this.layoutControl1;
            this.butDefineNew.TabIndex = 17;
            this.butDefineNew.Text = "Neuen Zeilenbereich erzeugen";
            this.butDefineNew.Click += new System.EventHandler(this.butDefineNew_Click);
            // 
            // butDivide
            // 
            this.butDivide.Location = new System.Drawing.Point(12, 38);
            this.butDivide.Name = "butDivide";
            this.butDivide.Size = new System.Drawing.Size(252, 22);
            this.butDivide.StyleController = this.layoutControl1;
            this.butDivide.TabIndex = 16;
            this.butDivide.Text = "Zeilenbereich teilen";
            this.butDivide.Click += new System.EventHandler(this.butDivide_Click);
            // 
            // butRefresh
            // 
            this.butRefresh.Location = new System.Drawing.Point(547, 38);
            this.butRefresh.Name = "butRefresh";
            this.butRefresh.Size = new System.Drawing.Size(252, 22);
            this.butRefresh.StyleController = this.layoutControl1;
            this.butRefresh.TabIndex = 15;
            this.butRefresh.Text = "Speichern und aktualisieren";
            this.butRefresh.Click += new System.EventHandler(this.butRefresh_Click);
            // 
            // butPrintPDF
            // 
            this.butPrintPDF.Location = new System.Drawing.Point(407, 419);
            this.butPrintPDF.Name = "butPrintPDF";
            this.butPrintPDF.Size = new System.Drawing.Size(392, 22);
            this.butPrintPDF.StyleController = this.layoutControl1;
            this.butPrintPDF.TabIndex = 14;
            this.butPrintPDF.Text = "PDF-Export";
            this.butPrintPDF.Click += new System.EventHandler(this.butPrintPDF_Click);
            // 
            // butExcel
            // 
            this.butExcel.Location = new System.Drawing.Point(12, 419);
            this.butExcel.Name = "butExcel";
            this.butExcel.Size = new System.Drawing.Size(391, 22);
            this.butExcel.StyleController = this.layoutControl1;
            this.butExcel.TabIndex = 13;
            this.butExcel.Text = "Excel-Export";
            this.butExcel.Click += new System.EventHandler(this.butExcel_Click);
            // 
            // checkEdit
            // 
            this.checkEdit.Location = new System.Drawing.Point(12, 64);
            this.checkEdit.Name = "checkEdit";
            this.checkEdit.Properties.Caption = "Zeilenbereiche bearbeiten";
            this.checkEdit.Size = new System.Drawing.Size(787, 19);
            this.checkEdit.StyleController = this.layoutControl1;
            this.checkEdit.TabIndex = 12;
            this.checkEdit.CheckedChanged += new System.EventHandler(this.checkEditRange_CheckedChanged);
            // 
            // butDel
            // 
            this.butDel.Location = new System.Drawing.Point(547, 12);
            this.butDel.Name = "butDel";
            this.butDel.Size = new System.Drawing.Size(252, 22);
            this.butDel.StyleController = this.layoutControl1;
            toolTipTitleItem1.Text = "Zeilenbereiche löschen";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "Alle Zeilenbereich-Zuordnungen der OZ werden endgültig gelöscht.";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.butDel.SuperTip = superToolTip1;
            this.butDel.TabIndex = 11;
            this.butDel.Text = "Alle Zeilenbereiche löschen";
            this.butDel.Click += new System.EventHandler(this.butDel_Click);
            // 
            // gridOZ
            // 
            this.gridOZ.Location = new System.Drawing.Point(12, 87);
            this.gridOZ.MainView = this.gridViewOZ;
            this.gridOZ.Name = "gridOZ";
            this.gridOZ.Size = new System.Drawing.Size(787, 328);
            this.gridOZ.TabIndex = 9;
            this.gridOZ.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewOZ});
            // 
            // gridViewOZ
            // 
            this.gridViewOZ.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.gridViewOZ.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridViewOZ.GridControl = this.gridOZ;
            this.gridViewOZ.Name = "gridViewOZ";
            this.gridViewOZ.OptionsView.ShowGroupPanel = false;
            this.gridViewOZ.OptionsView.ShowIndicator = false;
            this.gridViewOZ.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridViewOZ_FocusedRowChanged);
            this.gridViewOZ.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.gridViewOZ_ValidatingEditor);
            // 
            // butClose
            // 
            this.butClose.Location = new System.Drawing.Point(407, 445);
            this.butClose.Name = "butClose";
            this.butClose.Size = new System.Drawing.Size(392, 22);
            this.butClose.StyleController = this.layoutControl1;
            this.butClose.TabIndex = 8;
            this.butClose.Text = "Schließen";
            this.butClose.Click += new System.EventHandler(this.butCancel_Click);
            // 
            // butOK
            // 
            this.butOK.Location = new System.Drawing.Point(12, 445);
            this.butOK.Name = "butOK";
            this.butOK.Size = new System.Drawing.Size(391, 22);
            this.butOK.StyleController = this.layoutControl1;
            this.butOK.TabIndex = 7;
            this.butOK.Text = "Übernehmen";
            this.butOK.Click += new System.EventHandler(this.butOK_Click);
            // 
            // but_ToStart
            // 
            this.but_ToStart.Location = new System.Drawing.Point(268, 12);
            this.but_ToStart.Name = "but_ToStart";
            this.but_ToStart.Size = new System.Drawing.Size(275, 22);
            this.but_ToStart.StyleController = this.layoutControl1;
            toolTipTitleItem2.Text = "Auslastung zurücksetzen";
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = "Die Zeilen-Auslastung aller OZ wird wieder auf 0 gesetzt.";
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem2);
            this.but_ToStart.SuperTip = superToolTip2;
            this.but_ToStart.TabIndex = 5;
            this.but_ToStart.Text = "Zeilen-Auslastung zurücksetzen";
            this.but_ToStart.Click += new System.EventHandler(this.but_ToStart_Click);
            // 
            // but_Fill
            // 
            this.but_Fill.Location = new System.Drawing.Point(12, 12);
            this.but_Fill.Name = "but_Fill";
            this.but_Fill.Size = new System.Drawing.Size(252, 22);
            this.but_Fill.StyleController = this.layoutControl1;
            this.but_Fill.TabIndex = 4;
            this.but_Fill.Text = "Zeilenbereiche füllen";
            this.but_Fill.Click += new System.EventHandler(this.but_Fill_Click);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem3,
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.layoutControlItem6,
            this.layoutControlItem9,
            this.layoutControlItem11,
            this.layoutControlItem12,
            this.layoutControlItem10});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(811, 479);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.but_Fill;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(256, 26);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.but_ToStart;
            this.layoutControlItem2.Location = new System.Drawing.Point(256, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(279, 26);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.butOK;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 433);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(395, 26);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.butClose;
            this.layoutControlItem5.Location = new System.Drawing.Point(395, 433);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(396, 26);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.gridOZ;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 75);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(791, 332);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.butDel;
            this.layoutControlItem7.Location = new System.Drawing.Point(535, 0);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(256, 26);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.checkEdit;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 52);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(791, 23);
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.butExcel;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 407);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(395, 26);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.butPrintPDF;
            this.layoutControlItem9.Location = new System.Drawing.Point(395, 407);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(396, 26);
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.butDivide;
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(256, 26);
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.butDefineNew;
            this.layoutControlItem12.Location = new System.Drawing.Point(256, 26);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(279, 26);
            this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem12.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.butRefresh;
            this.layoutControlItem10.Location = new System.Drawing.Point(535, 26);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(256, 26);
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            // 
            // xFrmLineSpacesOZ
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(811, 479);
            this.Controls.Add(this.layoutControl1);
            this.Name = "xFrmLineSpacesOZ";
            this.Text = "Zeilenbereiche der OZ";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.xFrmLineSpacesObject_FormClosing);
            this.Load += new System.EventHandler(this.xFrmLineSpacesObject_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridOZ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewOZ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton butClose;
        private DevExpress.XtraEditors.SimpleButton butOK;
        private DevExpress.XtraEditors.SimpleButton but_ToStart;
        private DevExpress.XtraEditors.SimpleButton but_Fill;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraGrid.GridControl gridOZ;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewOZ;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.SimpleButton butDel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.CheckEdit checkEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.SimpleButton butExcel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.SimpleButton butPrintPDF;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraEditors.SimpleButton butRefresh;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraEditors.SimpleButton butDefineNew;
        private DevExpress.XtraEditors.SimpleButton butDivide;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
    }
}
