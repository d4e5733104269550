using lorsaTra.Properties;
namespace lorsaTra.easyVL
{
    partial class xctrlEditFormula
    {
        private System.ComponentModel.IContainer components;

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.TextEdit textEditStartStation;
        private DevExpress.XtraLayout.LayoutControlItem lci_textEditStartStation;
        private DevExpress.XtraEditors.SimpleButton buttonSelectStartStation;
        private DevExpress.XtraEditors.TextEdit textEditEndStation;
        private DevExpress.XtraLayout.LayoutControlItem lci_textEditEndStation;
        private DevExpress.XtraLayout.LayoutControlItem lci_buttonSelectStartStation;
        private DevExpress.XtraEditors.SimpleButton buttonSelectEndStation;
        private DevExpress.XtraLayout.LayoutControlItem lci_buttonSelectEndStation;
        private DevExpress.XtraEditors.TextEdit textEditComment;
        private DevExpress.XtraLayout.LayoutControlItem lci_textEditComment;
        private DevExpress.XtraEditors.SimpleButton buttonAddProperty;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditProperties;
        private DevExpress.XtraLayout.LayoutControlItem lci_comboBoxEditProperties;
        private DevExpress.XtraLayout.LayoutControlItem lci_buttonAddProperty;
        private DevExpress.XtraEditors.SimpleButton buttonDelFormula;
        private DevExpress.XtraEditors.SimpleButton buttonApplyFormula;
        private DevExpress.XtraEditors.MemoEdit memoEditFormulaValues;
        private DevExpress.XtraEditors.MemoEdit memoEditFormula;
        private DevExpress.XtraLayout.LayoutControlItem lci_memoEditFormula;
        private DevExpress.XtraLayout.LayoutControlItem lci_memoEditFormulaValues;
        private DevExpress.XtraLayout.LayoutControlItem lci_buttonApplyFormula;
        private DevExpress.XtraLayout.LayoutControlItem lci_buttonDelFormula;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditReferenceObject;
        private DevExpress.XtraLayout.LayoutControlGroup lcg_ReferenceObject;
        private DevExpress.XtraLayout.LayoutControlItem lci_comboBoxEditReferenceObject;
        private DevExpress.XtraLayout.LayoutControl layoutControlValueHeader;
        private DevExpress.XtraEditors.LabelControl labelControlValueHeader;
        private DevExpress.XtraLayout.LayoutControlGroup lcg_ValueHeader;
        private DevExpress.XtraLayout.LayoutControlItem lci_labelControlValueHeader;
        private DevExpress.XtraLayout.LayoutControlItem lci_layoutControlValueHeader;
        private DevExpress.XtraLayout.LayoutControl layoutControlFormulaHeader;
        private DevExpress.XtraEditors.LabelControl labelControlFormulaHeader;
        private DevExpress.XtraLayout.LayoutControlGroup lcg_FormulaHeader;
        private DevExpress.XtraLayout.LayoutControlItem lci_labelControlFormulaHeader;
        private DevExpress.XtraLayout.LayoutControlItem lci_layoutControlFormulaHeader;
        private DevExpress.XtraEditors.CheckEdit checkEditUseStartStation;
        private DevExpress.XtraLayout.LayoutControlItem lci_checkEditUseStartStation;
        private DevExpress.XtraEditors.CheckEdit checkEditUseEndStation;
        private DevExpress.XtraLayout.LayoutControlItem lci_checkEditUseEndStation;
        private DevExpress.XtraLayout.LayoutControlGroup lcg_StartStation;
        private DevExpress.XtraLayout.LayoutControlGroup lcg_EndStation;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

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
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.checkEditUseEndStation = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditUseStartStation = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlFormulaHeader = new DevExpress.XtraLayout.LayoutControl();
            this.labelControlFormulaHeader = new DevExpress.XtraEditors.LabelControl();
            this.lcg_FormulaHeader = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lci_labelControlFormulaHeader = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlValueHeader = new DevExpress.XtraLayout.LayoutControl();
            this.labelControlValueHeader = new DevExpress.XtraEditors.LabelControl();
            this.lcg_ValueHeader = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lci_labelControlValueHeader = new DevExpress.XtraLayout.LayoutControlItem();
            this.comboBoxEditReferenceObject = new DevExpress.XtraEditors.ComboBoxEdit();
            this.buttonDelFormula = new DevExpress.XtraEditors.SimpleButton();
            this.buttonApplyFormula = new DevExpress.XtraEditors.SimpleButton();
            this.memoEditFormulaValues = new DevExpress.XtraEditors.MemoEdit();
            this.memoEditFormula = new DevExpress.XtraEditors.MemoEdit();
            this.buttonAddProperty = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEditProperties = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEditComment = new DevExpress.XtraEditors.TextEdit();
            this.buttonSelectEndStation = new DevExpress.XtraEditors.SimpleButton();
            this.buttonSelectStartStation = new DevExpress.XtraEditors.SimpleButton();
            this.textEditEndStation = new DevExpress.XtraEditors.TextEdit();
            this.textEditStartStation = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lci_textEditComment = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_comboBoxEditProperties = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_buttonAddProperty = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_memoEditFormula = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_memoEditFormulaValues = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_buttonApplyFormula = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_buttonDelFormula = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lcg_ReferenceObject = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lci_comboBoxEditReferenceObject = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_layoutControlValueHeader = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_layoutControlFormulaHeader = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_checkEditUseStartStation = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_checkEditUseEndStation = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcg_StartStation = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lci_textEditStartStation = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_buttonSelectStartStation = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcg_EndStation = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lci_textEditEndStation = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_buttonSelectEndStation = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditUseEndStation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditUseStartStation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlFormulaHeader)).BeginInit();
            this.layoutControlFormulaHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lcg_FormulaHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_labelControlFormulaHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlValueHeader)).BeginInit();
            this.layoutControlValueHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lcg_ValueHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_labelControlValueHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditReferenceObject.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditFormulaValues.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditFormula.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditProperties.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditComment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditEndStation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditStartStation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_textEditComment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_comboBoxEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_buttonAddProperty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_memoEditFormula)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_memoEditFormulaValues)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_buttonApplyFormula)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_buttonDelFormula)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcg_ReferenceObject)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_comboBoxEditReferenceObject)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_layoutControlValueHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_layoutControlFormulaHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_checkEditUseStartStation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_checkEditUseEndStation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcg_StartStation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_textEditStartStation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_buttonSelectStartStation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcg_EndStation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_textEditEndStation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_buttonSelectEndStation)).BeginInit();
            this.SuspendLayout();
            // 
            // dxErrorProvider1
            // 
            this.dxErrorProvider1.ContainerControl = this;
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.checkEditUseEndStation);
            this.layoutControl1.Controls.Add(this.checkEditUseStartStation);
            this.layoutControl1.Controls.Add(this.layoutControlFormulaHeader);
            this.layoutControl1.Controls.Add(this.layoutControlValueHeader);
            this.layoutControl1.Controls.Add(this.comboBoxEditReferenceObject);
            this.layoutControl1.Controls.Add(this.buttonDelFormula);
            this.layoutControl1.Controls.Add(this.buttonApplyFormula);
            this.layoutControl1.Controls.Add(this.memoEditFormulaValues);
            this.layoutControl1.Controls.Add(this.memoEditFormula);
            this.layoutControl1.Controls.Add(this.buttonAddProperty);
            this.layoutControl1.Controls.Add(this.comboBoxEditProperties);
            this.layoutControl1.Controls.Add(this.textEditComment);
            this.layoutControl1.Controls.Add(this.buttonSelectEndStation);
            this.layoutControl1.Controls.Add(this.buttonSelectStartStation);
            this.layoutControl1.Controls.Add(this.textEditEndStation);
            this.layoutControl1.Controls.Add(this.textEditStartStation);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(2707, 132, 650, 400);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(496, 298);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // checkEditUseEndStation
            // 
            this.checkEditUseEndStation.Location = new System.Drawing.Point(12, 38);
            this.checkEditUseEndStation.Name = "checkEditUseEndStation";
            this.checkEditUseEndStation.Properties.Caption = Resources.EndStation;
            this.checkEditUseEndStation.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgToggle1;
            this.checkEditUseEndStation.Size = new System.Drawing.Size(89, 22);
            this.checkEditUseEndStation.StyleController = this.layoutControl1;
            this.checkEditUseEndStation.TabIndex = 21;
            this.checkEditUseEndStation.CheckedChanged += new System.EventHandler(this.checkEditUseStation_CheckedChanged);
            // 
            // checkEditUseStartStation
            // 
            this.checkEditUseStartStation.Location = new System.Drawing.Point(12, 12);
            this.checkEditUseStartStation.Name = "checkEditUseStartStation";
            this.checkEditUseStartStation.Properties.Caption = Resources.StartStation;
            this.checkEditUseStartStation.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgToggle1;
            this.checkEditUseStartStation.Size = new System.Drawing.Size(89, 22);
            this.checkEditUseStartStation.StyleController = this.layoutControl1;
            this.checkEditUseStartStation.TabIndex = 20;
            this.checkEditUseStartStation.CheckedChanged += new System.EventHandler(this.checkEditUseStation_CheckedChanged);
            // 
            // layoutControlFormulaHeader
            // 
            this.layoutControlFormulaHeader.Controls.Add(this.labelControlFormulaHeader);
            this.layoutControlFormulaHeader.Location = new System.Drawing.Point(12, 114);
            this.layoutControlFormulaHeader.LookAndFeel.SkinName = "DevExpress Style";
            this.layoutControlFormulaHeader.LookAndFeel.UseDefaultLookAndFeel = false;
            this.layoutControlFormulaHeader.Name = "layoutControlFormulaHeader";
            this.layoutControlFormulaHeader.Root = this.lcg_FormulaHeader;
            this.layoutControlFormulaHeader.Size = new System.Drawing.Size(472, 24);
            this.layoutControlFormulaHeader.TabIndex = 19;
            this.layoutControlFormulaHeader.Text = string.Empty;
            // 
            // labelControlFormulaHeader
            // 
            this.labelControlFormulaHeader.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControlFormulaHeader.Appearance.Options.UseFont = true;
            this.labelControlFormulaHeader.LineVisible = true;
            this.labelControlFormulaHeader.Location = new System.Drawing.Point(2, 2);
            this.labelControlFormulaHeader.Name = "labelControlFormulaHeader";
            this.labelControlFormulaHeader.Size = new System.Drawing.Size(468, 20);
            this.labelControlFormulaHeader.StyleController = this.layoutControlFormulaHeader;
            this.labelControlFormulaHeader.TabIndex = 4;
            this.labelControlFormulaHeader.Text = Resources.Formula;
            // 
            // lcg_FormulaHeader
            // 
            this.lcg_FormulaHeader.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.lcg_FormulaHeader.GroupBordersVisible = false;
            this.lcg_FormulaHeader.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lci_labelControlFormulaHeader});
            this.lcg_FormulaHeader.Name = "lcg_FormulaHeader";
            this.lcg_FormulaHeader.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lcg_FormulaHeader.Size = new System.Drawing.Size(472, 24);
            this.lcg_FormulaHeader.TextVisible = false;
            // 
            // lci_labelControlFormulaHeader
            // 
            this.lci_labelControlFormulaHeader.Control = this.labelControlFormulaHeader;
            this.lci_labelControlFormulaHeader.Location = new System.Drawing.Point(0, 0);
            this.lci_labelControlFormulaHeader.MinSize = new System.Drawing.Size(67, 17);
            this.lci_labelControlFormulaHeader.Name = "lci_labelControlFormulaHeader";
            this.lci_labelControlFormulaHeader.Size = new System.Drawing.Size(472, 24);
            this.lci_labelControlFormulaHeader.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lci_labelControlFormulaHeader.TextSize = new System.Drawing.Size(0, 0);
            this.lci_labelControlFormulaHeader.TextVisible = false;
            // 
            // layoutControlValueHeader
            // 
            this.layoutControlValueHeader.Controls.Add(this.labelControlValueHeader);
            this.layoutControlValueHeader.Location = new System.Drawing.Point(249, 186);
            this.layoutControlValueHeader.LookAndFeel.SkinName = "DevExpress Style";
            this.layoutControlValueHeader.LookAndFeel.UseDefaultLookAndFeel = false;
            this.layoutControlValueHeader.Name = "layoutControlValueHeader";
            this.layoutControlValueHeader.Root = this.lcg_ValueHeader;
            this.layoutControlValueHeader.Size = new System.Drawing.Size(235, 20);
            this.layoutControlValueHeader.TabIndex = 18;
            this.layoutControlValueHeader.Text = string.Empty;
            // 
            // labelControlValueHeader
            // 
            this.labelControlValueHeader.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControlValueHeader.Appearance.Options.UseFont = true;
            this.labelControlValueHeader.LineVisible = true;
            this.labelControlValueHeader.Location = new System.Drawing.Point(2, 2);
            this.labelControlValueHeader.Name = "labelControlValueHeader";
            this.labelControlValueHeader.Size = new System.Drawing.Size(231, 16);
            this.labelControlValueHeader.StyleController = this.layoutControlValueHeader;
            this.labelControlValueHeader.TabIndex = 4;
            // 
            // lcg_ValueHeader
            // 
            this.lcg_ValueHeader.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.lcg_ValueHeader.GroupBordersVisible = false;
            this.lcg_ValueHeader.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lci_labelControlValueHeader});
            this.lcg_ValueHeader.Name = "lcg_ValueHeader";
            this.lcg_ValueHeader.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lcg_ValueHeader.Size = new System.Drawing.Size(235, 20);
            this.lcg_ValueHeader.TextVisible = false;
            // 
            // lci_labelControlValueHeader
            // 
            this.lci_labelControlValueHeader.Control = this.labelControlValueHeader;
            this.lci_labelControlValueHeader.Location = new System.Drawing.Point(0, 0);
            this.lci_labelControlValueHeader.MinSize = new System.Drawing.Size(67, 17);
            this.lci_labelControlValueHeader.Name = "lci_labelControlValueHeader";
            this.lci_labelControlValueHeader.Size = new System.Drawing.Size(235, 20);
            this.lci_labelControlValueHeader.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lci_labelControlValueHeader.TextSize = new System.Drawing.Size(0, 0);
            this.lci_labelControlValueHeader.TextVisible = false;
            // 
            // comboBoxEditReferenceObject
            // 
            this.comboBoxEditReferenceObject.Location = new System.Drawing.Point(103, 186);
            this.comboBoxEditReferenceObject.Name = "comboBoxEditReferenceObject";
            this.comboBoxEditReferenceObject.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditReferenceObject.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditReferenceObject.Properties.CustomItemDisplayText += new DevExpress.XtraEditors.CustomItemDisplayTextEventHandler(this.comboBoxEditReferenceObject_Properties_CustomItemDisplayText);
            this.comboBoxEditReferenceObject.Properties.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.comboBoxEditReferenceObject_Properties_CustomDisplayText);
            this.comboBoxEditReferenceObject.Size = new System.Drawing.Size(142, 20);
            this.comboBoxEditReferenceObject.StyleController = this.layoutControl1;
            this.comboBoxEditReferenceObject.TabIndex = 15;
            this.comboBoxEditReferenceObject.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditReferenceObject_SelectedIndexChanged);
            // 
            // buttonDelFormula
            // 
            this.buttonDelFormula.Location = new System.Drawing.Point(249, 264);
            this.buttonDelFormula.Name = "buttonDelFormula";
            this.buttonDelFormula.Size = new System.Drawing.Size(235, 22);
            this.buttonDelFormula.StyleController = this.layoutControl1;
            this.buttonDelFormula.TabIndex = 14;
            this.buttonDelFormula.Text = Resources.DeleteFormula;
            this.buttonDelFormula.Click += new System.EventHandler(this.buttonDelFormula_Click);
            // 
            // buttonApplyFormula
            // 
            this.buttonApplyFormula.Location = new System.Drawing.Point(12, 264);
            this.buttonApplyFormula.Name = "buttonApplyFormula";
            this.buttonApplyFormula.Size = new System.Drawing.Size(233, 22);
            this.buttonApplyFormula.StyleController = this.layoutControl1;
            this.buttonApplyFormula.TabIndex = 13;
            this.buttonApplyFormula.Text = Resources.ApplyFormula;
            this.buttonApplyFormula.Click += new System.EventHandler(this.buttonApplyFormula_Click);
            // 
            // memoEditFormulaValues
            // 
            this.memoEditFormulaValues.Location = new System.Drawing.Point(12, 210);
            this.memoEditFormulaValues.Name = "memoEditFormulaValues";
            this.memoEditFormulaValues.Properties.ReadOnly = true;
            this.memoEditFormulaValues.Size = new System.Drawing.Size(472, 40);
            this.memoEditFormulaValues.StyleController = this.layoutControl1;
            this.memoEditFormulaValues.TabIndex = 12;
            // 
            // memoEditFormula
            // 
            this.memoEditFormula.Location = new System.Drawing.Point(12, 142);
            this.memoEditFormula.Name = "memoEditFormula";
            this.memoEditFormula.Size = new System.Drawing.Size(472, 40);
            this.memoEditFormula.StyleController = this.layoutControl1;
            this.memoEditFormula.TabIndex = 11;
            this.memoEditFormula.EditValueChanged += new System.EventHandler(this.memoEditFormula_EditValueChanged);
            this.memoEditFormula.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.memoEditFormula_EditValueChanging);
            // 
            // buttonAddProperty
            // 
            this.buttonAddProperty.Location = new System.Drawing.Point(462, 88);
            this.buttonAddProperty.Name = "buttonAddProperty";
            this.buttonAddProperty.Size = new System.Drawing.Size(22, 22);
            this.buttonAddProperty.StyleController = this.layoutControl1;
            toolTipTitleItem1.Text = Resources.AddProperty_ToolTipTitle;
            toolTipItem1.Text = Resources.AddProperty_ToolTipText;
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.buttonAddProperty.SuperTip = superToolTip1;
            this.buttonAddProperty.TabIndex = 10;
            this.buttonAddProperty.Click += new System.EventHandler(this.buttonAddProperty_Click);
            // 
            // comboBoxEditProperties
            // 
            this.comboBoxEditProperties.Location = new System.Drawing.Point(103, 89);
            this.comboBoxEditProperties.Name = "comboBoxEditProperties";
            this.comboBoxEditProperties.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditProperties.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditProperties.Size = new System.Drawing.Size(355, 20);
            this.comboBoxEditProperties.StyleController = this.layoutControl1;
            this.comboBoxEditProperties.TabIndex = 9;
            this.comboBoxEditProperties.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditProperties_SelectedIndexChanged);
            // 
            // textEditComment
            // 
            this.textEditComment.Location = new System.Drawing.Point(103, 64);
            this.textEditComment.Name = "textEditComment";
            this.textEditComment.Size = new System.Drawing.Size(381, 20);
            this.textEditComment.StyleController = this.layoutControl1;
            this.textEditComment.TabIndex = 8;
            this.textEditComment.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.textEditComment_EditValueChanging);
            // 
            // buttonSelectEndStation
            // 
            this.buttonSelectEndStation.Location = new System.Drawing.Point(462, 38);
            this.buttonSelectEndStation.Name = "buttonSelectEndStation";
            this.buttonSelectEndStation.Size = new System.Drawing.Size(22, 22);
            this.buttonSelectEndStation.StyleController = this.layoutControl1;
            toolTipTitleItem2.Text = Resources.SelectEndStation_ToolTipTitle;
            toolTipItem2.Text = Resources.SelectEndStation_ToolTipText;
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem2);
            this.buttonSelectEndStation.SuperTip = superToolTip2;
            this.buttonSelectEndStation.TabIndex = 7;
            this.buttonSelectEndStation.Click += new System.EventHandler(this.buttonSelectStation_Click);
            // 
            // buttonSelectStartStation
            // 
            this.buttonSelectStartStation.Location = new System.Drawing.Point(462, 12);
            this.buttonSelectStartStation.Name = "buttonSelectStartStation";
            this.buttonSelectStartStation.Size = new System.Drawing.Size(22, 22);
            this.buttonSelectStartStation.StyleController = this.layoutControl1;
            toolTipTitleItem3.Text = Resources.SelectStartStation_ToolTipTitle;
            toolTipItem3.Text = Resources.SelectStartStation_ToolTipText;
            superToolTip3.Items.Add(toolTipTitleItem3);
            superToolTip3.Items.Add(toolTipItem3);
            this.buttonSelectStartStation.SuperTip = superToolTip3;
            this.buttonSelectStartStation.TabIndex = 6;
            this.buttonSelectStartStation.Click += new System.EventHandler(this.buttonSelectStation_Click);
            // 
            // textEditEndStation
            // 
            this.textEditEndStation.Location = new System.Drawing.Point(105, 39);
            this.textEditEndStation.Name = "textEditEndStation";
            this.textEditEndStation.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textEditEndStation.Properties.MaskSettings.Set("mask", "0.####");
            this.textEditEndStation.Properties.MaskSettings.Set("valueType", typeof(double));
            this.textEditEndStation.Properties.UseMaskAsDisplayFormat = true;
            this.textEditEndStation.Size = new System.Drawing.Size(353, 20);
            this.textEditEndStation.StyleController = this.layoutControl1;
            this.textEditEndStation.TabIndex = 5;
            // 
            // textEditStartStation
            // 
            this.textEditStartStation.Location = new System.Drawing.Point(105, 13);
            this.textEditStartStation.Name = "textEditStartStation";
            this.textEditStartStation.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textEditStartStation.Properties.MaskSettings.Set("mask", "0.####");
            this.textEditStartStation.Properties.MaskSettings.Set("valueType", typeof(double));
            this.textEditStartStation.Properties.UseMaskAsDisplayFormat = true;
            this.textEditStartStation.Size = new System.Drawing.Size(353, 20);
            this.textEditStartStation.StyleController = this.layoutControl1;
            this.textEditStartStation.TabIndex = 4;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lci_textEditComment,
            this.lci_comboBoxEditProperties,
            this.lci_buttonAddProperty,
            this.lci_memoEditFormula,
            this.lci_memoEditFormulaValues,
            this.lci_buttonApplyFormula,
            this.lci_buttonDelFormula,
            this.emptySpaceItem1,
            this.lcg_ReferenceObject,
            this.lci_layoutControlFormulaHeader,
            this.lci_checkEditUseStartStation,
            this.lci_checkEditUseEndStation,
            this.lcg_StartStation,
            this.lcg_EndStation});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(496, 298);
            this.Root.TextVisible = false;
            // 
            // lci_textEditComment
            // 
            this.lci_textEditComment.Control = this.textEditComment;
            this.lci_textEditComment.CustomizationFormText = Resources.Comment;
            this.lci_textEditComment.Location = new System.Drawing.Point(0, 52);
            this.lci_textEditComment.Name = "lci_textEditComment";
            this.lci_textEditComment.Size = new System.Drawing.Size(476, 24);
            this.lci_textEditComment.Text = Resources.Comment;
            this.lci_textEditComment.TextSize = new System.Drawing.Size(79, 13);
            // 
            // lci_comboBoxEditProperties
            // 
            this.lci_comboBoxEditProperties.ContentVertAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lci_comboBoxEditProperties.Control = this.comboBoxEditProperties;
            this.lci_comboBoxEditProperties.Location = new System.Drawing.Point(0, 76);
            this.lci_comboBoxEditProperties.MinSize = new System.Drawing.Size(121, 24);
            this.lci_comboBoxEditProperties.Name = "lci_comboBoxEditProperties";
            this.lci_comboBoxEditProperties.Size = new System.Drawing.Size(450, 26);
            this.lci_comboBoxEditProperties.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lci_comboBoxEditProperties.Text = Resources.Property;
            this.lci_comboBoxEditProperties.TextSize = new System.Drawing.Size(79, 13);
            // 
            // lci_buttonAddProperty
            // 
            this.lci_buttonAddProperty.Control = this.buttonAddProperty;
            this.lci_buttonAddProperty.Location = new System.Drawing.Point(450, 76);
            this.lci_buttonAddProperty.MaxSize = new System.Drawing.Size(26, 26);
            this.lci_buttonAddProperty.MinSize = new System.Drawing.Size(26, 26);
            this.lci_buttonAddProperty.Name = "lci_buttonAddProperty";
            this.lci_buttonAddProperty.Size = new System.Drawing.Size(26, 26);
            this.lci_buttonAddProperty.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lci_buttonAddProperty.TextSize = new System.Drawing.Size(0, 0);
            this.lci_buttonAddProperty.TextVisible = false;
            // 
            // lci_memoEditFormula
            // 
            this.lci_memoEditFormula.Control = this.memoEditFormula;
            this.lci_memoEditFormula.Location = new System.Drawing.Point(0, 130);
            this.lci_memoEditFormula.Name = "lci_memoEditFormula";
            this.lci_memoEditFormula.Size = new System.Drawing.Size(476, 44);
            this.lci_memoEditFormula.Text = Resources.Formula;
            this.lci_memoEditFormula.TextLocation = DevExpress.Utils.Locations.Top;
            this.lci_memoEditFormula.TextSize = new System.Drawing.Size(0, 0);
            this.lci_memoEditFormula.TextVisible = false;
            // 
            // lci_memoEditFormulaValues
            // 
            this.lci_memoEditFormulaValues.Control = this.memoEditFormulaValues;
            this.lci_memoEditFormulaValues.Location = new System.Drawing.Point(0, 198);
            this.lci_memoEditFormulaValues.Name = "lci_memoEditFormulaValues";
            this.lci_memoEditFormulaValues.Size = new System.Drawing.Size(476, 44);
            this.lci_memoEditFormulaValues.Text = Resources.Variable;
            this.lci_memoEditFormulaValues.TextLocation = DevExpress.Utils.Locations.Top;
            this.lci_memoEditFormulaValues.TextSize = new System.Drawing.Size(0, 0);
            this.lci_memoEditFormulaValues.TextVisible = false;
            // 
            // lci_buttonApplyFormula
            // 
            this.lci_buttonApplyFormula.Control = this.buttonApplyFormula;
            this.lci_buttonApplyFormula.Location = new System.Drawing.Point(0, 252);
            this.lci_buttonApplyFormula.Name = "lci_buttonApplyFormula";
            this.lci_buttonApplyFormula.Size = new System.Drawing.Size(237, 26);
            this.lci_buttonApplyFormula.TextSize = new System.Drawing.Size(0, 0);
            this.lci_buttonApplyFormula.TextVisible = false;
            // 
            // lci_buttonDelFormula
            // 
            this.lci_buttonDelFormula.Control = this.buttonDelFormula;
            this.lci_buttonDelFormula.Location = new System.Drawing.Point(237, 252);
            this.lci_buttonDelFormula.Name = "lci_buttonDelFormula";
            this.lci_buttonDelFormula.Size = new System.Drawing.Size(239, 26);
            this.lci_buttonDelFormula.TextSize = new System.Drawing.Size(0, 0);
            this.lci_buttonDelFormula.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 242);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(476, 10);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lcg_ReferenceObject
            // 
            this.lcg_ReferenceObject.GroupBordersVisible = false;
            this.lcg_ReferenceObject.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lci_comboBoxEditReferenceObject,
            this.lci_layoutControlValueHeader});
            this.lcg_ReferenceObject.Location = new System.Drawing.Point(0, 174);
            this.lcg_ReferenceObject.Name = "lcg_ReferenceObject";
            this.lcg_ReferenceObject.Size = new System.Drawing.Size(476, 24);
            // 
            // lci_comboBoxEditReferenceObject
            // 
            this.lci_comboBoxEditReferenceObject.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lci_comboBoxEditReferenceObject.AppearanceItemCaption.Options.UseFont = true;
            this.lci_comboBoxEditReferenceObject.Control = this.comboBoxEditReferenceObject;
            this.lci_comboBoxEditReferenceObject.Location = new System.Drawing.Point(0, 0);
            this.lci_comboBoxEditReferenceObject.Name = "lci_comboBoxEditReferenceObject";
            this.lci_comboBoxEditReferenceObject.Size = new System.Drawing.Size(237, 24);
            this.lci_comboBoxEditReferenceObject.Text = Resources.ReferenceObject;
            this.lci_comboBoxEditReferenceObject.TextSize = new System.Drawing.Size(79, 13);
            // 
            // lci_layoutControlValueHeader
            // 
            this.lci_layoutControlValueHeader.Control = this.layoutControlValueHeader;
            this.lci_layoutControlValueHeader.Location = new System.Drawing.Point(237, 0);
            this.lci_layoutControlValueHeader.Name = "lci_layoutControlValueHeader";
            this.lci_layoutControlValueHeader.Size = new System.Drawing.Size(239, 24);
            this.lci_layoutControlValueHeader.TextSize = new System.Drawing.Size(0, 0);
            this.lci_layoutControlValueHeader.TextVisible = false;
            // 
            // lci_layoutControlFormulaHeader
            // 
            this.lci_layoutControlFormulaHeader.Control = this.layoutControlFormulaHeader;
            this.lci_layoutControlFormulaHeader.Location = new System.Drawing.Point(0, 102);
            this.lci_layoutControlFormulaHeader.Name = "lci_layoutControlFormulaHeader";
            this.lci_layoutControlFormulaHeader.Size = new System.Drawing.Size(476, 28);
            this.lci_layoutControlFormulaHeader.TextSize = new System.Drawing.Size(0, 0);
            this.lci_layoutControlFormulaHeader.TextVisible = false;
            // 
            // lci_checkEditUseStartStation
            // 
            this.lci_checkEditUseStartStation.Control = this.checkEditUseStartStation;
            this.lci_checkEditUseStartStation.Location = new System.Drawing.Point(0, 0);
            this.lci_checkEditUseStartStation.Name = "lci_checkEditUseStartStation";
            this.lci_checkEditUseStartStation.Size = new System.Drawing.Size(93, 26);
            this.lci_checkEditUseStartStation.TextSize = new System.Drawing.Size(0, 0);
            this.lci_checkEditUseStartStation.TextVisible = false;
            // 
            // lci_checkEditUseEndStation
            // 
            this.lci_checkEditUseEndStation.Control = this.checkEditUseEndStation;
            this.lci_checkEditUseEndStation.Location = new System.Drawing.Point(0, 26);
            this.lci_checkEditUseEndStation.Name = "lci_checkEditUseEndStation";
            this.lci_checkEditUseEndStation.Size = new System.Drawing.Size(93, 26);
            this.lci_checkEditUseEndStation.TextSize = new System.Drawing.Size(0, 0);
            this.lci_checkEditUseEndStation.TextVisible = false;
            // 
            // lcg_StartStation
            // 
            this.lcg_StartStation.Enabled = false;
            this.lcg_StartStation.GroupBordersVisible = false;
            this.lcg_StartStation.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lci_textEditStartStation,
            this.lci_buttonSelectStartStation});
            this.lcg_StartStation.Location = new System.Drawing.Point(93, 0);
            this.lcg_StartStation.Name = "lcg_StartStation";
            this.lcg_StartStation.Size = new System.Drawing.Size(383, 26);
            // 
            // lci_textEditStartStation
            // 
            this.lci_textEditStartStation.ContentVertAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lci_textEditStartStation.Control = this.textEditStartStation;
            this.lci_textEditStartStation.Location = new System.Drawing.Point(0, 0);
            this.lci_textEditStartStation.MinSize = new System.Drawing.Size(121, 24);
            this.lci_textEditStartStation.Name = "lci_textEditStartStation";
            this.lci_textEditStartStation.Size = new System.Drawing.Size(357, 26);
            this.lci_textEditStartStation.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lci_textEditStartStation.Text = Resources.StartStation;
            this.lci_textEditStartStation.TextSize = new System.Drawing.Size(0, 0);
            this.lci_textEditStartStation.TextVisible = false;
            // 
            // lci_buttonSelectStartStation
            // 
            this.lci_buttonSelectStartStation.Control = this.buttonSelectStartStation;
            this.lci_buttonSelectStartStation.Location = new System.Drawing.Point(357, 0);
            this.lci_buttonSelectStartStation.MaxSize = new System.Drawing.Size(26, 26);
            this.lci_buttonSelectStartStation.MinSize = new System.Drawing.Size(26, 26);
            this.lci_buttonSelectStartStation.Name = "lci_buttonSelectStartStation";
            this.lci_buttonSelectStartStation.OptionsTableLayoutItem.ColumnIndex = 1;
            this.lci_buttonSelectStartStation.Size = new System.Drawing.Size(26, 26);
            this.lci_buttonSelectStartStation.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lci_buttonSelectStartStation.TextSize = new System.Drawing.Size(0, 0);
            this.lci_buttonSelectStartStation.TextVisible = false;
            // 
            // lcg_EndStation
            // 
            this.lcg_EndStation.Enabled = false;
            this.lcg_EndStation.GroupBordersVisible = false;
            this.lcg_EndStation.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lci_textEditEndStation,
            this.lci_buttonSelectEndStation});
            this.lcg_EndStation.Location = new System.Drawing.Point(93, 26);
            this.lcg_EndStation.Name = "lcg_EndStation";
            this.lcg_EndStation.Size = new System.Drawing.Size(383, 26);
            // 
            // lci_textEditEndStation
            // 
            this.lci_textEditEndStation.ContentVertAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lci_textEditEndStation.Control = this.textEditEndStation;
            this.lci_textEditEndStation.Location = new System.Drawing.Point(0, 0);
            this.lci_textEditEndStation.MinSize = new System.Drawing.Size(121, 24);
            this.lci_textEditEndStation.Name = "lci_textEditEndStation";
            this.lci_textEditEndStation.OptionsTableLayoutItem.RowIndex = 1;
            this.lci_textEditEndStation.Size = new System.Drawing.Size(357, 26);
            this.lci_textEditEndStation.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lci_textEditEndStation.Text = Resources.EndStation;
            this.lci_textEditEndStation.TextSize = new System.Drawing.Size(0, 0);
            this.lci_textEditEndStation.TextVisible = false;
            // 
            // lci_buttonSelectEndStation
            // 
            this.lci_buttonSelectEndStation.Control = this.buttonSelectEndStation;
            this.lci_buttonSelectEndStation.Location = new System.Drawing.Point(357, 0);
            this.lci_buttonSelectEndStation.MaxSize = new System.Drawing.Size(26, 26);
            this.lci_buttonSelectEndStation.MinSize = new System.Drawing.Size(26, 26);
            this.lci_buttonSelectEndStation.Name = "lci_buttonSelectEndStation";
            this.lci_buttonSelectEndStation.OptionsTableLayoutItem.ColumnIndex = 1;
            this.lci_buttonSelectEndStation.OptionsTableLayoutItem.RowIndex = 1;
            this.lci_buttonSelectEndStation.Size = new System.Drawing.Size(26, 26);
            this.lci_buttonSelectEndStation.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lci_buttonSelectEndStation.TextSize = new System.Drawing.Size(0, 0);
            this.lci_buttonSelectEndStation.TextVisible = false;
            // 
            // xctrlEditFormula
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "xctrlEditFormula";
            this.Size = new System.Drawing.Size(496, 298);
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditUseEndStation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditUseStartStation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlFormulaHeader)).EndInit();
            this.layoutControlFormulaHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lcg_FormulaHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_labelControlFormulaHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlValueHeader)).EndInit();
            this.layoutControlValueHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lcg_ValueHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_labelControlValueHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditReferenceObject.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditFormulaValues.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditFormula.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditProperties.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditComment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditEndStation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditStartStation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_textEditComment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_comboBoxEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_buttonAddProperty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_memoEditFormula)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_memoEditFormulaValues)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_buttonApplyFormula)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_buttonDelFormula)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcg_ReferenceObject)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_comboBoxEditReferenceObject)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_layoutControlValueHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_layoutControlFormulaHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_checkEditUseStartStation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_checkEditUseEndStation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcg_StartStation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_textEditStartStation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_buttonSelectStartStation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcg_EndStation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_textEditEndStation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_buttonSelectEndStation)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
