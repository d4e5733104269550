namespace WeldeLin
{
    partial class xFrm_QuantityExport
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.butDelFilter = new DevExpress.XtraEditors.SimpleButton();
            this.checkEditGroupResultOnly = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditGroupResultFormula = new DevExpress.XtraEditors.CheckEdit();
            this.checkParam = new DevExpress.XtraEditors.CheckEdit();
            this.checkPersistant = new DevExpress.XtraEditors.CheckEdit();
            this.checkSinglePDF = new DevExpress.XtraEditors.CheckEdit();
            this.spinEditPgeNumber = new DevExpress.XtraEditors.SpinEdit();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.checkEditCrossings = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditPrices = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditConnCover = new DevExpress.XtraEditors.CheckEdit();
            this.dateEditPrint = new DevExpress.XtraEditors.DateEdit();
            this.checkEditPitStat = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditError = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditCover = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditConnResult = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditPipeResult = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditConnSketch = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditPipeSketch = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditMain = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditShortText = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_OZ = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButtonQtFilter = new DevExpress.XtraEditors.SimpleButton();
            this.butObjFilter = new DevExpress.XtraEditors.SimpleButton();
            this.checkEditPhase = new DevExpress.XtraEditors.CheckEdit();
            this.comboBoxEditPhase = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkEditTestData = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroupTest = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupPhase = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupFilter = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupOptionen = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem24 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem25 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem26 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem27 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem28 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupPipe = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupConnectors = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            this.numericChartRangeControlClient1 = new DevExpress.XtraEditors.NumericChartRangeControlClient();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditGroupResultOnly.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditGroupResultFormula.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkParam.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkPersistant.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkSinglePDF.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditPgeNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditCrossings.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditPrices.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditConnCover.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditPrint.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditPrint.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditPitStat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditError.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditCover.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditConnResult.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditPipeResult.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditConnSketch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditPipeSketch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditMain.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditShortText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_OZ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditPhase.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPhase.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditTestData.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupTest)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupPhase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupOptionen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupPipe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupConnectors)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericChartRangeControlClient1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.butDelFilter);
            this.layoutControl1.Controls.Add(this.checkEditGroupResultOnly);
            this.layoutControl1.Controls.Add(this.checkEditGroupResultFormula);
            this.layoutControl1.Controls.Add(this.checkParam);
            this.layoutControl1.Controls.Add(this.checkPersistant);
            this.layoutControl1.Controls.Add(this.checkSinglePDF);
            this.layoutControl1.Controls.Add(this.spinEditPgeNumber);
            this.layoutControl1.Controls.Add(this.simpleButtonCancel);
            this.layoutControl1.Controls.Add(this.simpleButtonOK);
            this.layoutControl1.Controls.Add(this.checkEditCrossings);
            this.layoutControl1.Controls.Add(this.checkEditPrices);
            this.layoutControl1.Controls.Add(this.checkEditConnCover);
            this.layoutControl1.Controls.Add(this.dateEditPrint);
            this.layoutControl1.Controls.Add(this.checkEditPitStat);
            this.layoutControl1.Controls.Add(this.checkEditError);
            this.layoutControl1.Controls.Add(this.checkEditCover);
            this.layoutControl1.Controls.Add(this.checkEditConnResult);
            this.layoutControl1.Controls.Add(this.checkEditPipeResult);
            this.layoutControl1.Controls.Add(this.checkEditConnSketch);
            this.layoutControl1.Controls.Add(this.checkEditPipeSketch);
            this.layoutControl1.Controls.Add(this.checkEditMain);
            this.layoutControl1.Controls.Add(this.checkEditShortText);
            this.layoutControl1.Controls.Add(this.checkEdit_OZ);
            this.layoutControl1.Controls.Add(this.simpleButtonQtFilter);
            this.layoutControl1.Controls.Add(this.butObjFilter);
            this.layoutControl1.Controls.Add(this.checkEditPhase);
            this.layoutControl1.Controls.Add(this.comboBoxEditPhase);
            this.layoutControl1.Controls.Add(this.checkEditTestData);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(810, 518, 713, 411);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(510, 580);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // butDelFilter
            // 
            this.butDelFilter.Enabled = false;
            this.butDelFilter.Location = new System.Drawing.Point(137, 155);
            this.butDelFilter.Name = "butDelFilter";
            this.butDelFilter.Size = new System.Drawing.Size(118, 22);
            this.butDelFilter.StyleController = this.layoutControl1;
            this.butDelFilter.TabIndex = 32;
            this.butDelFilter.Text = "Filter aufheben";
            this.butDelFilter.Click += new System.EventHandler(this.butDelFilter_Click);
            // 
            // checkEditGroupResultOnly
            // 
            this.checkEditGroupResultOnly.Location = new System.Drawing.Point(256, 220);
            this.checkEditGroupResultOnly.Name = "checkEditGroupResultOnly";
            this.checkEditGroupResultOnly.Properties.Caption = "Nur Formergebnisse";
            this.checkEditGroupResultOnly.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Office2010;
            this.checkEditGroupResultOnly.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkEditGroupResultOnly.Properties.RadioGroupIndex = 1;
            this.checkEditGroupResultOnly.Size = new System.Drawing.Size(244, 22);
            this.checkEditGroupResultOnly.StyleController = this.layoutControl1;
            this.checkEditGroupResultOnly.TabIndex = 31;
            this.checkEditGroupResultOnly.TabStop = false;
            // 
            // checkEditGroupResultFormula
            // 
            this.checkEditGroupResultFormula.EditValue = true;
            this.checkEditGroupResultFormula.Location = new System.Drawing.Point(10, 220);
            this.checkEditGroupResultFormula.Name = "checkEditGroupResultFormula";
            this.checkEditGroupResultFormula.Properties.Caption = "Einbeziehen Formergebnisse";
            this.checkEditGroupResultFormula.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Office2010;
            this.checkEditGroupResultFormula.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkEditGroupResultFormula.Properties.RadioGroupIndex = 1;
            this.checkEditGroupResultFormula.Size = new System.Drawing.Size(242, 22);
            this.checkEditGroupResultFormula.StyleController = this.layoutControl1;
            this.checkEditGroupResultFormula.TabIndex = 30;
            // 
            // checkParam
            // 
            this.checkParam.Location = new System.Drawing.Point(259, 272);
            this.checkParam.Name = "checkParam";
            this.checkParam.Properties.Caption = "Mengenparameter";
            this.checkParam.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Office2010;
            this.checkParam.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkParam.Size = new System.Drawing.Size(241, 22);
            this.checkParam.StyleController = this.layoutControl1;
            this.checkParam.TabIndex = 29;
            this.checkParam.CheckedChanged += new System.EventHandler(this.checkParam_CheckedChanged);
            // 
            // checkPersistant
            // 
            this.checkPersistant.Location = new System.Drawing.Point(10, 350);
            this.checkPersistant.Name = "checkPersistant";
            this.checkPersistant.Properties.Caption = "Speichern";
            this.checkPersistant.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Office2010;
            this.checkPersistant.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkPersistant.Size = new System.Drawing.Size(245, 22);
            this.checkPersistant.StyleController = this.layoutControl1;
            this.checkPersistant.TabIndex = 28;
            // 
            // checkSinglePDF
            // 
            this.checkSinglePDF.Location = new System.Drawing.Point(10, 324);
            this.checkSinglePDF.Name = "checkSinglePDF";
            this.checkSinglePDF.Properties.Caption = "Einzelne Dateien";
            this.checkSinglePDF.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Office2010;
            this.checkSinglePDF.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkSinglePDF.Size = new System.Drawing.Size(245, 22);
            this.checkSinglePDF.StyleController = this.layoutControl1;
            this.checkSinglePDF.TabIndex = 27;
            // 
            // spinEditPgeNumber
            // 
            this.spinEditPgeNumber.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEditPgeNumber.Location = new System.Drawing.Point(371, 350);
            this.spinEditPgeNumber.Name = "spinEditPgeNumber";
            this.spinEditPgeNumber.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditPgeNumber.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spinEditPgeNumber.Properties.IsFloatValue = false;
            this.spinEditPgeNumber.Properties.Mask.EditMask = "n0";
            this.spinEditPgeNumber.Size = new System.Drawing.Size(129, 20);
            this.spinEditPgeNumber.StyleController = this.layoutControl1;
            this.spinEditPgeNumber.TabIndex = 26;
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.Location = new System.Drawing.Point(259, 552);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(247, 22);
            this.simpleButtonCancel.StyleController = this.layoutControl1;
            this.simpleButtonCancel.TabIndex = 25;
            this.simpleButtonCancel.Text = "Abbrechen";
            this.simpleButtonCancel.Click += new System.EventHandler(this.simpleButtonCancel_Click);
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new System.Drawing.Point(4, 552);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(251, 22);
            this.simpleButtonOK.StyleController = this.layoutControl1;
            this.simpleButtonOK.TabIndex = 24;
            this.simpleButtonOK.Text = "Erstellen";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            // 
            // checkEditCrossings
            // 
            this.checkEditCrossings.Location = new System.Drawing.Point(259, 409);
            this.checkEditCrossings.Name = "checkEditCrossings";
            this.checkEditCrossings.Properties.Caption = "Kreuzungsbescheinigungen";
            this.checkEditCrossings.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Office2010;
            this.checkEditCrossings.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkEditCrossings.Size = new System.Drawing.Size(241, 22);
            this.checkEditCrossings.StyleController = this.layoutControl1;
            this.checkEditCrossings.TabIndex = 23;
            // 
            // checkEditPrices
            // 
            this.checkEditPrices.Enabled = false;
            this.checkEditPrices.Location = new System.Drawing.Point(260, 520);
            this.checkEditPrices.Name = "checkEditPrices";
            this.checkEditPrices.Properties.Caption = "Massenmengen";
            this.checkEditPrices.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Office2010;
            this.checkEditPrices.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkEditPrices.Size = new System.Drawing.Size(240, 22);
            this.checkEditPrices.StyleController = this.layoutControl1;
            this.checkEditPrices.TabIndex = 22;
            this.checkEditPrices.CheckedChanged += new System.EventHandler(this.checkEditPrices_CheckedChanged);
            // 
            // checkEditConnCover
            // 
            this.checkEditConnCover.Enabled = false;
            this.checkEditConnCover.Location = new System.Drawing.Point(10, 520);
            this.checkEditConnCover.Name = "checkEditConnCover";
            this.checkEditConnCover.Properties.Caption = "Deckblatt";
            this.checkEditConnCover.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Office2010;
            this.checkEditConnCover.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkEditConnCover.Size = new System.Drawing.Size(246, 22);
            this.checkEditConnCover.StyleController = this.layoutControl1;
            this.checkEditConnCover.TabIndex = 21;
            // 
            // dateEditPrint
            // 
            this.dateEditPrint.EditValue = null;
            this.dateEditPrint.Location = new System.Drawing.Point(371, 324);
            this.dateEditPrint.Name = "dateEditPrint";
            this.dateEditPrint.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEditPrint.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEditPrint.Size = new System.Drawing.Size(129, 20);
            this.dateEditPrint.StyleController = this.layoutControl1;
            this.dateEditPrint.TabIndex = 20;
            // 
            // checkEditPitStat
            // 
            this.checkEditPitStat.Location = new System.Drawing.Point(10, 298);
            this.checkEditPitStat.Name = "checkEditPitStat";
            this.checkEditPitStat.Properties.Caption = "Grubenstatistik";
            this.checkEditPitStat.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Office2010;
            this.checkEditPitStat.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkEditPitStat.Size = new System.Drawing.Size(245, 22);
            this.checkEditPitStat.StyleController = this.layoutControl1;
            this.checkEditPitStat.TabIndex = 19;
            // 
            // checkEditError
            // 
            this.checkEditError.Location = new System.Drawing.Point(259, 298);
            this.checkEditError.Name = "checkEditError";
            this.checkEditError.Properties.Caption = "Kritische Abschnitte / Fehlermeldungen";
            this.checkEditError.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Office2010;
            this.checkEditError.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkEditError.Size = new System.Drawing.Size(241, 22);
            this.checkEditError.StyleController = this.layoutControl1;
            toolTipItem1.Text = "Kritische Abschnitte als Tabelle aufführen";
            superToolTip1.Items.Add(toolTipItem1);
            this.checkEditError.SuperTip = superToolTip1;
            this.checkEditError.TabIndex = 18;
            // 
            // checkEditCover
            // 
            this.checkEditCover.Location = new System.Drawing.Point(10, 272);
            this.checkEditCover.Name = "checkEditCover";
            this.checkEditCover.Properties.Caption = "Deckblatt";
            this.checkEditCover.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Office2010;
            this.checkEditCover.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkEditCover.Size = new System.Drawing.Size(245, 22);
            this.checkEditCover.StyleController = this.layoutControl1;
            this.checkEditCover.TabIndex = 17;
            this.checkEditCover.CheckedChanged += new System.EventHandler(this.checkEditCover_CheckedChanged);
            // 
            // checkEditConnResult
            // 
            this.checkEditConnResult.Enabled = false;
            this.checkEditConnResult.Location = new System.Drawing.Point(260, 494);
            this.checkEditConnResult.Name = "checkEditConnResult";
            this.checkEditConnResult.Properties.Caption = "Formergebnisse";
            this.checkEditConnResult.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Office2010;
            this.checkEditConnResult.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkEditConnResult.Size = new System.Drawing.Size(240, 22);
            this.checkEditConnResult.StyleController = this.layoutControl1;
            this.checkEditConnResult.TabIndex = 16;
            this.checkEditConnResult.CheckedChanged += new System.EventHandler(this.checkEditConnResult_CheckedChanged);
            // 
            // checkEditPipeResult
            // 
            this.checkEditPipeResult.Location = new System.Drawing.Point(259, 435);
            this.checkEditPipeResult.Name = "checkEditPipeResult";
            this.checkEditPipeResult.Properties.Caption = "Formergebnisse";
            this.checkEditPipeResult.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Office2010;
            this.checkEditPipeResult.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkEditPipeResult.Size = new System.Drawing.Size(241, 22);
            this.checkEditPipeResult.StyleController = this.layoutControl1;
            this.checkEditPipeResult.TabIndex = 15;
            this.checkEditPipeResult.CheckedChanged += new System.EventHandler(this.checkEditPipeResult_CheckedChanged);
            // 
            // checkEditConnSketch
            // 
            this.checkEditConnSketch.Location = new System.Drawing.Point(10, 494);
            this.checkEditConnSketch.Name = "checkEditConnSketch";
            this.checkEditConnSketch.Properties.Caption = "Schachtskizze";
            this.checkEditConnSketch.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Office2010;
            this.checkEditConnSketch.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkEditConnSketch.Size = new System.Drawing.Size(246, 22);
            this.checkEditConnSketch.StyleController = this.layoutControl1;
            this.checkEditConnSketch.TabIndex = 14;
            this.checkEditConnSketch.CheckedChanged += new System.EventHandler(this.checkEditConnSketch_CheckedChanged);
            // 
            // checkEditPipeSketch
            // 
            this.checkEditPipeSketch.Location = new System.Drawing.Point(10, 435);
            this.checkEditPipeSketch.Name = "checkEditPipeSketch";
            this.checkEditPipeSketch.Properties.Caption = "Haltungsskizzen";
            this.checkEditPipeSketch.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Office2010;
            this.checkEditPipeSketch.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkEditPipeSketch.Size = new System.Drawing.Size(245, 22);
            this.checkEditPipeSketch.StyleController = this.layoutControl1;
            this.checkEditPipeSketch.TabIndex = 13;
            this.checkEditPipeSketch.CheckedChanged += new System.EventHandler(this.checkEditPipeSketch_CheckedChanged);
            // 
            // checkEditMain
            // 
            this.checkEditMain.EditValue = true;
            this.checkEditMain.Location = new System.Drawing.Point(10, 409);
            this.checkEditMain.Name = "checkEditMain";
            this.checkEditMain.Properties.Caption = "Projektstatistik";
            this.checkEditMain.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Office2010;
            this.checkEditMain.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkEditMain.Size = new System.Drawing.Size(245, 22);
            this.checkEditMain.StyleController = this.layoutControl1;
            this.checkEditMain.TabIndex = 12;
            // 
            // checkEditShortText
            // 
            this.checkEditShortText.EditValue = true;
            this.checkEditShortText.Location = new System.Drawing.Point(259, 246);
            this.checkEditShortText.Name = "checkEditShortText";
            this.checkEditShortText.Properties.Caption = "verkürzter Leistungstext";
            this.checkEditShortText.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Office2010;
            this.checkEditShortText.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkEditShortText.Size = new System.Drawing.Size(241, 22);
            this.checkEditShortText.StyleController = this.layoutControl1;
            this.checkEditShortText.TabIndex = 11;
            // 
            // checkEdit_OZ
            // 
            this.checkEdit_OZ.Location = new System.Drawing.Point(10, 246);
            this.checkEdit_OZ.Name = "checkEdit_OZ";
            this.checkEdit_OZ.Properties.Caption = "alle Ordnungszahlen";
            this.checkEdit_OZ.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Office2010;
            this.checkEdit_OZ.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkEdit_OZ.Size = new System.Drawing.Size(245, 22);
            this.checkEdit_OZ.StyleController = this.layoutControl1;
            this.checkEdit_OZ.TabIndex = 10;
            // 
            // simpleButtonQtFilter
            // 
            this.simpleButtonQtFilter.Location = new System.Drawing.Point(259, 155);
            this.simpleButtonQtFilter.Name = "simpleButtonQtFilter";
            this.simpleButtonQtFilter.Size = new System.Drawing.Size(235, 22);
            this.simpleButtonQtFilter.StyleController = this.layoutControl1;
            this.simpleButtonQtFilter.TabIndex = 8;
            this.simpleButtonQtFilter.Text = "Mengen filtern";
            this.simpleButtonQtFilter.ToolTip = "Filtereinstellungen für Mengenexport";
            this.simpleButtonQtFilter.Click += new System.EventHandler(this.simpleButtonQtFilter_Click);
            // 
            // butObjFilter
            // 
            this.butObjFilter.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.butObjFilter.Location = new System.Drawing.Point(16, 155);
            this.butObjFilter.Name = "butObjFilter";
            this.butObjFilter.Size = new System.Drawing.Size(117, 22);
            this.butObjFilter.StyleController = this.layoutControl1;
            this.butObjFilter.TabIndex = 7;
            this.butObjFilter.Text = "Objekte filtern";
            this.butObjFilter.ToolTip = "Filtereinstellungen für Objektexport";
            this.butObjFilter.Click += new System.EventHandler(this.simpleButtonObjFilter_Click);
            // 
            // checkEditPhase
            // 
            this.checkEditPhase.Location = new System.Drawing.Point(261, 90);
            this.checkEditPhase.Name = "checkEditPhase";
            this.checkEditPhase.Properties.Caption = "Phase anpassen";
            this.checkEditPhase.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Office2010;
            this.checkEditPhase.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkEditPhase.Size = new System.Drawing.Size(239, 22);
            this.checkEditPhase.StyleController = this.layoutControl1;
            this.checkEditPhase.TabIndex = 6;
            // 
            // comboBoxEditPhase
            // 
            this.comboBoxEditPhase.Location = new System.Drawing.Point(10, 90);
            this.comboBoxEditPhase.Name = "comboBoxEditPhase";
            this.comboBoxEditPhase.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditPhase.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditPhase.Size = new System.Drawing.Size(247, 20);
            this.comboBoxEditPhase.StyleController = this.layoutControl1;
            this.comboBoxEditPhase.TabIndex = 5;
            // 
            // checkEditTestData
            // 
            this.checkEditTestData.Location = new System.Drawing.Point(10, 31);
            this.checkEditTestData.Name = "checkEditTestData";
            this.checkEditTestData.Properties.Caption = "mit Testdaten";
            this.checkEditTestData.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Office2010;
            this.checkEditTestData.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkEditTestData.Size = new System.Drawing.Size(490, 22);
            this.checkEditTestData.StyleController = this.layoutControl1;
            toolTipItem2.Text = "Nur Daten exportieren, die über das Projekt-Tool erstellt wurden";
            superToolTip2.Items.Add(toolTipItem2);
            this.checkEditTestData.SuperTip = superToolTip2;
            this.checkEditTestData.TabIndex = 4;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroupTest,
            this.layoutControlGroupPhase,
            this.layoutControlGroupFilter,
            this.layoutControlGroupOptionen,
            this.layoutControlGroupPipe,
            this.layoutControlGroupConnectors,
            this.layoutControlItem21,
            this.layoutControlItem22});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup1.Size = new System.Drawing.Size(510, 580);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlGroupTest
            // 
            this.layoutControlGroupTest.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.layoutControlGroupTest.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupTest.Name = "layoutControlGroupTest";
            this.layoutControlGroupTest.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlGroupTest.Size = new System.Drawing.Size(506, 59);
            this.layoutControlGroupTest.Text = "Datenlage";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.checkEditTestData;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(494, 26);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlGroupPhase
            // 
            this.layoutControlGroupPhase.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem3});
            this.layoutControlGroupPhase.Location = new System.Drawing.Point(0, 59);
            this.layoutControlGroupPhase.Name = "layoutControlGroupPhase";
            this.layoutControlGroupPhase.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlGroupPhase.Size = new System.Drawing.Size(506, 59);
            this.layoutControlGroupPhase.Text = "Projektphase";
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.comboBoxEditPhase;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(251, 26);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.checkEditPhase;
            this.layoutControlItem3.Location = new System.Drawing.Point(251, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(243, 26);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlGroupFilter
            // 
            this.layoutControlGroupFilter.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem6});
            this.layoutControlGroupFilter.Location = new System.Drawing.Point(0, 118);
            this.layoutControlGroupFilter.Name = "layoutControlGroupFilter";
            this.layoutControlGroupFilter.Size = new System.Drawing.Size(506, 71);
            this.layoutControlGroupFilter.Text = "Filter";
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.butObjFilter;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(121, 26);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.simpleButtonQtFilter;
            this.layoutControlItem5.Location = new System.Drawing.Point(243, 0);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(239, 26);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.butDelFilter;
            this.layoutControlItem6.Location = new System.Drawing.Point(121, 0);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(122, 26);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlGroupOptionen
            // 
            this.layoutControlGroupOptionen.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.layoutControlItem14,
            this.layoutControlItem16,
            this.layoutControlItem24,
            this.layoutControlItem25,
            this.layoutControlItem26,
            this.layoutControlItem15,
            this.layoutControlItem17,
            this.layoutControlItem23,
            this.layoutControlItem27,
            this.layoutControlItem28});
            this.layoutControlGroupOptionen.Location = new System.Drawing.Point(0, 189);
            this.layoutControlGroupOptionen.Name = "layoutControlGroupOptionen";
            this.layoutControlGroupOptionen.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlGroupOptionen.Size = new System.Drawing.Size(506, 189);
            this.layoutControlGroupOptionen.Text = "Optionen";
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.checkEdit_OZ;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(249, 26);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.checkEditShortText;
            this.layoutControlItem8.Location = new System.Drawing.Point(249, 26);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(245, 26);
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.checkEditCover;
            this.layoutControlItem14.Location = new System.Drawing.Point(0, 52);
            this.layoutControlItem14.MinSize = new System.Drawing.Size(179, 24);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(249, 26);
            this.layoutControlItem14.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem14.TextVisible = false;
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.checkEditPitStat;
            this.layoutControlItem16.Location = new System.Drawing.Point(0, 78);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(249, 26);
            this.layoutControlItem16.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem16.TextVisible = false;
            // 
            // layoutControlItem24
            // 
            this.layoutControlItem24.Control = this.checkSinglePDF;
            this.layoutControlItem24.Location = new System.Drawing.Point(0, 104);
            this.layoutControlItem24.Name = "layoutControlItem24";
            this.layoutControlItem24.Size = new System.Drawing.Size(249, 26);
            this.layoutControlItem24.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem24.TextVisible = false;
            // 
            // layoutControlItem25
            // 
            this.layoutControlItem25.Control = this.checkPersistant;
            this.layoutControlItem25.Location = new System.Drawing.Point(0, 130);
            this.layoutControlItem25.Name = "layoutControlItem25";
            this.layoutControlItem25.Size = new System.Drawing.Size(249, 26);
            this.layoutControlItem25.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem25.TextVisible = false;
            // 
            // layoutControlItem26
            // 
            this.layoutControlItem26.Control = this.checkParam;
            this.layoutControlItem26.Location = new System.Drawing.Point(249, 52);
            this.layoutControlItem26.Name = "layoutControlItem26";
            this.layoutControlItem26.Size = new System.Drawing.Size(245, 26);
            this.layoutControlItem26.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem26.TextVisible = false;
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.checkEditError;
            this.layoutControlItem15.Location = new System.Drawing.Point(249, 78);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(245, 26);
            this.layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem15.TextVisible = false;
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.dateEditPrint;
            this.layoutControlItem17.Location = new System.Drawing.Point(249, 104);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(245, 26);
            this.layoutControlItem17.Text = "Druckdatum:";
            this.layoutControlItem17.TextSize = new System.Drawing.Size(100, 13);
            // 
            // layoutControlItem23
            // 
            this.layoutControlItem23.Control = this.spinEditPgeNumber;
            this.layoutControlItem23.Location = new System.Drawing.Point(249, 130);
            this.layoutControlItem23.Name = "layoutControlItem23";
            this.layoutControlItem23.Size = new System.Drawing.Size(245, 26);
            this.layoutControlItem23.Text = "Startseite Nummer:";
            this.layoutControlItem23.TextSize = new System.Drawing.Size(100, 13);
            // 
            // layoutControlItem27
            // 
            this.layoutControlItem27.Control = this.checkEditGroupResultFormula;
            this.layoutControlItem27.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem27.Name = "layoutControlItem27";
            this.layoutControlItem27.Size = new System.Drawing.Size(246, 26);
            this.layoutControlItem27.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem27.TextVisible = false;
            // 
            // layoutControlItem28
            // 
            this.layoutControlItem28.Control = this.checkEditGroupResultOnly;
            this.layoutControlItem28.Location = new System.Drawing.Point(246, 0);
            this.layoutControlItem28.Name = "layoutControlItem28";
            this.layoutControlItem28.Size = new System.Drawing.Size(248, 26);
            this.layoutControlItem28.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem28.TextVisible = false;
            // 
            // layoutControlGroupPipe
            // 
            this.layoutControlGroupPipe.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem12,
            this.layoutControlItem10,
            this.layoutControlItem9,
            this.layoutControlItem20});
            this.layoutControlGroupPipe.Location = new System.Drawing.Point(0, 378);
            this.layoutControlGroupPipe.Name = "layoutControlGroupPipe";
            this.layoutControlGroupPipe.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlGroupPipe.Size = new System.Drawing.Size(506, 85);
            this.layoutControlGroupPipe.Text = "Haltung";
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.checkEditPipeResult;
            this.layoutControlItem12.Location = new System.Drawing.Point(249, 26);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(245, 26);
            this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem12.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.checkEditPipeSketch;
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(249, 26);
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.checkEditMain;
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(249, 26);
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.Control = this.checkEditCrossings;
            this.layoutControlItem20.Location = new System.Drawing.Point(249, 0);
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Size = new System.Drawing.Size(245, 26);
            this.layoutControlItem20.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem20.TextVisible = false;
            // 
            // layoutControlGroupConnectors
            // 
            this.layoutControlGroupConnectors.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem13,
            this.layoutControlItem19,
            this.layoutControlItem11,
            this.layoutControlItem18});
            this.layoutControlGroupConnectors.Location = new System.Drawing.Point(0, 463);
            this.layoutControlGroupConnectors.Name = "layoutControlGroupConnectors";
            this.layoutControlGroupConnectors.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlGroupConnectors.Size = new System.Drawing.Size(506, 85);
            this.layoutControlGroupConnectors.Text = "Schacht";
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.checkEditConnResult;
            this.layoutControlItem13.Location = new System.Drawing.Point(250, 0);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(244, 26);
            this.layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem13.TextVisible = false;
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.checkEditPrices;
            this.layoutControlItem19.Location = new System.Drawing.Point(250, 26);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Size = new System.Drawing.Size(244, 26);
            this.layoutControlItem19.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem19.TextVisible = false;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.checkEditConnSketch;
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(250, 26);
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.checkEditConnCover;
            this.layoutControlItem18.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new System.Drawing.Size(250, 26);
            this.layoutControlItem18.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem18.TextVisible = false;
            // 
            // layoutControlItem21
            // 
            this.layoutControlItem21.Control = this.simpleButtonOK;
            this.layoutControlItem21.Location = new System.Drawing.Point(0, 548);
            this.layoutControlItem21.Name = "layoutControlItem21";
            this.layoutControlItem21.Size = new System.Drawing.Size(255, 28);
            this.layoutControlItem21.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem21.TextVisible = false;
            // 
            // layoutControlItem22
            // 
            this.layoutControlItem22.Control = this.simpleButtonCancel;
            this.layoutControlItem22.Location = new System.Drawing.Point(255, 548);
            this.layoutControlItem22.Name = "layoutControlItem22";
            this.layoutControlItem22.Size = new System.Drawing.Size(251, 28);
            this.layoutControlItem22.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem22.TextVisible = false;
            // 
            // xFrm_QuantityExport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(510, 580);
            this.Controls.Add(this.layoutControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "xFrm_QuantityExport";
            this.Text = "Massen exportieren";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.xFrm_QuantityExport_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditGroupResultOnly.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditGroupResultFormula.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkParam.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkPersistant.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkSinglePDF.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditPgeNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditCrossings.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditPrices.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditConnCover.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditPrint.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditPrint.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditPitStat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditError.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditCover.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditConnResult.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditPipeResult.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditConnSketch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditPipeSketch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditMain.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditShortText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_OZ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditPhase.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPhase.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditTestData.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupTest)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupPhase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupOptionen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupPipe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupConnectors)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericChartRangeControlClient1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        public bool isCanceled = true;
        private DevExpress.XtraEditors.CheckEdit checkEditTestData;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupTest;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.CheckEdit checkEditPhase;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditPhase;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupPhase;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.SimpleButton simpleButtonQtFilter;
        private DevExpress.XtraEditors.SimpleButton butObjFilter;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupFilter;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.CheckEdit checkEdit_OZ;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupOptionen;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.CheckEdit checkEditShortText;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.CheckEdit checkEditConnSketch;
        private DevExpress.XtraEditors.CheckEdit checkEditPipeSketch;
        private DevExpress.XtraEditors.CheckEdit checkEditMain;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraEditors.CheckEdit checkEditConnResult;
        private DevExpress.XtraEditors.CheckEdit checkEditPipeResult;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraEditors.CheckEdit checkEditCover;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraEditors.CheckEdit checkEditPitStat;
        private DevExpress.XtraEditors.CheckEdit checkEditError;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraEditors.DateEdit dateEditPrint;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.CheckEdit checkEditCrossings;
        private DevExpress.XtraEditors.CheckEdit checkEditPrices;
        private DevExpress.XtraEditors.CheckEdit checkEditConnCover;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupPipe;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupConnectors;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private DevExpress.XtraEditors.SpinEdit spinEditPgeNumber;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        private DevExpress.XtraEditors.NumericChartRangeControlClient numericChartRangeControlClient1;
        private DevExpress.XtraEditors.CheckEdit checkSinglePDF;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
        private DevExpress.XtraEditors.CheckEdit checkPersistant;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem25;
        private DevExpress.XtraEditors.CheckEdit checkParam;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem26;
        private DevExpress.XtraEditors.CheckEdit checkEditGroupResultOnly;
        private DevExpress.XtraEditors.CheckEdit checkEditGroupResultFormula;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem27;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem28;
        private DevExpress.XtraEditors.SimpleButton butDelFilter;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
    }
}
