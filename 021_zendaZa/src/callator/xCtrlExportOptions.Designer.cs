namespace callator
{
  partial class xCtrlExportOptions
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

    #region Component Designer generated code

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
      DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
      DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
      DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
      DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
      DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
      DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
      DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
      DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
      this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
      this.checkEdit_OnlyResultPositionEndSum_old = new DevExpress.XtraEditors.CheckEdit();
      this.checkCtlg = new DevExpress.XtraEditors.CheckEdit();
      this.labelMsg = new DevExpress.XtraEditors.LabelControl();
      this.butCancel = new DevExpress.XtraEditors.SimpleButton();
      this.butOK = new DevExpress.XtraEditors.SimpleButton();
      this.checkBoxVOB = new DevExpress.XtraEditors.CheckEdit();
      this.checkBoxCode = new DevExpress.XtraEditors.CheckEdit();
      this.checkBoxAZ = new DevExpress.XtraEditors.CheckEdit();
      this.checkBoxPagePerObj = new DevExpress.XtraEditors.CheckEdit();
      this.checkBoxOnlyResults = new DevExpress.XtraEditors.CheckEdit();
      this.textBoxHeaderText = new DevExpress.XtraEditors.TextEdit();
      this.comboFormat = new DevExpress.XtraEditors.ComboBoxEdit();
      this.comboSortMode = new DevExpress.XtraEditors.ComboBoxEdit();
      this.nUD_Index = new DevExpress.XtraEditors.SpinEdit();
      this.textBoxLine = new DevExpress.XtraEditors.TextEdit();
      this.nudPageNumber = new DevExpress.XtraEditors.SpinEdit();
      this.comboBoxPhase = new DevExpress.XtraEditors.ComboBoxEdit();
      this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
      this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
      this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
      this.lci_checkEdit_OnlyResultPositionEndSum = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
      this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
      this.xCtrlFilterCrit1 = new zendaZa.garvotor_d11Export.xCtrlFilterCrit();
      this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
      this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
      this.layoutControl1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.checkEdit_OnlyResultPositionEndSum_old.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkCtlg.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkBoxVOB.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkBoxCode.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkBoxAZ.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkBoxPagePerObj.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkBoxOnlyResults.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textBoxHeaderText.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboFormat.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboSortMode.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nUD_Index.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textBoxLine.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudPageNumber.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxPhase.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lci_checkEdit_OnlyResultPositionEndSum)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
      this.SuspendLayout();
      // 
      // layoutControl1
      // 
      this.layoutControl1.Controls.Add(this.checkEdit_OnlyResultPositionEndSum_old);
      this.layoutControl1.Controls.Add(this.xCtrlFilterCrit1);
      this.layoutControl1.Controls.Add(this.checkCtlg);
      this.layoutControl1.Controls.Add(this.labelMsg);
      this.layoutControl1.Controls.Add(this.butCancel);
      this.layoutControl1.Controls.Add(this.butOK);
      this.layoutControl1.Controls.Add(this.checkBoxVOB);
      this.layoutControl1.Controls.Add(this.checkBoxCode);
      this.layoutControl1.Controls.Add(this.checkBoxAZ);
      this.layoutControl1.Controls.Add(this.checkBoxPagePerObj);
      this.layoutControl1.Controls.Add(this.checkBoxOnlyResults);
      this.layoutControl1.Controls.Add(this.textBoxHeaderText);
      this.layoutControl1.Controls.Add(this.comboFormat);
      this.layoutControl1.Controls.Add(this.comboSortMode);
      this.layoutControl1.Controls.Add(this.nUD_Index);
      this.layoutControl1.Controls.Add(this.textBoxLine);
      this.layoutControl1.Controls.Add(this.nudPageNumber);
      this.layoutControl1.Controls.Add(this.comboBoxPhase);
      this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.layoutControl1.Location = new System.Drawing.Point(0, 0);
      this.layoutControl1.Name = "layoutControl1";
      this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(971, 106, 948, 573);
      this.layoutControl1.Root = this.layoutControlGroup1;
      this.layoutControl1.Size = new System.Drawing.Size(490, 353);
      this.layoutControl1.TabIndex = 0;
      this.layoutControl1.Text = "layoutControl1";
      // 
      // checkEdit_OnlyResultPositionEndSum_old
      // 
      this.checkEdit_OnlyResultPositionEndSum_old.EditValue = true;
      this.checkEdit_OnlyResultPositionEndSum_old.Enabled = false;
      this.checkEdit_OnlyResultPositionEndSum_old.Location = new System.Drawing.Point(247, 201);
      this.checkEdit_OnlyResultPositionEndSum_old.Margin = new System.Windows.Forms.Padding(0);
      this.checkEdit_OnlyResultPositionEndSum_old.Name = "checkEdit_OnlyResultPositionEndSum_old";
      this.checkEdit_OnlyResultPositionEndSum_old.Properties.Caption = "Ergebnisse statt Positionsendmengen";
      this.checkEdit_OnlyResultPositionEndSum_old.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgCheckBox1;
      this.checkEdit_OnlyResultPositionEndSum_old.Properties.CheckBoxOptions.SvgColorGrayed = System.Drawing.Color.White;
      this.checkEdit_OnlyResultPositionEndSum_old.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.LimeGreen;
      this.checkEdit_OnlyResultPositionEndSum_old.Size = new System.Drawing.Size(231, 20);
      this.checkEdit_OnlyResultPositionEndSum_old.StyleController = this.layoutControl1;
      toolTipTitleItem1.Text = "Ergebnisse oder Positionsendmengen";
      toolTipItem1.Text = "Legt fest, ob die Ergebnisse oder die Positionsendmengen ausgegeben werden.";
      superToolTip1.Items.Add(toolTipTitleItem1);
      superToolTip1.Items.Add(toolTipItem1);
      this.checkEdit_OnlyResultPositionEndSum_old.SuperTip = superToolTip1;
      this.checkEdit_OnlyResultPositionEndSum_old.TabIndex = 24;
      this.checkEdit_OnlyResultPositionEndSum_old.CheckedChanged += new System.EventHandler(this.checkEdit_OnlyResultPositionEndSum_CheckedChanged);
      // 
      // checkCtlg
      // 
      this.checkCtlg.EditValue = true;
      this.checkCtlg.Enabled = false;
      this.checkCtlg.Location = new System.Drawing.Point(247, 250);
      this.checkCtlg.Name = "checkCtlg";
      this.checkCtlg.Properties.Caption = "Katalog ausgeben";
      this.checkCtlg.Size = new System.Drawing.Size(231, 20);
      this.checkCtlg.StyleController = this.layoutControl1;
      this.checkCtlg.TabIndex = 21;
      // 
      // labelMsg
      // 
      this.labelMsg.Location = new System.Drawing.Point(12, 84);
      this.labelMsg.Name = "labelMsg";
      this.labelMsg.Size = new System.Drawing.Size(278, 13);
      this.labelMsg.StyleController = this.layoutControl1;
      this.labelMsg.TabIndex = 20;
      this.labelMsg.Text = "Hinweise zum gewählten Ausgabeformat";
      // 
      // butCancel
      // 
      this.butCancel.Location = new System.Drawing.Point(247, 319);
      this.butCancel.Name = "butCancel";
      this.butCancel.Size = new System.Drawing.Size(231, 22);
      this.butCancel.StyleController = this.layoutControl1;
      this.butCancel.TabIndex = 19;
      this.butCancel.Text = "Abbrechen";
      this.butCancel.Click += new System.EventHandler(this.buttonCancel_Click);
      // 
      // butOK
      // 
      this.butOK.Location = new System.Drawing.Point(12, 319);
      this.butOK.Name = "butOK";
      this.butOK.Size = new System.Drawing.Size(231, 22);
      this.butOK.StyleController = this.layoutControl1;
      this.butOK.TabIndex = 18;
      this.butOK.Text = "OK";
      this.butOK.Click += new System.EventHandler(this.buttonOK_Click);
      // 
      // checkBoxVOB
      // 
      this.checkBoxVOB.Location = new System.Drawing.Point(247, 226);
      this.checkBoxVOB.Name = "checkBoxVOB";
      this.checkBoxVOB.Properties.Caption = "nach VOB";
      this.checkBoxVOB.Size = new System.Drawing.Size(231, 20);
      this.checkBoxVOB.StyleController = this.layoutControl1;
      this.checkBoxVOB.TabIndex = 17;
      // 
      // checkBoxCode
      // 
      this.checkBoxCode.Location = new System.Drawing.Point(12, 274);
      this.checkBoxCode.Name = "checkBoxCode";
      this.checkBoxCode.Properties.Caption = "DOS-Darstellung";
      this.checkBoxCode.Size = new System.Drawing.Size(466, 20);
      this.checkBoxCode.StyleController = this.layoutControl1;
      toolTipTitleItem2.Text = "DOS-Darstellung";
      toolTipItem2.Text = "Ausgabe der Datei für die Darstellung im DOS.";
      superToolTip2.Items.Add(toolTipTitleItem2);
      superToolTip2.Items.Add(toolTipItem2);
      this.checkBoxCode.SuperTip = superToolTip2;
      this.checkBoxCode.TabIndex = 16;
      this.checkBoxCode.CheckedChanged += new System.EventHandler(this.checkBoxCode_CheckedChanged);
      // 
      // checkBoxAZ
      // 
      this.checkBoxAZ.Location = new System.Drawing.Point(12, 250);
      this.checkBoxAZ.Name = "checkBoxAZ";
      this.checkBoxAZ.Properties.Caption = "A-Z-Segment schreiben";
      this.checkBoxAZ.Size = new System.Drawing.Size(231, 20);
      this.checkBoxAZ.StyleController = this.layoutControl1;
      this.checkBoxAZ.TabIndex = 15;
      this.checkBoxAZ.CheckedChanged += new System.EventHandler(this.checkBoxAZ_CheckedChanged);
      // 
      // checkBoxPagePerObj
      // 
      this.checkBoxPagePerObj.Enabled = false;
      this.checkBoxPagePerObj.Location = new System.Drawing.Point(12, 226);
      this.checkBoxPagePerObj.Name = "checkBoxPagePerObj";
      this.checkBoxPagePerObj.Properties.Caption = "eine Seite pro Objekt";
      this.checkBoxPagePerObj.Size = new System.Drawing.Size(231, 20);
      this.checkBoxPagePerObj.StyleController = this.layoutControl1;
      this.checkBoxPagePerObj.TabIndex = 14;
      // 
      // checkBoxOnlyResults
      // 
      this.checkBoxOnlyResults.Location = new System.Drawing.Point(12, 200);
      this.checkBoxOnlyResults.Name = "checkBoxOnlyResults";
      this.checkBoxOnlyResults.Properties.Caption = ONLY_RESULT_TEXT_RESULT;
      this.checkBoxOnlyResults.Size = new System.Drawing.Size(231, 20);
      this.checkBoxOnlyResults.StyleController = this.layoutControl1;
      toolTipTitleItem3.Text = ONLY_RESULT_TEXT_RESULT;
      toolTipItem3.LeftIndent = 6;
      toolTipItem3.Text = "Es werden nur die Ergebnisse ohne Mengenermittlung ausgegeben.";
      superToolTip3.Items.Add(toolTipTitleItem3);
      superToolTip3.Items.Add(toolTipItem3);
      this.checkBoxOnlyResults.SuperTip = superToolTip3;
      this.checkBoxOnlyResults.TabIndex = 13;
      this.checkBoxOnlyResults.TabStop = false;
      this.checkBoxOnlyResults.CheckedChanged += new System.EventHandler(this.checkBoxOnlyResults_CheckedChanged);
      // 
      // textBoxHeaderText
      // 
      this.textBoxHeaderText.Location = new System.Drawing.Point(106, 101);
      this.textBoxHeaderText.Name = "textBoxHeaderText";
      this.textBoxHeaderText.Size = new System.Drawing.Size(372, 20);
      this.textBoxHeaderText.StyleController = this.layoutControl1;
      this.textBoxHeaderText.TabIndex = 11;
      // 
      // comboFormat
      // 
      this.comboFormat.Location = new System.Drawing.Point(340, 60);
      this.comboFormat.Name = "comboFormat";
      this.comboFormat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.comboFormat.Properties.Items.AddRange(new object[] {
        "REB 2009",
        "REB 1979",
        "GAEB X31",
        "GAEB 2300/4",
        "Excel"});
      this.comboFormat.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.comboFormat.Size = new System.Drawing.Size(138, 20);
      this.comboFormat.StyleController = this.layoutControl1;
      this.comboFormat.TabIndex = 10;
      this.comboFormat.SelectedIndexChanged += new System.EventHandler(this.comboFomat_SelectedIndexChanged);
      // 
      // comboSortMode
      // 
      this.comboSortMode.Location = new System.Drawing.Point(106, 60);
      this.comboSortMode.Name = "comboSortMode";
      this.comboSortMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.comboSortMode.Properties.Items.AddRange(new object[] {
        "nach Objekt",
        "nach OZ"});
      this.comboSortMode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.comboSortMode.Size = new System.Drawing.Size(136, 20);
      this.comboSortMode.StyleController = this.layoutControl1;
      this.comboSortMode.TabIndex = 9;
      this.comboSortMode.SelectedIndexChanged += new System.EventHandler(this.comboSortMode_SelectedIndexChanged);
      // 
      // nUD_Index
      // 
      this.nUD_Index.EditValue = new decimal(new int[] {
        1,
        0,
        0,
        0});
      this.nUD_Index.Location = new System.Drawing.Point(419, 36);
      this.nUD_Index.Name = "nUD_Index";
      this.nUD_Index.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.nUD_Index.Properties.MaskSettings.Set("mask", "d");
      this.nUD_Index.Properties.MaxValue = new decimal(new int[] {
        9,
        0,
        0,
        0});
      this.nUD_Index.Properties.MinValue = new decimal(new int[] {
        1,
        0,
        0,
        0});
      this.nUD_Index.Size = new System.Drawing.Size(59, 20);
      this.nUD_Index.StyleController = this.layoutControl1;
      this.nUD_Index.TabIndex = 8;
      // 
      // textBoxLine
      // 
      this.textBoxLine.EditValue = "A";
      this.textBoxLine.Location = new System.Drawing.Point(263, 36);
      this.textBoxLine.Name = "textBoxLine";
      this.textBoxLine.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
      this.textBoxLine.Properties.MaskSettings.Set("allowBlankInput", true);
      this.textBoxLine.Properties.MaskSettings.Set("mask", "[A-Z-]");
      this.textBoxLine.Properties.MaskSettings.Set("isAutoComplete", false);
      this.textBoxLine.Size = new System.Drawing.Size(58, 20);
      this.textBoxLine.StyleController = this.layoutControl1;
      this.textBoxLine.TabIndex = 7;
      // 
      // nudPageNumber
      // 
      this.nudPageNumber.EditValue = new decimal(new int[] {
        1,
        0,
        0,
        0});
      this.nudPageNumber.Location = new System.Drawing.Point(106, 36);
      this.nudPageNumber.Name = "nudPageNumber";
      this.nudPageNumber.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.nudPageNumber.Properties.MaskSettings.Set("mask", "d");
      this.nudPageNumber.Properties.MaxValue = new decimal(new int[] {
        9999,
        0,
        0,
        0});
      this.nudPageNumber.Properties.MinValue = new decimal(new int[] {
        1,
        0,
        0,
        0});
      this.nudPageNumber.Size = new System.Drawing.Size(59, 20);
      this.nudPageNumber.StyleController = this.layoutControl1;
      this.nudPageNumber.TabIndex = 6;
      // 
      // comboBoxPhase
      // 
      this.comboBoxPhase.Location = new System.Drawing.Point(106, 12);
      this.comboBoxPhase.Name = "comboBoxPhase";
      this.comboBoxPhase.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.comboBoxPhase.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.comboBoxPhase.Size = new System.Drawing.Size(372, 20);
      this.comboBoxPhase.StyleController = this.layoutControl1;
      this.comboBoxPhase.TabIndex = 4;
      this.comboBoxPhase.SelectedIndexChanged += new System.EventHandler(this.comboBoxPhase_SelectedIndexChanged);
      // 
      // layoutControlGroup1
      // 
      this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      this.layoutControlGroup1.GroupBordersVisible = false;
      this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
        this.layoutControlItem1,
        this.layoutControlItem3,
        this.layoutControlItem4,
        this.layoutControlItem5,
        this.layoutControlItem6,
        this.layoutControlItem7,
        this.layoutControlItem8,
        this.layoutControlItem10,
        this.layoutControlItem11,
        this.layoutControlItem12,
        this.layoutControlItem16,
        this.layoutControlItem17,
        this.layoutControlItem9,
        this.emptySpaceItem1,
        this.layoutControlItem14,
        this.layoutControlItem2,
        this.layoutControlItem15,
        this.lci_checkEdit_OnlyResultPositionEndSum,
        this.layoutControlItem13,
        this.emptySpaceItem2});
      this.layoutControlGroup1.Name = "Root";
      this.layoutControlGroup1.Size = new System.Drawing.Size(490, 353);
      this.layoutControlGroup1.TextVisible = false;
      // 
      // layoutControlItem1
      // 
      this.layoutControlItem1.Control = this.comboBoxPhase;
      this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
      this.layoutControlItem1.Name = "layoutControlItem1";
      this.layoutControlItem1.Size = new System.Drawing.Size(470, 24);
      this.layoutControlItem1.Text = "Phase";
      this.layoutControlItem1.TextSize = new System.Drawing.Size(82, 13);
      // 
      // layoutControlItem3
      // 
      this.layoutControlItem3.Control = this.nudPageNumber;
      this.layoutControlItem3.Location = new System.Drawing.Point(0, 24);
      this.layoutControlItem3.Name = "layoutControlItem3";
      this.layoutControlItem3.Size = new System.Drawing.Size(157, 24);
      this.layoutControlItem3.Text = "Seite";
      this.layoutControlItem3.TextSize = new System.Drawing.Size(82, 13);
      // 
      // layoutControlItem4
      // 
      this.layoutControlItem4.Control = this.textBoxLine;
      this.layoutControlItem4.Location = new System.Drawing.Point(157, 24);
      this.layoutControlItem4.Name = "layoutControlItem4";
      this.layoutControlItem4.Size = new System.Drawing.Size(156, 24);
      this.layoutControlItem4.Text = "Zeile";
      this.layoutControlItem4.TextSize = new System.Drawing.Size(82, 13);
      // 
      // layoutControlItem5
      // 
      this.layoutControlItem5.Control = this.nUD_Index;
      this.layoutControlItem5.Location = new System.Drawing.Point(313, 24);
      this.layoutControlItem5.Name = "layoutControlItem5";
      this.layoutControlItem5.Size = new System.Drawing.Size(157, 24);
      this.layoutControlItem5.Text = "Index";
      this.layoutControlItem5.TextSize = new System.Drawing.Size(82, 13);
      // 
      // layoutControlItem6
      // 
      this.layoutControlItem6.Control = this.comboSortMode;
      this.layoutControlItem6.Location = new System.Drawing.Point(0, 48);
      this.layoutControlItem6.Name = "layoutControlItem6";
      this.layoutControlItem6.Size = new System.Drawing.Size(234, 24);
      this.layoutControlItem6.Text = "Sortierung";
      this.layoutControlItem6.TextSize = new System.Drawing.Size(82, 13);
      // 
      // layoutControlItem7
      // 
      this.layoutControlItem7.Control = this.comboFormat;
      this.layoutControlItem7.Location = new System.Drawing.Point(234, 48);
      this.layoutControlItem7.Name = "layoutControlItem7";
      this.layoutControlItem7.Size = new System.Drawing.Size(236, 24);
      this.layoutControlItem7.Text = "Format";
      this.layoutControlItem7.TextSize = new System.Drawing.Size(82, 13);
      // 
      // layoutControlItem8
      // 
      this.layoutControlItem8.Control = this.textBoxHeaderText;
      this.layoutControlItem8.Location = new System.Drawing.Point(0, 89);
      this.layoutControlItem8.Name = "layoutControlItem8";
      this.layoutControlItem8.Size = new System.Drawing.Size(470, 24);
      this.layoutControlItem8.Text = "Kopfzeile";
      this.layoutControlItem8.TextSize = new System.Drawing.Size(82, 13);
      // 
      // layoutControlItem10
      // 
      this.layoutControlItem10.Control = this.checkBoxOnlyResults;
      this.layoutControlItem10.Location = new System.Drawing.Point(0, 188);
      this.layoutControlItem10.MinSize = new System.Drawing.Size(85, 22);
      this.layoutControlItem10.Name = "layoutControlItem10";
      this.layoutControlItem10.Size = new System.Drawing.Size(235, 26);
      this.layoutControlItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem10.TextVisible = false;
      // 
      // layoutControlItem11
      // 
      this.layoutControlItem11.Control = this.checkBoxPagePerObj;
      this.layoutControlItem11.Location = new System.Drawing.Point(0, 214);
      this.layoutControlItem11.Name = "layoutControlItem11";
      this.layoutControlItem11.Size = new System.Drawing.Size(235, 24);
      this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem11.TextVisible = false;
      // 
      // layoutControlItem12
      // 
      this.layoutControlItem12.Control = this.checkBoxAZ;
      this.layoutControlItem12.Location = new System.Drawing.Point(0, 238);
      this.layoutControlItem12.Name = "layoutControlItem12";
      this.layoutControlItem12.Size = new System.Drawing.Size(235, 24);
      this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem12.TextVisible = false;
      // 
      // layoutControlItem16
      // 
      this.layoutControlItem16.Control = this.butCancel;
      this.layoutControlItem16.Location = new System.Drawing.Point(235, 307);
      this.layoutControlItem16.Name = "layoutControlItem16";
      this.layoutControlItem16.Size = new System.Drawing.Size(235, 26);
      this.layoutControlItem16.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem16.TextVisible = false;
      // 
      // layoutControlItem17
      // 
      this.layoutControlItem17.Control = this.labelMsg;
      this.layoutControlItem17.Location = new System.Drawing.Point(0, 72);
      this.layoutControlItem17.Name = "layoutControlItem17";
      this.layoutControlItem17.Size = new System.Drawing.Size(470, 17);
      this.layoutControlItem17.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem17.TextVisible = false;
      // 
      // emptySpaceItem1
      // 
      this.emptySpaceItem1.AllowHotTrack = false;
      this.emptySpaceItem1.Location = new System.Drawing.Point(0, 297);
      this.emptySpaceItem1.Name = "emptySpaceItem1";
      this.emptySpaceItem1.Size = new System.Drawing.Size(470, 10);
      this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
      // 
      // layoutControlItem14
      // 
      this.layoutControlItem14.Control = this.checkBoxVOB;
      this.layoutControlItem14.Location = new System.Drawing.Point(235, 214);
      this.layoutControlItem14.Name = "layoutControlItem14";
      this.layoutControlItem14.Size = new System.Drawing.Size(235, 24);
      this.layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem14.TextVisible = false;
      // 
      // layoutControlItem2
      // 
      this.layoutControlItem2.Control = this.checkCtlg;
      this.layoutControlItem2.Location = new System.Drawing.Point(235, 238);
      this.layoutControlItem2.Name = "layoutControlItem2";
      this.layoutControlItem2.Size = new System.Drawing.Size(235, 24);
      this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem2.TextVisible = false;
      // 
      // layoutControlItem15
      // 
      this.layoutControlItem15.Control = this.butOK;
      this.layoutControlItem15.Location = new System.Drawing.Point(0, 307);
      this.layoutControlItem15.Name = "layoutControlItem15";
      this.layoutControlItem15.Size = new System.Drawing.Size(235, 26);
      this.layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem15.TextVisible = false;
      // 
      // lci_checkEdit_OnlyResultPositionEndSum
      // 
      this.lci_checkEdit_OnlyResultPositionEndSum.ContentVertAlignment = DevExpress.Utils.VertAlignment.Center;
      this.lci_checkEdit_OnlyResultPositionEndSum.Control = this.checkEdit_OnlyResultPositionEndSum_old;
      this.lci_checkEdit_OnlyResultPositionEndSum.Location = new System.Drawing.Point(235, 188);
      this.lci_checkEdit_OnlyResultPositionEndSum.MinSize = new System.Drawing.Size(26, 26);
      this.lci_checkEdit_OnlyResultPositionEndSum.Name = "lci_checkEdit_OnlyResultPositionEndSum";
      this.lci_checkEdit_OnlyResultPositionEndSum.Size = new System.Drawing.Size(235, 26);
      this.lci_checkEdit_OnlyResultPositionEndSum.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.lci_checkEdit_OnlyResultPositionEndSum.TextSize = new System.Drawing.Size(0, 0);
      this.lci_checkEdit_OnlyResultPositionEndSum.TextVisible = false;
      // 
      // layoutControlItem13
      // 
      this.layoutControlItem13.BestFitWeight = 50;
      this.layoutControlItem13.Control = this.checkBoxCode;
      this.layoutControlItem13.Location = new System.Drawing.Point(0, 262);
      this.layoutControlItem13.MinSize = new System.Drawing.Size(91, 24);
      this.layoutControlItem13.Name = "layoutControlItem13";
      this.layoutControlItem13.Size = new System.Drawing.Size(470, 24);
      this.layoutControlItem13.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem13.TextVisible = false;
      // 
      // emptySpaceItem2
      // 
      this.emptySpaceItem2.AllowHotTrack = false;
      this.emptySpaceItem2.Location = new System.Drawing.Point(0, 286);
      this.emptySpaceItem2.Name = "emptySpaceItem2";
      this.emptySpaceItem2.Size = new System.Drawing.Size(470, 11);
      this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
      // 
      // xCtrlFilterCrit1
      // 
      this.xCtrlFilterCrit1.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
      this.xCtrlFilterCrit1.Appearance.Options.UseForeColor = true;
      this.xCtrlFilterCrit1.Location = new System.Drawing.Point(12, 125);
      this.xCtrlFilterCrit1.Margin = new System.Windows.Forms.Padding(0);
      this.xCtrlFilterCrit1.Name = "xCtrlFilterCrit1";
      this.xCtrlFilterCrit1.Size = new System.Drawing.Size(466, 71);
      this.xCtrlFilterCrit1.TabIndex = 22;
      // 
      // layoutControlItem9
      // 
      this.layoutControlItem9.Control = this.xCtrlFilterCrit1;
      this.layoutControlItem9.Location = new System.Drawing.Point(0, 113);
      this.layoutControlItem9.Name = "layoutControlItem9";
      this.layoutControlItem9.Size = new System.Drawing.Size(470, 75);
      this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem9.TextVisible = false;
      // 
      // xCtrlExportOptions
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.layoutControl1);
      this.Name = "xCtrlExportOptions";
      this.Size = new System.Drawing.Size(490, 353);
      this.Load += new System.EventHandler(this.xCtrlExportOptions_Load);
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
      this.layoutControl1.ResumeLayout(false);
      this.layoutControl1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.checkEdit_OnlyResultPositionEndSum_old.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkCtlg.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkBoxVOB.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkBoxCode.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkBoxAZ.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkBoxPagePerObj.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkBoxOnlyResults.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textBoxHeaderText.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboFormat.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboSortMode.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nUD_Index.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textBoxLine.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudPageNumber.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxPhase.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lci_checkEdit_OnlyResultPositionEndSum)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion

    private DevExpress.XtraLayout.LayoutControl layoutControl1;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
    private DevExpress.XtraEditors.CheckEdit checkBoxAZ;
    private DevExpress.XtraEditors.CheckEdit checkBoxPagePerObj;
    private DevExpress.XtraEditors.CheckEdit checkBoxOnlyResults;
    private DevExpress.XtraEditors.TextEdit textBoxHeaderText;
    private DevExpress.XtraEditors.ComboBoxEdit comboFormat;
    private DevExpress.XtraEditors.ComboBoxEdit comboSortMode;
    private DevExpress.XtraEditors.SpinEdit nUD_Index;
    private DevExpress.XtraEditors.TextEdit textBoxLine;
    private DevExpress.XtraEditors.SpinEdit nudPageNumber;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxPhase;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
    private DevExpress.XtraEditors.SimpleButton butCancel;
    private DevExpress.XtraEditors.SimpleButton butOK;
    private DevExpress.XtraEditors.CheckEdit checkBoxVOB;
    private DevExpress.XtraEditors.CheckEdit checkBoxCode;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
    private DevExpress.XtraEditors.LabelControl labelMsg;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
    private DevExpress.XtraEditors.CheckEdit checkCtlg;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
    private zendaZa.garvotor_d11Export.xCtrlFilterCrit xCtrlFilterCrit1;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
    private DevExpress.XtraEditors.CheckEdit checkEdit_OnlyResultPositionEndSum_old;
    private DevExpress.XtraLayout.LayoutControlItem lci_checkEdit_OnlyResultPositionEndSum;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
    private DevExpress.Utils.ToolTipController toolTipController1;
  }
}
