using System;

namespace WeldeLin
{
	public sealed partial class xFrmEditConnector : DevExpress.XtraEditors.XtraForm
	{
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xFrmEditConnector));
            DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions buttonImageOptions33 = new DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem5 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem6 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
            buttonImageOptions33.Image = ((System.Drawing.Image)(resources.GetObject("buttonImageOptions33.Image")));
            layoutControlGroupAnschlusspunkt.CustomHeaderButtons.AddRange(new DevExpress.XtraEditors.ButtonPanel.IBaseButton[] {
            new DevExpress.XtraEditors.ButtonsPanelControl.GroupBoxButton("Elevation", true, buttonImageOptions33, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "", -1, true, null, true, false, true, null, -1)});
            layoutControlGroupAnschlusspunkt.HeaderButtonsLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            layoutControlGroupAnschlusspunkt.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            layoutControlItem7,
            layoutControlItem49,
            layoutControlItem47,
            layoutControlItem48,
            layoutControlItem10,
            layoutControlItem21,
            layoutControlItem39,
            layoutControlItem63,
            layoutControlItem71});
            layoutControlGroupAnschlusspunkt.Location = new System.Drawing.Point(0, 0);
            layoutControlGroupAnschlusspunkt.Name = "LayoutControlGroupAnschlusspunkt";
            layoutControlGroupAnschlusspunkt.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            layoutControlGroupAnschlusspunkt.Size = new System.Drawing.Size(557, 124);
            layoutControlGroupAnschlusspunkt.Text = "Point of Outflow/Source";
            layoutControlGroupAnschlusspunkt.CustomButtonClick += new DevExpress.XtraBars.Docking2010.BaseButtonEventHandler(this.layoutControlGroupAnschlusspunkt_CustomButtonClick);
            // 
            // layoutControlItem7
            // 
            layoutControlItem7.Control = this.textBoxStation;
            layoutControlItem7.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            layoutControlItem7.CustomizationFormText = "Station";
            layoutControlItem7.Location = new System.Drawing.Point(0, 0);
            layoutControlItem7.MinSize = new System.Drawing.Size(50, 25);
            layoutControlItem7.Name = "layoutControlItem7";
            layoutControlItem7.Size = new System.Drawing.Size(261, 26);
            layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem7.Text = "Station:";
            layoutControlItem7.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            layoutControlItem7.TextSize = new System.Drawing.Size(57, 13);
            layoutControlItem7.TextToControlDistance = 22;
            // 
            // layoutControlItem49
            // 
            layoutControlItem49.Control = this.labelSH;
            layoutControlItem49.Location = new System.Drawing.Point(0, 76);
            layoutControlItem49.Name = "layoutControlItem49";
            layoutControlItem49.Size = new System.Drawing.Size(547, 17);
            layoutControlItem49.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem49.TextVisible = false;
            // 
            // layoutControlItem47
            // 
            layoutControlItem47.Control = this.textBoxHeight;
            layoutControlItem47.Location = new System.Drawing.Point(285, 26);
            layoutControlItem47.Name = "layoutControlItem47";
            layoutControlItem47.Size = new System.Drawing.Size(262, 24);
            layoutControlItem47.Text = "replacement height [NHN m]";
            layoutControlItem47.TextSize = new System.Drawing.Size(157, 13);
            // 
            // layoutControlItem48
            // 
            layoutControlItem48.Control = this.checkBoxAtManhole;
            layoutControlItem48.Location = new System.Drawing.Point(285, 0);
            layoutControlItem48.Name = "layoutControlItem48";
            layoutControlItem48.Size = new System.Drawing.Size(262, 26);
            layoutControlItem48.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem48.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            layoutControlItem10.Control = this.cBConnHeight;
            layoutControlItem10.Location = new System.Drawing.Point(0, 26);
            layoutControlItem10.Name = "layoutControlItem10";
            layoutControlItem10.Size = new System.Drawing.Size(285, 24);
            layoutControlItem10.Text = "Elevation:";
            layoutControlItem10.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem10.TextSize = new System.Drawing.Size(75, 13);
            layoutControlItem10.TextToControlDistance = 5;
            // 
            // layoutControlItem21
            // 
            layoutControlItem21.Control = this.simpleButtonPickStation;
            layoutControlItem21.Location = new System.Drawing.Point(261, 0);
            layoutControlItem21.Name = "layoutControlItem21";
            layoutControlItem21.Size = new System.Drawing.Size(24, 26);
            layoutControlItem21.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem21.TextVisible = false;
            // 
            // layoutControlItem39
            // 
            layoutControlItem39.Control = this.checkEditTopSoilState;
            layoutControlItem39.Location = new System.Drawing.Point(285, 50);
            layoutControlItem39.Name = "layoutControlItem39";
            layoutControlItem39.Size = new System.Drawing.Size(262, 26);
            layoutControlItem39.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem39.TextVisible = false;
            // 
            // layoutControlItem63
            // 
            layoutControlItem63.Control = this.butInfo;
            layoutControlItem63.Location = new System.Drawing.Point(0, 50);
            layoutControlItem63.Name = "lCIButInfo";
            layoutControlItem63.Size = new System.Drawing.Size(142, 26);
            layoutControlItem63.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem63.TextVisible = false;
            // 
            // layoutControlItem71
            // 
            layoutControlItem71.Control = this.butChangeLink;
            layoutControlItem71.Location = new System.Drawing.Point(142, 50);
            layoutControlItem71.Name = "lCIButChangeLink";
            layoutControlItem71.Size = new System.Drawing.Size(143, 26);
            layoutControlItem71.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem71.TextVisible = false;
            // 
            // layoutControlGroup6
            // 
            layoutControlGroup6.CaptionImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("layoutControlGroup6.CaptionImageOptions.Image")));
            layoutControlGroup6.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            layoutControlItemConstruction,
            layoutControlItem24});
            layoutControlGroup6.Location = new System.Drawing.Point(0, 124);
            layoutControlGroup6.Name = "layoutControlGroup6";
            layoutControlGroup6.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlGroup6.Size = new System.Drawing.Size(557, 305);
            layoutControlGroup6.Text = "Pipe/Direction";
            // 
            // layoutControlItemConstruction
            // 
            layoutControlItemConstruction.Control = this.xtraTabControlNextPoints;
            layoutControlItemConstruction.Location = new System.Drawing.Point(0, 0);
            layoutControlItemConstruction.MinSize = new System.Drawing.Size(114, 24);
            layoutControlItemConstruction.Name = "layoutControlItemConstruction";
            layoutControlItemConstruction.Padding = new DevExpress.XtraLayout.Utils.Padding(12, 2, 2, 2);
            layoutControlItemConstruction.Size = new System.Drawing.Size(551, 252);
            layoutControlItemConstruction.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItemConstruction.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItemConstruction.TextVisible = false;
            // 
            // layoutControlItem24
            // 
            layoutControlItem24.Control = this.checkEditEndPoint;
            layoutControlItem24.Location = new System.Drawing.Point(0, 252);
            layoutControlItem24.Name = "layoutControlItem24";
            layoutControlItem24.Size = new System.Drawing.Size(551, 26);
            layoutControlItem24.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem24.TextVisible = false;
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.layoutControl5);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(557, 429);
            this.xtraTabPage2.Text = "Line of Direction";
            // 
            // layoutControl5
            // 
            this.layoutControl5.Controls.Add(this.checkEditWinkel45);
            this.layoutControl5.Controls.Add(this.checkEditWinkel90);
            this.layoutControl5.Controls.Add(this.textEditPipe2);
            this.layoutControl5.Controls.Add(this.textEditSoil2);
            this.layoutControl5.Controls.Add(this.butCreatePerpend);
            this.layoutControl5.Controls.Add(this.pictureEditVersatz);
            this.layoutControl5.Controls.Add(this.butPickEndPerpend);
            this.layoutControl5.Controls.Add(this.textEditPerpSlope);
            this.layoutControl5.Controls.Add(this.textBoxOffsetPerp);
            this.layoutControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl5.Location = new System.Drawing.Point(0, 0);
            this.layoutControl5.Name = "layoutControl5";
            this.layoutControl5.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(883, 233, 524, 350);
            this.layoutControl5.Root = this.layoutControlGroup9;
            this.layoutControl5.Size = new System.Drawing.Size(557, 429);
            this.layoutControl5.TabIndex = 0;
            this.layoutControl5.Text = "layoutControl5";
            // 
            // checkEditWinkel45
            // 
            this.checkEditWinkel45.Location = new System.Drawing.Point(280, 112);
            this.checkEditWinkel45.Name = "checkEditWinkel45";
            this.checkEditWinkel45.Properties.Caption = "align axis to 45°";
            this.checkEditWinkel45.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgRadioButton5;
            this.checkEditWinkel45.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkEditWinkel45.Properties.RadioGroupIndex = 0;
            this.checkEditWinkel45.Size = new System.Drawing.Size(255, 22);
            this.checkEditWinkel45.StyleController = this.layoutControl5;
            this.checkEditWinkel45.TabIndex = 10;
            this.checkEditWinkel45.TabStop = false;
            // 
            // checkEditWinkel90
            // 
            this.checkEditWinkel90.EditValue = true;
            this.checkEditWinkel90.Location = new System.Drawing.Point(22, 112);
            this.checkEditWinkel90.Name = "checkEditWinkel90";
            this.checkEditWinkel90.Properties.Caption = "align axis to 90°";
            this.checkEditWinkel90.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgRadioButton5;
            this.checkEditWinkel90.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkEditWinkel90.Properties.RadioGroupIndex = 0;
            this.checkEditWinkel90.Size = new System.Drawing.Size(254, 22);
            this.checkEditWinkel90.StyleController = this.layoutControl5;
            this.checkEditWinkel90.TabIndex = 9;
            // 
            // textEditPipe2
            // 
            this.textEditPipe2.Enabled = false;
            this.textEditPipe2.Location = new System.Drawing.Point(356, 31);
            this.textEditPipe2.Name = "textEditPipe2";
            this.textEditPipe2.Size = new System.Drawing.Size(167, 20);
            this.textEditPipe2.StyleController = this.layoutControl5;
            this.textEditPipe2.TabIndex = 2;
            // 
            // textEditSoil2
            // 
            this.textEditSoil2.Enabled = false;
            this.textEditSoil2.Location = new System.Drawing.Point(85, 31);
            this.textEditSoil2.Name = "textEditSoil2";
            this.textEditSoil2.Size = new System.Drawing.Size(192, 20);
            this.textEditSoil2.StyleController = this.layoutControl5;
            this.textEditSoil2.TabIndex = 0;
            // 
            // butCreatePerpend
            // 
            this.butCreatePerpend.Location = new System.Drawing.Point(10, 150);
            this.butCreatePerpend.Name = "butCreatePerpend";
            this.butCreatePerpend.Size = new System.Drawing.Size(537, 22);
            this.butCreatePerpend.StyleController = this.layoutControl5;
            this.butCreatePerpend.TabIndex = 8;
            this.butCreatePerpend.Text = "Create";
            this.butCreatePerpend.Click += new System.EventHandler(this.butCreatePerpend_Click);
            // 
            // pictureEditVersatz
            // 
            this.pictureEditVersatz.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureEditVersatz.EditValue = resources.GetObject("pictureEditVersatz.EditValue");
            this.pictureEditVersatz.Location = new System.Drawing.Point(10, 194);
            this.pictureEditVersatz.Name = "pictureEditVersatz";
            this.pictureEditVersatz.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEditVersatz.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pictureEditVersatz.Size = new System.Drawing.Size(537, 225);
            this.pictureEditVersatz.StyleController = this.layoutControl5;
            this.pictureEditVersatz.TabIndex = 1;
            // 
            // butPickEndPerpend
            // 
            this.butPickEndPerpend.Location = new System.Drawing.Point(527, 31);
            this.butPickEndPerpend.Name = "butPickEndPerpend";
            this.butPickEndPerpend.Size = new System.Drawing.Size(20, 20);
            this.butPickEndPerpend.StyleController = this.layoutControl5;
            this.butPickEndPerpend.TabIndex = 3;
            this.butPickEndPerpend.Click += new System.EventHandler(this.butPickEndPerpend_Click);
            // 
            // textEditPerpSlope
            // 
            this.textEditPerpSlope.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.textEditPerpSlope.Location = new System.Drawing.Point(356, 55);
            this.textEditPerpSlope.Name = "textEditPerpSlope";
            this.textEditPerpSlope.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.textEditPerpSlope.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.textEditPerpSlope.Properties.Mask.EditMask = "P2";
            this.textEditPerpSlope.Size = new System.Drawing.Size(191, 20);
            toolTipTitleItem5.Text = "Fall in °/00";
            this.textEditPerpSlope.SuperTip = superToolTip2;
            this.textEditPerpSlope.StyleController = this.layoutControl5;
            this.textEditPerpSlope.TabIndex = 6;
            toolTipItem5.LeftIndent = 6;
            toolTipItem5.Text = "1.000 ‰ = 1 m over 1 km";
            superToolTip2.Items.Add(toolTipTitleItem5);
            superToolTip2.Items.Add(toolTipItem5);
            // 
            // textBoxOffsetPerp
            // 
            this.textBoxOffsetPerp.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.textBoxOffsetPerp.Location = new System.Drawing.Point(85, 55);
            this.textBoxOffsetPerp.Name = "textBoxOffsetPerp";
            this.textBoxOffsetPerp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.textBoxOffsetPerp.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.textBoxOffsetPerp.Properties.Mask.EditMask = "F2";
            this.textBoxOffsetPerp.Size = new System.Drawing.Size(192, 20);
            this.textBoxOffsetPerp.StyleController = this.layoutControl5;
            this.textBoxOffsetPerp.TabIndex = 5;
            // 
            // layoutControlGroup9
            // 
            this.layoutControlGroup9.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup9.GroupBordersVisible = false;
            this.layoutControlGroup9.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup16});
            this.layoutControlGroup9.Name = "Root";
            this.layoutControlGroup9.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlGroup9.Size = new System.Drawing.Size(557, 429);
            this.layoutControlGroup9.TextVisible = false;
            // 
            // layoutControlGroup16
            // 
            this.layoutControlGroup16.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem64,
            this.layoutControlItem65,
            this.layoutControlItem60,
            this.layoutControlItem70,
            this.layoutControlItem75,
            this.layoutControlItem50,
            this.layoutControlItem66,
            this.emptySpaceItem3,
            this.layoutControlGroup5});
            this.layoutControlGroup16.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup16.Name = "layoutControlGroup16";
            this.layoutControlGroup16.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.layoutControlGroup16.Size = new System.Drawing.Size(555, 427);
            this.layoutControlGroup16.Text = "layoutControlGroup16";
            // 
            // layoutControlItem64
            // 
            this.layoutControlItem64.Control = this.textBoxOffsetPerp;
            this.layoutControlItem64.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem64.Name = "layoutControlItem64";
            this.layoutControlItem64.Size = new System.Drawing.Size(271, 24);
            this.layoutControlItem64.Text = "replacement height [NHN m]";
            this.layoutControlItem64.TextSize = new System.Drawing.Size(63, 13);
            // 
            // layoutControlItem65
            // 
            this.layoutControlItem65.Control = this.pictureEditVersatz;
            this.layoutControlItem65.Location = new System.Drawing.Point(0, 163);
            this.layoutControlItem65.MinSize = new System.Drawing.Size(24, 24);
            this.layoutControlItem65.Name = "layoutControlItem65";
            this.layoutControlItem65.Size = new System.Drawing.Size(541, 229);
            this.layoutControlItem65.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem65.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem65.TextVisible = false;
            // 
            // layoutControlItem60
            // 
            this.layoutControlItem60.Control = this.textEditSoil2;
            this.layoutControlItem60.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem60.Name = "layoutControlItem60";
            this.layoutControlItem60.Size = new System.Drawing.Size(271, 24);
            this.layoutControlItem60.Text = "Pipe:";
            this.layoutControlItem60.TextSize = new System.Drawing.Size(63, 13);
            // 
            // layoutControlItem70
            // 
            this.layoutControlItem70.Control = this.textEditPipe2;
            this.layoutControlItem70.Location = new System.Drawing.Point(271, 0);
            this.layoutControlItem70.Name = "layoutControlItem70";
            this.layoutControlItem70.Size = new System.Drawing.Size(246, 24);
            this.layoutControlItem70.Text = "Object ID:";
            this.layoutControlItem70.TextSize = new System.Drawing.Size(63, 13);
            // 
            // layoutControlItem75
            // 
            this.layoutControlItem75.Control = this.textEditPerpSlope;
            this.layoutControlItem75.Location = new System.Drawing.Point(271, 24);
            this.layoutControlItem75.Name = "layoutControlItem75";
            this.layoutControlItem75.Size = new System.Drawing.Size(270, 24);
            this.layoutControlItem75.Text = "Slope:";
            this.layoutControlItem75.TextSize = new System.Drawing.Size(63, 13);
            // 
            // layoutControlItem50
            // 
            this.layoutControlItem50.Control = this.butPickEndPerpend;
            this.layoutControlItem50.Location = new System.Drawing.Point(517, 0);
            this.layoutControlItem50.MaxSize = new System.Drawing.Size(24, 24);
            this.layoutControlItem50.MinSize = new System.Drawing.Size(24, 24);
            this.layoutControlItem50.Name = "layoutControlItem50";
            this.layoutControlItem50.Size = new System.Drawing.Size(24, 24);
            this.layoutControlItem50.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem50.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem50.TextVisible = false;
            // 
            // layoutControlItem66
            // 
            this.layoutControlItem66.Control = this.butCreatePerpend;
            this.layoutControlItem66.Location = new System.Drawing.Point(0, 119);
            this.layoutControlItem66.Name = "layoutControlItem66";
            this.layoutControlItem66.Size = new System.Drawing.Size(541, 26);
            this.layoutControlItem66.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem66.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(0, 145);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(541, 18);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroup5
            // 
            this.layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem58,
            this.layoutControlItem59});
            this.layoutControlGroup5.Location = new System.Drawing.Point(0, 48);
            this.layoutControlGroup5.Name = "LayoutControlGroup5";
            this.layoutControlGroup5.Size = new System.Drawing.Size(541, 71);
            this.layoutControlGroup5.Text = "Direction";
            // 
            // layoutControlItem58
            // 
            this.layoutControlItem58.Control = this.checkEditWinkel90;
            this.layoutControlItem58.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem58.Name = "layoutControlItem58";
            this.layoutControlItem58.Size = new System.Drawing.Size(258, 26);
            this.layoutControlItem58.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem58.TextVisible = false;
            // 
            // layoutControlItem59
            // 
            this.layoutControlItem59.Control = this.checkEditWinkel45;
            this.layoutControlItem59.Location = new System.Drawing.Point(258, 0);
            this.layoutControlItem59.Name = "layoutControlItem59";
            this.layoutControlItem59.Size = new System.Drawing.Size(259, 26);
            this.layoutControlItem59.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem59.TextVisible = false;
            // 
            // tabNavigationPageProfile
            // 
            this.tabNavigationPageProfile.Caption = "Longitudinal Section";
            this.tabNavigationPageProfile.Controls.Add(this.layoutControl7);
            this.tabNavigationPageProfile.Name = "tabNavigationPageProfile";
            this.tabNavigationPageProfile.Size = new System.Drawing.Size(559, 454);
            // 
            // layoutControl7
            // 
            this.layoutControl7.Controls.Add(this.checkEditElevOptionsGefälle);
            this.layoutControl7.Controls.Add(this.checkEditElevOptionsAbsolut);
            this.layoutControl7.Controls.Add(this.butDXF);
            this.layoutControl7.Controls.Add(this.butRefreshGrafic);
            this.layoutControl7.Controls.Add(this.butCalc);
            this.layoutControl7.Controls.Add(this.graphicControl2D1);
            this.layoutControl7.Controls.Add(this.sBZoom);
            this.layoutControl7.Controls.Add(this.butAddElev);
            this.layoutControl7.Controls.Add(this.textBoxElevHeight);
            this.layoutControl7.Controls.Add(this.textBoxElevStat);
            this.layoutControl7.Controls.Add(this.textEditEndElev);
            this.layoutControl7.Controls.Add(this.textEditStartElev);
            this.layoutControl7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl7.Location = new System.Drawing.Point(0, 0);
            this.layoutControl7.Name = "layoutControl7";
            this.layoutControl7.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(844, 226, 650, 400);
            this.layoutControl7.Root = this.layoutControlGroup17;
            this.layoutControl7.Size = new System.Drawing.Size(559, 454);
            this.layoutControl7.TabIndex = 0;
            this.layoutControl7.Text = "layoutControl7";
            // 
            // checkEditElevOptionsGefälle
            // 
            this.checkEditElevOptionsGefälle.Location = new System.Drawing.Point(281, 83);
            this.checkEditElevOptionsGefälle.Name = "checkEditElevOptionsGefälle";
            this.checkEditElevOptionsGefälle.Properties.Caption = "Slope %";
            this.checkEditElevOptionsGefälle.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgRadioButton5;
            this.checkEditElevOptionsGefälle.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkEditElevOptionsGefälle.Properties.RadioGroupIndex = 1;
            this.checkEditElevOptionsGefälle.Size = new System.Drawing.Size(264, 22);
            this.checkEditElevOptionsGefälle.StyleController = this.layoutControl7;
            this.checkEditElevOptionsGefälle.TabIndex = 19;
            this.checkEditElevOptionsGefälle.TabStop = false;
            // 
            // checkEditElevOptionsAbsolut
            // 
            this.checkEditElevOptionsAbsolut.EditValue = true;
            this.checkEditElevOptionsAbsolut.Location = new System.Drawing.Point(14, 83);
            this.checkEditElevOptionsAbsolut.Name = "checkEditElevOptionsAbsolut";
            this.checkEditElevOptionsAbsolut.Properties.Caption = "Absolute elevation from NHN";
            this.checkEditElevOptionsAbsolut.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgRadioButton5;
            this.checkEditElevOptionsAbsolut.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkEditElevOptionsAbsolut.Properties.RadioGroupIndex = 1;
            this.checkEditElevOptionsAbsolut.Size = new System.Drawing.Size(263, 22);
            this.checkEditElevOptionsAbsolut.StyleController = this.layoutControl7;
            this.checkEditElevOptionsAbsolut.TabIndex = 18;
            this.checkEditElevOptionsAbsolut.CheckedChanged += new System.EventHandler(this.checkEditElevOptionsAbsolut_CheckedChanged);
            // 
            // butDXF
            // 
            this.butDXF.Location = new System.Drawing.Point(282, 147);
            this.butDXF.Name = "butDXF";
            this.butDXF.Size = new System.Drawing.Size(139, 22);
            this.butDXF.StyleController = this.layoutControl7;
            toolTipTitleItem6.Text = "Export as DXF";
            toolTipItem6.Text = "Exports the current longitudinal section in DXF file format.";
            superToolTip3.Items.Add(toolTipTitleItem6);
            superToolTip3.Items.Add(toolTipItem6);
            this.butDXF.SuperTip = superToolTip3;
            this.butDXF.TabIndex = 17;
            this.butDXF.Text = "DXF";
            this.butDXF.Click += new System.EventHandler(this.butDXF_Click);
            // 
            // butRefreshGrafic
            // 
            this.butRefreshGrafic.Location = new System.Drawing.Point(155, 147);
            this.butRefreshGrafic.Name = "butRefreshGrafic";
            this.butRefreshGrafic.Size = new System.Drawing.Size(123, 22);
            this.butRefreshGrafic.StyleController = this.layoutControl7;
            this.butRefreshGrafic.TabIndex = 16;
            this.butRefreshGrafic.Text = "Refresh Diagramm";
            this.butRefreshGrafic.Click += new System.EventHandler(this.butRefreshGrafic_Click);
            // 
            // butCalc
            // 
            this.butCalc.Location = new System.Drawing.Point(425, 147);
            this.butCalc.Name = "butCalc";
            this.butCalc.Size = new System.Drawing.Size(132, 22);
            this.butCalc.StyleController = this.layoutControl7;
            this.butCalc.TabIndex = 15;
            this.butCalc.Text = "Calculate Heights";
            this.butCalc.Click += new System.EventHandler(this.butCalc_Click);
            // 
            // graphicControl2D1
            // 
            this.graphicControl2D1.Location = new System.Drawing.Point(2, 173);
            this.graphicControl2D1.Name = "graphicControl2D1";
            this.graphicControl2D1.Size = new System.Drawing.Size(555, 279);
            this.graphicControl2D1.TabIndex = 14;
            // 
            // sBZoom
            // 
            this.sBZoom.Location = new System.Drawing.Point(2, 147);
            this.sBZoom.Name = "sBZoom";
            this.sBZoom.Size = new System.Drawing.Size(149, 22);
            this.sBZoom.StyleController = this.layoutControl7;
            this.sBZoom.TabIndex = 13;
            this.sBZoom.Text = "Zoom reset";
            this.sBZoom.Click += new System.EventHandler(this.sBZoom_Click);
            // 
            // butAddElev
            // 
            this.butAddElev.Location = new System.Drawing.Point(2, 121);
            this.butAddElev.Name = "butAddElev";
            this.butAddElev.Size = new System.Drawing.Size(555, 22);
            this.butAddElev.StyleController = this.layoutControl7;
            this.butAddElev.TabIndex = 10;
            this.butAddElev.Text = "Add";
            this.butAddElev.Click += new System.EventHandler(this.butAddElev_Click);
            // 
            // textBoxElevHeight
            // 
            this.textBoxElevHeight.Location = new System.Drawing.Point(397, 26);
            this.textBoxElevHeight.Name = "textBoxElevHeight";
            this.textBoxElevHeight.Size = new System.Drawing.Size(160, 20);
            this.textBoxElevHeight.StyleController = this.layoutControl7;
            this.textBoxElevHeight.TabIndex = 7;
            // 
            // textBoxElevStat
            // 
            this.textBoxElevStat.Location = new System.Drawing.Point(117, 26);
            this.textBoxElevStat.Name = "textBoxElevStat";
            this.textBoxElevStat.Size = new System.Drawing.Size(161, 20);
            this.textBoxElevStat.StyleController = this.layoutControl7;
            this.textBoxElevStat.TabIndex = 6;
            // 
            // textEditEndElev
            // 
            this.textEditEndElev.Enabled = false;
            this.textEditEndElev.Location = new System.Drawing.Point(397, 2);
            this.textEditEndElev.Name = "textEditEndElev";
            this.textEditEndElev.Size = new System.Drawing.Size(160, 20);
            this.textEditEndElev.StyleController = this.layoutControl7;
            this.textEditEndElev.TabIndex = 5;
            // 
            // textEditStartElev
            // 
            this.textEditStartElev.Enabled = false;
            this.textEditStartElev.Location = new System.Drawing.Point(117, 2);
            this.textEditStartElev.Name = "textEditStartElev";
            this.textEditStartElev.Size = new System.Drawing.Size(161, 20);
            this.textEditStartElev.StyleController = this.layoutControl7;
            this.textEditStartElev.TabIndex = 4;
            // 
            // layoutControlGroup17
            // 
            this.layoutControlGroup17.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup17.GroupBordersVisible = false;
            this.layoutControlGroup17.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem68,
            this.layoutControlItem67,
            this.layoutControlItem69,
            this.lciHeightsOptions,
            this.layoutControlItem77,
            this.layoutControlItem14,
            this.layoutControlItem41,
            this.layoutControlItem44,
            this.layoutControlItem54,
            this.layoutControlGroup7,
            this.layoutControlItem73});
            this.layoutControlGroup17.Name = "Root";
            this.layoutControlGroup17.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup17.Size = new System.Drawing.Size(559, 454);
            this.layoutControlGroup17.TextVisible = false;
            // 
            // layoutControlItem68
            // 
            this.layoutControlItem68.Control = this.textEditEndElev;
            this.layoutControlItem68.Location = new System.Drawing.Point(280, 0);
            this.layoutControlItem68.Name = "layoutControlItem68";
            this.layoutControlItem68.Size = new System.Drawing.Size(279, 24);
            this.layoutControlItem68.Text = "Elevation of Pipe End";
            this.layoutControlItem68.TextSize = new System.Drawing.Size(103, 13);
            // 
            // layoutControlItem67
            // 
            this.layoutControlItem67.Control = this.textEditStartElev;
            this.layoutControlItem67.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem67.Name = "layoutControlItem67";
            this.layoutControlItem67.Size = new System.Drawing.Size(280, 24);
            this.layoutControlItem67.Text = "Elevation of Pipe Start";
            this.layoutControlItem67.TextSize = new System.Drawing.Size(103, 13);
            // 
            // layoutControlItem69
            // 
            this.layoutControlItem69.Control = this.textBoxElevStat;
            this.layoutControlItem69.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem69.Name = "layoutControlItem69";
            this.layoutControlItem69.Size = new System.Drawing.Size(280, 24);
            this.layoutControlItem69.Text = "Station:";
            this.layoutControlItem69.TextSize = new System.Drawing.Size(103, 13);
            // 
            // lciHeightsOptions
            // 
            this.lciHeightsOptions.Control = this.textBoxElevHeight;
            this.lciHeightsOptions.Location = new System.Drawing.Point(280, 24);
            this.lciHeightsOptions.Name = "lciHeightsOptions";
            this.lciHeightsOptions.Size = new System.Drawing.Size(279, 24);
            this.lciHeightsOptions.Text = "Elevation:";
            this.lciHeightsOptions.TextSize = new System.Drawing.Size(103, 13);
            // 
            // layoutControlItem77
            // 
            this.layoutControlItem77.Control = this.sBZoom;
            this.layoutControlItem77.Location = new System.Drawing.Point(0, 145);
            this.layoutControlItem77.Name = "layoutControlItem77";
            this.layoutControlItem77.Size = new System.Drawing.Size(153, 26);
            this.layoutControlItem77.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem77.TextVisible = false;
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.graphicControl2D1;
            this.layoutControlItem14.Location = new System.Drawing.Point(0, 171);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(559, 283);
            this.layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem14.TextVisible = false;
            // 
            // layoutControlItem41
            // 
            this.layoutControlItem41.Control = this.butCalc;
            this.layoutControlItem41.Location = new System.Drawing.Point(423, 145);
            this.layoutControlItem41.Name = "layoutControlItem41";
            this.layoutControlItem41.Size = new System.Drawing.Size(136, 26);
            this.layoutControlItem41.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem41.TextVisible = false;
            // 
            // layoutControlItem44
            // 
            this.layoutControlItem44.Control = this.butRefreshGrafic;
            this.layoutControlItem44.Location = new System.Drawing.Point(153, 145);
            this.layoutControlItem44.Name = "layoutControlItem44";
            this.layoutControlItem44.Size = new System.Drawing.Size(127, 26);
            this.layoutControlItem44.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem44.TextVisible = false;
            // 
            // layoutControlItem54
            // 
            this.layoutControlItem54.Control = this.butDXF;
            this.layoutControlItem54.Location = new System.Drawing.Point(280, 145);
            this.layoutControlItem54.Name = "layoutControlItem54";
            this.layoutControlItem54.Size = new System.Drawing.Size(143, 26);
            this.layoutControlItem54.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem54.TextVisible = false;
            // 
            // layoutControlGroup7
            // 
            this.layoutControlGroup7.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem61,
            this.layoutControlItem62});
            this.layoutControlGroup7.Location = new System.Drawing.Point(0, 48);
            this.layoutControlGroup7.Name = "layoutControlGroup7";
            this.layoutControlGroup7.Size = new System.Drawing.Size(559, 71);
            this.layoutControlGroup7.Text = "Elevation Options";
            // 
            // layoutControlItem61
            // 
            this.layoutControlItem61.Control = this.checkEditElevOptionsAbsolut;
            this.layoutControlItem61.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem61.Name = "layoutControlItem61";
            this.layoutControlItem61.Size = new System.Drawing.Size(267, 26);
            this.layoutControlItem61.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem61.TextVisible = false;
            // 
            // layoutControlItem62
            // 
            this.layoutControlItem62.Control = this.checkEditElevOptionsGefälle;
            this.layoutControlItem62.Location = new System.Drawing.Point(267, 0);
            this.layoutControlItem62.Name = "layoutControlItem62";
            this.layoutControlItem62.Size = new System.Drawing.Size(268, 26);
            this.layoutControlItem62.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem62.TextVisible = false;
            // 
            // layoutControlItem73
            // 
            this.layoutControlItem73.Control = this.butAddElev;
            this.layoutControlItem73.Location = new System.Drawing.Point(0, 119);
            this.layoutControlItem73.Name = "layoutControlItem73";
		}
	}
}
