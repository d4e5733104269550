/*
 * Provides a DevExpress panel for adding, changing, picking and deleting free texts on the main
 * form's graphic. Each button handler forwards to a nested PlotTextTool subclass that the
 * constructor creates and links back to this control. When the tool calls SetTextUI, that subclass
 * copies a text object's string, color and size into the editors. The add and change handlers read
 * those same three editors and do nothing while the memo is empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using renriRel;
using DevExpress.XtraLayout;
using DevExpress.XtraEditors.Repository;

namespace zalnoLor
{
    public class xctrlFreieTexte : XtraUserControl
    {
        /// <summary>
        /// Created once per control and kept for its lifetime, so every button acts on the same
        /// tool instance.
        /// </summary>
        localBaseModulePointEditUI uiconnection;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.SimpleButton but_Aendern;
        private DevExpress.XtraEditors.SimpleButton but_Anlegen;
        private DevExpress.XtraEditors.MemoEdit memoEditText;
        private DevExpress.XtraEditors.SimpleButton but_TextAuswaehlen;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem lc_but_TextAuswaehlen;
        private DevExpress.XtraLayout.LayoutControlItem lc_memoEditText;
        private DevExpress.XtraLayout.LayoutControlItem lc_but_Anlegen;
        private DevExpress.XtraLayout.LayoutControlItem lc_but_Aendern;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.SimpleButton but_Loeschen;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        /// <summary>
        /// The designer sets the range from 0.001 to 1000, a start value of 0.4 and a two-decimal
        /// mask.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit spinEditTextSize;
        private DevExpress.XtraEditors.ColorPickEdit colorPickEditTextColor;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.TextEdit textEditAngle;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        /// <summary>
        /// Its layout item has visibility Never, so this editor is never shown even though it is
        /// created and laid out.
        /// </summary>
        private MelreRen.xctrlTextEnter xctrlTextEnter;




        public xctrlFreieTexte()
        {
            // Must run first: BestFit, the tool link and setIcons all use controls that are
            // created here.
            InitializeComponent();
            layoutControl1.BestFit();
            uiconnection = new localBaseModulePointEditUI();
            uiconnection.EstablishConnection();
            // The tool reaches the editors only through this back-reference, which SetTextUI
            // needs.
            uiconnection.Control = this;
            setIcons();
        }

        void setIcons()
        {
            // All four button icons come from the shared image manager at 24 by 24 pixels.
            this.but_TextAuswaehlen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(Queerprofil.Schichten.imagePath_Pickup, true, 24, 24);
            this.but_Anlegen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(Queerprofil.Schichten.imagePath_Speichern, true, 24, 24);
            this.but_Aendern.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(Queerprofil.Schichten.imagePath_Repaint, true, 24, 24);
            this.but_Loeschen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(Queerprofil.Schichten.imagePath_Delete, true, 24, 24);
        }

        private void but_Anlegen_Click(object sender, EventArgs e)
        {
            // Only an empty string is rejected; a single space has length 1 and is still sent on.
            if (memoEditText.Text.Length > 0)
            {
                // The decimal spin value is cast to double for the tool, so 0.4 m becomes 0.4.
                uiconnection.AddText(xfrmMain._Instance.xctrlGraphic1.getGraphicDataSource(), memoEditText.Text, this.colorPickEditTextColor.Color, (double)spinEditTextSize.Value);
            }
        }

        private void but_Aendern_Click(object sender, EventArgs e)
        {
            if (memoEditText.Text.Length > 0)
            {
                var styleText = this.xctrlTextEnter.GetOrCreateTextStyle();
                // Passes no graphic data source, unlike add and select, and uses the same three
                // editor values as add.
                uiconnection.ChangeText(memoEditText.Text, this.colorPickEditTextColor.Color, (double)spinEditTextSize.Value);
            }
        }
        private void but_TextAuswaehlen_Click(object sender, EventArgs e)
        {
            // Hands the main form's current graphic data source to the tool so it can pick an
            // existing text.
            uiconnection.SelectText(xfrmMain._Instance.xctrlGraphic1.getGraphicDataSource());
        }

        private void but_Loeschen_Click(object sender, EventArgs e)
        {
            // Passes no arguments, so the deletion depends only on the state held inside the tool.
            uiconnection.DeleteText();
        }





        /// <summary>
        /// Nested so that SetTextUI can write to the outer control's private editors.
        /// </summary>
        public class localBaseModulePointEditUI : PlotTextTool
        {
            public xctrlFreieTexte Control;


            public localBaseModulePointEditUI() : base()
            {
            }



            /// <summary>
            /// Fills the memo, color picker and size spin from the text object; the angle editor is
            /// not touched.
            /// </summary>
            public override void SetTextUI(BralaVel.CAD_Text textobj)
            {
                this.Control.memoEditText.Text = textobj.TextString;
                this.Control.colorPickEditTextColor.Color = textobj.TextColor;
                // The double size is cast to decimal because the spin editor holds decimal values.
                this.Control.spinEditTextSize.Value = (decimal)textobj.TextSize;
            }
        }
 




        #region Component Designer generated code

        /// <summary>
        /// Benötigte Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            // Only a disposing call releases the designer's components; the base dispose runs in
            // both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            ObreDex.GARVOTORStyleText garvotorStyleText1 = new ObreDex.GARVOTORStyleText();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.textEditAngle = new DevExpress.XtraEditors.TextEdit();
            this.spinEditTextSize = new DevExpress.XtraEditors.SpinEdit();
            this.colorPickEditTextColor = new DevExpress.XtraEditors.ColorPickEdit();
            this.but_Loeschen = new DevExpress.XtraEditors.SimpleButton();
            this.but_Aendern = new DevExpress.XtraEditors.SimpleButton();
            this.but_Anlegen = new DevExpress.XtraEditors.SimpleButton();
            this.memoEditText = new DevExpress.XtraEditors.MemoEdit();
            this.but_TextAuswaehlen = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_but_TextAuswaehlen = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_memoEditText = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_but_Anlegen = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_but_Aendern = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.xctrlTextEnter = new MelreRen.xctrlTextEnter();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAngle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditTextSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorPickEditTextColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_TextAuswaehlen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_memoEditText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_Anlegen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_Aendern)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.textEditAngle);
            this.layoutControl1.Controls.Add(this.spinEditTextSize);
            this.layoutControl1.Controls.Add(this.colorPickEditTextColor);
            this.layoutControl1.Controls.Add(this.but_Loeschen);
            this.layoutControl1.Controls.Add(this.xctrlTextEnter);
            this.layoutControl1.Controls.Add(this.but_Aendern);
            this.layoutControl1.Controls.Add(this.but_Anlegen);
            this.layoutControl1.Controls.Add(this.memoEditText);
            this.layoutControl1.Controls.Add(this.but_TextAuswaehlen);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(-923, 733, 812, 500);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(1050, 845);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // textEditAngle
            // 
            this.textEditAngle.EditValue = "0";
            this.textEditAngle.Location = new System.Drawing.Point(93, 107);
            this.textEditAngle.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.textEditAngle.Name = "textEditAngle";
            this.textEditAngle.Size = new System.Drawing.Size(955, 44);
            this.textEditAngle.StyleController = this.layoutControl1;
            this.textEditAngle.TabIndex = 12;
            // 
            // spinEditTextSize
            // 
            this.spinEditTextSize.EditValue = new decimal(new int[] {
            4,
            0,
            0,
            65536});
            this.spinEditTextSize.Location = new System.Drawing.Point(2, 263);
            this.spinEditTextSize.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.spinEditTextSize.Name = "spinEditTextSize";
            this.spinEditTextSize.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEditTextSize.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEditTextSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditTextSize.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spinEditTextSize.Properties.MaskSettings.Set("mask", "n2");
            this.spinEditTextSize.Properties.MaxValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.spinEditTextSize.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            this.spinEditTextSize.Size = new System.Drawing.Size(1046, 44);
            this.spinEditTextSize.StyleController = this.layoutControl1;
            this.spinEditTextSize.TabIndex = 11;
            // 
            // colorPickEditTextColor
            // 
            this.colorPickEditTextColor.EditValue = System.Drawing.Color.Black;
            this.colorPickEditTextColor.Location = new System.Drawing.Point(2, 185);
            this.colorPickEditTextColor.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.colorPickEditTextColor.Name = "colorPickEditTextColor";
            this.colorPickEditTextColor.Properties.AutomaticColor = System.Drawing.Color.Black;
            this.colorPickEditTextColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Options)});
            this.colorPickEditTextColor.Size = new System.Drawing.Size(1046, 44);
            this.colorPickEditTextColor.StyleController = this.layoutControl1;
            this.colorPickEditTextColor.TabIndex = 10;
            // 
            // but_Loeschen
            // 
            this.but_Loeschen.Location = new System.Drawing.Point(735, 680);
            this.but_Loeschen.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.but_Loeschen.Name = "but_Loeschen";
            this.but_Loeschen.Size = new System.Drawing.Size(313, 34);
            this.but_Loeschen.StyleController = this.layoutControl1;
            this.but_Loeschen.TabIndex = 9;
            this.but_Loeschen.Text = "Löschen";
            this.but_Loeschen.Click += new System.EventHandler(this.but_Loeschen_Click);
            // 
            // but_Aendern
            // 
            this.but_Aendern.Location = new System.Drawing.Point(370, 680);
            this.but_Aendern.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.but_Aendern.Name = "but_Aendern";
            this.but_Aendern.Size = new System.Drawing.Size(361, 34);
            this.but_Aendern.StyleController = this.layoutControl1;
            this.but_Aendern.TabIndex = 7;
            this.but_Aendern.Text = "Ändern";
            this.but_Aendern.Click += new System.EventHandler(this.but_Aendern_Click);
            // 
            // but_Anlegen
            // 
            this.but_Anlegen.Location = new System.Drawing.Point(2, 680);
            this.but_Anlegen.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.but_Anlegen.Name = "but_Anlegen";
            this.but_Anlegen.Size = new System.Drawing.Size(364, 34);
            this.but_Anlegen.StyleController = this.layoutControl1;
            this.but_Anlegen.TabIndex = 6;
            this.but_Anlegen.Text = "Anlegen";
            this.but_Anlegen.Click += new System.EventHandler(this.but_Anlegen_Click);
            // 
            // memoEditText
            // 
            this.memoEditText.Location = new System.Drawing.Point(2, 40);
            this.memoEditText.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.memoEditText.Name = "memoEditText";
            this.memoEditText.Size = new System.Drawing.Size(1046, 44);
            this.memoEditText.StyleController = this.layoutControl1;
            this.memoEditText.TabIndex = 5;
            // 
            // but_TextAuswaehlen
            // 
            this.but_TextAuswaehlen.Location = new System.Drawing.Point(2, 2);
            this.but_TextAuswaehlen.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.but_TextAuswaehlen.Name = "but_TextAuswaehlen";
            this.but_TextAuswaehlen.Size = new System.Drawing.Size(1046, 34);
            this.but_TextAuswaehlen.StyleController = this.layoutControl1;
            this.but_TextAuswaehlen.TabIndex = 4;
            this.but_TextAuswaehlen.Text = "Bestehenden Text auswählen";
            this.but_TextAuswaehlen.Click += new System.EventHandler(this.but_TextAuswaehlen_Click);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "Root";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_but_TextAuswaehlen,
            this.lc_memoEditText,
            this.lc_but_Anlegen,
            this.lc_but_Aendern,
            this.emptySpaceItem2,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem2,
            this.layoutControlItem5,
            this.layoutControlItem1,
            this.emptySpaceItem1,
            this.emptySpaceItem3});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(1050, 845);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lc_but_TextAuswaehlen
            // 
            this.lc_but_TextAuswaehlen.Control = this.but_TextAuswaehlen;
            this.lc_but_TextAuswaehlen.CustomizationFormText = "lc_but_TextAuswaehlen";
            this.lc_but_TextAuswaehlen.Location = new System.Drawing.Point(0, 0);
            this.lc_but_TextAuswaehlen.Name = "lc_but_TextAuswaehlen";
            this.lc_but_TextAuswaehlen.Size = new System.Drawing.Size(1050, 38);
            this.lc_but_TextAuswaehlen.TextSize = new System.Drawing.Size(0, 0);
            this.lc_but_TextAuswaehlen.TextVisible = false;
            // 
            // lc_memoEditText
            // 
            this.lc_memoEditText.Control = this.memoEditText;
            this.lc_memoEditText.CustomizationFormText = "lc_memoEditText";
            this.lc_memoEditText.Location = new System.Drawing.Point(0, 38);
            this.lc_memoEditText.Name = "lc_memoEditText";
            this.lc_memoEditText.Size = new System.Drawing.Size(1050, 48);
            this.lc_memoEditText.TextSize = new System.Drawing.Size(0, 0);
            this.lc_memoEditText.TextVisible = false;
            // 
            // lc_but_Anlegen
            // 
            this.lc_but_Anlegen.Control = this.but_Anlegen;
            this.lc_but_Anlegen.CustomizationFormText = "lc_but_Anlegen";
            this.lc_but_Anlegen.Location = new System.Drawing.Point(0, 678);
            this.lc_but_Anlegen.Name = "lc_but_Anlegen";
            this.lc_but_Anlegen.Size = new System.Drawing.Size(368, 38);
            this.lc_but_Anlegen.TextSize = new System.Drawing.Size(0, 0);
            this.lc_but_Anlegen.TextVisible = false;
            // 
            // lc_but_Aendern
            // 
            this.lc_but_Aendern.Control = this.but_Aendern;
            this.lc_but_Aendern.CustomizationFormText = "lc_but_Aendern";
            this.lc_but_Aendern.Location = new System.Drawing.Point(368, 678);
            this.lc_but_Aendern.Name = "lc_but_Aendern";
            this.lc_but_Aendern.Size = new System.Drawing.Size(365, 38);
            this.lc_but_Aendern.TextSize = new System.Drawing.Size(0, 0);
            this.lc_but_Aendern.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 716);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(1050, 129);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.colorPickEditTextColor;
            this.layoutControlItem3.CustomizationFormText = "Textfarbe:";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 153);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(1050, 78);
            this.layoutControlItem3.Text = "Textfarbe:";
            this.layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Right;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(79, 25);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.spinEditTextSize;
            this.layoutControlItem4.CustomizationFormText = "Textgröße:";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 231);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(1050, 78);
            this.layoutControlItem4.Text = "Textgröße:";
            this.layoutControlItem4.TextLocation = DevExpress.Utils.Locations.Right;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(79, 25);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.but_Loeschen;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(733, 678);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(317, 38);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.textEditAngle;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 105);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(1050, 48);
            this.layoutControlItem5.Text = "Text Winkel:";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(79, 25);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 659);
            this.emptySpaceItem1.MaxSize = new System.Drawing.Size(0, 19);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(17, 19);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(1050, 19);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(0, 86);
            this.emptySpaceItem3.MaxSize = new System.Drawing.Size(0, 19);
            this.emptySpaceItem3.MinSize = new System.Drawing.Size(17, 19);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(1050, 19);
            this.emptySpaceItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // xctrlTextEnter
            // 
            garvotorStyleText1.Bezeichnung = "Standard";
            garvotorStyleText1.BuzzWordString = "";
            garvotorStyleText1.Ebene = "";
            garvotorStyleText1.Kommentar = "";
            garvotorStyleText1.StyleID = ((long)(0));
            garvotorStyleText1.Textart = new System.Drawing.Font("Arial", 0.5F);
            garvotorStyleText1.TextCode = "";
            garvotorStyleText1.Textfarbe = System.Drawing.Color.Black;
            this.xctrlTextEnter.CurrentTextStyle = garvotorStyleText1;
            this.xctrlTextEnter.Location = new System.Drawing.Point(2, 311);
            this.xctrlTextEnter.Margin = new System.Windows.Forms.Padding(5, 8, 5, 8);
            this.xctrlTextEnter.Name = "xctrlTextEnter";
            this.xctrlTextEnter.Size = new System.Drawing.Size(1046, 346);
            this.xctrlTextEnter.Stilverwaltung = true;
            this.xctrlTextEnter.TabIndex = 8;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.xctrlTextEnter;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 309);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(2, 2);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(1050, 350);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            this.layoutControlItem1.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // xctrlFreieTexte
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 25F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.Name = "xctrlFreieTexte";
            this.Size = new System.Drawing.Size(1050, 845);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEditAngle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditTextSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorPickEditTextColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_TextAuswaehlen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_memoEditText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_Anlegen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_Aendern)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
    }
}
