/*
 * Sets positions, captions, images, input masks and event handlers for the form's search, property
 * and length controls, and arranges them in layout groups.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils;
using DevExpress.XtraEditors.DXErrorProvider;
using System.Collections.Generic;

namespace WeldeLin
{
    public sealed partial class xFrmEditConnector : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Creates none of the controls it configures, so those fields must already exist before
        /// this runs.
        /// </summary>
        void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xFrmEditConnector));
            DevExpress.Utils.SuperToolTip superToolTip9 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem9 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip10 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem10 = new DevExpress.Utils.ToolTipItem();
            // 
            // textBoxExtStart
            // 
            this.textBoxExtStart.Name = "textBoxExtStart";
            this.textBoxExtStart.Size = new System.Drawing.Size(193, 20);
            this.textBoxExtStart.StyleController = this.layoutControl4;
            this.textBoxExtStart.TabIndex = 19;
            // 
            // textBoxExtEnd
            // 
            this.textBoxExtEnd.EditValue = "";
            this.textBoxExtEnd.Location = new System.Drawing.Point(66, 82);
            this.textBoxExtEnd.Name = "textBoxExtEnd";
            this.textBoxExtEnd.Size = new System.Drawing.Size(193, 20);
            this.textBoxExtEnd.StyleController = this.layoutControl4;
            this.textBoxExtEnd.TabIndex = 20;
            // 
            // buttonSearch1
            // 
            this.buttonSearch1.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("buttonSearch.ImageOptions.Image")));
            this.buttonSearch1.Location = new System.Drawing.Point(263, 56);
            this.buttonSearch1.Name = "buttonSearch1";
            this.buttonSearch1.Size = new System.Drawing.Size(138, 22);
            this.buttonSearch1.StyleController = this.layoutControl4;
            this.buttonSearch1.TabIndex = 18;
            this.buttonSearch1.Text = "Suche start";
            this.buttonSearch1.Click += new System.EventHandler(this.buttonSearch1_Click);
            // 
            // buttonCopyStart
            // 
            this.buttonCopyStart.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("buttonCopyStart.ImageOptions.Image")));
            this.buttonCopyStart.Location = new System.Drawing.Point(405, 56);
            this.buttonCopyStart.Name = "buttonCopyStart";
            this.buttonCopyStart.Size = new System.Drawing.Size(110, 22);
            this.buttonCopyStart.StyleController = this.layoutControl4;
            this.buttonCopyStart.TabIndex = 22;
            this.buttonCopyStart.Text = "copy";
            this.buttonCopyStart.Click += new System.EventHandler(this.buttonCopyStart_Click);
            // 
            // buttonSearch2
            // 
            this.buttonSearch2.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("buttonSearch2.ImageOptions.Image")));
            this.buttonSearch2.Location = new System.Drawing.Point(263, 82);
            this.buttonSearch2.Name = "buttonSearch2";
            this.buttonSearch2.Size = new System.Drawing.Size(138, 22);
            this.buttonSearch2.StyleController = this.layoutControl4;
            this.buttonSearch2.TabIndex = 21;
            this.buttonSearch2.Text = "Suche start";
            this.buttonSearch2.Click += new System.EventHandler(this.buttonSearch2_Click);
            // 
            // buttonCopyEnd
            // 
            this.buttonCopyEnd.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("buttonCopyEnd.ImageOptions.Image")));
            this.buttonCopyEnd.Location = new System.Drawing.Point(405, 82);
            this.buttonCopyEnd.Name = "buttonCopyEnd";
            this.buttonCopyEnd.Size = new System.Drawing.Size(110, 22);
            this.buttonCopyEnd.StyleController = this.layoutControl4;
            this.buttonCopyEnd.TabIndex = 23;
            this.buttonCopyEnd.Text = "copy";
            this.buttonCopyEnd.Click += new System.EventHandler(this.buttonCopyEnd_Click);
            // 
            // textBoxPitWidth
            // 
            this.textBoxPitWidth.Location = new System.Drawing.Point(56, 5);
            this.textBoxPitWidth.Name = "textBoxPitWidth";
            this.textBoxPitWidth.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textBoxPitWidth.Properties.MaskSettings.Set("mask", "f2");
            this.textBoxPitWidth.Properties.MaskSettings.Set("MaskManagerSignatureNumeric", typeof(double));
            this.textBoxPitWidth.Properties.MaskSettings.Set("Culture", "en-US");
            this.textBoxPitWidth.Size = new System.Drawing.Size(203, 20);
            this.textBoxPitWidth.StyleController = this.layoutControl4;
            this.textBoxPitWidth.TabIndex = 11;
            // 
            // checkBoxEN
            // 
            this.checkBoxEN.EditValue = true;
            this.checkBoxEN.Location = new System.Drawing.Point(263, 5);
            this.checkBoxEN.Name = "checkBoxEN";
            this.checkBoxEN.Properties.Caption = "EN-Maße verwenden";
            this.checkBoxEN.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgCheckBox1;
            this.checkBoxEN.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkBoxEN.Size = new System.Drawing.Size(138, 22);
            this.checkBoxEN.StyleController = this.layoutControl4;
            toolTipItem9.Text = "Bei Aktivierung werden die IDs und Baugruppenmaße\r\n angezeigt und die Datenbank nach diesen Baugruppen durchsucht";
            superToolTip9.Items.Add(toolTipItem9);
            this.checkBoxEN.SuperTip = superToolTip9;
            this.checkBoxEN.TabIndex = 12;
            this.checkBoxEN.CheckedChanged += new System.EventHandler(this.checkBoxEN_CheckedChanged);
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup4.GroupBordersVisible = false;
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem8,
            this.layoutControlItem11,
            this.layoutControlItem12,
            this.layoutControlItem18,
            this.layoutControlItem19,
            this.layoutControlItem20,
            this.layoutControlItem22,
            this.layoutControlItem23,
            this.emptySpaceItem2,
            this.layoutControlItem31,
            this.emptySpaceItem5,
            this.emptySpaceItem6});
            this.layoutControlGroup4.Name = "Root";
            this.layoutControlGroup4.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlGroup4.Size = new System.Drawing.Size(520, 109);
            this.layoutControlGroup4.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.textBoxExtStart;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 53);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Padding = new DevExpress.XtraLayout.Utils.Padding(12, 2, 2, 2);
            this.layoutControlItem8.Size = new System.Drawing.Size(258, 24);
            this.layoutControlItem8.Text = "Kandidat :";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(39, 13);
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.textBoxExtEnd;
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 77);
            this.layoutControlItem11.Name = "layoutControlItem3";
            this.layoutControlItem11.Padding = new DevExpress.XtraLayout.Utils.Padding(12, 2, 2, 2);
            this.layoutControlItem11.Size = new System.Drawing.Size(258, 26);
            this.layoutControlItem11.Text = "Zielgerät :";
            this.layoutControlItem11.TextSize = new System.Drawing.Size(39, 13);
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.buttonSearch1;
            this.layoutControlItem12.Location = new System.Drawing.Point(258, 51);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(142, 26);
            this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem12.TextVisible = false;
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.buttonCopyStart;
            this.layoutControlItem18.Location = new System.Drawing.Point(400, 51);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new System.Drawing.Size(114, 26);
            this.layoutControlItem18.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem18.TextVisible = false;
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.buttonSearch2;
            this.layoutControlItem19.Location = new System.Drawing.Point(258, 77);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Size = new System.Drawing.Size(142, 26);
            this.layoutControlItem19.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem19.TextVisible = false;
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.Control = this.buttonCopyEnd;
            this.layoutControlItem20.Location = new System.Drawing.Point(400, 77);
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Size = new System.Drawing.Size(114, 26);
            this.layoutControlItem20.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem20.TextVisible = false;
            // 
            // layoutControlItem22
            // 
            this.layoutControlItem22.Control = this.textBoxPitWidth;
            this.layoutControlItem22.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem22.Name = "layoutControlItem22";
            this.layoutControlItem22.Size = new System.Drawing.Size(258, 26);
            this.layoutControlItem22.Text = "Ø mm :";
            this.layoutControlItem22.TextSize = new System.Drawing.Size(39, 13);
            // 
            // layoutControlItem23
            // 
            this.layoutControlItem23.Control = this.checkBoxEN;
            this.layoutControlItem23.Location = new System.Drawing.Point(258, 0);
            this.layoutControlItem23.Name = "layoutControlItem23";
            this.layoutControlItem23.Size = new System.Drawing.Size(142, 26);
            this.layoutControlItem23.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem23.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(400, 0);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(114, 26);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem31
            // 
            this.layoutControlItem31.Control = this.labelControl1;
            this.layoutControlItem31.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem31.MinSize = new System.Drawing.Size(72, 17);
            this.layoutControlItem31.Name = "layoutControlItem31";
            this.layoutControlItem31.Size = new System.Drawing.Size(258, 27);
            this.layoutControlItem31.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem31.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem31.TextVisible = false;
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.AllowHotTrack = false;
            this.emptySpaceItem5.Location = new System.Drawing.Point(258, 26);
            this.emptySpaceItem5.Name = "emptySpaceItem4";
            this.emptySpaceItem5.Size = new System.Drawing.Size(142, 25);
            this.emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem6
            // 
            this.emptySpaceItem6.AllowHotTrack = false;
            this.emptySpaceItem6.Location = new System.Drawing.Point(400, 26);
            this.emptySpaceItem6.Name = "emptySpaceItem6";
            this.emptySpaceItem6.Size = new System.Drawing.Size(114, 25);
            this.emptySpaceItem6.TextSize = new System.Drawing.Size(0, 0);
            // 
            // checkEditSetFormSt
            // 
            this.checkEditSetFormSt.Location = new System.Drawing.Point(278, 456);
            this.checkEditSetFormSt.Name = "checkEditSetFormSt";
            this.checkEditSetFormSt.Properties.Caption = "Alle weiteren Schächte\r\nfest einstellen";
            this.checkEditSetFormSt.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgCheckBox1;
            this.checkEditSetFormSt.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkEditSetFormSt.Size = new System.Drawing.Size(255, 22);
            this.checkEditSetFormSt.StyleController = this.layoutControl6;
            this.checkEditSetFormSt.TabIndex = 32;
            // 
            // textBoxManufactor
            // 
            this.textBoxManufactor.Enabled = false;
            this.textBoxManufactor.Location = new System.Drawing.Point(159, 79);
            this.textBoxManufactor.Name = "textBoxManufactor";
            this.textBoxManufactor.Size = new System.Drawing.Size(105, 20);
            this.textBoxManufactor.StyleController = this.layoutControl6;
            this.textBoxManufactor.TabIndex = 31;
            // 
            // textBoxStutzenMat
            // 
            this.textBoxStutzenMat.Enabled = false;
            this.textBoxStutzenMat.Location = new System.Drawing.Point(411, 129);
            this.textBoxStutzenMat.Name = "textBoxStutzenMat";
            this.textBoxStutzenMat.Size = new System.Drawing.Size(122, 20);
            this.textBoxStutzenMat.StyleController = this.layoutControl6;
            this.textBoxStutzenMat.TabIndex = 30;
            // 
            // cbTextEndeDragging
            // 
            this.cbTextEndeDragging.EditValue = true;
            this.cbTextEndeDragging.Location = new System.Drawing.Point(9, 456);
            this.cbTextEndeDragging.Name = "cbTextEndeDragging";
            this.cbTextEndeDragging.Properties.Caption = "Über das Verschieben\r\ndes Endes kann dessen\r\nNeigungswinkel eingestellt werden";
            this.cbTextEndeDragging.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgCheckBox1;
            this.cbTextEndeDragging.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.cbTextEndeDragging.Size = new System.Drawing.Size(265, 22);
            this.cbTextEndeDragging.StyleController = this.layoutControl6;
            this.cbTextEndeDragging.TabIndex = 29;
            // 
            // checkBoxUserLength
            // 
            this.checkBoxUserLength.Location = new System.Drawing.Point(19, 348);
            this.checkBoxUserLength.Name = "checkBoxUserLength";
            this.checkBoxUserLength.Properties.Caption = "Anpassungsorisierung Länge Manuell";
            this.checkBoxUserLength.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgCheckBox1;
            this.checkBoxUserLength.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkBoxUserLength.Size = new System.Drawing.Size(252, 22);
            this.checkBoxUserLength.StyleController = this.layoutControl6;
            this.checkBoxUserLength.TabIndex = 26;
            this.checkBoxUserLength.CheckedChanged += new System.EventHandler(this.checkBoxUserLength_CheckedChanged);
            // 
            // butPickKT_Station
            // 
            this.butPickKT_Station.Location = new System.Drawing.Point(275, 399);
            this.butPickKT_Station.Name = "butPickKT_Station";
            this.butPickKT_Station.Size = new System.Drawing.Size(258, 22);
            this.butPickKT_Station.StyleController = this.layoutControl6;
            this.butPickKT_Station.TabIndex = 24;
            this.butPickKT_Station.Text = "In Fachbereichslage wählen";
            this.butPickKT_Station.Click += new System.EventHandler(this.butPickKT_Station_Click);
            // 
            // textBoxKtStat
            // 
            this.textBoxKtStat.Location = new System.Drawing.Point(169, 399);
            this.textBoxKtStat.Name = "textBoxKtStat";
            this.textBoxKtStat.Size = new System.Drawing.Size(102, 20);
            this.textBoxKtStat.StyleController = this.layoutControl6;
            this.textBoxKtStat.TabIndex = 17;
            this.textBoxKtStat.Leave += new System.EventHandler(this.textBoxKtStat_Leave);
            // 
            // checkBoxPlanum
            // 
            this.checkBoxPlanum.Location = new System.Drawing.Point(275, 322);
            this.checkBoxPlanum.Name = "checkBoxPlanum";
            this.checkBoxPlanum.Properties.Caption = "Planumsberechnung aktivieren";
            this.checkBoxPlanum.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgCheckBox1;
            this.checkBoxPlanum.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.checkBoxPlanum.Size = new System.Drawing.Size(258, 22);
            this.checkBoxPlanum.StyleController = this.layoutControl6;
            toolTipItem10.Text = "Planumsberechnung aktivieren";
            superToolTip10.Items.Add(toolTipItem10);
            this.checkBoxPlanum.SuperTip = superToolTip10;
            this.checkBoxPlanum.TabIndex = 14;
            // 
            // cbExisting
            // 
            this.cbExisting.Location = new System.Drawing.Point(19, 322);
            this.cbExisting.Name = "cbExisting";
            this.cbExisting.Properties.Caption = "Bestand";
            this.cbExisting.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgCheckBox1;
            this.cbExisting.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Gray;
            this.cbExisting.Size = new System.Drawing.Size(252, 22);
            this.cbExisting.StyleController = this.layoutControl6;
            this.cbExisting.TabIndex = 13;
            // 
            // textBocAZ
            // 
            this.textBocAZ.Enabled = false;
            this.textBocAZ.Location = new System.Drawing.Point(159, 103);
            this.textBocAZ.Name = "textBocAZ";
            this.textBocAZ.Size = new System.Drawing.Size(105, 20);
            this.textBocAZ.StyleController = this.layoutControl6;
            this.textBocAZ.TabIndex = 9;
            // 
            // textBoxPipe
            // 
            this.textBoxPipe.Enabled = false;
            this.textBoxPipe.Location = new System.Drawing.Point(159, 30);
            this.textBoxPipe.Name = "textBoxPipe";
            this.textBoxPipe.Size = new System.Drawing.Size(105, 20);
            this.textBoxPipe.StyleController = this.layoutControl6;
            this.textBoxPipe.TabIndex = 6;
            // 
            // comboBoxHAType
            // 
            this.comboBoxHAType.Location = new System.Drawing.Point(411, 30);
            this.comboBoxHAType.Name = "comboBoxHAType";
            this.comboBoxHAType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {  
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxHAType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxHAType.Size = new System.Drawing.Size(122, 20);
            this.comboBoxHAType.StyleController = this.layoutControl6;
            this.comboBoxHAType.TabIndex = 5;
            this.comboBoxHAType.SelectedIndexChanged += new System.EventHandler(this.comboBoxHAType_SelectedIndexChanged);
            // 
            // textBoxComment
            // 
            this.textBoxComment.Location = new System.Drawing.Point(159, 54);
            this.textBoxComment.Name = "textBoxComment";
            this.textBoxComment.Size = new System.Drawing.Size(105, 20);
            this.textBoxComment.StyleController = this.layoutControl6;
            this.textBoxComment.TabIndex = 4;
            // 
            // cbFormType
            // 
            this.cbFormType.Location = new System.Drawing.Point(159, 127);
            this.cbFormType.Name = "cbFormType";
            this.cbFormType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbFormType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cbFormType.Size = new System.Drawing.Size(105, 20);
            this.cbFormType.StyleController = this.layoutControl6;
            this.cbFormType.TabIndex = 5;
            this.cbFormType.SelectedIndexChanged += new System.EventHandler(this.cbFormType_SelectedIndexChanged);
            // 
            // textBoxMaterial
            // 
            this.textBoxMaterial.Location = new System.Drawing.Point(411, 54);
            this.textBoxMaterial.Name = "textBoxMaterial";
            this.textBoxMaterial.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.textBoxMaterial.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.textBoxMaterial.Size = new System.Drawing.Size(122, 20);
            this.textBoxMaterial.StyleController = this.layoutControl6;
            this.textBoxMaterial.TabIndex = 8;
            this.textBoxMaterial.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.textBoxMaterial_ButtonClick);
            this.textBoxMaterial.EditValueChanged += new System.EventHandler(this.textBoxMaterial_EditValueChanged);
            // 
            // textBoxLength
            // 
            this.textBoxLength.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.textBoxLength.Location = new System.Drawing.Point(169, 374);
            this.textBoxLength.Name = "textBoxLength";
            this.textBoxLength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.textBoxLength.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this.textBoxLength.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.textBoxLength.Size = new System.Drawing.Size(102, 20);
            this.textBoxLength.StyleController = this.layoutControl6;
            this.textBoxLength.TabIndex = 15;
            // 
            // textBoxLengthPrivate
            // 
            this.textBoxLengthPrivate.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.textBoxLengthPrivate.Location = new System.Drawing.Point(410, 374);
            this.textBoxLengthPrivate.Name = "textBoxLengthPrivate";
            this.textBoxLengthPrivate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.textBoxLengthPrivate.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this.textBoxLengthPrivate.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.textBoxLengthPrivate.Size = new System.Drawing.Size(123, 20);
            this.textBoxLengthPrivate.StyleController = this.layoutControl6;
            this.textBoxLengthPrivate.TabIndex = 16;
            // 
            // textBoxDN
            // 
            this.textBoxDN.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.textBoxDN.Enabled = false;
            this.textBoxDN.Location = new System.Drawing.Point(411, 79);
            this.textBoxDN.Name = "textBoxDN";
            this.textBoxDN.Size = new System.Drawing.Size(122, 20);
            this.textBoxDN.StyleController = this.layoutControl6;
            this.textBoxDN.TabIndex = 7;
            // 
            // layoutControlGroup10
            // 
            this.layoutControlGroup10.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup10.GroupBordersVisible = false;
            this.layoutControlGroup10.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroupEigenschaften,
            this.layoutControlGroup12,
            this.layoutControlGroup13});
            this.layoutControlGroup10.Name = "Root";
            this.layoutControlGroup10.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup10.Size = new System.Drawing.Size(542, 487);
            this.layoutControlGroup10.TextVisible = false;
            // 
            // layoutControlGroupEigenschaften
            // 
            this.layoutControlGroupEigenschaften.AppearanceGroup.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroupEigenschaften.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroupEigenschaften.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.layoutControlGroupEigenschaften.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlGroupEigenschaften.CaptionImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("layoutControlGroupEigenschaften.CaptionImageOptions.Image")));
            this.layoutControlGroupEigenschaften.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem29,
            this.layoutControlItem53,
            this.layoutControlItem27,
            this.layoutControlItem26,
            this.layoutControlItem25,
            this.layoutControlItem30,
            this.layoutControlItem9,
            this.layoutControlItem55,
            this.layoutControlItem28,
            this.layoutControlItem6,
            this.layoutControlItem51});
            this.layoutControlGroupEigenschaften.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupEigenschaften.Name = "layoutControlGroupEigenschaften";
            this.layoutControlGroupEigenschaften.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroupEigenschaften.Size = new System.Drawing.Size(538, 154);
            this.layoutControlGroupEigenschaften.Text = "Eigenschaften";
            // 
            // layoutControlItem29
            // 
            this.layoutControlItem29.Control = this.textBoxMaterial;
            this.layoutControlItem29.Location = new System.Drawing.Point(259, 24);
            this.layoutControlItem29.MinSize = new System.Drawing.Size(50, 25);
            this.layoutControlItem29.Name = "layoutControlItem29";
            this.layoutControlItem29.Size = new System.Drawing.Size(269, 25);
            this.layoutControlItem29.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem29.Text = "Material :";
            this.layoutControlItem29.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem29.TextSize = new System.Drawing.Size(137, 13);
            this.layoutControlItem29.TextToControlDistance = 6;
            // 
            // layoutControlItem53
            // 
            this.layoutControlItem53.Control = this.textBoxStutzenMat;
            this.layoutControlItem53.Location = new System.Drawing.Point(259, 99);
            this.layoutControlItem53.Name = "layoutControlItem53";
            this.layoutControlItem53.Size = new System.Drawing.Size(269, 24);
            this.layoutControlItem53.Text = "Stutzenmaterial :";
            this.layoutControlItem53.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem53.TextSize = new System.Drawing.Size(137, 12);
            this.layoutControlItem53.TextToControlDistance = 6;
            // 
            // layoutControlItem27
            // 
            this.layoutControlItem27.Control = this.textBoxPipe;
            this.layoutControlItem27.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem27.Name = "layoutControlItem27";
            this.layoutControlItem27.Size = new System.Drawing.Size(259, 24);
            this.layoutControlItem27.Text = "Ø Gerinne :";
            this.layoutControlItem27.TextSize = new System.Drawing.Size(138, 13);
            // 
            // layoutControlItem26
            // 
            this.layoutControlItem26.Control = this.comboBoxHAType;
            this.layoutControlItem26.Location = new System.Drawing.Point(259, 0);
            this.layoutControlItem26.MinSize = new System.Drawing.Size(195, 24);
            this.layoutControlItem26.Name = "layoutControlItem26";
            this.layoutControlItem26.Size = new System.Drawing.Size(269, 24);
            this.layoutControlItem26.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem26.Text = "HA-Typ :";
            this.layoutControlItem26.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem26.TextSize = new System.Drawing.Size(137, 13);
            this.layoutControlItem26.TextToControlDistance = 6;
            // 
            // layoutControlItem25
            // 
            this.layoutControlItem25.Control = this.textBoxComment;
            this.layoutControlItem25.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem25.Name = "layoutControlItem25";
            this.layoutControlItem25.Size = new System.Drawing.Size(259, 25);
            this.layoutControlItem25.Text = "AZ-Flur :";
            this.layoutControlItem25.TextSize = new System.Drawing.Size(138, 13);
            // 
            // layoutControlItem30
            // 
            this.layoutControlItem30.Control = this.textBocAZ;
            this.layoutControlItem30.Location = new System.Drawing.Point(0, 73);
            this.layoutControlItem30.Name = "layoutControlItem30";
            this.layoutControlItem30.Size = new System.Drawing.Size(259, 24);
            this.layoutControlItem30.Text = "AZ-Kanal :";
            this.layoutControlItem30.TextSize = new System.Drawing.Size(138, 13);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.cbFormType;
            this.layoutControlItem9.CustomizationFormText = "Gehäuseformat:";
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 97);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(259, 26);
            this.layoutControlItem9.Text = "Gehäuseformat :";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(138, 13);
            // 
            // layoutControlItem55
            // 
            this.layoutControlItem55.Control = this.textBoxManufactor;
            this.layoutControlItem55.Location = new System.Drawing.Point(0, 49);
            this.layoutControlItem55.Name = "layoutControlItem55";
            this.layoutControlItem55.Size = new System.Drawing.Size(259, 24);
            this.layoutControlItem55.Text = "Hersteller :";
            this.layoutControlItem55.TextSize = new System.Drawing.Size(138, 13);
            // 
            // layoutControlItem28
            // 
            this.layoutControlItem28.Control = this.textBoxDN;
            this.layoutControlItem28.Location = new System.Drawing.Point(259, 49);
            this.layoutControlItem28.Name = "layoutControlItem28";
            this.layoutControlItem28.Size = new System.Drawing.Size(269, 24);
            this.layoutControlItem28.Text = "Nennweite :";
            this.layoutControlItem28.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem28.TextSize = new System.Drawing.Size(137, 12);
            this.layoutControlItem28.TextToControlDistance = 6;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.butManhole;
            this.layoutControlItem6.Location = new System.Drawing.Point(259, 73);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(142, 26);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem51
            // 
            this.layoutControlItem51.Control = this.ButDelManhole;
            this.layoutControlItem51.Location = new System.Drawing.Point(401, 73);
            this.layoutControlItem51.Name = "layoutControlItem51";
            this.layoutControlItem51.Size = new System.Drawing.Size(127, 26);
            this.layoutControlItem51.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem51.TextVisible = false;
            // 
            // layoutControlGroup12
            // 
            this.layoutControlGroup12.AppearanceGroup.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup12.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup12.CaptionImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("layoutControlGroup12.CaptionImageOptions.Image")));
            this.layoutControlGroup12.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem36,
            this.layoutControlItem38,
            this.layoutControlItem37,
            this.layoutControlItem45,
            this.layoutControlItem46,
            this.layoutControlItem2,
            this.layoutControlItem34,
            this.layoutControlItem35,
            this.layoutControlItem33});
            this.layoutControlGroup12.Location = new System.Drawing.Point(0, 154);
            this.layoutControlGroup12.Name = "layoutControlGroupRoheinlauf";
            this.layoutControlGroup12.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup12.Size = new System.Drawing.Size(538, 272);
            this.layoutControlGroup12.Text = "Vortriebsdaten";
            // 
            // layoutControlItem36
            // 
            this.layoutControlItem36.Control = this.textBoxLength;
            this.layoutControlItem36.Location = new System.Drawing.Point(0, 190);
            this.layoutControlItem36.Name = "layoutControlItem36";
            this.layoutControlItem36.Padding = new DevExpress.XtraLayout.Utils.Padding(12, 2, 2, 2);
            this.layoutControlItem36.Size = new System.Drawing.Size(266, 25);
            this.layoutControlItem36.Text = "Länge geometrisch :";
            this.layoutControlItem36.TextSize = new System.Drawing.Size(138, 13);
            // 
            // layoutControlItem38
            // 
            this.layoutControlItem38.Control = this.textBoxKtStat;
            this.layoutControlItem38.Location = new System.Drawing.Point(0, 215);
            this.layoutControlItem38.Name = "layoutControlItem38";
            this.layoutControlItem38.Padding = new DevExpress.XtraLayout.Utils.Padding(12, 2, 2, 2);
            this.layoutControlItem38.Size = new System.Drawing.Size(266, 26);
            this.layoutControlItem38.Text = "KT-Station :";
            this.layoutControlItem38.TextSize = new System.Drawing.Size(138, 13);
            // 
            // layoutControlItem37
            // 
            this.layoutControlItem37.Control = this.textBoxLengthPrivate;
            this.layoutControlItem37.Location = new System.Drawing.Point(266, 190);
            this.layoutControlItem37.MinSize = new System.Drawing.Size(50, 25);
            this.layoutControlItem37.Name = "layoutControlItem37";
            this.layoutControlItem37.Size = new System.Drawing.Size(262, 25);
            this.layoutControlItem37.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem37.Text = "Länge individuell :";
            this.layoutControlItem37.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem37.TextSize = new System.Drawing.Size(130, 13);
            this.layoutControlItem37.TextToControlDistance = 5;
            // 
            // layoutControlItem45
            // 
            this.layoutControlItem45.Control = this.butPickKT_Station;
            this.layoutControlItem45.Location = new System.Drawing.Point(266, 215);
            this.layoutControlItem45.Name = "layoutControlItem45";
            this.layoutControlItem45.Size = new System.Drawing.Size(262, 26);
            this.layoutControlItem45.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem45.TextVisible = false;
            // 
            // layoutControlItem46
            // 
            this.layoutControlItem46.Control = this.checkBoxUserLength;
            this.layoutControlItem46.Location = new System.Drawing.Point(0, 164);
            this.layoutControlItem46.Name = "layoutControlItem46";
            this.layoutControlItem46.Padding = new DevExpress.XtraLayout.Utils.Padding(12, 2, 2, 2);
            this.layoutControlItem46.Size = new System.Drawing.Size(266, 26);
            this.layoutControlItem46.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem46.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.groupControl2;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(0, 138);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(5, 138);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(528, 138);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem34
            // 
            this.layoutControlItem34.Control = this.cbExisting;
            this.layoutControlItem34.Location = new System.Drawing.Point(0, 138);
            this.layoutControlItem34.MinSize = new System.Drawing.Size(78, 23);
            this.layoutControlItem34.Name = "layoutControlItem34";
            this.layoutControlItem34.Padding = new DevExpress.XtraLayout.Utils.Padding(12, 2, 2, 2);
            this.layoutControlItem34.Size = new System.Drawing.Size(266, 26);
            this.layoutControlItem34.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem34.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem34.TextVisible = false;
            // 
            // layoutControlItem35
            // 
            this.layoutControlItem35.Control = this.checkBoxPlanum;
            this.layoutControlItem35.Location = new System.Drawing.Point(266, 138);
            this.layoutControlItem35.Name = "layoutControlItem35";
            this.layoutControlItem35.Size = new System.Drawing.Size(262, 26);
            this.layoutControlItem35.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem35.TextVisible = false;
            // 
            // layoutControlItem33
            // 
            this.layoutControlItem33.Control = this.checkEditWasserhaltung;
            this.layoutControlItem33.Location = new System.Drawing.Point(266, 164);
            this.layoutControlItem33.Name = "layoutControlItem33";
            this.layoutControlItem33.Size = new System.Drawing.Size(262, 26);
            this.layoutControlItem33.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem33.TextVisible = false;
            // 
            // layoutControlGroup13
            // 
            this.layoutControlGroup13.AppearanceGroup.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup13.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup13.CaptionImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("layoutControlGroup13.CaptionImageOptions.Image")));
        }
    }
}
