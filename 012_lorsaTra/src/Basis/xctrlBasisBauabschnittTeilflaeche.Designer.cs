
namespace lorsaTra.Basis
{
    partial class xctrlBasisBauabschnittTeilflaeche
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
            this.checkEditTimeSpan = new DevExpress.XtraEditors.CheckEdit();
            this.timeSpanEdit1 = new DevExpress.XtraEditors.TimeSpanEdit();
            this.comboCategories = new DevExpress.XtraEditors.ComboBoxEdit();
            this.xCtrlStampOutDefinition1 = new xCtrlStampOutDefinition();
            this.colorEditArea = new DevExpress.XtraEditors.ColorEdit();
            this.textEdit_Name = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_RKGroup = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton_Abort = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Okay = new DevExpress.XtraEditors.SimpleButton();
            this.dateEdit_EndDate = new DevExpress.XtraEditors.DateEdit();
            this.dateEdit_StartDate = new DevExpress.XtraEditors.DateEdit();
            this.comboBoxEdit_RKPolygon = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lci_RKPolygon = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_StartDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_RKGroup = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lci_Name = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_EndDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditTimeSpan.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeSpanEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboCategories.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditArea.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Name.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_RKGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_EndDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_EndDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_StartDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_StartDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_RKPolygon.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_RKPolygon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_StartDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_RKGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_Name)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_EndDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.checkEditTimeSpan);
            this.layoutControl1.Controls.Add(this.timeSpanEdit1);
            this.layoutControl1.Controls.Add(this.comboCategories);
            this.layoutControl1.Controls.Add(this.xCtrlStampOutDefinition1);
            this.layoutControl1.Controls.Add(this.colorEditArea);
            this.layoutControl1.Controls.Add(this.textEdit_Name);
            this.layoutControl1.Controls.Add(this.textEdit_RKGroup);
            this.layoutControl1.Controls.Add(this.simpleButton_Abort);
            this.layoutControl1.Controls.Add(this.simpleButton_Okay);
            this.layoutControl1.Controls.Add(this.dateEdit_EndDate);
            this.layoutControl1.Controls.Add(this.dateEdit_StartDate);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_RKPolygon);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(453, 560);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // checkEditTimeSpan
            // 
            this.checkEditTimeSpan.EditValue = true;
            this.checkEditTimeSpan.Location = new System.Drawing.Point(12, 463);
            this.checkEditTimeSpan.Name = "checkEditTimeSpan";
            this.checkEditTimeSpan.Properties.Caption = "Dauer verwenden";
            this.checkEditTimeSpan.Size = new System.Drawing.Size(212, 20);
            this.checkEditTimeSpan.StyleController = this.layoutControl1;
            this.checkEditTimeSpan.TabIndex = 19;
            // 
            // timeSpanEdit1
            // 
            this.timeSpanEdit1.EditValue = System.TimeSpan.Parse("1.00:00:00");
            this.timeSpanEdit1.Location = new System.Drawing.Point(339, 463);
            this.timeSpanEdit1.Name = "timeSpanEdit1";
            this.timeSpanEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.timeSpanEdit1.Size = new System.Drawing.Size(102, 20);
            this.timeSpanEdit1.StyleController = this.layoutControl1;
            this.timeSpanEdit1.TabIndex = 18;
            this.timeSpanEdit1.EditValueChanged += new System.EventHandler(this.timeSpanEdit1_EditValueChanged);
            // 
            // comboCategories
            // 
            this.comboCategories.Location = new System.Drawing.Point(123, 439);
            this.comboCategories.Name = "comboCategories";
            this.comboCategories.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboCategories.Size = new System.Drawing.Size(318, 20);
            this.comboCategories.StyleController = this.layoutControl1;
            this.comboCategories.TabIndex = 16;
            this.comboCategories.SelectedIndexChanged += new System.EventHandler(this.comboCategories_SelectedIndexChanged);
            // 
            // xCtrlStampOutDefinition1
            // 
            this.xCtrlStampOutDefinition1.CausesValidation = false;
            this.xCtrlStampOutDefinition1.Location = new System.Drawing.Point(12, 108);
            this.xCtrlStampOutDefinition1.Margin = new System.Windows.Forms.Padding(0);
            this.xCtrlStampOutDefinition1.Name = "xCtrlStampOutDefinition1";
            this.xCtrlStampOutDefinition1.Size = new System.Drawing.Size(429, 327);
            this.xCtrlStampOutDefinition1.TabIndex = 15;
            // 
            // colorEditArea
            // 
            this.colorEditArea.EditValue = System.Drawing.Color.Empty;
            this.colorEditArea.Location = new System.Drawing.Point(123, 60);
            this.colorEditArea.Name = "colorEditArea";
            this.colorEditArea.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorEditArea.Size = new System.Drawing.Size(318, 20);
            this.colorEditArea.StyleController = this.layoutControl1;
            this.colorEditArea.TabIndex = 13;
            // 
            // textEdit_Name
            // 
            this.textEdit_Name.CausesValidation = false;
            this.textEdit_Name.Location = new System.Drawing.Point(123, 36);
            this.textEdit_Name.Name = "textEdit_Name";
            this.textEdit_Name.Size = new System.Drawing.Size(318, 20);
            this.textEdit_Name.StyleController = this.layoutControl1;
            this.textEdit_Name.TabIndex = 11;
            // 
            // textEdit_RKGroup
            // 
            this.textEdit_RKGroup.Enabled = false;
            this.textEdit_RKGroup.Location = new System.Drawing.Point(123, 12);
            this.textEdit_RKGroup.Name = "textEdit_RKGroup";
            this.textEdit_RKGroup.Size = new System.Drawing.Size(318, 20);
            this.textEdit_RKGroup.StyleController = this.layoutControl1;
            this.textEdit_RKGroup.TabIndex = 10;
            // 
            // simpleButton_Abort
            // 
            this.simpleButton_Abort.CausesValidation = false;
            this.simpleButton_Abort.Location = new System.Drawing.Point(228, 511);
            this.simpleButton_Abort.Name = "simpleButton_Abort";
            this.simpleButton_Abort.Size = new System.Drawing.Size(213, 22);
            this.simpleButton_Abort.StyleController = this.layoutControl1;
            this.simpleButton_Abort.TabIndex = 8;
            this.simpleButton_Abort.Text = "Abbrechen";
            this.simpleButton_Abort.Click += new System.EventHandler(this.simpleButton_Abort_Click);
            // 
            // simpleButton_Okay
            // 
            this.simpleButton_Okay.Location = new System.Drawing.Point(12, 511);
            this.simpleButton_Okay.Name = "simpleButton_Okay";
            this.simpleButton_Okay.Size = new System.Drawing.Size(212, 22);
            this.simpleButton_Okay.StyleController = this.layoutControl1;
            this.simpleButton_Okay.TabIndex = 7;
            this.simpleButton_Okay.Text = "OK";
            this.simpleButton_Okay.Click += new System.EventHandler(this.simpleButton_Okay_Click);
            // 
            // dateEdit_EndDate
            // 
            this.dateEdit_EndDate.EditValue = null;
            this.dateEdit_EndDate.Location = new System.Drawing.Point(339, 487);
            this.dateEdit_EndDate.Name = "dateEdit_EndDate";
            this.dateEdit_EndDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_EndDate.Properties.CalendarTimeEditing = DevExpress.Utils.DefaultBoolean.True;
            this.dateEdit_EndDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_EndDate.Properties.DisplayFormat.FormatString = "g";
            this.dateEdit_EndDate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateEdit_EndDate.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.dateEdit_EndDate.Size = new System.Drawing.Size(102, 20);
            this.dateEdit_EndDate.StyleController = this.layoutControl1;
            this.dateEdit_EndDate.TabIndex = 6;
            this.dateEdit_EndDate.Validated += new System.EventHandler(this.dateEdit_EndDate_Validated);
            // 
            // dateEdit_StartDate
            // 
            this.dateEdit_StartDate.EditValue = null;
            this.dateEdit_StartDate.Location = new System.Drawing.Point(123, 487);
            this.dateEdit_StartDate.Name = "dateEdit_StartDate";
            this.dateEdit_StartDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_StartDate.Properties.CalendarTimeEditing = DevExpress.Utils.DefaultBoolean.True;
            this.dateEdit_StartDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_StartDate.Properties.DisplayFormat.FormatString = "g";
            this.dateEdit_StartDate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.dateEdit_StartDate.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.dateEdit_StartDate.Size = new System.Drawing.Size(101, 20);
            this.dateEdit_StartDate.StyleController = this.layoutControl1;
            this.dateEdit_StartDate.TabIndex = 5;
            this.dateEdit_StartDate.SelectionChanged += new System.EventHandler(this.dateEdit_StartDate_SelectionChanged);
            this.dateEdit_StartDate.EditValueChanged += new System.EventHandler(this.dateEdit_StartDate_EditValueChanged);
            this.dateEdit_StartDate.Validated += new System.EventHandler(this.dateEdit_StartDate_Validated);
            // 
            // comboBoxEdit_RKPolygon
            // 
            this.comboBoxEdit_RKPolygon.Location = new System.Drawing.Point(123, 84);
            this.comboBoxEdit_RKPolygon.Name = "comboBoxEdit_RKPolygon";
            this.comboBoxEdit_RKPolygon.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_RKPolygon.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_RKPolygon.Size = new System.Drawing.Size(318, 20);
            this.comboBoxEdit_RKPolygon.StyleController = this.layoutControl1;
            this.comboBoxEdit_RKPolygon.TabIndex = 4;
            this.comboBoxEdit_RKPolygon.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit_RKPolygon_SelectedIndexChanged);
            this.comboBoxEdit_RKPolygon.Validating += new System.ComponentModel.CancelEventHandler(this.comboBoxEdit_RKPolygon_Validating);
            this.comboBoxEdit_RKPolygon.Validated += new System.EventHandler(this.comboBoxEdit_RKPolygon_Validated);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lci_RKPolygon,
            this.lci_StartDate,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.lci_RKGroup,
            this.emptySpaceItem1,
            this.lci_Name,
            this.layoutControlItem4,
            this.layoutControlItem6,
            this.layoutControlItem1,
            this.lci_EndDate,
            this.layoutControlItem8,
            this.layoutControlItem7});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(453, 560);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lci_RKPolygon
            // 
            this.lci_RKPolygon.Control = this.comboBoxEdit_RKPolygon;
            this.lci_RKPolygon.Location = new System.Drawing.Point(0, 72);
            this.lci_RKPolygon.Name = "lci_RKPolygon";
            this.lci_RKPolygon.Size = new System.Drawing.Size(433, 24);
            this.lci_RKPolygon.Text = "Abgrenzungslinie";
            this.lci_RKPolygon.TextSize = new System.Drawing.Size(99, 13);
            // 
            // lci_StartDate
            // 
            this.lci_StartDate.Control = this.dateEdit_StartDate;
            this.lci_StartDate.Location = new System.Drawing.Point(0, 475);
            this.lci_StartDate.Name = "lci_StartDate";
            this.lci_StartDate.Size = new System.Drawing.Size(216, 24);
            this.lci_StartDate.Text = "Startdatum";
            this.lci_StartDate.TextSize = new System.Drawing.Size(99, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.simpleButton_Okay;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 499);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(216, 26);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.simpleButton_Abort;
            this.layoutControlItem3.Location = new System.Drawing.Point(216, 499);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(217, 26);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // lci_RKGroup
            // 
            this.lci_RKGroup.Control = this.textEdit_RKGroup;
            this.lci_RKGroup.Enabled = false;
            this.lci_RKGroup.Location = new System.Drawing.Point(0, 0);
            this.lci_RKGroup.Name = "lci_RKGroup";
            this.lci_RKGroup.Size = new System.Drawing.Size(433, 24);
            this.lci_RKGroup.Text = "Bauabschnitt";
            this.lci_RKGroup.TextSize = new System.Drawing.Size(99, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 525);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(433, 15);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lci_Name
            // 
            this.lci_Name.Control = this.textEdit_Name;
            this.lci_Name.Location = new System.Drawing.Point(0, 24);
            this.lci_Name.Name = "lci_Name";
            this.lci_Name.Size = new System.Drawing.Size(433, 24);
            this.lci_Name.Text = "Name";
            this.lci_Name.TextSize = new System.Drawing.Size(99, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.colorEditArea;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(433, 24);
            this.layoutControlItem4.Text = "Farbe";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(99, 13);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.xCtrlStampOutDefinition1;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(433, 331);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.comboCategories;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 427);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(433, 24);
            this.layoutControlItem1.Text = "Kategorie";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(99, 13);
            // 
            // lci_EndDate
            // 
            this.lci_EndDate.Control = this.dateEdit_EndDate;
            this.lci_EndDate.CustomizationFormText = "Enddatum";
            this.lci_EndDate.Enabled = false;
            this.lci_EndDate.Location = new System.Drawing.Point(216, 475);
            this.lci_EndDate.Name = "lci_EndDate";
            this.lci_EndDate.Size = new System.Drawing.Size(217, 24);
            this.lci_EndDate.Text = "Enddatum";
            this.lci_EndDate.TextSize = new System.Drawing.Size(99, 13);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.timeSpanEdit1;
            this.layoutControlItem8.Location = new System.Drawing.Point(216, 451);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(217, 24);
            this.layoutControlItem8.Text = "Dauer";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(99, 13);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.checkEditTimeSpan;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 451);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(216, 24);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // xctrlBasisBauabschnittTeilflaeche
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "xctrlBasisBauabschnittTeilflaeche";
            this.Size = new System.Drawing.Size(453, 560);
            this.Load += new System.EventHandler(this.xctrlBasisBauabschnittTeilflaeche_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditTimeSpan.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeSpanEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboCategories.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditArea.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Name.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_RKGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_EndDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_EndDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_StartDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_StartDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_RKPolygon.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_RKPolygon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_StartDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_RKGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_Name)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_EndDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.DateEdit dateEdit_EndDate;
        private DevExpress.XtraEditors.DateEdit dateEdit_StartDate;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_RKPolygon;
        private DevExpress.XtraLayout.LayoutControlItem lci_RKPolygon;
        private DevExpress.XtraLayout.LayoutControlItem lci_StartDate;
        private DevExpress.XtraLayout.LayoutControlItem lci_EndDate;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Abort;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Okay;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.TextEdit textEdit_RKGroup;
        private DevExpress.XtraLayout.LayoutControlItem lci_RKGroup;
        private DevExpress.XtraEditors.TextEdit textEdit_Name;
        private DevExpress.XtraLayout.LayoutControlItem lci_Name;
        private DevExpress.XtraEditors.ColorEdit colorEditArea;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private xCtrlStampOutDefinition xCtrlStampOutDefinition1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.ComboBoxEdit comboCategories;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.CheckEdit checkEditTimeSpan;
        private DevExpress.XtraEditors.TimeSpanEdit timeSpanEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
    }
}
