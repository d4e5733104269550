/*
 * Continues the options panel's layout, placing editors and tooltips into layout groups and
 * hooking two check-box handlers and one combo handler.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraLayout;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace WeldeLin
{
    public partial class xCtrlSewerOptions
    {
        /// <summary>
        /// The tooltip pairs are created first, so each editor's block below can put its item into
        /// its tooltip and attach it.
        /// </summary>
        private void InitializeComponentPart2()
        {
            DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem9 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem8 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip9 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip10 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem10 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip11 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem11 = new DevExpress.Utils.ToolTipItem();
            // 
            // textBoxCutback
            // 
            this.textBoxCutback.StyleController = this.layoutControl2;
            this.textBoxCutback.TabIndex = 13;
            // 
            // checkBoxPositions
            // 
            this.checkBoxPositions.Location = new System.Drawing.Point(18, 39);
            this.checkBoxPositions.Name = "checkBoxPositions";
            this.checkBoxPositions.Properties.Caption = "GRDEU_Axial_lings";
            this.checkBoxPositions.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.UltraFlat;
            this.checkBoxPositions.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkBoxPositions.Properties.RadioGroupIndex = 2;
            this.checkBoxPositions.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBoxPositions.Size = new System.Drawing.Size(230, 22);
            this.checkBoxPositions.StyleController = this.layoutControl2;
            superToolTip8.Items.Add(toolTipItem9);
            this.checkBoxPositions.SuperTip = superToolTip8;
            this.checkBoxPositions.TabIndex = 12;
            this.checkBoxPositions.TabStop = false;
            // 
            // cB_MeterSection
            // 
            this.cB_MeterSection.Location = new System.Drawing.Point(18, 193);
            this.cB_MeterSection.Name = "cB_MeterSection";
            this.cB_MeterSection.Properties.Caption = "Zählen Rohrzone?";
            this.cB_MeterSection.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.UltraFlat;
            this.cB_MeterSection.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.cB_MeterSection.Properties.RadioGroupIndex = 7;
            this.cB_MeterSection.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cB_MeterSection.Size = new System.Drawing.Size(230, 22);
            this.cB_MeterSection.StyleController = this.layoutControl2;
            superToolTip1.Items.Add(toolTipItem1);
            this.cB_MeterSection.SuperTip = superToolTip1;
            this.cB_MeterSection.TabIndex = 11;
            this.cB_MeterSection.TabStop = false;
            // 
            // checkBoxMidDepth
            // 
            this.checkBoxMidDepth.Location = new System.Drawing.Point(18, 167);
            this.checkBoxMidDepth.Name = "checkBoxMidDepth";
            this.checkBoxMidDepth.Properties.Caption = "Mittel-Tiefe";
            this.checkBoxMidDepth.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.UltraFlat;
            this.checkBoxMidDepth.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkBoxMidDepth.Properties.RadioGroupIndex = 6;
            this.checkBoxMidDepth.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBoxMidDepth.Size = new System.Drawing.Size(230, 22);
            this.checkBoxMidDepth.StyleController = this.layoutControl2;
            superToolTip2.Items.Add(toolTipItem2);
            this.checkBoxMidDepth.SuperTip = superToolTip2;
            this.checkBoxMidDepth.TabIndex = 9;
            this.checkBoxMidDepth.TabStop = false;
            this.checkBoxMidDepth.CheckedChanged += new System.EventHandler(this.checkBoxMidDepth_CheckedChanged);
            // 
            // checkBoxExcavationModeBottom
            // 
            this.checkBoxExcavationModeBottom.Location = new System.Drawing.Point(18, 141);
            this.checkBoxExcavationModeBottom.Name = "checkBoxExcavationModeBottom";
            this.checkBoxExcavationModeBottom.Properties.Caption = "LGRDec_Entfernungsmodus_unten";
            this.checkBoxExcavationModeBottom.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.UltraFlat;
            this.checkBoxExcavationModeBottom.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkBoxExcavationModeBottom.Properties.RadioGroupIndex = 5;
            this.checkBoxExcavationModeBottom.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBoxExcavationModeBottom.Size = new System.Drawing.Size(230, 22);
            this.checkBoxExcavationModeBottom.StyleController = this.layoutControl2;
            superToolTip3.Items.Add(toolTipItem3);
            this.checkBoxExcavationModeBottom.SuperTip = superToolTip3;
            this.checkBoxExcavationModeBottom.TabIndex = 7;
            this.checkBoxExcavationModeBottom.TabStop = false;
            // 
            // checkBoxHorizontal
            // 
            this.checkBoxHorizontal.Location = new System.Drawing.Point(18, 115);
            this.checkBoxHorizontal.Name = "checkBoxHorizontal";
            this.checkBoxHorizontal.Properties.Caption = "Bezug: Horizontal";
            this.checkBoxHorizontal.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.UltraFlat;
            this.checkBoxHorizontal.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkBoxHorizontal.Properties.RadioGroupIndex = 4;
            this.checkBoxHorizontal.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBoxHorizontal.Size = new System.Drawing.Size(230, 22);
            this.checkBoxHorizontal.StyleController = this.layoutControl2;
            superToolTip4.Items.Add(toolTipItem4);
            this.checkBoxHorizontal.SuperTip = superToolTip4;
            this.checkBoxHorizontal.TabIndex = 5;
            this.checkBoxHorizontal.TabStop = false;
            this.checkBoxHorizontal.CheckedChanged += new System.EventHandler(this.checkBoxLayer_CheckedChanged);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup7,
            this.layoutControlGroup8});
            this.layoutControlGroup1.Name = "ROOT";
            this.layoutControlGroup1.Size = new System.Drawing.Size(491, 373);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlGroup7
            // 
            this.layoutControlGroup7.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem13,
            this.layoutControlItem56,
            this.layoutControlItem16,
            this.layoutControlItem57,
            this.layoutControlItem21,
            this.layoutControlItem6,
            this.layoutControlItem58,
            this.layoutControlItem8,
            this.layoutControlItem59,
            this.layoutControlItem10,
            this.layoutControlItem60,
            this.layoutControlItem12,
            this.layoutControlItem61,
            this.layoutControlItem49,
            this.layoutControlItem46,
            this.layoutControlItem47,
            this.layoutControlItem48,
            this.emptySpaceItem4,
            this.emptySpaceItem6,
            this.layoutControlItem54,
            this.emptySpaceItem7,
            this.emptySpaceItem8});
            this.layoutControlGroup7.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup7.Name = "layoutControlGroup7";
            this.layoutControlGroup7.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlGroup7.Size = new System.Drawing.Size(471, 263);
            this.layoutControlGroup7.Text = "Sparte";
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.checkBoxPositions;
            this.layoutControlItem13.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(234, 26);
            this.layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem13.TextVisible = false;
            // 
            // layoutControlItem56
            // 
            this.layoutControlItem56.Control = this.checkEditPositionsAlt;
            this.layoutControlItem56.Location = new System.Drawing.Point(234, 0);
            this.layoutControlItem56.Name = "layoutControlItem56";
            this.layoutControlItem56.Size = new System.Drawing.Size(225, 26);
            this.layoutControlItem56.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem56.TextVisible = false;
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.cBmanholePitPipe;
            this.layoutControlItem16.Location = new System.Drawing.Point(208, 50);
            this.layoutControlItem16.MinSize = new System.Drawing.Size(26, 26);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(26, 26);
            this.layoutControlItem16.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem16.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem16.TextVisible = false;
            // 
            // layoutControlItem57
            // 
            this.layoutControlItem57.Control = this.cBmanholePitPipeAlt;
            this.layoutControlItem57.Location = new System.Drawing.Point(234, 50);
            this.layoutControlItem57.Name = "layoutControlItem57";
            this.layoutControlItem57.Size = new System.Drawing.Size(225, 26);
            this.layoutControlItem57.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem57.TextVisible = false;
            // 
            // layoutControlItem21
            // 
            this.layoutControlItem21.Control = this.nUD_fromDiameter;
            this.layoutControlItem21.Location = new System.Drawing.Point(15, 50);
            this.layoutControlItem21.MinSize = new System.Drawing.Size(180, 24);
            this.layoutControlItem21.Name = "layoutControlItem21";
            this.layoutControlItem21.Size = new System.Drawing.Size(193, 26);
            this.layoutControlItem21.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem21.Text = "Kanal\\Sparte von";
            this.layoutControlItem21.TextSize = new System.Drawing.Size(123, 13);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.checkBoxHorizontal;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 76);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(234, 26);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem58
            // 
            this.layoutControlItem58.Control = this.checkBoxVertikal;
            this.layoutControlItem58.Location = new System.Drawing.Point(234, 76);
            this.layoutControlItem58.Name = "layoutControlItem58";
            this.layoutControlItem58.Size = new System.Drawing.Size(225, 26);
            this.layoutControlItem58.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem58.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.checkBoxExcavationModeBottom;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 102);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(234, 26);
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem59
            // 
            this.layoutControlItem59.Control = this.checkBoxExcavationModeBottomAlt;
            this.layoutControlItem59.Location = new System.Drawing.Point(234, 102);
            this.layoutControlItem59.Name = "layoutControlItem59";
            this.layoutControlItem59.Size = new System.Drawing.Size(225, 26);
            this.layoutControlItem59.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem59.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.checkBoxMidDepth;
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 128);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(234, 26);
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            // 
            // layoutControlItem60
            // 
            this.layoutControlItem60.Control = this.checkBoxMidDepthAlt;
            this.layoutControlItem60.Location = new System.Drawing.Point(234, 128);
            this.layoutControlItem60.Name = "layoutControlItem60";
            this.layoutControlItem60.Size = new System.Drawing.Size(225, 26);
            this.layoutControlItem60.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem60.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.cB_MeterSection;
            this.layoutControlItem12.Location = new System.Drawing.Point(0, 154);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(234, 26);
            this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem12.TextVisible = false;
            // 
            // layoutControlItem61
            // 
            this.layoutControlItem61.Control = this.cb_MeterSectionsAlt;
            this.layoutControlItem61.Location = new System.Drawing.Point(234, 154);
            this.layoutControlItem61.Name = "layoutControlItem61";
            this.layoutControlItem61.Size = new System.Drawing.Size(225, 26);
            this.layoutControlItem61.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem61.TextVisible = false;
            // 
            // layoutControlItem49
            // 
            this.layoutControlItem49.Control = this.textBoxCutback;
            this.layoutControlItem49.Location = new System.Drawing.Point(0, 206);
            this.layoutControlItem49.Name = "layoutControlItem49";
            this.layoutControlItem49.Size = new System.Drawing.Size(234, 24);
            this.layoutControlItem49.Text = "GRDEU_Verkürzung";
            this.layoutControlItem49.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem49.TextSize = new System.Drawing.Size(123, 13);
            // 
            // layoutControlItem46
            // 
            this.layoutControlItem46.Control = this.textBoxPitSlope;
            this.layoutControlItem46.Location = new System.Drawing.Point(0, 180);
            this.layoutControlItem46.Name = "layoutControlItem46";
            this.layoutControlItem46.Size = new System.Drawing.Size(234, 26);
            this.layoutControlItem46.Text = "LGRDEU_Grabensohle";
            this.layoutControlItem46.TextSize = new System.Drawing.Size(123, 13);
            // 
            // layoutControlItem47
            // 
            this.layoutControlItem47.Control = this.buttonOn;
            this.layoutControlItem47.Location = new System.Drawing.Point(234, 180);
            this.layoutControlItem47.Name = "layoutControlItem47";
            this.layoutControlItem47.Size = new System.Drawing.Size(108, 26);
            this.layoutControlItem47.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem47.TextVisible = false;
            // 
            // layoutControlItem48
            // 
            this.layoutControlItem48.Control = this.buttonOf;
            this.layoutControlItem48.Location = new System.Drawing.Point(342, 180);
            this.layoutControlItem48.Name = "layoutControlItem48";
            this.layoutControlItem48.Size = new System.Drawing.Size(117, 26);
            this.layoutControlItem48.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem48.TextVisible = false;
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.Location = new System.Drawing.Point(0, 50);
            this.emptySpaceItem4.MinSize = new System.Drawing.Size(10, 24);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(15, 26);
            this.emptySpaceItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem6
            // 
            this.emptySpaceItem6.AllowHotTrack = false;
            this.emptySpaceItem6.Location = new System.Drawing.Point(234, 206);
            this.emptySpaceItem6.Name = "emptySpaceItem6";
            this.emptySpaceItem6.Size = new System.Drawing.Size(225, 24);
            this.emptySpaceItem6.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem54
            // 
            this.layoutControlItem54.Control = this.comboBoxPitWidth;
            this.layoutControlItem54.Location = new System.Drawing.Point(15, 26);
            this.layoutControlItem54.Name = "layoutControlItem54";
            this.layoutControlItem54.Size = new System.Drawing.Size(219, 24);
            this.layoutControlItem54.Text = "Graben_Breite";
            this.layoutControlItem54.TextSize = new System.Drawing.Size(123, 13);
            // 
            // emptySpaceItem7
            // 
            this.emptySpaceItem7.AllowHotTrack = false;
            this.emptySpaceItem7.Location = new System.Drawing.Point(234, 26);
            this.emptySpaceItem7.Name = "emptySpaceItem7";
            this.emptySpaceItem7.Size = new System.Drawing.Size(225, 24);
            this.emptySpaceItem7.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem8
            // 
            this.emptySpaceItem8.AllowHotTrack = false;
            this.emptySpaceItem8.Location = new System.Drawing.Point(0, 26);
            this.emptySpaceItem8.Name = "emptySpaceItem8";
            this.emptySpaceItem8.Size = new System.Drawing.Size(15, 24);
            this.emptySpaceItem8.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroup8
            // 
            this.layoutControlGroup8.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem52,
            this.layoutControlItem15});
            this.layoutControlGroup8.Location = new System.Drawing.Point(0, 263);
            this.layoutControlGroup8.Name = "layoutControlGroup8";
            this.layoutControlGroup8.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlGroup8.Size = new System.Drawing.Size(471, 90);
            this.layoutControlGroup8.Text = "Pits";
            // 
            // layoutControlItem52
            // 
            this.layoutControlItem52.Control = this.checkBoxPitSub;
            this.layoutControlItem52.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem52.Name = "layoutControlItem52";
            this.layoutControlItem52.Size = new System.Drawing.Size(459, 26);
            this.layoutControlItem52.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem52.TextVisible = false;
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.cBmanholePitConn;
            this.layoutControlItem15.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(459, 31);
            this.layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem15.TextVisible = false;
            // 
            // pageGeneral_2
            // 
            this.pageGeneral_2.Controls.Add(this.layoutControl7);
            this.pageGeneral_2.Name = "pageGeneral_2";
            this.pageGeneral_2.Size = new System.Drawing.Size(491, 373);
            this.pageGeneral_2.Text = "General";
            // 
            // layoutControl7
            // 
            this.layoutControl7.Controls.Add(this.labelControl1);
            this.layoutControl7.Controls.Add(this.comboUKCalculation);
            this.layoutControl7.Controls.Add(this.comboOKCalculation);
            this.layoutControl7.Controls.Add(this.checkBoxPipeSection);
            this.layoutControl7.Controls.Add(this.textBoxFromDN);
            this.layoutControl7.Controls.Add(this.cbVOB);
            this.layoutControl7.Controls.Add(this.cbPipeLength);
            this.layoutControl7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl7.Location = new System.Drawing.Point(0, 0);
            this.layoutControl7.Name = "layoutControl7";
            this.layoutControl7.Root = this.layoutControlGroup6;
            this.layoutControl7.Size = new System.Drawing.Size(491, 373);
            this.layoutControl7.TabIndex = 0;
            this.layoutControl7.Text = "layoutControl7";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(24, 162);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(182, 22);
            this.labelControl1.StyleController = this.layoutControl7;
            this.labelControl1.TabIndex = 15;
            this.labelControl1.Text = "LKan_LängenberechnungAutomatisch";
            // 
            // comboUKCalculation
            // 
            this.comboUKCalculation.Location = new System.Drawing.Point(159, 212);
            this.comboUKCalculation.Name = "comboUKCalculation";
            this.comboUKCalculation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph)});
            this.comboUKCalculation.Size = new System.Drawing.Size(308, 20);
            this.comboUKCalculation.StyleController = this.layoutControl7;
            this.comboUKCalculation.TabIndex = 14;
            // 
            // comboOKCalculation
            // 
            this.comboOKCalculation.Location = new System.Drawing.Point(159, 188);
            this.comboOKCalculation.Name = "comboOKCalculation";
            this.comboOKCalculation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph)});
            this.comboOKCalculation.Size = new System.Drawing.Size(308, 20);
            this.comboOKCalculation.StyleController = this.layoutControl7;
            this.comboOKCalculation.TabIndex = 13;
            // 
            // checkBoxPipeSection
            // 
            this.checkBoxPipeSection.Location = new System.Drawing.Point(210, 162);
            this.checkBoxPipeSection.Name = "checkBoxPipeSection";
            this.checkBoxPipeSection.Properties.Caption = "Zählen Rohrabschnitt?";
            this.checkBoxPipeSection.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.UltraFlat;
            this.checkBoxPipeSection.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Silver;
            this.checkBoxPipeSection.Size = new System.Drawing.Size(257, 22);
            this.checkBoxPipeSection.StyleController = this.layoutControl7;
            superToolTip7.Items.Add(toolTipItem8);
            this.checkBoxPipeSection.SuperTip = superToolTip7;
            this.checkBoxPipeSection.TabIndex = 12;
            // 
            // textBoxFromDN
            // 
            this.textBoxFromDN.Location = new System.Drawing.Point(159, 93);
            this.textBoxFromDN.Name = "textBoxFromDN";
            this.textBoxFromDN.Properties.Mask.EditMask = "0m|+-9km9m9cm";
            this.textBoxFromDN.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textBoxFromDN.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textBoxFromDN.Size = new System.Drawing.Size(308, 20);
            this.textBoxFromDN.StyleController = this.layoutControl7;
            this.textBoxFromDN.TabIndex = 10;
            // 
            // cbVOB
            // 
            this.cbVOB.Location = new System.Drawing.Point(159, 69);
            this.cbVOB.Name = "cbVOB";
            this.cbVOB.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph)});
            this.cbVOB.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbVOB.Size = new System.Drawing.Size(308, 20);
            this.cbVOB.StyleController = this.layoutControl7;
            this.cbVOB.TabIndex = 9;
            this.cbVOB.SelectedIndexChanged += new System.EventHandler(this.cbVOB_SelectedIndexChanged);
            // 
            // cbPipeLength
            // 
            this.cbPipeLength.Location = new System.Drawing.Point(159, 45);
            this.cbPipeLength.Name = "cbPipeLength";
            this.cbPipeLength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph)});
            this.cbPipeLength.Size = new System.Drawing.Size(308, 20);
            this.cbPipeLength.StyleController = this.layoutControl7;
            this.cbPipeLength.TabIndex = 4;
            // 
            // layoutControlGroup6
            // 
            this.layoutControlGroup6.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup6.GroupBordersVisible = false;
            this.layoutControlGroup6.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem3,
            this.layoutControlGroup9,
            this.layoutControlGroup14});
            this.layoutControlGroup6.Name = "Root";
            this.layoutControlGroup6.Size = new System.Drawing.Size(491, 373);
            this.layoutControlGroup6.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(0, 236);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(471, 117);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroup9
            // 
            this.layoutControlGroup9.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem45,
            this.layoutControlItem50,
            this.layoutControlItem51});
            this.layoutControlGroup9.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup9.Name = "LGRund";
            this.layoutControlGroup9.Size = new System.Drawing.Size(471, 117);
            this.layoutControlGroup9.Text = "Rohrabschnitt/Refferenz";
            // 
            // layoutControlItem45
            // 
            this.layoutControlItem45.Control = this.cbPipeLength;
            this.layoutControlItem45.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem45.Name = "layoutControlItem45";
            this.layoutControlItem45.Size = new System.Drawing.Size(447, 24);
            this.layoutControlItem45.Text = "Rohrläng";
            this.layoutControlItem45.TextSize = new System.Drawing.Size(123, 13);
            // 
            // layoutControlItem50
            // 
            this.layoutControlItem50.Control = this.cbVOB;
            this.layoutControlItem50.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem50.Name = "layoutControlItem50";
            this.layoutControlItem50.Size = new System.Drawing.Size(447, 24);
            this.layoutControlItem50.Text = "VOB/C Ausführung";
            this.layoutControlItem50.TextSize = new System.Drawing.Size(123, 13);
            // 
            // layoutControlItem51
            // 
            this.layoutControlItem51.Control = this.textBoxFromDN;
            this.layoutControlItem51.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem51.Name = "layoutControlItem51";
            this.layoutControlItem51.Size = new System.Drawing.Size(447, 24);
            this.layoutControlItem51.Text = "Aus DN";
            this.layoutControlItem51.TextSize = new System.Drawing.Size(123, 13);
            // 
            // layoutControlGroup14
            // 
            this.layoutControlGroup14.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem53,
            this.layoutControlItem23,
            this.layoutCtrlOK_Calc,
            this.layoutCtrlUK_Calc});
            this.layoutControlGroup14.Location = new System.Drawing.Point(0, 117);
            this.layoutControlGroup14.Name = "Grnklangenberechnung";
            this.layoutControlGroup14.Size = new System.Drawing.Size(471, 119);
            this.layoutControlGroup14.Text = "Längenberechnung";
            // 
            // layoutControlItem53
            // 
            this.layoutControlItem53.Control = this.checkBoxPipeSection;
            this.layoutControlItem53.Location = new System.Drawing.Point(186, 0);
            this.layoutControlItem53.Name = "layoutControlItem53";
            this.layoutControlItem53.Size = new System.Drawing.Size(261, 26);
            this.layoutControlItem53.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem53.TextVisible = false;
            // 
            // layoutControlItem23
            // 
            this.layoutControlItem23.Control = this.labelControl1;
            this.layoutControlItem23.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem23.MinSize = new System.Drawing.Size(179, 17);
            this.layoutControlItem23.Name = "layoutControlItem23";
            this.layoutControlItem23.Size = new System.Drawing.Size(186, 26);
            this.layoutControlItem23.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem23.Text = "LKan_LängenberechnungAutomatisch";
            this.layoutControlItem23.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem23.TextVisible = false;
            // 
            // layoutCtrlOK_Calc
            // 
            this.layoutCtrlOK_Calc.Control = this.comboOKCalculation;
            this.layoutCtrlOK_Calc.Location = new System.Drawing.Point(0, 26);
            this.layoutCtrlOK_Calc.Name = "OKCalc";
            this.layoutCtrlOK_Calc.Size = new System.Drawing.Size(447, 24);
            this.layoutCtrlOK_Calc.Text = "Oberkante-Rohr";
            this.layoutCtrlOK_Calc.TextSize = new System.Drawing.Size(123, 13);
            // 
            // layoutCtrlUK_Calc
            // 
            this.layoutCtrlUK_Calc.Control = this.comboUKCalculation;
            this.layoutCtrlUK_Calc.Location = new System.Drawing.Point(0, 50);
            this.layoutCtrlUK_Calc.Name = "UKCalc";
            this.layoutCtrlUK_Calc.Size = new System.Drawing.Size(447, 24);
            this.layoutCtrlUK_Calc.Text = "Unterkante-Rohr";
            this.layoutCtrlUK_Calc.TextSize = new System.Drawing.Size(123, 13);
            // 
            // pageManhole
            // 
            this.pageManhole.Controls.Add(this.layoutControl3);
            this.pageManhole.Name = "pageManhole";
            this.pageManhole.Size = new System.Drawing.Size(491, 373);
            this.pageManhole.Text = "Sch";
            // 
            // layoutControl3
            // 
            this.layoutControl3.Controls.Add(this.cbFillManhEver);
            this.layoutControl3.Controls.Add(this.cbPipeZone);
            this.layoutControl3.Controls.Add(this.cbSubstMAnhole);
            this.layoutControl3.Controls.Add(this.textBoxMinHDiff);
            this.layoutControl3.Controls.Add(this.textBoxArbeitsraumSchacht);
            this.layoutControl3.Controls.Add(this.textBoxAuflagerSchacht);
            this.layoutControl3.Controls.Add(this.checkBoxBasePartDynamic);
            this.layoutControl3.Controls.Add(this.cbAutoFall);
            this.layoutControl3.Controls.Add(this.checkBoxPosFromPipe);
            this.layoutControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl3.Location = new System.Drawing.Point(0, 0);
            this.layoutControl3.Name = "layoutControl3";
            this.layoutControl3.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(730, 226, 650, 400);
            this.layoutControl3.Root = this.layoutControlGroup2;
            this.layoutControl3.Size = new System.Drawing.Size(491, 373);
            this.layoutControl3.TabIndex = 0;
            this.layoutControl3.Text = "layoutControl3";
            // 
            // cbFillManhEver
            // 
            this.cbFillManhEver.Location = new System.Drawing.Point(247, 45);
            this.cbFillManhEver.Name = "cbFillManhEver";
            this.cbFillManhEver.Properties.Caption = "SchachtVerfüllung?";
            this.cbFillManhEver.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.UltraFlat;
            this.cbFillManhEver.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.cbFillManhEver.Size = new System.Drawing.Size(220, 22);
            this.cbFillManhEver.StyleController = this.layoutControl3;
            superToolTip5.Items.Add(toolTipItem5);
            this.cbFillManhEver.SuperTip = superToolTip5;
            this.cbFillManhEver.TabIndex = 15;
            // 
            // cbPipeZone
            // 
            this.cbPipeZone.Location = new System.Drawing.Point(247, 71);
            this.cbPipeZone.Name = "cbPipeZone";
            this.cbPipeZone.Properties.Caption = "Schacht abmessungen (Rohrzone)";
            this.cbPipeZone.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.UltraFlat;
            this.cbPipeZone.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.cbPipeZone.Size = new System.Drawing.Size(220, 22);
            this.cbPipeZone.StyleController = this.layoutControl3;
            superToolTip6.Items.Add(toolTipItem6);
            this.cbPipeZone.SuperTip = superToolTip6;
            this.cbPipeZone.TabIndex = 14;
            // 
            // cbSubstMAnhole
            // 
            this.cbSubstMAnhole.Location = new System.Drawing.Point(24, 71);
            this.cbSubstMAnhole.Name = "cbSubstMAnhole";
            this.cbSubstMAnhole.Properties.Caption = "Austausch_Schacht?";
            this.cbSubstMAnhole.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.UltraFlat;
            this.cbSubstMAnhole.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.cbSubstMAnhole.Size = new System.Drawing.Size(219, 22);
            this.cbSubstMAnhole.StyleController = this.layoutControl3;
            superToolTip9.Items.Add(toolTipItem7);
            this.cbSubstMAnhole.SuperTip = superToolTip9;
            this.cbSubstMAnhole.TabIndex = 13;
            // 
            // textBoxMinHDiff
            // 
            this.textBoxMinHDiff.Location = new System.Drawing.Point(172, 242);
            this.textBoxMinHDiff.Name = "textBoxMinHDiff";
            this.textBoxMinHDiff.Properties.Mask.EditMask = "0m|+-9km9m9cm";
            this.textBoxMinHDiff.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textBoxMinHDiff.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textBoxMinHDiff.Size = new System.Drawing.Size(295, 20);
            this.textBoxMinHDiff.StyleController = this.layoutControl3;
            superToolTip10.Items.Add(toolTipItem10);
            this.textBoxMinHDiff.SuperTip = superToolTip10;
            this.textBoxMinHDiff.TabIndex = 12;
            // 
            // textBoxArbeitsraumSchacht
            // 
            this.textBoxArbeitsraumSchacht.Location = new System.Drawing.Point(172, 168);
            this.textBoxArbeitsraumSchacht.Name = "textBoxArbeitsraumSchacht";
            this.textBoxArbeitsraumSchacht.Properties.Mask.EditMask = "0m|+-9km9m9cm";
            this.textBoxArbeitsraumSchacht.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textBoxArbeitsraumSchacht.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textBoxArbeitsraumSchacht.Size = new System.Drawing.Size(295, 20);
            this.textBoxArbeitsraumSchacht.StyleController = this.layoutControl3;
            superToolTip11.Items.Add(toolTipItem11);
            this.textBoxArbeitsraumSchacht.SuperTip = superToolTip11;
            this.textBoxArbeitsraumSchacht.TabIndex = 10;
            // 
            // textBoxAuflagerSchacht
            // 
            this.textBoxAuflagerSchacht.Location = new System.Drawing.Point(172, 192);
            this.textBoxAuflagerSchacht.Name = "textBoxAuflagerSchacht";
            this.textBoxAuflagerSchacht.Properties.Mask.EditMask = "0m|+-9km9m9cm";
            this.textBoxAuflagerSchacht.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textBoxAuflagerSchacht.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textBoxAuflagerSchacht.Size = new System.Drawing.Size(295, 20);
            this.textBoxAuflagerSchacht.StyleController = this.layoutControl3;
            this.textBoxAuflagerSchacht.TabIndex = 9;
            // 
            // checkBoxBasePartDynamic
            // 
            this.checkBoxBasePartDynamic.Location = new System.Drawing.Point(24, 216);
            this.checkBoxBasePartDynamic.Name = "checkBoxBasePartDynamic";
            this.checkBoxBasePartDynamic.Properties.Caption = "LKan_Anpassung_dynamisch";
            this.checkBoxBasePartDynamic.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.UltraFlat;
            this.checkBoxBasePartDynamic.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkBoxBasePartDynamic.Size = new System.Drawing.Size(443, 22);
            this.checkBoxBasePartDynamic.StyleController = this.layoutControl3;
        }
    }
}
