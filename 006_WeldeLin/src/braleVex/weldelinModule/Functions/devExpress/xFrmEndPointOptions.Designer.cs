namespace braleVex.weldelinModule.Functions.devExpress
{
    partial class xFrmEndPointOptions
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
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions3 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject9 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject10 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject11 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject12 = new DevExpress.Utils.SerializableAppearanceObject();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.checkEditKoordinatenRohrsohle = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditKoordinatenRohrscheitel = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditKoordinatenGelände = new DevExpress.XtraEditors.CheckEdit();
            this.butCancel = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControl4 = new DevExpress.XtraLayout.LayoutControl();
            this.checkEditBerechnungstypGefälle = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditBerechnungstypEingabe = new DevExpress.XtraEditors.CheckEdit();
            this.butCalcSlope = new DevExpress.XtraEditors.SimpleButton();
            this.textEditSlope = new DevExpress.XtraEditors.TextEdit();
            this.groupControlEingabe = new DevExpress.XtraEditors.GroupControl();
            this.layoutControl3 = new DevExpress.XtraLayout.LayoutControl();
            this.groupControlPipeHeight = new DevExpress.XtraEditors.GroupControl();
            this.layoutControl5 = new DevExpress.XtraLayout.LayoutControl();
            this.radioCalcType = new DevExpress.XtraEditors.RadioGroup();
            this.buttonEditAbsolute = new DevExpress.XtraEditors.ButtonEdit();
            this.buttonEditDepth = new DevExpress.XtraEditors.ButtonEdit();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.buttonEditGelaende = new DevExpress.XtraEditors.ButtonEdit();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemPipeHeight = new DevExpress.XtraLayout.LayoutControlItem();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemEingabe = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupSlope = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemSlope = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemSlopeCalc = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupHöhenberechnung = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleButtonContinue = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupKoordinaten = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditKoordinatenRohrsohle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditKoordinatenRohrscheitel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditKoordinatenGelände.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl4)).BeginInit();
            this.layoutControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditBerechnungstypGefälle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditBerechnungstypEingabe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSlope.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlEingabe)).BeginInit();
            this.groupControlEingabe.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).BeginInit();
            this.layoutControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlPipeHeight)).BeginInit();
            this.groupControlPipeHeight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl5)).BeginInit();
            this.layoutControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioCalcType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditAbsolute.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditDepth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditGelaende.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPipeHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEingabe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupSlope)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSlope)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSlopeCalc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupHöhenberechnung)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupKoordinaten)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.checkEditKoordinatenRohrsohle);
            this.layoutControl1.Controls.Add(this.checkEditKoordinatenRohrscheitel);
            this.layoutControl1.Controls.Add(this.checkEditKoordinatenGelände);
            this.layoutControl1.Controls.Add(this.butCancel);
            this.layoutControl1.Controls.Add(this.layoutControl4);
            this.layoutControl1.Controls.Add(this.simpleButtonContinue);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(764, 166, 650, 400);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(358, 453);
            this.layoutControl1.TabIndex = 0;
            // 
            // checkEditKoordinatenRohrsohle
            // 
            this.checkEditKoordinatenRohrsohle.Location = new System.Drawing.Point(243, 38);
            this.checkEditKoordinatenRohrsohle.Properties.CheckBoxOptions.Style = (DevExpress.XtraEditors.Controls.CheckBoxStyle)14;
            this.checkEditKoordinatenRohrsohle.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkEditKoordinatenRohrsohle.Properties.RadioGroupIndex = 0;
            this.checkEditKoordinatenRohrsohle.Size = new System.Drawing.Size(98, 22);
            this.checkEditKoordinatenRohrsohle.StyleController = this.layoutControl1;
            this.checkEditKoordinatenRohrsohle.TabIndex = 15;
            this.checkEditKoordinatenRohrsohle.TabStop = false;
            // 
            // checkEditKoordinatenRohrscheitel
            // 
            this.checkEditKoordinatenRohrscheitel.Location = new System.Drawing.Point(127, 38);
            this.checkEditKoordinatenRohrscheitel.Properties.CheckBoxOptions.Style = (DevExpress.XtraEditors.Controls.CheckBoxStyle)14;
            this.checkEditKoordinatenRohrscheitel.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkEditKoordinatenRohrscheitel.Properties.RadioGroupIndex = 0;
            this.checkEditKoordinatenRohrscheitel.Size = new System.Drawing.Size(112, 22);
            this.checkEditKoordinatenRohrscheitel.StyleController = this.layoutControl1;
            this.checkEditKoordinatenRohrscheitel.TabIndex = 14;
            this.checkEditKoordinatenRohrscheitel.TabStop = false;
            // 
            // checkEditKoordinatenGelände
            // 
            this.checkEditKoordinatenGelände.EditValue = true;
            this.checkEditKoordinatenGelände.Location = new System.Drawing.Point(17, 38);
            this.checkEditKoordinatenGelände.Properties.CheckBoxOptions.Style = (DevExpress.XtraEditors.Controls.CheckBoxStyle)14;
            this.checkEditKoordinatenGelände.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkEditKoordinatenGelände.Properties.RadioGroupIndex = 0;
            this.checkEditKoordinatenGelände.Size = new System.Drawing.Size(106, 22);
            this.checkEditKoordinatenGelände.StyleController = this.layoutControl1;
            this.checkEditKoordinatenGelände.TabIndex = 13;
            this.checkEditKoordinatenGelände.CheckedChanged += new System.EventHandler(this.checkEditKoordinatenGelände_CheckedChanged);
            // 
            // butCancel
            // 
            this.butCancel.Location = new System.Drawing.Point(185, 426);
            this.butCancel.Size = new System.Drawing.Size(168, 22);
            this.butCancel.StyleController = this.layoutControl1;
            this.butCancel.TabIndex = 12;
            this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
            // 
            // layoutControl4
            // 
            this.layoutControl4.Controls.Add(this.checkEditBerechnungstypGefälle);
            this.layoutControl4.Controls.Add(this.checkEditBerechnungstypEingabe);
            this.layoutControl4.Controls.Add(this.butCalcSlope);
            this.layoutControl4.Controls.Add(this.textEditSlope);
            this.layoutControl4.Controls.Add(this.groupControlEingabe);
            this.layoutControl4.Location = new System.Drawing.Point(5, 76);
            this.layoutControl4.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(858, 327, 710, 629);
            this.layoutControl4.Root = this.Root;
            this.layoutControl4.Size = new System.Drawing.Size(348, 346);
            this.layoutControl4.TabIndex = 11;
            // 
            // checkEditBerechnungstypGefälle
            // 
            this.checkEditBerechnungstypGefälle.Location = new System.Drawing.Point(175, 38);
            this.checkEditBerechnungstypGefälle.Properties.CheckBoxOptions.Style = (DevExpress.XtraEditors.Controls.CheckBoxStyle)14;
            this.checkEditBerechnungstypGefälle.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkEditBerechnungstypGefälle.Properties.RadioGroupIndex = 1;
            this.checkEditBerechnungstypGefälle.Size = new System.Drawing.Size(156, 22);
            this.checkEditBerechnungstypGefälle.StyleController = this.layoutControl4;
            this.checkEditBerechnungstypGefälle.TabIndex = 14;
            this.checkEditBerechnungstypGefälle.TabStop = false;
            // 
            // checkEditBerechnungstypEingabe
            // 
            this.checkEditBerechnungstypEingabe.Location = new System.Drawing.Point(17, 38);
            this.checkEditBerechnungstypEingabe.Properties.CheckBoxOptions.Style = (DevExpress.XtraEditors.Controls.CheckBoxStyle)14;
            this.checkEditBerechnungstypEingabe.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkEditBerechnungstypEingabe.Properties.RadioGroupIndex = 1;
            this.checkEditBerechnungstypEingabe.Size = new System.Drawing.Size(154, 22);
            this.checkEditBerechnungstypEingabe.StyleController = this.layoutControl4;
            this.checkEditBerechnungstypEingabe.TabIndex = 13;
            this.checkEditBerechnungstypEingabe.TabStop = false;
            this.checkEditBerechnungstypEingabe.CheckedChanged += new System.EventHandler(this.checkEditBerechnungstypEingabe_CheckedChanged);
            // 
            // butCalcSlope
            // 
            this.butCalcSlope.Location = new System.Drawing.Point(182, 314);
            this.butCalcSlope.Size = new System.Drawing.Size(156, 22);
            this.butCalcSlope.StyleController = this.layoutControl4;
            this.butCalcSlope.TabIndex = 12;
            this.butCalcSlope.Click += new System.EventHandler(this.butCalcSlope_Click);
            // 
            // textEditSlope
            // 
            this.textEditSlope.Location = new System.Drawing.Point(81, 314);
            this.textEditSlope.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textEditSlope.Size = new System.Drawing.Size(97, 20);
            this.textEditSlope.StyleController = this.layoutControl4;
            this.textEditSlope.TabIndex = 11;
            this.textEditSlope.EditValueChanged += new System.EventHandler(this.textEditSlope_EditValueChanged);
            // 
            // groupControlEingabe
            // 
            this.groupControlEingabe.Controls.Add(this.layoutControl3);
            this.groupControlEingabe.Location = new System.Drawing.Point(5, 76);
            this.groupControlEingabe.Size = new System.Drawing.Size(338, 208);
            this.groupControlEingabe.TabIndex = 10;
            // 
            // layoutControl3
            // 
            this.layoutControl3.Controls.Add(this.groupControlPipeHeight);
            this.layoutControl3.Controls.Add(this.buttonEditGelaende);
            this.layoutControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl3.Location = new System.Drawing.Point(2, 23);
            this.layoutControl3.Root = this.layoutControlGroup3;
            this.layoutControl3.Size = new System.Drawing.Size(334, 183);
            this.layoutControl3.TabIndex = 0;
            // 
            // groupControlPipeHeight
            // 
            this.groupControlPipeHeight.Controls.Add(this.layoutControl5);
            this.groupControlPipeHeight.Location = new System.Drawing.Point(5, 33);
            this.groupControlPipeHeight.Size = new System.Drawing.Size(324, 145);
            this.groupControlPipeHeight.TabIndex = 5;
            // 
            // layoutControl5
            // 
            this.layoutControl5.Controls.Add(this.radioCalcType);
            this.layoutControl5.Controls.Add(this.buttonEditAbsolute);
            this.layoutControl5.Controls.Add(this.buttonEditDepth);
            this.layoutControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl5.Location = new System.Drawing.Point(2, 23);
            this.layoutControl5.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(462, 106, 250, 350);
            this.layoutControl5.Root = this.layoutControlGroup4;
            this.layoutControl5.Size = new System.Drawing.Size(320, 120);
            this.layoutControl5.TabIndex = 0;
            // 
            // radioCalcType
            // 
            this.radioCalcType.Location = new System.Drawing.Point(5, 49);
            this.radioCalcType.Margin = new System.Windows.Forms.Padding(1);
            this.radioCalcType.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioCalcType.Properties.Appearance.Options.UseBackColor = true;
            this.radioCalcType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioCalcType.Properties.Columns = 1;
            this.radioCalcType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(),
            new DevExpress.XtraEditors.Controls.RadioGroupItem()});
            this.radioCalcType.Size = new System.Drawing.Size(310, 58);
            this.radioCalcType.StyleController = this.layoutControl5;
            this.radioCalcType.TabIndex = 6;
            this.radioCalcType.SelectedIndexChanged += new System.EventHandler(this.radioCalcType_SelectedIndexChanged);
            // 
            // buttonEditAbsolute
            // 
            this.buttonEditAbsolute.Location = new System.Drawing.Point(161, 21);
            this.buttonEditAbsolute.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.buttonEditAbsolute.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.buttonEditAbsolute.Size = new System.Drawing.Size(154, 24);
            this.buttonEditAbsolute.StyleController = this.layoutControl5;
            this.buttonEditAbsolute.TabIndex = 5;
            this.buttonEditAbsolute.Tag = "";
            this.buttonEditAbsolute.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEditsTextwahl_ButtonClick);
            this.buttonEditAbsolute.TextChanged += new System.EventHandler(this.buttonEditAbsolute_TextChanged);
            // 
            // buttonEditDepth
            // 
            this.buttonEditDepth.Enabled = false;
            this.buttonEditDepth.Location = new System.Drawing.Point(5, 21);
            this.buttonEditDepth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.buttonEditDepth.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.buttonEditDepth.Size = new System.Drawing.Size(152, 24);
            this.buttonEditDepth.StyleController = this.layoutControl5;
            this.buttonEditDepth.TabIndex = 4;
            this.buttonEditDepth.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEditsTextwahl_ButtonClick);
            this.buttonEditDepth.TextChanged += new System.EventHandler(this.buttonEditDepth_TextChanged);
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup4.GroupBordersVisible = false;
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem5,
            this.layoutControlItem7,
            this.layoutControlItem3});
            this.layoutControlGroup4.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlGroup4.Size = new System.Drawing.Size(320, 120);
            this.layoutControlGroup4.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.buttonEditDepth;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem5.Size = new System.Drawing.Size(156, 44);
            this.layoutControlItem5.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(64, 13);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.buttonEditAbsolute;
            this.layoutControlItem7.Location = new System.Drawing.Point(156, 0);
            this.layoutControlItem7.Size = new System.Drawing.Size(158, 44);
            this.layoutControlItem7.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(64, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.radioCalcType;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 44);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(0, 62);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(54, 62);
            this.layoutControlItem3.Size = new System.Drawing.Size(314, 70);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // buttonEditGelaende
            // 
            this.buttonEditGelaende.Location = new System.Drawing.Point(84, 5);
            this.buttonEditGelaende.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions3, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject9, serializableAppearanceObject10, serializableAppearanceObject11, serializableAppearanceObject12, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.buttonEditGelaende.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.buttonEditGelaende.Size = new System.Drawing.Size(245, 24);
            this.buttonEditGelaende.StyleController = this.layoutControl3;
            this.buttonEditGelaende.TabIndex = 4;
            this.buttonEditGelaende.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEditsTextwahl_ButtonClick);
            this.buttonEditGelaende.TextChanged += new System.EventHandler(this.buttonEditGelaende_TextChanged);
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup3.GroupBordersVisible = false;
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItemPipeHeight});
            this.layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlGroup3.Size = new System.Drawing.Size(334, 183);
            this.layoutControlGroup3.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.buttonEditGelaende;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Size = new System.Drawing.Size(328, 28);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(67, 13);
            // 
            // layoutControlItemPipeHeight
            // 
            this.layoutControlItemPipeHeight.Control = this.groupControlPipeHeight;
            this.layoutControlItemPipeHeight.Location = new System.Drawing.Point(0, 28);
            this.layoutControlItemPipeHeight.Size = new System.Drawing.Size(328, 149);
            this.layoutControlItemPipeHeight.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemPipeHeight.TextVisible = false;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemEingabe,
            this.layoutControlGroupSlope,
            this.layoutControlGroupHöhenberechnung});
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.Root.Size = new System.Drawing.Size(348, 346);
            this.Root.TextVisible = false;
            // 
            // layoutControlItemEingabe
            // 
            this.layoutControlItemEingabe.Control = this.groupControlEingabe;
            this.layoutControlItemEingabe.Location = new System.Drawing.Point(0, 71);
            this.layoutControlItemEingabe.Size = new System.Drawing.Size(342, 212);
            this.layoutControlItemEingabe.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemEingabe.TextVisible = false;
            // 
            // layoutControlGroupSlope
            // 
            this.layoutControlGroupSlope.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemSlope,
            this.layoutControlItemSlopeCalc});
            this.layoutControlGroupSlope.Location = new System.Drawing.Point(0, 283);
            this.layoutControlGroupSlope.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroupSlope.Size = new System.Drawing.Size(342, 57);
            // 
            // layoutControlItemSlope
            // 
            this.layoutControlItemSlope.Control = this.textEditSlope;
            this.layoutControlItemSlope.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemSlope.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItemSlope.MinSize = new System.Drawing.Size(163, 24);
            this.layoutControlItemSlope.Size = new System.Drawing.Size(172, 26);
            this.layoutControlItemSlope.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemSlope.TextSize = new System.Drawing.Size(59, 13);
            // 
            // layoutControlItemSlopeCalc
            // 
            this.layoutControlItemSlopeCalc.Control = this.butCalcSlope;
            this.layoutControlItemSlopeCalc.Location = new System.Drawing.Point(172, 0);
            this.layoutControlItemSlopeCalc.Size = new System.Drawing.Size(160, 26);
            this.layoutControlItemSlopeCalc.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemSlopeCalc.TextVisible = false;
            // 
            // layoutControlGroupHöhenberechnung
            // 
            this.layoutControlGroupHöhenberechnung.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem11,
            this.layoutControlItem12});
            this.layoutControlGroupHöhenberechnung.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupHöhenberechnung.Size = new System.Drawing.Size(342, 71);
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.checkEditBerechnungstypEingabe;
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem11.Size = new System.Drawing.Size(158, 26);
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.checkEditBerechnungstypGefälle;
            this.layoutControlItem12.Location = new System.Drawing.Point(158, 0);
            this.layoutControlItem12.Size = new System.Drawing.Size(160, 26);
            this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem12.TextVisible = false;
            // 
            // simpleButtonContinue
            // 
            this.simpleButtonContinue.Location = new System.Drawing.Point(5, 426);
            this.simpleButtonContinue.Size = new System.Drawing.Size(176, 22);
            this.simpleButtonContinue.StyleController = this.layoutControl1;
            this.simpleButtonContinue.TabIndex = 7;
            this.simpleButtonContinue.Click += new System.EventHandler(this.simpleButtonContinue_Click);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4,
            this.layoutControlItem6,
            this.layoutControlItem1,
            this.layoutControlGroupKoordinaten});
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlGroup1.Size = new System.Drawing.Size(358, 453);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.simpleButtonContinue;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 421);
            this.layoutControlItem4.Size = new System.Drawing.Size(180, 26);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.layoutControl4;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 71);
            this.layoutControlItem6.Size = new System.Drawing.Size(352, 350);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.butCancel;
            this.layoutControlItem1.Location = new System.Drawing.Point(180, 421);
            this.layoutControlItem1.Size = new System.Drawing.Size(172, 26);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlGroupKoordinaten
            // 
            this.layoutControlGroupKoordinaten.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem8,
            this.layoutControlItem9,
            this.layoutControlItem10});
            this.layoutControlGroupKoordinaten.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupKoordinaten.Size = new System.Drawing.Size(352, 71);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.checkEditKoordinatenGelände;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem8.Size = new System.Drawing.Size(110, 26);
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.checkEditKoordinatenRohrscheitel;
            this.layoutControlItem9.Location = new System.Drawing.Point(110, 0);
            this.layoutControlItem9.Size = new System.Drawing.Size(116, 26);
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.checkEditKoordinatenRohrsohle;
            this.layoutControlItem10.Location = new System.Drawing.Point(226, 0);
            this.layoutControlItem10.Size = new System.Drawing.Size(102, 26);
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            // 
            // xFrmEndPointOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(358, 453);
            this.ControlBox = false;
            this.Controls.Add(this.layoutControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.xFrmEndPointOptions_FormClosing);
            this.Load += new System.EventHandler(this.xFrmEndPointOptions_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditKoordinatenRohrsohle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditKoordinatenRohrscheitel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditKoordinatenGelände.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl4)).EndInit();
            this.layoutControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditBerechnungstypGefälle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditBerechnungstypEingabe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSlope.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlEingabe)).EndInit();
            this.groupControlEingabe.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).EndInit();
            this.layoutControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControlPipeHeight)).EndInit();
            this.groupControlPipeHeight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl5)).EndInit();
            this.layoutControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioCalcType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditAbsolute.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditDepth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditGelaende.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPipeHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEingabe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupSlope)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSlope)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSlopeCalc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupHöhenberechnung)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupKoordinaten)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonContinue;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControl layoutControl4;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.TextEdit textEditSlope;
        private DevExpress.XtraEditors.GroupControl groupControlEingabe;
        private DevExpress.XtraLayout.LayoutControl layoutControl3;
        private DevExpress.XtraEditors.GroupControl groupControlPipeHeight;
        private DevExpress.XtraLayout.LayoutControl layoutControl5;
        private DevExpress.XtraEditors.ButtonEdit buttonEditAbsolute;
        private DevExpress.XtraEditors.ButtonEdit buttonEditDepth;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.ButtonEdit buttonEditGelaende;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemEingabe;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemSlope;
        private DevExpress.XtraEditors.SimpleButton butCancel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemPipeHeight;
        private DevExpress.XtraEditors.SimpleButton butCalcSlope;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupSlope;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemSlopeCalc;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.RadioGroup radioCalcType;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.CheckEdit checkEditKoordinatenRohrsohle;
        private DevExpress.XtraEditors.CheckEdit checkEditKoordinatenRohrscheitel;
        private DevExpress.XtraEditors.CheckEdit checkEditKoordinatenGelände;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupKoordinaten;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraEditors.CheckEdit checkEditBerechnungstypGefälle;
        private DevExpress.XtraEditors.CheckEdit checkEditBerechnungstypEingabe;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupHöhenberechnung;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
    }
}
