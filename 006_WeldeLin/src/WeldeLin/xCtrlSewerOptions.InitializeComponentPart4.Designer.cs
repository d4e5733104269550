namespace WeldeLin
{
    public partial class xCtrlSewerOptions : DevExpress.XtraEditors.XtraUserControl
    {
        private void InitializeComponentPart4()
        {
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
            this.layoutControlItem33.Name = "layoutControlItem33";
            this.layoutControlItem33.Size = new System.Drawing.Size(211, 26);
            this.layoutControlItem33.Text = "Tabelle";
            this.layoutControlItem33.TextSize = new System.Drawing.Size(109, 13);
            this.layoutControlItem62.Control = this.checkEditUmmantelungTabelle;
            this.layoutControlItem62.Location = new System.Drawing.Point(211, 0);
            this.layoutControlItem62.Name = "layoutControlItem62";
            this.layoutControlItem62.Size = new System.Drawing.Size(252, 26);
            this.layoutControlItem62.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem62.TextVisible = false;
            this.layoutControlItem5.Control = this.checkEditUmmantelungFest;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(211, 26);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            this.pageVerbau.Controls.Add(this.layoutControl6);
            this.pageVerbau.Name = "pageVerbau";
            this.pageVerbau.Size = new System.Drawing.Size(491, 373);
            this.pageVerbau.Text = "Baugrube";
            // 
            // layoutControl6
            // 
            this.layoutControl6.Controls.Add(this.comboBoxManholeCover);
            this.layoutControl6.Controls.Add(this.cBShoringDouble);
            this.layoutControl6.Controls.Add(this.textBoxProtrusionPitLining2);
            this.layoutControl6.Controls.Add(this.checkBoxShoringEN);
            this.layoutControl6.Controls.Add(this.checkBoxCoverInPipe);
            this.layoutControl6.Controls.Add(this.checkBoxMidDepthCover);
            this.layoutControl6.Controls.Add(this.chkBoxPitLining2012);
            this.layoutControl6.Controls.Add(this.textBoxProtrusionPitLining);
            this.layoutControl6.Controls.Add(this.textBoxThicknessPitLining);
            this.layoutControl6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl6.Location = new System.Drawing.Point(0, 0);
            this.layoutControl6.Name = "layoutControl6";
            this.layoutControl6.Root = this.layoutControlGroup5;
            this.layoutControl6.Size = new System.Drawing.Size(491, 373);
            this.layoutControl6.TabIndex = 0;
            this.layoutControl6.Text = "layoutControl6";
            // 
            // comboBoxManholeCover
            // 
            this.comboBoxManholeCover.Location = new System.Drawing.Point(120, 114);
            this.comboBoxManholeCover.Name = "comboBoxManholeCover";
            this.comboBoxManholeCover.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxManholeCover.Properties.Items.AddRange(new object[] {
            "Überschüttungshöhe",
            "0 mm",
            "Benutzerdefiniert"});
            this.comboBoxManholeCover.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxManholeCover.Size = new System.Drawing.Size(359, 20);
            this.comboBoxManholeCover.StyleController = this.layoutControl6;
            this.comboBoxManholeCover.TabIndex = 12;
            // 
            // cBShoringDouble
            // 
            this.cBShoringDouble.Location = new System.Drawing.Point(257, 88);
            this.cBShoringDouble.Name = "cBShoringDouble";
            this.cBShoringDouble.Properties.Caption = "Doppelspundung";
            this.cBShoringDouble.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgToggle1;
            this.cBShoringDouble.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.cBShoringDouble.Size = new System.Drawing.Size(222, 22);
            this.cBShoringDouble.StyleController = this.layoutControl6;
            this.cBShoringDouble.TabIndex = 11;
            // 
            // textBoxProtrusionPitLining2
            // 
            this.textBoxProtrusionPitLining2.Location = new System.Drawing.Point(257, 36);
            this.textBoxProtrusionPitLining2.Name = "textBoxProtrusionPitLining2";
            this.textBoxProtrusionPitLining2.Properties.Mask.EditMask = "####0 mm";
            this.textBoxProtrusionPitLining2.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textBoxProtrusionPitLining2.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textBoxProtrusionPitLining2.Size = new System.Drawing.Size(222, 20);
            this.textBoxProtrusionPitLining2.StyleController = this.layoutControl6;
            this.textBoxProtrusionPitLining2.TabIndex = 10;
            // 
            // checkBoxShoringEN
            // 
            this.checkBoxShoringEN.Location = new System.Drawing.Point(257, 62);
            this.checkBoxShoringEN.Name = "checkBoxShoringEN";
            this.checkBoxShoringEN.Properties.Caption = "Spundwand Einstaunut";
            this.checkBoxShoringEN.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgToggle1;
            this.checkBoxShoringEN.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkBoxShoringEN.Size = new System.Drawing.Size(222, 22);
            this.checkBoxShoringEN.StyleController = this.layoutControl6;
            toolTipItem1.Text = "Spundwand wird berücksichtigt";
            superToolTip1.Items.Add(toolTipItem1);
            this.checkBoxShoringEN.SuperTip = superToolTip1;
            this.checkBoxShoringEN.TabIndex = 9;
            // 
            // checkBoxCoverInPipe
            // 
            this.checkBoxCoverInPipe.Location = new System.Drawing.Point(12, 88);
            this.checkBoxCoverInPipe.Name = "checkBoxCoverInPipe";
            this.checkBoxCoverInPipe.Properties.Caption = "gesonderte Baugrube im Rohrbereich";
            this.checkBoxCoverInPipe.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgToggle1;
            this.checkBoxCoverInPipe.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkBoxCoverInPipe.Size = new System.Drawing.Size(241, 22);
            this.checkBoxCoverInPipe.StyleController = this.layoutControl6;
            toolTipItem2.Text = "Baugrube im Rohrbereich (Polygon mit NB > 1000mm) wird berücksichtigt";
            superToolTip2.Items.Add(toolTipItem2);
            this.checkBoxCoverInPipe.SuperTip = superToolTip2;
            this.checkBoxCoverInPipe.TabIndex = 8;
            // 
            // checkBoxMidDepthCover
            // 
            this.checkBoxMidDepthCover.Location = new System.Drawing.Point(12, 62);
            this.checkBoxMidDepthCover.Name = "checkBoxMidDepthCover";
            this.checkBoxMidDepthCover.Properties.Caption = "Tiefe bezogen auf Rohrmitte";
            this.checkBoxMidDepthCover.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgToggle1;
            this.checkBoxMidDepthCover.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkBoxMidDepthCover.Size = new System.Drawing.Size(241, 22);
            this.checkBoxMidDepthCover.StyleController = this.layoutControl6;
            toolTipItem3.Text = "Höhenangabe beim Verbau beziehen sich auf Rohrmitte";
            superToolTip3.Items.Add(toolTipItem3);
            this.checkBoxMidDepthCover.SuperTip = superToolTip3;
            this.checkBoxMidDepthCover.TabIndex = 7;
            // 
            // chkBoxPitLining2012
            // 
            this.chkBoxPitLining2012.Location = new System.Drawing.Point(12, 36);
            this.chkBoxPitLining2012.Name = "chkBoxPitLining2012";
            this.chkBoxPitLining2012.Properties.Caption = "Platte (als Rohrwand) bis Außenkante";
            this.chkBoxPitLining2012.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgToggle1;
            this.chkBoxPitLining2012.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.chkBoxPitLining2012.Size = new System.Drawing.Size(241, 22);
            this.chkBoxPitLining2012.StyleController = this.layoutControl6;
            toolTipItem4.Text = "Mögliche Ausladung der Platte unter der Rohrzone (Breite = Baugrubenhöhe inkl. Ü" +
    "berstand)";
            superToolTip4.Items.Add(toolTipItem4);
            this.chkBoxPitLining2012.SuperTip = superToolTip4;
            this.chkBoxPitLining2012.TabIndex = 6;
            // 
            // textBoxProtrusionPitLining
            // 
            this.textBoxProtrusionPitLining.Location = new System.Drawing.Point(365, 12);
            this.textBoxProtrusionPitLining.Name = "textBoxProtrusionPitLining";
            this.textBoxProtrusionPitLining.Properties.Mask.EditMask = "####0 mm";
            this.textBoxProtrusionPitLining.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textBoxProtrusionPitLining.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textBoxProtrusionPitLining.Size = new System.Drawing.Size(114, 20);
            this.textBoxProtrusionPitLining.StyleController = this.layoutControl6;
            toolTipItem5.Text = "Platte wird um diesen Wert überstehend gestaltet";
            superToolTip5.Items.Add(toolTipItem5);
            this.textBoxProtrusionPitLining.SuperTip = superToolTip5;
            this.textBoxProtrusionPitLining.TabIndex = 5;
            // 
            // textBoxThicknessPitLining
            // 
            this.textBoxThicknessPitLining.Location = new System.Drawing.Point(120, 12);
            this.textBoxThicknessPitLining.Name = "textBoxThicknessPitLining";
            this.textBoxThicknessPitLining.Properties.Mask.EditMask = "####0 mm";
            this.textBoxThicknessPitLining.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textBoxThicknessPitLining.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textBoxThicknessPitLining.Size = new System.Drawing.Size(133, 20);
            this.textBoxThicknessPitLining.StyleController = this.layoutControl6;
            toolTipItem6.Text = "Rohrwandung bis Außenkante, z.B. 10 - 20 mm";
            superToolTip6.Items.Add(toolTipItem6);
            this.textBoxThicknessPitLining.SuperTip = superToolTip6;
            this.textBoxThicknessPitLining.TabIndex = 4;
            // 
            // layoutControlGroup5
            // 
            this.layoutControlGroup5.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup5.GroupBordersVisible = false;
            this.layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem36,
            this.layoutControlItem37,
            this.layoutControlItem38,
            this.layoutControlItem40,
            this.emptySpaceItem2,
            this.layoutControlItem41,
            this.layoutControlItem42,
            this.layoutControlItem39,
            this.layoutControlItem43,
            this.layoutControlItem44});
            this.layoutControlGroup5.Name = "layoutControlGroup5";
            this.layoutControlGroup5.Size = new System.Drawing.Size(491, 373);
            this.layoutControlGroup5.TextVisible = false;
            // 
            // layoutControlItem36
            // 
            this.layoutControlItem36.Control = this.textBoxThicknessPitLining;
            this.layoutControlItem36.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem36.Name = "layoutControlItem36";
            this.layoutControlItem36.Size = new System.Drawing.Size(245, 24);
            this.layoutControlItem36.Text = "Plattendicke";
            this.layoutControlItem36.TextSize = new System.Drawing.Size(96, 13);
            // 
            // layoutControlItem37
            // 
            this.layoutControlItem37.Control = this.textBoxProtrusionPitLining;
            this.layoutControlItem37.Location = new System.Drawing.Point(245, 0);
            this.layoutControlItem37.Name = "layoutControlItem37";
            this.layoutControlItem37.Size = new System.Drawing.Size(226, 24);
            this.layoutControlItem37.Text = "Überstand";
            this.layoutControlItem37.TextSize = new System.Drawing.Size(96, 13);
            // 
            // layoutControlItem38
            // 
            this.layoutControlItem38.Control = this.chkBoxPitLining2012;
            this.layoutControlItem38.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem38.Name = "layoutControlItem38";
            this.layoutControlItem38.Size = new System.Drawing.Size(245, 26);
            this.layoutControlItem38.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem38.TextVisible = false;
            // 
            // layoutControlItem40
            // 
            this.layoutControlItem40.Control = this.checkBoxCoverInPipe;
            this.layoutControlItem40.Location = new System.Drawing.Point(0, 76);
            this.layoutControlItem40.Name = "layoutControlItem40";
            this.layoutControlItem40.Size = new System.Drawing.Size(245, 26);
            this.layoutControlItem40.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem40.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 126);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(471, 227);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem41
            // 
            this.layoutControlItem41.Control = this.checkBoxShoringEN;
            this.layoutControlItem41.Location = new System.Drawing.Point(245, 50);
            this.layoutControlItem41.Name = "layoutControlItem41";
            this.layoutControlItem41.Size = new System.Drawing.Size(226, 26);
            this.layoutControlItem41.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem41.TextVisible = false;
            // 
            // layoutControlItem42
            // 
            this.layoutControlItem42.Control = this.textBoxProtrusionPitLining2;
            this.layoutControlItem42.Location = new System.Drawing.Point(245, 24);
            this.layoutControlItem42.Name = "layoutControlItem42";
            this.layoutControlItem42.Size = new System.Drawing.Size(226, 26);
            this.layoutControlItem42.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem42.TextVisible = false;
            // 
            // layoutControlItem39
            // 
            this.layoutControlItem39.Control = this.checkBoxMidDepthCover;
            this.layoutControlItem39.Location = new System.Drawing.Point(0, 50);
            this.layoutControlItem39.Name = "layoutControlItem39";
            this.layoutControlItem39.Size = new System.Drawing.Size(245, 26);
            this.layoutControlItem39.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem39.TextVisible = false;
            // 
            // layoutControlItem43
            // 
            this.layoutControlItem43.Control = this.cBShoringDouble;
            this.layoutControlItem43.Location = new System.Drawing.Point(245, 76);
            this.layoutControlItem43.Name = "layoutControlItem43";
            this.layoutControlItem43.Size = new System.Drawing.Size(226, 26);
            this.layoutControlItem43.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem43.TextVisible = false;
            // 
            // layoutControlItem44
            // 
            this.layoutControlItem44.Control = this.comboBoxManholeCover;
            this.layoutControlItem44.Location = new System.Drawing.Point(0, 102);
            this.layoutControlItem44.Name = "layoutControlItem44";
            this.layoutControlItem44.Size = new System.Drawing.Size(471, 24);
            this.layoutControlItem44.Text = "Überdeckung";
            this.layoutControlItem44.TextSize = new System.Drawing.Size(96, 13);
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItemSchliessen});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(517, 448);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.xtraTabControl1;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(497, 402);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.buttonPreview;
            this.layoutControlItem2.Location = new System.Drawing.Point(128, 402);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(124, 26);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.buttonOK;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 402);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(128, 26);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.buttonCancel;
            this.layoutControlItem4.Location = new System.Drawing.Point(252, 402);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(122, 26);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItemSchliessen
            // 
            this.layoutControlItemSchliessen.Control = this.simpleButtonClose;
            this.layoutControlItemSchliessen.Location = new System.Drawing.Point(374, 402);
            this.layoutControlItemSchliessen.Name = "layoutControlItemSchliessen";
            this.layoutControlItemSchliessen.Size = new System.Drawing.Size(123, 26);
            this.layoutControlItemSchliessen.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemSchliessen.TextVisible = false;
            // 
            // xCtrlSewerOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "xCtrlSewerOptions";
            this.Size = new System.Drawing.Size(517, 448);
            this.Load += new System.EventHandler(this.xCtrlSewerOptions_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.pagegeneral_1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            this.layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxPitWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cBmanholePitConn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxPitSlope.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxPitSub.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_MeterSectionsAlt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxMidDepthAlt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxExcavationModeBottomAlt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxVertikal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cBmanholePitPipeAlt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nUD_fromDiameter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cBmanholePitPipe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditPositionsAlt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxCutback.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxPositions.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cB_MeterSection.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxMidDepth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxExcavationModeBottom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxHorizontal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem56)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem57)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem58)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem59)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem60)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem61)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem49)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem46)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem47)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem48)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem54)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem52)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            this.pageGeneral_2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl7)).EndInit();
            this.layoutControl7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboUKCalculation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboOKCalculation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxPipeSection.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxFromDN.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbVOB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPipeLength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem45)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem50)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem51)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem53)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutCtrlOK_Calc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutCtrlUK_Calc)).EndInit();
            this.pageManhole.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).EndInit();
            this.layoutControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbFillManhEver.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPipeZone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSubstMAnhole.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxMinHDiff.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxArbeitsraumSchacht.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxAuflagerSchacht.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxBasePartDynamic.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAutoFall.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxPosFromPipe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            this.pageSupport.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl4)).EndInit();
            this.layoutControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEditAngle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkSupportConn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit15.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditTabelle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit110.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditKonstanteDicke.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSupportLength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxPipeRecess.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxAuflagerhausanschluss.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxSupportAngle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxSeparateSupport.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxAuflagerRohr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem63)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem64)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem65)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem66)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem55)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).EndInit();
            this.pageCover.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl5)).EndInit();
            this.layoutControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditUmmantelungTabelle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditUmmantelungFest.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCoverlength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkButtonZone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxDickeScheitel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxCoverAsBonus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxSeparateCover.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem62)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            this.pageVerbau.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl6)).EndInit();
            this.layoutControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxManholeCover.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cBShoringDouble.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxProtrusionPitLining2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxShoringEN.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxCoverInPipe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxMidDepthCover.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBoxPitLining2012.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxProtrusionPitLining.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxThicknessPitLining.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem36)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem37)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem38)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem40)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem41)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem42)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem39)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem43)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem44)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSchliessen)).EndInit();
            this.ResumeLayout(false);

        }

    }
}
