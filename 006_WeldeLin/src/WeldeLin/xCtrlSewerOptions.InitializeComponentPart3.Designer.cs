using System;

namespace WeldeLin
{
    public partial class xCtrlSewerOptions : DevExpress.XtraEditors.XtraUserControl
    {
        #region Component Designer generated code

        private void InitializeComponentPart3()
        {
            DevExpress.Utils.SuperToolTip superToolTip14 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem14 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip15 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem15 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip16 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem16 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip17 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem17 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip18 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem18 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip19 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem19 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip20 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem20 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip21 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem21 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip23 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem23 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip24 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem24 = new DevExpress.Utils.ToolTipItem();
            toolTipItem14.Text = "Neigung des unterstromigen Kanals bestimmt die Neigung im Bogen durch die Teilung;" +
    " sonst Neigung des oberstromigen Kanals";
            superToolTip14.Items.Add(toolTipItem14);
            this.checkBoxBasePartDynamic.SuperTip = superToolTip14;
            this.checkBoxBasePartDynamic.TabIndex = 8;
            // 
            // cbAutoFall
            // 
            this.cbAutoFall.Location = new System.Drawing.Point(24, 142);
            this.cbAutoFall.Name = "cbAutoFall";
            this.cbAutoFall.Properties.Caption = "Gefälle im Bogen bestimmt überall das Gefälle";
            this.cbAutoFall.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgToggle2;
            this.cbAutoFall.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.cbAutoFall.Size = new System.Drawing.Size(443, 22);
            this.cbAutoFall.StyleController = this.layoutControl3;
            toolTipItem15.Text = "Gefälle im Bogen bestimmt überall das Gefälle";
            superToolTip15.Items.Add(toolTipItem15);
            this.cbAutoFall.SuperTip = superToolTip15;
            this.cbAutoFall.TabIndex = 7;
            // 
            // checkBoxPosFromPipe
            // 
            this.checkBoxPosFromPipe.Location = new System.Drawing.Point(24, 45);
            this.checkBoxPosFromPipe.Name = "checkBoxPosFromPipe";
            this.checkBoxPosFromPipe.Properties.Caption = "Position an Rohranschluß ausrichten";
            this.checkBoxPosFromPipe.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgToggle2;
            this.checkBoxPosFromPipe.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkBoxPosFromPipe.Size = new System.Drawing.Size(219, 22);
            this.checkBoxPosFromPipe.StyleController = this.layoutControl3;
            toolTipItem16.Text = "Position des Bogens dynamisch an Optionen berechnen";
            superToolTip16.Items.Add(toolTipItem16);
            this.checkBoxPosFromPipe.SuperTip = superToolTip16;
            this.checkBoxPosFromPipe.TabIndex = 4;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup10,
            this.layoutControlGroup11});
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(491, 373);
            this.layoutControlGroup2.TextVisible = false;
            // 
            // layoutControlGroup10
            // 
            this.layoutControlGroup10.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem1,
            this.layoutControlItem22,
            this.layoutControlItem20,
            this.layoutControlItem19,
            this.layoutControlItem17,
            this.layoutControlItem18});
            this.layoutControlGroup10.Location = new System.Drawing.Point(0, 97);
            this.layoutControlGroup10.Name = "ItemForCover";
            this.layoutControlGroup10.Size = new System.Drawing.Size(471, 256);
            this.layoutControlGroup10.Text = "Allgemeine Optionen";
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 124);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(447, 87);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem22
            // 
            this.layoutControlItem22.Control = this.textBoxMinHDiff;
            this.layoutControlItem22.Location = new System.Drawing.Point(0, 100);
            this.layoutControlItem22.Name = "layoutControlItem22";
            this.layoutControlItem22.Size = new System.Drawing.Size(447, 24);
            this.layoutControlItem22.Text = "Minimale Höhenstaffelung (mm)";
            this.layoutControlItem22.TextSize = new System.Drawing.Size(136, 13);
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.Control = this.textBoxArbeitsraumSchacht;
            this.layoutControlItem20.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Size = new System.Drawing.Size(447, 24);
            this.layoutControlItem20.Text = "Höhe Schachtauflage (mm)";
            this.layoutControlItem20.TextSize = new System.Drawing.Size(136, 13);
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.textBoxAuflagerSchacht;
            this.layoutControlItem19.Location = new System.Drawing.Point(0, 50);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Size = new System.Drawing.Size(447, 24);
            this.layoutControlItem19.Text = "Mindestarbeitsbereich in m";
            this.layoutControlItem19.TextSize = new System.Drawing.Size(136, 13);
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.cbAutoFall;
            this.layoutControlItem17.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(447, 26);
            this.layoutControlItem17.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem17.TextVisible = false;
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.checkBoxBasePartDynamic;
            this.layoutControlItem18.Location = new System.Drawing.Point(0, 74);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new System.Drawing.Size(447, 26);
            this.layoutControlItem18.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem18.TextVisible = false;
            // 
            // layoutControlGroup11
            // 
            this.layoutControlGroup11.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem14,
            this.layoutControlItem7,
            this.layoutControlItem11,
            this.layoutControlItem9});
            this.layoutControlGroup11.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup11.Name = "ItemForCover";
            this.layoutControlGroup11.Size = new System.Drawing.Size(471, 97);
            this.layoutControlGroup11.Text = "Konstruktion";
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.checkBoxPosFromPipe;
            this.layoutControlItem14.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(223, 26);
            this.layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem14.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.cbFillManhEver;
            this.layoutControlItem7.Location = new System.Drawing.Point(223, 0);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(224, 26);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.cbPipeZone;
            this.layoutControlItem11.Location = new System.Drawing.Point(223, 26);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(224, 26);
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.cbSubstMAnhole;
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(223, 26);
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // pageSupport
            // 
            this.pageSupport.Controls.Add(this.layoutControl4);
            this.pageSupport.Name = "pageSupport";
            this.pageSupport.Size = new System.Drawing.Size(491, 373);
            this.pageSupport.Text = "Stützung";
            // 
            // layoutControl4
            // 
            this.layoutControl4.Controls.Add(this.textEditAngle);
            this.layoutControl4.Controls.Add(this.checkSupportConn);
            this.layoutControl4.Controls.Add(this.checkEdit15);
            this.layoutControl4.Controls.Add(this.checkEditTabelle);
            this.layoutControl4.Controls.Add(this.checkEdit110);
            this.layoutControl4.Controls.Add(this.checkEditKonstanteDicke);
            this.layoutControl4.Controls.Add(this.cbSupportLength);
            this.layoutControl4.Controls.Add(this.checkBoxPipeRecess);
            this.layoutControl4.Controls.Add(this.textBoxAuflagerhausanschluss);
            this.layoutControl4.Controls.Add(this.comboBoxSupportAngle);
            this.layoutControl4.Controls.Add(this.checkBoxSeparateSupport);
            this.layoutControl4.Controls.Add(this.textBoxAuflagerRohr);
            this.layoutControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl4.Location = new System.Drawing.Point(0, 0);
            this.layoutControl4.Name = "layoutControl4";
            this.layoutControl4.Root = this.layoutControlGroup3;
            this.layoutControl4.Size = new System.Drawing.Size(491, 373);
            this.layoutControl4.TabIndex = 0;
            this.layoutControl4.Text = "layoutControl4";
            // 
            // textEditAngle
            // 
            this.textEditAngle.Location = new System.Drawing.Point(365, 198);
            this.textEditAngle.Name = "textEditAngle";
            this.textEditAngle.Properties.ReadOnly = true;
            this.textEditAngle.Size = new System.Drawing.Size(108, 20);
            this.textEditAngle.StyleController = this.layoutControl4;
            this.textEditAngle.TabIndex = 16;
            // 
            // checkSupportConn
            // 
            this.checkSupportConn.Location = new System.Drawing.Point(18, 174);
            this.checkSupportConn.Name = "checkSupportConn";
            this.checkSupportConn.Properties.Caption = "Anschluß an der Stütze";
            this.checkSupportConn.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgToggle2;
            this.checkSupportConn.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkSupportConn.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkSupportConn.Size = new System.Drawing.Size(225, 22);
            this.checkSupportConn.StyleController = this.layoutControl4;
            toolTipItem17.Text = "Wenn der Schritt zwischen die beiden Stützen passt werden sie im Schritt angedockt" +
    "? Andernfalls an die Zulaufseite-Stütze";
            superToolTip17.Items.Add(toolTipItem17);
            this.checkSupportConn.SuperTip = superToolTip17;
            this.checkSupportConn.TabIndex = 15;
            // 
            // checkEdit15
            // 
            this.checkEdit15.Location = new System.Drawing.Point(235, 38);
            this.checkEdit15.Name = "checkEdit15";
            this.checkEdit15.Properties.Caption = "1 + 5 m";
            this.checkEdit15.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgToggle2;
            this.checkEdit15.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkEdit15.Properties.RadioGroupIndex = 1;
            this.checkEdit15.Size = new System.Drawing.Size(244, 22);
            this.checkEdit15.StyleController = this.layoutControl4;
            this.checkEdit15.TabIndex = 14;
            this.checkEdit15.TabStop = false;
            // 
            // checkEditTabelle
            // 
            this.checkEditTabelle.Location = new System.Drawing.Point(12, 38);
            this.checkEditTabelle.Name = "checkEditTabelle";
            this.checkEditTabelle.Properties.Caption = "Tabelle";
            this.checkEditTabelle.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgToggle2;
            this.checkEditTabelle.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkEditTabelle.Properties.RadioGroupIndex = 1;
            this.checkEditTabelle.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkEditTabelle.Size = new System.Drawing.Size(219, 22);
            this.checkEditTabelle.StyleController = this.layoutControl4;
            this.checkEditTabelle.TabIndex = 13;
            this.checkEditTabelle.TabStop = false;
            // 
            // checkEdit110
            // 
            this.checkEdit110.Location = new System.Drawing.Point(235, 12);
            this.checkEdit110.Name = "checkEdit110";
            this.checkEdit110.Properties.Caption = "0.9 + 10 m";
            this.checkEdit110.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgToggle2;
            this.checkEdit110.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkEdit110.Properties.RadioGroupIndex = 1;
            this.checkEdit110.Size = new System.Drawing.Size(244, 22);
            this.checkEdit110.StyleController = this.layoutControl4;
            this.checkEdit110.TabIndex = 12;
            this.checkEdit110.TabStop = false;
            // 
            // checkEditKonstanteDicke
            // 
            this.checkEditKonstanteDicke.EditValue = true;
            this.checkEditKonstanteDicke.Location = new System.Drawing.Point(206, 12);
            this.checkEditKonstanteDicke.Name = "checkEditKonstanteDicke";
            this.checkEditKonstanteDicke.Properties.Caption = "";
            this.checkEditKonstanteDicke.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgToggle2;
            this.checkEditKonstanteDicke.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkEditKonstanteDicke.Properties.RadioGroupIndex = 1;
            this.checkEditKonstanteDicke.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkEditKonstanteDicke.Size = new System.Drawing.Size(25, 22);
            this.checkEditKonstanteDicke.StyleController = this.layoutControl4;
            this.checkEditKonstanteDicke.TabIndex = 11;
            this.checkEditKonstanteDicke.CheckedChanged += new System.EventHandler(this.checkEditKonstanteDicke_CheckedChanged);
            // 
            // cbSupportLength
            // 
            this.cbSupportLength.Location = new System.Drawing.Point(136, 117);
            this.cbSupportLength.Name = "cbSupportLength";
            this.cbSupportLength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbSupportLength.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbSupportLength.Size = new System.Drawing.Size(337, 20);
            this.cbSupportLength.StyleController = this.layoutControl4;
            this.cbSupportLength.TabIndex = 10;
            // 
            // checkBoxPipeRecess
            // 
            this.checkBoxPipeRecess.Enabled = false;
            this.checkBoxPipeRecess.Location = new System.Drawing.Point(18, 200);
            this.checkBoxPipeRecess.Name = "checkBoxPipeRecess";
            this.checkBoxPipeRecess.Properties.Caption = "Abstand zu Rohren einhalten";
            this.checkBoxPipeRecess.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgToggle2;
            this.checkBoxPipeRecess.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkBoxPipeRecess.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBoxPipeRecess.Size = new System.Drawing.Size(225, 22);
            this.checkBoxPipeRecess.StyleController = this.layoutControl4;
            toolTipItem18.Text = "Wenn der Schritt zwischen die beiden Stützen passt werden sie im Schritt angedockt" +
    "? Andernfalls an die Zulaufseite-Stütze";
            superToolTip18.Items.Add(toolTipItem18);
            this.checkBoxPipeRecess.SuperTip = superToolTip18;
            this.checkBoxPipeRecess.TabIndex = 9;
            // 
            // textBoxAuflagerhausanschluss
            // 
            this.textBoxAuflagerhausanschluss.Location = new System.Drawing.Point(365, 174);
            this.textBoxAuflagerhausanschluss.Name = "textBoxAuflagerhausanschluss";
            this.textBoxAuflagerhausanschluss.Properties.Mask.EditMask = "d";
            this.textBoxAuflagerhausanschluss.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textBoxAuflagerhausanschluss.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textBoxAuflagerhausanschluss.Size = new System.Drawing.Size(108, 20);
            this.textBoxAuflagerhausanschluss.StyleController = this.layoutControl4;
            this.textBoxAuflagerhausanschluss.TabIndex = 8;
            // 
            // comboBoxSupportAngle
            // 
            this.comboBoxSupportAngle.Location = new System.Drawing.Point(354, 91);
            this.comboBoxSupportAngle.Name = "comboBoxSupportAngle";
            this.comboBoxSupportAngle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxSupportAngle.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxSupportAngle.Size = new System.Drawing.Size(119, 20);
            this.comboBoxSupportAngle.StyleController = this.layoutControl4;
            this.comboBoxSupportAngle.TabIndex = 7;
            this.comboBoxSupportAngle.SelectedIndexChanged += new System.EventHandler(this.comboBoxSupportAngle_SelectedIndexChanged);
            // 
            // checkBoxSeparateSupport
            // 
            this.checkBoxSeparateSupport.Location = new System.Drawing.Point(18, 91);
            this.checkBoxSeparateSupport.Name = "checkBoxSeparateSupport";
            this.checkBoxSeparateSupport.Properties.Caption = "Abstand zu Rohren einhalten";
            this.checkBoxSeparateSupport.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgToggle2;
            this.checkBoxSeparateSupport.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkBoxSeparateSupport.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBoxSeparateSupport.Size = new System.Drawing.Size(214, 22);
            this.checkBoxSeparateSupport.StyleController = this.layoutControl4;
            toolTipItem19.Text = "Rohr mit getrennter Ummantelung";
            superToolTip19.Items.Add(toolTipItem19);
            this.checkBoxSeparateSupport.SuperTip = superToolTip19;
            this.checkBoxSeparateSupport.TabIndex = 6;
            this.checkBoxSeparateSupport.CheckedChanged += new System.EventHandler(this.checkBoxSeparateSupport_CheckedChanged);
            // 
            // textBoxAuflagerRohr
            // 
            this.textBoxAuflagerRohr.Location = new System.Drawing.Point(130, 12);
            this.textBoxAuflagerRohr.Name = "textBoxAuflagerRohr";
            this.textBoxAuflagerRohr.Properties.Mask.EditMask = "d";
            this.textBoxAuflagerRohr.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textBoxAuflagerRohr.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textBoxAuflagerRohr.Size = new System.Drawing.Size(72, 20);
            this.textBoxAuflagerRohr.StyleController = this.layoutControl4;
            toolTipItem20.Text = "Abstand der Stütze(n) vom Rohr (bei Eingabe Start) / Rohrende (bei Eingabe Ziel) /" +
    " Hälfte Bogenlänge";
            superToolTip20.Items.Add(toolTipItem20);
            this.textBoxAuflagerRohr.SuperTip = superToolTip20;
            this.textBoxAuflagerRohr.TabIndex = 5;
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup3.GroupBordersVisible = false;
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem30,
            this.layoutControlItem63,
            this.layoutControlItem64,
            this.layoutControlItem65,
            this.layoutControlItem24,
            this.layoutControlGroup12,
            this.layoutControlGroup13});
            this.layoutControlGroup3.Name = "layoutControlGroup1";
            this.layoutControlGroup3.Size = new System.Drawing.Size(491, 373);
            this.layoutControlGroup3.TextVisible = false;
            // 
            // layoutControlItem30
            // 
            this.layoutControlItem30.Control = this.checkEditKonstanteDicke;
            this.layoutControlItem30.Location = new System.Drawing.Point(194, 0);
            this.layoutControlItem30.Name = "layoutControlItem30";
            this.layoutControlItem30.Size = new System.Drawing.Size(29, 26);
            this.layoutControlItem30.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem30.TextVisible = false;
            // 
            // layoutControlItem63
            // 
            this.layoutControlItem63.Control = this.checkEdit110;
            this.layoutControlItem63.Location = new System.Drawing.Point(223, 0);
            this.layoutControlItem63.Name = "layoutControlItem63";
            this.layoutControlItem63.Size = new System.Drawing.Size(248, 26);
            this.layoutControlItem63.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem63.TextVisible = false;
            // 
            // layoutControlItem64
            // 
            this.layoutControlItem64.Control = this.checkEditTabelle;
            this.layoutControlItem64.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem64.Name = "layoutControlItem64";
            this.layoutControlItem64.Size = new System.Drawing.Size(223, 26);
            this.layoutControlItem64.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem64.TextVisible = false;
            // 
            // layoutControlItem65
            // 
            this.layoutControlItem65.Control = this.checkEdit15;
            this.layoutControlItem65.Location = new System.Drawing.Point(223, 26);
            this.layoutControlItem65.Name = "layoutControlItem65";
            this.layoutControlItem65.Size = new System.Drawing.Size(248, 26);
            this.layoutControlItem65.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem65.TextVisible = false;
            // 
            // layoutControlItem24
            // 
            this.layoutControlItem24.Control = this.textBoxAuflagerRohr;
            this.layoutControlItem24.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem24.Name = "layoutControlItem24";
            this.layoutControlItem24.Size = new System.Drawing.Size(194, 26);
            this.layoutControlItem24.Text = "Auflager im Hausanschluss (Rohr) (mm)";
            this.layoutControlItem24.TextSize = new System.Drawing.Size(106, 13);
            // 
            // layoutControlGroup12
            // 
            this.layoutControlGroup12.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem28,
            this.layoutControlItem27,
            this.layoutControlItem66,
            this.layoutControlItem55});
            this.layoutControlGroup12.Location = new System.Drawing.Point(0, 135);
            this.layoutControlGroup12.Name = "layoutControlGroup3";
            this.layoutControlGroup12.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlGroup12.Size = new System.Drawing.Size(471, 218);
            this.layoutControlGroup12.Text = "Bogenanordnung";
            // 
            // layoutControlItem28
            // 
            this.layoutControlItem28.Control = this.checkBoxPipeRecess;
            this.layoutControlItem28.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem28.Name = "layoutControlItem28";
            this.layoutControlItem28.Size = new System.Drawing.Size(229, 159);
            this.layoutControlItem28.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem28.TextVisible = false;
            // 
            // layoutControlItem27
            // 
            this.layoutControlItem27.Control = this.textBoxAuflagerhausanschluss;
            this.layoutControlItem27.Location = new System.Drawing.Point(229, 0);
            this.layoutControlItem27.Name = "layoutControlItem27";
            this.layoutControlItem27.Size = new System.Drawing.Size(230, 24);
            this.layoutControlItem27.Text = "Auflager am Schacht (mm)";
            this.layoutControlItem27.TextSize = new System.Drawing.Size(106, 13);
            // 
            // layoutControlItem66
            // 
            this.layoutControlItem66.Control = this.checkSupportConn;
            this.layoutControlItem66.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem66.Name = "layoutControlItem66";
            this.layoutControlItem66.Size = new System.Drawing.Size(229, 26);
            this.layoutControlItem66.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem66.TextVisible = false;
            // 
            // layoutControlItem55
            // 
            this.layoutControlItem55.Control = this.textEditAngle;
            this.layoutControlItem55.Location = new System.Drawing.Point(229, 24);
            this.layoutControlItem55.Name = "layoutControlItem55";
            this.layoutControlItem55.Size = new System.Drawing.Size(230, 161);
            this.layoutControlItem55.Text = "Winkel zur Meridianebene";
            this.layoutControlItem55.TextSize = new System.Drawing.Size(106, 13);
            // 
            // layoutControlGroup13
            // 
            this.layoutControlGroup13.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem25,
            this.layoutControlItem29,
            this.layoutControlItem26});
            this.layoutControlGroup13.Location = new System.Drawing.Point(0, 52);
            this.layoutControlGroup13.Name = "layoutControlGroup5";
            this.layoutControlGroup13.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlGroup13.Size = new System.Drawing.Size(471, 83);
            this.layoutControlGroup13.Text = "Stützrohr";
            // 
            // layoutControlItem25
            // 
            this.layoutControlItem25.Control = this.checkBoxSeparateSupport;
            this.layoutControlItem25.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem25.Name = "layoutControlItem25";
            this.layoutControlItem25.Size = new System.Drawing.Size(218, 26);
            this.layoutControlItem25.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem25.TextVisible = false;
            // 
            // layoutControlItem29
            // 
            this.layoutControlItem29.Control = this.cbSupportLength;
            this.layoutControlItem29.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem29.Name = "layoutControlItem29";
            this.layoutControlItem29.Size = new System.Drawing.Size(459, 24);
            this.layoutControlItem29.Text = "Länge (mm)";
            this.layoutControlItem29.TextSize = new System.Drawing.Size(106, 13);
            // 
            // layoutControlItem26
            // 
            this.layoutControlItem26.Control = this.comboBoxSupportAngle;
            this.layoutControlItem26.Location = new System.Drawing.Point(218, 0);
            this.layoutControlItem26.Name = "layoutControlItem26";
            this.layoutControlItem26.Size = new System.Drawing.Size(241, 26);
            this.layoutControlItem26.Text = "Winkel zur Meridianebene";
            this.layoutControlItem26.TextSize = new System.Drawing.Size(106, 13);
            // 
            // pageCover
            // 
            this.pageCover.Controls.Add(this.layoutControl5);
            this.pageCover.Name = "pageCover";
            this.pageCover.Size = new System.Drawing.Size(491, 373);
            this.pageCover.Text = "Ummantelung";
            // 
            // layoutControl5
            // 
            this.layoutControl5.Controls.Add(this.checkEditUmmantelungTabelle);
            this.layoutControl5.Controls.Add(this.checkEditUmmantelungFest);
            this.layoutControl5.Controls.Add(this.cbCoverlength);
            this.layoutControl5.Controls.Add(this.checkButtonZone);
            this.layoutControl5.Controls.Add(this.textBoxDickeScheitel);
            this.layoutControl5.Controls.Add(this.checkBoxCoverAsBonus);
            this.layoutControl5.Controls.Add(this.checkBoxSeparateCover);
            this.layoutControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl5.Location = new System.Drawing.Point(0, 0);
            this.layoutControl5.Name = "layoutControl5";
            this.layoutControl5.Root = this.layoutControlGroup4;
            this.layoutControl5.Size = new System.Drawing.Size(491, 373);
            this.layoutControl5.TabIndex = 0;
            this.layoutControl5.Text = "layoutControl5";
            // 
            // checkEditUmmantelungTabelle
            // 
            this.checkEditUmmantelungTabelle.Location = new System.Drawing.Point(227, 37);
            this.checkEditUmmantelungTabelle.Name = "checkEditUmmantelungTabelle";
            this.checkEditUmmantelungTabelle.Properties.Caption = "Tabelle mit Mindestwerten";
            this.checkEditUmmantelungTabelle.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgToggle2;
            this.checkEditUmmantelungTabelle.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkEditUmmantelungTabelle.Properties.RadioGroupIndex = 1;
            this.checkEditUmmantelungTabelle.Size = new System.Drawing.Size(248, 22);
            this.checkEditUmmantelungTabelle.StyleController = this.layoutControl5;
            this.checkEditUmmantelungTabelle.TabIndex = 11;
            this.checkEditUmmantelungTabelle.TabStop = false;
            // 
            // checkEditUmmantelungFest
            // 
            this.checkEditUmmantelungFest.Location = new System.Drawing.Point(16, 63);
            this.checkEditUmmantelungFest.Name = "checkEditUmmantelungFest";
            this.checkEditUmmantelungFest.Properties.Caption = "Low pipe cover";
            this.checkEditUmmantelungFest.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgToggle2;
            this.checkEditUmmantelungFest.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkEditUmmantelungFest.Properties.RadioGroupIndex = 1;
            this.checkEditUmmantelungFest.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkEditUmmantelungFest.Size = new System.Drawing.Size(207, 22);
            this.checkEditUmmantelungFest.StyleController = this.layoutControl5;
            this.checkEditUmmantelungFest.TabIndex = 10;
            this.checkEditUmmantelungFest.TabStop = false;
            // 
            // cbCoverlength
            // 
            this.cbCoverlength.Location = new System.Drawing.Point(133, 119);
            this.cbCoverlength.Name = "cbCoverlength";
            this.cbCoverlength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbCoverlength.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbCoverlength.Size = new System.Drawing.Size(346, 20);
            this.cbCoverlength.StyleController = this.layoutControl5;
            this.cbCoverlength.TabIndex = 9;
            // 
            // checkButtonZone
            // 
            this.checkButtonZone.Location = new System.Drawing.Point(227, 63);
            this.checkButtonZone.Name = "checkButtonZone";
            this.checkButtonZone.Properties.Caption = "Same dimensions as in spigot zone";
            this.checkButtonZone.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgToggle2;
            this.checkButtonZone.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkButtonZone.Properties.RadioGroupIndex = 1;
            this.checkButtonZone.Size = new System.Drawing.Size(248, 22);
            this.checkButtonZone.StyleController = this.layoutControl5;
            toolTipItem21.Text = "Same dimensions as in spigot zone";
            superToolTip21.Items.Add(toolTipItem21);
            this.checkButtonZone.SuperTip = superToolTip21;
            this.checkButtonZone.TabIndex = 8;
            this.checkButtonZone.TabStop = false;
            // 
            // textBoxDickeScheitel
            // 
            this.textBoxDickeScheitel.Location = new System.Drawing.Point(137, 37);
            this.textBoxDickeScheitel.Name = "textBoxDickeScheitel";
            this.textBoxDickeScheitel.Properties.Mask.EditMask = "d";
            this.textBoxDickeScheitel.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textBoxDickeScheitel.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textBoxDickeScheitel.Size = new System.Drawing.Size(86, 20);
            this.textBoxDickeScheitel.StyleController = this.layoutControl5;
            this.textBoxDickeScheitel.TabIndex = 7;
            // 
            // checkBoxCoverAsBonus
            // 
            this.checkBoxCoverAsBonus.Location = new System.Drawing.Point(226, 93);
            this.checkBoxCoverAsBonus.Name = "checkBoxCoverAsBonus";
            this.checkBoxCoverAsBonus.Properties.Caption = "Use calculated + 1 cm";
            this.checkBoxCoverAsBonus.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgToggle2;
            this.checkBoxCoverAsBonus.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkBoxCoverAsBonus.Size = new System.Drawing.Size(253, 22);
            this.checkBoxCoverAsBonus.StyleController = this.layoutControl5;
            toolTipItem23.Text = "Perform automatic calculation, but use value with + 1 cm";
            superToolTip23.Items.Add(toolTipItem23);
            this.checkBoxCoverAsBonus.SuperTip = superToolTip23;
            this.checkBoxCoverAsBonus.TabIndex = 6;
            // 
            // checkBoxSeparateCover
            // 
            this.checkBoxSeparateCover.Location = new System.Drawing.Point(12, 93);
            this.checkBoxSeparateCover.Name = "checkBoxSeparateCover";
            this.checkBoxSeparateCover.Properties.Caption = "Separate cover";
            this.checkBoxSeparateCover.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgToggle2;
            this.checkBoxSeparateCover.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkBoxSeparateCover.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBoxSeparateCover.Size = new System.Drawing.Size(210, 22);
            this.checkBoxSeparateCover.StyleController = this.layoutControl5;
            toolTipItem24.Text = "Pipe with separate cover area\r\n";
            superToolTip24.Items.Add(toolTipItem24);
            this.checkBoxSeparateCover.SuperTip = superToolTip24;
            this.checkBoxSeparateCover.TabIndex = 5;
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup4.GroupBordersVisible = false;
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem31,
            this.layoutControlItem32,
            this.layoutControlItem35,
            this.layoutControlGroup15});
            this.layoutControlGroup4.Name = "layoutControlGroup1";
            this.layoutControlGroup4.Size = new System.Drawing.Size(491, 373);
            this.layoutControlGroup4.TextVisible = false;
            // 
            // layoutControlItem31
            // 
            this.layoutControlItem31.Control = this.checkBoxSeparateCover;
            this.layoutControlItem31.Location = new System.Drawing.Point(0, 81);
            this.layoutControlItem31.Name = "layoutControlItem31";
            this.layoutControlItem31.Size = new System.Drawing.Size(214, 26);
            this.layoutControlItem31.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem31.TextVisible = false;
            // 
            // layoutControlItem32
            // 
            this.layoutControlItem32.Control = this.checkBoxCoverAsBonus;
            this.layoutControlItem32.Location = new System.Drawing.Point(214, 81);
            this.layoutControlItem32.Name = "layoutControlItem32";
            this.layoutControlItem32.Size = new System.Drawing.Size(257, 26);
            this.layoutControlItem32.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem32.TextVisible = false;
            // 
            // layoutControlItem35
            // 
            this.layoutControlItem35.Control = this.cbCoverlength;
            this.layoutControlItem35.Location = new System.Drawing.Point(0, 107);
            this.layoutControlItem35.Name = "layoutControlItem35";
            this.layoutControlItem35.Size = new System.Drawing.Size(471, 246);
            this.layoutControlItem35.Text = "Länge (mm)";
            this.layoutControlItem35.TextSize = new System.Drawing.Size(109, 13);
            // 
            // layoutControlGroup15
            // 
            this.layoutControlGroup15.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem34,
            this.layoutControlItem33,
            this.layoutControlItem62,
            this.layoutControlItem5});
            this.layoutControlGroup15.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup15.Name = "layoutControlGroup5";
            this.layoutControlGroup15.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlGroup15.Size = new System.Drawing.Size(471, 81);
            this.layoutControlGroup15.Text = "Height at crown";
            // 
            // layoutControlItem34
            // 
            this.layoutControlItem34.Control = this.checkButtonZone;
            this.layoutControlItem34.Location = new System.Drawing.Point(211, 26);
            this.layoutControlItem34.Name = "layoutControlItem34";
            this.layoutControlItem34.Size = new System.Drawing.Size(252, 26);
            this.layoutControlItem34.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem34.TextVisible = false;
            // 
            // layoutControlItem33
            // 
            this.layoutControlItem33.Control = this.textBoxDickeScheitel;
            this.layoutControlItem33.Location = new System.Drawing.Point(0, 0);
        }

        #endregion
    }
}
