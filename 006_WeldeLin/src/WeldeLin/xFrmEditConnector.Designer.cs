namespace WeldeLin {
    public sealed partial class xFrmEditConnector : DevExpress.XtraEditors.XtraForm {
        void InitializeComponentPart3() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xFrmEditConnector));
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem16 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem17 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions buttonImageOptions9 = new DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions();
            DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem18 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions buttonImageOptions10 = new DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions();
            DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem19 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip9 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem4 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem20 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip10 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem5 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem21 = new DevExpress.Utils.ToolTipItem();

            ((DevExpress.XtraLayout.Utils.BaseItemCollection)this.layoutControlGroup13.Items).AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem52,
            this.layoutControlItem57});
            this.layoutControlGroup13.Location = new System.Drawing.Point(0, 426);
            this.layoutControlGroup13.Name = "lgpDragging";
            this.layoutControlGroup13.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup13.Size = new System.Drawing.Size(538, 57);
            this.layoutControlGroup13.Text = "Beginnen neu konstruieren";
            // 
            // layoutControlItem52
            // 
            this.layoutControlItem52.Control = this.cbTextEndeDragging;
            this.layoutControlItem52.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem52.Name = "layoutControlItem52";
            this.layoutControlItem52.Size = new System.Drawing.Size(269, 26);
            this.layoutControlItem52.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem52.TextVisible = false;
            // 
            // layoutControlItem57
            // 
            this.layoutControlItem57.Control = this.checkEditSetFormSt;
            this.layoutControlItem57.Location = new System.Drawing.Point(269, 0);
            this.layoutControlItem57.Name = "layoutControlItem57";
            this.layoutControlItem57.Size = new System.Drawing.Size(259, 26);
            this.layoutControlItem57.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem57.TextVisible = false;
            // 
            // tabNavigationPageFloor
            // 
            this.tabNavigationPageFloor.Caption = "Schachtbodendetail";
            this.tabNavigationPageFloor.Controls.Add(this.xtraTabConstrDirection);
            this.tabNavigationPageFloor.Name = "tabNavigationPageFloor";
            this.tabNavigationPageFloor.PageText = "Schachtbodendetail";
            this.tabNavigationPageFloor.Size = new System.Drawing.Size(559, 454);
            // 
            // xtraTabConstrDirection
            // 
            this.xtraTabConstrDirection.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.xtraTabConstrDirection.Appearance.Options.UseBackColor = true;
            this.xtraTabConstrDirection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabConstrDirection.Location = new System.Drawing.Point(0, 0);
            this.xtraTabConstrDirection.Name = "xtraTabConstrDirection";
            this.xtraTabConstrDirection.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabConstrDirection.Size = new System.Drawing.Size(559, 454);
            this.xtraTabConstrDirection.TabIndex = 1;
            this.xtraTabConstrDirection.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.layoutControl2);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(557, 429);
            this.xtraTabPage1.Text = "Eigenschaften";
            // 
            // layoutControl2
            // 
            this.layoutControl2.AllowCustomization = false;
            this.layoutControl2.Controls.Add(this.butChangeLink);
            this.layoutControl2.Controls.Add(this.butInfo);
            this.layoutControl2.Controls.Add(this.checkEditTopSoilState);
            this.layoutControl2.Controls.Add(this.simpleButtonPickStation);
            this.layoutControl2.Controls.Add(this.xtraTabControlNextPoints);
            this.layoutControl2.Controls.Add(this.checkBoxAtManhole);
            this.layoutControl2.Controls.Add(this.textBoxHeight);
            this.layoutControl2.Controls.Add(this.cBConnHeight);
            this.layoutControl2.Controls.Add(this.checkEditEndPoint);
            this.layoutControl2.Controls.Add(this.labelSH);
            this.layoutControl2.Controls.Add(this.textBoxStation);
            this.layoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl2.Location = new System.Drawing.Point(0, 0);
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(929, 181, 621, 521);
            this.layoutControl2.Root = this.layoutControlGroup2;
            this.layoutControl2.Size = new System.Drawing.Size(557, 429);
            this.layoutControl2.TabIndex = 0;
            this.layoutControl2.Text = "layoutControl2";
            // 
            // butChangeLink
            // 
            this.butChangeLink.Location = new System.Drawing.Point(149, 78);
            this.butChangeLink.Name = "butChangeLink";
            this.butChangeLink.Size = new System.Drawing.Size(139, 22);
            this.butChangeLink.StyleController = this.layoutControl2;
            toolTipItem16.Text = "Richtung des Anschlusspunktes ändern";
            superToolTip5.Items.Add(toolTipItem16);
            this.butChangeLink.SuperTip = superToolTip5;
            this.butChangeLink.TabIndex = 19;
            this.butChangeLink.Text = "Anschlusspunkt umhängen";
            this.butChangeLink.Click += new System.EventHandler(this.butChangeLink_Click);
            // 
            // butInfo
            // 
            this.butInfo.Location = new System.Drawing.Point(7, 78);
            this.butInfo.Name = "butInfo";
            this.butInfo.Size = new System.Drawing.Size(138, 22);
            this.butInfo.StyleController = this.layoutControl2;
            toolTipItem17.Text = "Der Anschlusspunkt und der Fußpunkt liegen zu eng beieinander";
            superToolTip6.Items.Add(toolTipItem17);
            this.butInfo.SuperTip = superToolTip6;
            this.butInfo.TabIndex = 18;
            this.butInfo.Text = "TLR änderbar";
            this.butInfo.Click += new System.EventHandler(this.butInfo_Click);
            // 
            // checkEditTopSoilState
            // 
            this.checkEditTopSoilState.Location = new System.Drawing.Point(292, 78);
            this.checkEditTopSoilState.Name = "checkEditTopSoilState";
            this.checkEditTopSoilState.Properties.Caption = "Deckelstand";
            this.checkEditTopSoilState.Properties.CheckBoxOptions.Style = ((DevExpress.XtraEditors.Controls.CheckBoxStyle)(14));
            this.checkEditTopSoilState.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkEditTopSoilState.Size = new System.Drawing.Size(258, 22);
            this.checkEditTopSoilState.StyleController = this.layoutControl2;
            this.checkEditTopSoilState.TabIndex = 17;
            this.checkEditTopSoilState.CheckedChanged += new System.EventHandler(this.checkEditTopSoilState_CheckedChanged);
            // 
            // simpleButtonPickStation
            // 
            this.simpleButtonPickStation.Location = new System.Drawing.Point(268, 28);
            this.simpleButtonPickStation.Name = "simpleButtonPickStation";
            this.simpleButtonPickStation.Size = new System.Drawing.Size(20, 20);
            this.simpleButtonPickStation.StyleController = this.layoutControl2;
            this.simpleButtonPickStation.TabIndex = 15;
            this.simpleButtonPickStation.Click += new System.EventHandler(this.simpleButtonPickStation_Click);
            // 
            // xtraTabControlNextPoints
            // 
            this.xtraTabControlNextPoints.Location = new System.Drawing.Point(15, 150);
            this.xtraTabControlNextPoints.Name = "xtraTabControlNextPoints";
            this.xtraTabControlNextPoints.SelectedTabPage = this.xtraTabPage3;
            this.xtraTabControlNextPoints.Size = new System.Drawing.Size(537, 248);
            this.xtraTabControlNextPoints.TabIndex = 14;
            this.xtraTabControlNextPoints.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage3,
            this.xtraTabPage4});
            this.xtraTabControlNextPoints.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControlNextPoints_SelectedPageChanged);
            // 
            // xtraTabPage3
            // 
            this.xtraTabPage3.Controls.Add(this.groupControl1);
            this.xtraTabPage3.Name = "xtraTabPage3";
            this.xtraTabPage3.Size = new System.Drawing.Size(535, 223);
            this.xtraTabPage3.Text = "Folgepunkt";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.layoutControl8);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.Location = new System.Drawing.Point(0, 0);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(535, 223);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "Bitte legen Sie \r\nden folgenden Kanalpunkt fest";
            // 
            // layoutControl8
            // 
            this.layoutControl8.Controls.Add(this.simpleButtonPickFolgepunkt);
            this.layoutControl8.Controls.Add(this.buttonEditRechtswert);
            this.layoutControl8.Controls.Add(this.buttonEditHochwert);
            this.layoutControl8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl8.Location = new System.Drawing.Point(2, 23);
            this.layoutControl8.Name = "layoutControl8";
            this.layoutControl8.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(835, 193, 650, 400);
            this.layoutControl8.Root = this.layoutControlGroup18;
            this.layoutControl8.Size = new System.Drawing.Size(531, 198);
            this.layoutControl8.TabIndex = 0;
            this.layoutControl8.Text = "layoutControl8";
            // 
            // simpleButtonPickFolgepunkt
            // 
            this.simpleButtonPickFolgepunkt.Location = new System.Drawing.Point(497, 12);
            this.simpleButtonPickFolgepunkt.Name = "simpleButtonPickFolgepunkt";
            this.simpleButtonPickFolgepunkt.Size = new System.Drawing.Size(22, 22);
            this.simpleButtonPickFolgepunkt.StyleController = this.layoutControl8;
            this.simpleButtonPickFolgepunkt.TabIndex = 6;
            this.simpleButtonPickFolgepunkt.Click += new System.EventHandler(this.simpleButtonPickFolgepunkt_Click);
            // 
            // buttonEditRechtswert
            // 
            this.buttonEditRechtswert.Enabled = false;
            this.buttonEditRechtswert.Location = new System.Drawing.Point(83, 12);
            this.buttonEditRechtswert.Name = "buttonEditRechtswert";
            this.buttonEditRechtswert.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.buttonEditRechtswert.Properties.Appearance.Options.UseBackColor = true;
            this.buttonEditRechtswert.Properties.Mask.EditMask = "F3";
            this.buttonEditRechtswert.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.buttonEditRechtswert.Size = new System.Drawing.Size(154, 20);
            this.buttonEditRechtswert.StyleController = this.layoutControl8;
            this.buttonEditRechtswert.TabIndex = 4;
            // 
            // buttonEditHochwert
            // 
            this.buttonEditHochwert.Enabled = false;
            this.buttonEditHochwert.Location = new System.Drawing.Point(312, 12);
            this.buttonEditHochwert.Name = "buttonEditHochwert";
            this.buttonEditHochwert.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.buttonEditHochwert.Properties.Appearance.Options.UseBackColor = true;
            this.buttonEditHochwert.Properties.Mask.EditMask = "F3";
            this.buttonEditHochwert.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.buttonEditHochwert.Size = new System.Drawing.Size(181, 20);
            this.buttonEditHochwert.StyleController = this.layoutControl8;
            this.buttonEditHochwert.TabIndex = 5;
            // 
            // layoutControlGroup18
            // 
            this.layoutControlGroup18.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup18.GroupBordersVisible = false;
            ((DevExpress.XtraLayout.Utils.BaseItemCollection)this.layoutControlGroup18.Items).AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem79,
            this.layoutControlItem81,
            this.layoutControlItem32,
            this.emptySpaceItem1});
            this.layoutControlGroup18.Name = "Root";
            this.layoutControlGroup18.Size = new System.Drawing.Size(531, 198);
            this.layoutControlGroup18.TextVisible = false;
            // 
            // layoutControlItem79
            // 
            this.layoutControlItem79.Control = this.buttonEditRechtswert;
            this.layoutControlItem79.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem79.MinSize = new System.Drawing.Size(125, 24);
            this.layoutControlItem79.Name = "layoutControlItem79";
            this.layoutControlItem79.Size = new System.Drawing.Size(229, 26);
            this.layoutControlItem79.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem79.Text = "Rechtswert";
            this.layoutControlItem79.TextSize = new System.Drawing.Size(59, 13);
            // 
            // layoutControlItem81
            // 
            this.layoutControlItem81.Control = this.buttonEditHochwert;
            this.layoutControlItem81.Location = new System.Drawing.Point(229, 0);
            this.layoutControlItem81.MinSize = new System.Drawing.Size(125, 24);
            this.layoutControlItem81.Name = "layoutControlItem81";
            this.layoutControlItem81.Size = new System.Drawing.Size(256, 26);
            this.layoutControlItem81.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem81.Text = "Hochwert";
            this.layoutControlItem81.TextSize = new System.Drawing.Size(59, 13);
            // 
            // layoutControlItem32
            // 
            this.layoutControlItem32.Control = this.simpleButtonPickFolgepunkt;
            this.layoutControlItem32.Location = new System.Drawing.Point(485, 0);
            this.layoutControlItem32.MaxSize = new System.Drawing.Size(26, 26);
            this.layoutControlItem32.MinSize = new System.Drawing.Size(26, 26);
            this.layoutControlItem32.Name = "layoutControlItem32";
            this.layoutControlItem32.Size = new System.Drawing.Size(26, 26);
            this.layoutControlItem32.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem32.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem32.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 26);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(511, 152);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // xtraTabPage4
            // 
            this.xtraTabPage4.Controls.Add(this.layoutControl9);
            this.xtraTabPage4.Name = "xtraTabPage4";
            this.xtraTabPage4.Size = new System.Drawing.Size(535, 223);
            this.xtraTabPage4.Text = "Konstruktionsmethode";
            // 
            // layoutControl9
            // 
            this.layoutControl9.AutoScroll = false;
            this.layoutControl9.Controls.Add(this.groupControlPointConstruction);
            this.layoutControl9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl9.Location = new System.Drawing.Point(0, 0);
            this.layoutControl9.Name = "layoutControl9";
            this.layoutControl9.Root = this.layoutControlGroup19;
            this.layoutControl9.Size = new System.Drawing.Size(535, 223);
            this.layoutControl9.TabIndex = 0;
            this.layoutControl9.Text = "layoutControl9";
            // 
            // groupControlPointConstruction
            // 
            this.groupControlPointConstruction.Controls.Add(this.layoutControl3);
            buttonImageOptions9.Image = ((System.Drawing.Image)(resources.GetObject("groupControlPointConstruction.CustomHeaderButtons")));
            toolTipTitleItem2.Text = "Konstruktionsmethode für Kanalpunkt \"offset\" bearbeiten\r\n";
            toolTipItem18.LeftIndent = 6;
            superToolTip7.Items.Add(toolTipTitleItem2);
            superToolTip7.Items.Add(toolTipItem18);
            buttonImageOptions10.Image = ((System.Drawing.Image)(resources.GetObject("groupControlPointConstruction.CustomHeaderButtons1")));
            toolTipTitleItem3.Text = "Konstruktionsmethode für Endpunkt Schacht bearbeiten";
            toolTipItem19.LeftIndent = 6;
            toolTipItem19.Text = "Leitet die Bearbeitung der Konstruktionsmethode für den Endpunkt Schacht ein";
            superToolTip8.Items.Add(toolTipTitleItem3);
            superToolTip8.Items.Add(toolTipItem19);
            this.groupControlPointConstruction.CustomHeaderButtons.AddRange(new DevExpress.XtraEditors.ButtonPanel.IBaseButton[] {
            new DevExpress.XtraEditors.ButtonsPanelControl.GroupBoxButton("kanalpunktOffset", true, buttonImageOptions9, DevExpress.XtraBars.Docking2010.ButtonStyle.CheckButton, "", -1, true, superToolTip7, true, true, true, null, 1),
            new DevExpress.XtraEditors.ButtonsPanelControl.GroupBoxButton("schacht", true, buttonImageOptions10, DevExpress.XtraBars.Docking2010.ButtonStyle.CheckButton, "", -1, true, superToolTip8, true, false, true, null, 1)});
            this.groupControlPointConstruction.CustomHeaderButtonsLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            this.groupControlPointConstruction.Location = new System.Drawing.Point(2, 2);
            this.groupControlPointConstruction.Name = "groupControlPointConstruction";
            this.groupControlPointConstruction.Size = new System.Drawing.Size(531, 219);
            this.groupControlPointConstruction.TabIndex = 4;
            this.groupControlPointConstruction.Text = "Bitte legen Sie den folgenden Kanalpunkt fest";
            this.groupControlPointConstruction.CustomButtonChecked += new DevExpress.XtraBars.Docking2010.BaseButtonEventHandler(this.groupControlPointConstruction_CustomButtonChecked);
            // 
            // layoutControl3
            // 
            this.layoutControl3.Controls.Add(this.texEditGelaendeHoehe);
            this.layoutControl3.Controls.Add(this.textBoxBottom);
            this.layoutControl3.Controls.Add(this.radioGroupConstrOptions);
            this.layoutControl3.Controls.Add(this.radioGroupHour);
            this.layoutControl3.Controls.Add(this.textBoxDist);
            this.layoutControl3.Controls.Add(this.textBoxOffset);
            this.layoutControl3.Controls.Add(this.textBoxAngle);
            this.layoutControl3.Controls.Add(this.buttonCreateByHour);
            this.layoutControl3.Controls.Add(this.textBoxLength2D);
            this.layoutControl3.Controls.Add(this.buttoCreateByOffset);
            this.layoutControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl3.Location = new System.Drawing.Point(2, 23);
            this.layoutControl3.Name = "layoutControl3";
            this.layoutControl3.Root = this.layoutControlGroup3;
            this.layoutControl3.Size = new System.Drawing.Size(527, 194);
            this.layoutControl3.TabIndex = 0;
            this.layoutControl3.Text = "layoutControl3";
            // 
            // texEditGelaendeHoehe
            // 
            this.texEditGelaendeHoehe.Location = new System.Drawing.Point(376, 162);
            this.texEditGelaendeHoehe.Name = "texEditGelaendeHoehe";
            this.texEditGelaendeHoehe.Size = new System.Drawing.Size(139, 20);
            this.texEditGelaendeHoehe.StyleController = this.layoutControl3;
            this.texEditGelaendeHoehe.TabIndex = 10;
            // 
            // textBoxBottom
            // 
            this.textBoxBottom.Location = new System.Drawing.Point(114, 162);
            this.textBoxBottom.Name = "textBoxBottom";
            this.textBoxBottom.Size = new System.Drawing.Size(156, 20);
            this.textBoxBottom.StyleController = this.layoutControl3;
            this.textBoxBottom.TabIndex = 9;
            this.textBoxBottom.EditValueChanged += new System.EventHandler(this.textBoxBottom_EditValueChanged);
            // 
            // radioGroupConstrOptions
            // 
            this.radioGroupConstrOptions.Location = new System.Drawing.Point(114, 106);
            this.radioGroupConstrOptions.Name = "radioGroupConstrOptions";
            this.radioGroupConstrOptions.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioGroupConstrOptions.Properties.Appearance.Options.UseBackColor = true;
            this.radioGroupConstrOptions.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioGroupConstrOptions.Properties.Columns = 4;
            this.radioGroupConstrOptions.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "D100"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "D300"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "SKG"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "DV")});
            this.radioGroupConstrOptions.Size = new System.Drawing.Size(401, 52);
            this.radioGroupConstrOptions.StyleController = this.layoutControl3;
            toolTipTitleItem4.Text = "Neuer Anschlusspunkt außerhalb von Kanal ausleeren ( nur für Max )";
            toolTipItem20.LeftIndent = 6;
            toolTipItem20.Text = "DV: linksseitig von der Erde \r\nD100: rechtsseitig von der Erde\r\nD300: rechtsseitig" +
    " von der Erde \r\nSKG: linksseitig von der Erde\r\n";
            superToolTip9.Items.Add(toolTipTitleItem4);
            superToolTip9.Items.Add(toolTipItem20);
            this.radioGroupConstrOptions.SuperTip = superToolTip9;
            this.radioGroupConstrOptions.TabIndex = 8;
            this.radioGroupConstrOptions.SelectedIndexChanged += new System.EventHandler(this.radioGroupHeight_SelectedIndexChanged);
            // 
            // radioGroupHour
            // 
            this.radioGroupHour.Location = new System.Drawing.Point(114, 64);
            this.radioGroupHour.Name = "radioGroupHour";
            this.radioGroupHour.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioGroupHour.Properties.Appearance.Options.UseBackColor = true;
            this.radioGroupHour.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioGroupHour.Properties.Columns = 3;
            this.radioGroupHour.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "im Uhrzeigersinn"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "gegen Uhrzeigersinn"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "beide")});
            this.radioGroupHour.Size = new System.Drawing.Size(401, 38);
            this.radioGroupHour.StyleController = this.layoutControl3;
            this.radioGroupHour.TabIndex = 7;
            // 
            // textBoxDist
            // 
            this.textBoxDist.Location = new System.Drawing.Point(114, 12);
            this.textBoxDist.Name = "textBoxDist";
            this.textBoxDist.Size = new System.Drawing.Size(156, 20);
            this.textBoxDist.StyleController = this.layoutControl3;
            this.textBoxDist.TabIndex = 0;
            // 
            // textBoxOffset
            // 
            this.textBoxOffset.Location = new System.Drawing.Point(376, 12);
            this.textBoxOffset.Name = "textBoxOffset";
            this.textBoxOffset.Size = new System.Drawing.Size(108, 20);
            this.textBoxOffset.StyleController = this.layoutControl3;
            this.textBoxOffset.TabIndex = 2;
            // 
            // textBoxAngle
            // 
            this.textBoxAngle.Location = new System.Drawing.Point(376, 36);
            this.textBoxAngle.Name = "textBoxAngle";
            this.textBoxAngle.Size = new System.Drawing.Size(108, 20);
            this.textBoxAngle.StyleController = this.layoutControl3;
            this.textBoxAngle.TabIndex = 5;
            // 
            // buttonCreateByHour
            // 
            this.buttonCreateByHour.ImageOptions.Image = braleVex.Properties.Resources.ok;
            this.buttonCreateByHour.Location = new System.Drawing.Point(488, 38);
            this.buttonCreateByHour.Name = "buttonCreateByHour";
            this.buttonCreateByHour.Size = new System.Drawing.Size(27, 22);
            this.buttonCreateByHour.StyleController = this.layoutControl3;
            this.buttonCreateByHour.TabIndex = 6;
            this.buttonCreateByHour.Click += new System.EventHandler(this.buttonCreateByHour_Click);
            // 
            // textBoxLength2D
            // 
            this.textBoxLength2D.Location = new System.Drawing.Point(114, 36);
            this.textBoxLength2D.Name = "textBoxLength2D";
            this.textBoxLength2D.Size = new System.Drawing.Size(156, 20);
            this.textBoxLength2D.StyleController = this.layoutControl3;
            this.textBoxLength2D.TabIndex = 4;
            // 
            // buttoCreateByOffset
            // 
            this.buttoCreateByOffset.ImageOptions.Image = braleVex.Properties.Resources.ok;
            this.buttoCreateByOffset.Location = new System.Drawing.Point(488, 12);
            this.buttoCreateByOffset.Name = "buttoCreateByOffset";
            this.buttoCreateByOffset.Size = new System.Drawing.Size(27, 22);
            this.buttoCreateByOffset.StyleController = this.layoutControl3;
            this.buttoCreateByOffset.TabIndex = 3;
            this.buttoCreateByOffset.Click += new System.EventHandler(this.buttoCreateByOffset_Click);
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup3.GroupBordersVisible = false;
            ((DevExpress.XtraLayout.Utils.BaseItemCollection)this.layoutControlGroup3.Items).AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemDist,
            this.layoutControlItemOffset,
            this.layoutControlItemCreateByOffset,
            this.layoutControlItemCreateByHour,
            this.layoutControlItemLegnth2D,
            this.layoutControlItemAngle,
            this.layoutControlItemHour,
            this.layoutControlItem16,
            this.layoutControlItem17,
            this.layoutControlItem40});
            this.layoutControlGroup3.Name = "Root";
            this.layoutControlGroup3.Size = new System.Drawing.Size(527, 194);
            this.layoutControlGroup3.TextVisible = false;
            // 
            // layoutControlItemDist
            // 
            this.layoutControlItemDist.Control = this.textBoxDist;
            this.layoutControlItemDist.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemDist.Name = "layoutControlItemDist";
            this.layoutControlItemDist.Size = new System.Drawing.Size(262, 24);
            this.layoutControlItemDist.Text = "Distanz:";
            this.layoutControlItemDist.TextSize = new System.Drawing.Size(90, 13);
            // 
            // layoutControlItemOffset
            // 
            this.layoutControlItemOffset.Control = this.textBoxOffset;
            this.layoutControlItemOffset.Location = new System.Drawing.Point(262, 0);
            this.layoutControlItemOffset.Name = "layoutControlItemOffset";
            this.layoutControlItemOffset.Size = new System.Drawing.Size(214, 24);
            this.layoutControlItemOffset.Text = "Kanalpunkt Offset:";
            this.layoutControlItemOffset.TextSize = new System.Drawing.Size(90, 13);
            // 
            // layoutControlItemCreateByOffset
            // 
            this.layoutControlItemCreateByOffset.Control = this.buttoCreateByOffset;
            this.layoutControlItemCreateByOffset.Location = new System.Drawing.Point(476, 0);
            this.layoutControlItemCreateByOffset.Name = "layoutControlItemCreateByOffset";
            this.layoutControlItemCreateByOffset.Size = new System.Drawing.Size(31, 26);
            this.layoutControlItemCreateByOffset.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemCreateByOffset.TextVisible = false;
            // 
            // layoutControlItemCreateByHour
            // 
            this.layoutControlItemCreateByHour.Control = this.buttonCreateByHour;
            this.layoutControlItemCreateByHour.Location = new System.Drawing.Point(476, 26);
            this.layoutControlItemCreateByHour.Name = "layoutControlItemCreateByHour";
            this.layoutControlItemCreateByHour.Size = new System.Drawing.Size(31, 26);
            this.layoutControlItemCreateByHour.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemCreateByHour.TextVisible = false;
            // 
            // layoutControlItemLegnth2D
            // 
            this.layoutControlItemLegnth2D.Control = this.textBoxLength2D;
            this.layoutControlItemLegnth2D.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItemLegnth2D.MinSize = new System.Drawing.Size(106, 24);
            this.layoutControlItemLegnth2D.Name = "layoutControlItemLegnth2D";
            this.layoutControlItemLegnth2D.Size = new System.Drawing.Size(262, 28);
            this.layoutControlItemLegnth2D.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemLegnth2D.Text = "Länge 2D:";
            this.layoutControlItemLegnth2D.TextSize = new System.Drawing.Size(90, 13);
            // 
            // layoutControlItemAngle
            // 
            this.layoutControlItemAngle.Control = this.textBoxAngle;
            this.layoutControlItemAngle.Location = new System.Drawing.Point(262, 24);
            this.layoutControlItemAngle.MinSize = new System.Drawing.Size(106, 24);
            this.layoutControlItemAngle.Name = "layoutControlItemAngle";
            this.layoutControlItemAngle.Size = new System.Drawing.Size(214, 28);
            this.layoutControlItemAngle.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemAngle.Text = "Richtung:";
            this.layoutControlItemAngle.TextSize = new System.Drawing.Size(90, 13);
            // 
            // layoutControlItemHour
            // 
            this.layoutControlItemHour.Control = this.radioGroupHour;
            this.layoutControlItemHour.Location = new System.Drawing.Point(0, 52);
            this.layoutControlItemHour.MinSize = new System.Drawing.Size(106, 27);
            this.layoutControlItemHour.Name = "layoutControlItemHour";
            this.layoutControlItemHour.Size = new System.Drawing.Size(507, 42);
            this.layoutControlItemHour.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemHour.Text = "Konstruktions-\r\nrichtung";
            this.layoutControlItemHour.TextSize = new System.Drawing.Size(90, 13);
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.radioGroupConstrOptions;
            this.layoutControlItem16.Location = new System.Drawing.Point(0, 94);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(507, 56);
            this.layoutControlItem16.Text = "Konstruktions-\r\nlage";
            this.layoutControlItem16.TextSize = new System.Drawing.Size(90, 13);
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.textBoxBottom;
            this.layoutControlItem17.Location = new System.Drawing.Point(0, 150);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(262, 24);
            this.layoutControlItem17.Text = "Sohlenkote:";
            this.layoutControlItem17.TextSize = new System.Drawing.Size(90, 13);
            // 
            // layoutControlItem40
            // 
            this.layoutControlItem40.Control = this.texEditGelaendeHoehe;
            this.layoutControlItem40.Location = new System.Drawing.Point(262, 150);
            this.layoutControlItem40.Name = "layoutControlItem40";
            this.layoutControlItem40.Size = new System.Drawing.Size(245, 24);
            this.layoutControlItem40.Text = "Gelände-\r\nhöhe:";
            this.layoutControlItem40.TextSize = new System.Drawing.Size(90, 13);
            // 
            // layoutControlGroup19
            // 
            this.layoutControlGroup19.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup19.GroupBordersVisible = false;
            this.layoutControlGroup19.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            ((DevExpress.XtraLayout.Utils.BaseItemCollection)this.layoutControlGroup19.Items).AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem13});
            this.layoutControlGroup19.Name = "Root";
            this.layoutControlGroup19.Size = new System.Drawing.Size(535, 223);
            this.layoutControlGroup19.TextVisible = false;
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.groupControlPointConstruction;
            this.layoutControlItem13.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem13.MinSize = new System.Drawing.Size(268, 134);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(535, 223);
            this.layoutControlItem13.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem13.TextVisible = false;
            // 
            // checkBoxAtManhole
            // 
            this.checkBoxAtManhole.Location = new System.Drawing.Point(292, 28);
            this.checkBoxAtManhole.Name = "checkBoxAtManhole";
            this.checkBoxAtManhole.Properties.Caption = "Punkt beginnt am Schacht";
            this.checkBoxAtManhole.Properties.CheckBoxOptions.Style = ((DevExpress.XtraEditors.Controls.CheckBoxStyle)(14));
            this.checkBoxAtManhole.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkBoxAtManhole.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxAtManhole.Size = new System.Drawing.Size(258, 22);
            this.checkBoxAtManhole.StyleController = this.layoutControl2;
            this.checkBoxAtManhole.TabIndex = 6;
            this.checkBoxAtManhole.CheckedChanged += new System.EventHandler(this.checkBoxAtManhole_CheckedChanged);
            // 
            // textBoxHeight
            // 
            this.textBoxHeight.Enabled = false;
            this.textBoxHeight.Location = new System.Drawing.Point(461, 54);
            this.textBoxHeight.Name = "textBoxHeight";
            this.textBoxHeight.Size = new System.Drawing.Size(89, 20);
            this.textBoxHeight.StyleController = this.layoutControl2;
            this.textBoxHeight.TabIndex = 5;
            this.textBoxHeight.EditValueChanged += new System.EventHandler(this.textBoxHeight_EditValueChanged);
            // 
            // cBConnHeight
            // 
            this.cBConnHeight.Location = new System.Drawing.Point(87, 54);
            this.cBConnHeight.Name = "cBConnHeight";
            this.cBConnHeight.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cBConnHeight.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cBConnHeight.Size = new System.Drawing.Size(201, 20);
            this.cBConnHeight.StyleController = this.layoutControl2;
            this.cBConnHeight.TabIndex = 4;
            this.cBConnHeight.SelectedIndexChanged += new System.EventHandler(this.cBConnHeigth_SelectedIndexChanged);
            // 
            // checkEditEndPoint
            // 
            this.checkEditEndPoint.EditValue = true;
            this.checkEditEndPoint.Location = new System.Drawing.Point(5, 402);
            this.checkEditEndPoint.Name = "checkEditEndPoint";
            this.checkEditEndPoint.Properties.Caption = "Weiteren Punkt nach Fertigstellung dieses Anschlusspunktes festlegen";
            this.checkEditEndPoint.Properties.CheckBoxOptions.Style = ((DevExpress.XtraEditors.Controls.CheckBoxStyle)(14));
            this.checkEditEndPoint.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkEditEndPoint.Size = new System.Drawing.Size(547, 22);
            this.checkEditEndPoint.StyleController = this.layoutControl2;
            this.checkEditEndPoint.TabIndex = 9;
            this.checkEditEndPoint.CheckedChanged += new System.EventHandler(this.checkEditEndPoint_CheckedChanged);
            // 
            // labelSH
            // 
            this.labelSH.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSH.Appearance.Options.UseFont = true;
            this.labelSH.Location = new System.Drawing.Point(7, 104);
            this.labelSH.Name = "labelSH";
            this.labelSH.Size = new System.Drawing.Size(543, 13);
            this.labelSH.StyleController = this.layoutControl2;
            this.labelSH.TabIndex = 1;
            // 
            // textBoxStation
            // 
            this.textBoxStation.EditValue = "";
            this.textBoxStation.Location = new System.Drawing.Point(86, 28);
            this.textBoxStation.Name = "textBoxStation";
            this.textBoxStation.Properties.Mask.EditMask = "F3";
            this.textBoxStation.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textBoxStation.Size = new System.Drawing.Size(178, 20);
            this.textBoxStation.StyleController = this.layoutControl2;
            toolTipTitleItem5.Text = "Stationierung des Anschlusspunktes";
            toolTipItem21.LeftIndent = 6;
            toolTipItem21.Text = "Kann auch durch Klick auf den gewünschten Schachtanfang in" +
    "\r\ndie View vergeben werden.";
            superToolTip10.Items.Add(toolTipTitleItem5);
            superToolTip10.Items.Add(toolTipItem21);
            this.textBoxStation.SuperTip = superToolTip10;
            this.textBoxStation.TabIndex = 0;
            this.textBoxStation.EditValueChanged += new System.EventHandler(this.textBoxStation_EditValueChanged);
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            ((DevExpress.XtraLayout.Utils.BaseItemCollection)this.layoutControlGroup2.Items).AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroupAnschlusspunkt,
            this.layoutControlGroup6});
            this.layoutControlGroup2.Name = "Root";
            this.layoutControlGroup2.Size = new System.Drawing.Size(557, 429);
            this.layoutControlGroup2.TextVisible = false;
            // 
            // layoutControlGroupAnschlusspunkt
            // 
            this.layoutControlGroupAnschlusspunkt.CaptionImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("layoutControlGroupAnschlusspunkt.CaptionImageOptions.Image")));
        }
    }
}
