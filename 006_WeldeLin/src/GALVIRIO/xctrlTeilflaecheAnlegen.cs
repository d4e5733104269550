/*
 * Provides a panel for creating a partial area (Teilflaeche) in the current trench, reached
 * through one shared instance. Callers run setValue before showing it: it suggests the next area
 * name, mirrors the current build type, fills the type and kind lists from their enums and sets a
 * default colour. The OK button passes these choices to Fachkonzept.createTeilflaeche. A
 * rectangular area also needs a parsed thickness and width. A free area gets zeros and then starts
 * interactive point construction. Changing the build type list writes the choice back to
 * Fachkonzept at once.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using MELSANOR;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using static MELSANOR.Fachkonzept;

namespace GALVIRIO
{
    public sealed class xctrlTeilflaecheAnlegen : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Created on first access to _Instance and reused after that, so field contents stay
        /// between uses until setValue resets them.
        /// </summary>
        private static xctrlTeilflaecheAnlegen instance = null;
        public static xctrlTeilflaecheAnlegen _Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new xctrlTeilflaecheAnlegen();
                }
                return instance;
            }
        }

        private xctrlTeilflaecheAnlegen()
        {
            InitializeComponent();
            setIcons();
        }

        private void setIcons()
        {
            this.simpleButtonOK.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("Lanvetor.fw_fertig.png", true, 24, 24);
        }

        private void xctrlTeilflaecheAnlegen_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Call before each display, because the constructor only builds the layout and icon and
        /// leaves the lists empty.
        /// </summary>
        public void setValue()
        {
            setNextPointState();

            // The build type list holds four fixed entries (indices 0 to 3), so a current build
            // type of 4 or more shows no selection instead of an out-of-range index.
            if ((int)Fachkonzept._Instance._ActBautyp < 4)
            {
                comboBoxEditBautyp.SelectedIndex = (int)Fachkonzept._Instance._ActBautyp;
            }
            else
            {
                comboBoxEditBautyp.SelectedIndex = -1;
            }

            // Clearing first keeps repeated calls from adding each enum value again.
            comboBoxEditFlaechentyp.Properties.Items.Clear();
            comboBoxEditFlaechenart.Properties.Items.Clear();
            comboBoxEditFlaechentyp.Properties.Items.AddRange(typeof(GARVOTOR_TEILFLAECHE.Flaechentyp).GetEnumValues());
            comboBoxEditFlaechenart.Properties.Items.AddRange(typeof(garvotor_mengenTypen).GetEnumValues());

            // A fresh area object supplies the default colour, so the picker starts with whatever
            // colour a new area would get anyway.
            MELSANOR.GARVOTOR_TEILFLAECHE test = new GARVOTOR_TEILFLAECHE();
            colorPickEditFarbe.EditValue = test._Farbe; 
        }
        private void setNextPointState()
        {
            // Asks the current trench for the next area name; if no trench is set, this call
            // fails.
            textEditName.Text = Fachkonzept._Instance._ActGraben.getNextAreaName();
        }

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            // The selected position is cast straight to the enum, so this relies on list position
            // matching the enum's numeric value; an index that matches neither case below creates
            // nothing.
            GARVOTOR_TEILFLAECHE.Flaechentyp flaechentype = (GARVOTOR_TEILFLAECHE.Flaechentyp)comboBoxEditFlaechentyp.SelectedIndex;

            // Nothing is created either while no area kind is chosen.
            if (comboBoxEditFlaechenart.SelectedIndex < 0)
                return;

            switch (flaechentype)
            {

                case GARVOTOR_TEILFLAECHE.Flaechentyp.rechteck:

                    double dicke = 0;
                    double breite = 0;
                    bool error = false;
                    string from_text = "";
                    from_text = "int_value_not_valid";


                    // Both fields are checked before returning, so a single click marks every bad
                    // field, not only the first.
                    if (!Double.TryParse(textEditDicke.Text, out dicke))
                    {
                        textEditDicke.ErrorText = from_text;
                        textEditDicke.ErrorIconAlignment = ErrorIconAlignment.MiddleLeft;
                        error = true;
                    }
                    // An empty width is replaced by "0,0" so it parses as zero instead of raising
                    // an error mark.
                    if (textEditBreite.Text.Equals(""))
                    {
                        textEditBreite.Text = "0,0";
                    }


                    if (!Double.TryParse(textEditBreite.Text, out breite))
                    {
                        textEditBreite.ErrorText = from_text;
                        textEditBreite.ErrorIconAlignment = ErrorIconAlignment.MiddleLeft;
                        error = true;
                    }

                    if (error)
                        return;



                    Fachkonzept._Instance.createTeilflaeche(textEditName.Text,
                        (GARVOTOR_TEILFLAECHE.Flaechentyp)comboBoxEditFlaechentyp.SelectedIndex,
                        (garvotor_mengenTypen)comboBoxEditFlaechenart.SelectedIndex,
                        (Color)colorPickEditFarbe.EditValue,
                        dicke, breite);

                    // Only this branch refreshes the suggested name right away; the free branch
                    // leaves it until point construction ends elsewhere.
                    setNextPointState();
                    break;
                case GARVOTOR_TEILFLAECHE.Flaechentyp.frei:
                    Fachkonzept._Instance.createTeilflaeche(textEditName.Text,
                        (GARVOTOR_TEILFLAECHE.Flaechentyp)comboBoxEditFlaechentyp.SelectedIndex,
                        (garvotor_mengenTypen)comboBoxEditFlaechenart.SelectedIndex,
                        (Color)colorPickEditFarbe.EditValue,
                        0, 0);

                    // The area data panel is disabled while points are being placed, so it cannot
                    // be edited during construction.
                    xctrlFlaechendaten._Instance.Enabled = false;
                    MELSANOR.Fachkonzept._Instance.ShowPointKonstruction(typeof(MELSANOR.GARVOTOR_TEILFLAECHE));

                    break;
            }

        }

        private void comboBoxEditBautyp_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A cleared selection (-1) is not passed on, so Fachkonzept keeps its previous build
            // type.
            if (this.comboBoxEditBautyp.SelectedIndex >= 0)
            {
                // The current trench and area are passed back unchanged; only the build type
                // changes.
                MELSANOR.Fachkonzept._Instance.setActObjects(MELSANOR.Fachkonzept._Instance._ActGraben,
                  MELSANOR.Fachkonzept._Instance._ActTeilflaeche, (MELSANOR.GARVOTOR_GRABEN.Bautyp)this.comboBoxEditBautyp.SelectedIndex);
            }
        }

        private void comboBoxEditFlaechentyp_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 shows the thickness and width fields and index 1 hides them; any other index
            // leaves their visibility as it was.
            if (comboBoxEditFlaechentyp.SelectedIndex == 0)
            {
                lc_textEditDicke.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                lc_textEditBreite.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
            else if (comboBoxEditFlaechentyp.SelectedIndex == 1)
            {
                lc_textEditDicke.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                lc_textEditBreite.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
        }

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then lets the base class
        /// release the control itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.colorPickEditFarbe = new DevExpress.XtraEditors.ColorPickEdit();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.textEditBreite = new DevExpress.XtraEditors.TextEdit();
            this.textEditDicke = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEditFlaechenart = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditFlaechentyp = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEditName = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEditBautyp = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_comboBoxEditBautyp = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditName = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_comboBoxEditFlaechentyp = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_comboBoxEditFlaechenart = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditDicke = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditBreite = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_simpleButtonOK = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_colorPickEditFarbe = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorPickEditFarbe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditBreite.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDicke.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFlaechenart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFlaechentyp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditBautyp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditBautyp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditFlaechentyp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditFlaechenart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditDicke)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditBreite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_colorPickEditFarbe)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.colorPickEditFarbe);
            this.layoutControl1.Controls.Add(this.simpleButtonOK);
            this.layoutControl1.Controls.Add(this.textEditBreite);
            this.layoutControl1.Controls.Add(this.textEditDicke);
            this.layoutControl1.Controls.Add(this.comboBoxEditFlaechenart);
            this.layoutControl1.Controls.Add(this.comboBoxEditFlaechentyp);
            this.layoutControl1.Controls.Add(this.textEditName);
            this.layoutControl1.Controls.Add(this.comboBoxEditBautyp);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(327, 592);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // colorPickEditFarbe
            // 
            this.colorPickEditFarbe.EditValue = System.Drawing.Color.Empty;
            this.colorPickEditFarbe.Location = new System.Drawing.Point(72, 108);
            this.colorPickEditFarbe.Name = "colorPickEditFarbe";
            this.colorPickEditFarbe.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorPickEditFarbe.Size = new System.Drawing.Size(243, 20);
            this.colorPickEditFarbe.StyleController = this.layoutControl1;
            this.colorPickEditFarbe.TabIndex = 11;
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new System.Drawing.Point(12, 180);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(303, 22);
            this.simpleButtonOK.StyleController = this.layoutControl1;
            this.simpleButtonOK.TabIndex = 10;
            this.simpleButtonOK.Text = "simpleButton2";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            // 
            // textEditBreite
            // 
            this.textEditBreite.Location = new System.Drawing.Point(72, 156);
            this.textEditBreite.Name = "textEditBreite";
            this.textEditBreite.Size = new System.Drawing.Size(243, 20);
            this.textEditBreite.StyleController = this.layoutControl1;
            this.textEditBreite.TabIndex = 9;
            // 
            // textEditDicke
            // 
            this.textEditDicke.Location = new System.Drawing.Point(72, 132);
            this.textEditDicke.Name = "textEditDicke";
            this.textEditDicke.Size = new System.Drawing.Size(243, 20);
            this.textEditDicke.StyleController = this.layoutControl1;
            this.textEditDicke.TabIndex = 8;
            // 
            // comboBoxEditFlaechenart
            // 
            this.comboBoxEditFlaechenart.Location = new System.Drawing.Point(72, 84);
            this.comboBoxEditFlaechenart.Name = "comboBoxEditFlaechenart";
            this.comboBoxEditFlaechenart.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditFlaechenart.Size = new System.Drawing.Size(243, 20);
            this.comboBoxEditFlaechenart.StyleController = this.layoutControl1;
            this.comboBoxEditFlaechenart.TabIndex = 7;
            // 
            // comboBoxEditFlaechentyp
            // 
            this.comboBoxEditFlaechentyp.Location = new System.Drawing.Point(72, 60);
            this.comboBoxEditFlaechentyp.Name = "comboBoxEditFlaechentyp";
            this.comboBoxEditFlaechentyp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditFlaechentyp.Size = new System.Drawing.Size(243, 20);
            this.comboBoxEditFlaechentyp.StyleController = this.layoutControl1;
            this.comboBoxEditFlaechentyp.TabIndex = 6;
            this.comboBoxEditFlaechentyp.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditFlaechentyp_SelectedIndexChanged);
            // 
            // textEditName
            // 
            this.textEditName.Location = new System.Drawing.Point(72, 36);
            this.textEditName.Name = "textEditName";
            this.textEditName.Size = new System.Drawing.Size(243, 20);
            this.textEditName.StyleController = this.layoutControl1;
            this.textEditName.TabIndex = 5;
            // 
            // comboBoxEditBautyp
            // 
            this.comboBoxEditBautyp.Location = new System.Drawing.Point(72, 12);
            this.comboBoxEditBautyp.Name = "comboBoxEditBautyp";
            this.comboBoxEditBautyp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditBautyp.Properties.Items.AddRange(new object[] {
            "1. Grabenherstellung (1-2 Fremdl., Asphalt)",
            "2. Grabenherstellung (> 2 Fremdl., Asphalt)",
            "3. Gehwegherstellung",
            "4. nachträgliches Verlegen/Schacht"});
            this.comboBoxEditBautyp.Size = new System.Drawing.Size(243, 20);
            this.comboBoxEditBautyp.StyleController = this.layoutControl1;
            this.comboBoxEditBautyp.TabIndex = 4;
            this.comboBoxEditBautyp.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditBautyp_SelectedIndexChanged);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "Root";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_comboBoxEditBautyp,
            this.lc_textEditName,
            this.lc_comboBoxEditFlaechentyp,
            this.lc_comboBoxEditFlaechenart,
            this.lc_textEditDicke,
            this.lc_textEditBreite,
            this.lc_simpleButtonOK,
            this.lc_colorPickEditFarbe});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(327, 592);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lc_comboBoxEditBautyp
            // 
            this.lc_comboBoxEditBautyp.Control = this.comboBoxEditBautyp;
            this.lc_comboBoxEditBautyp.CustomizationFormText = "Bautyp";
            this.lc_comboBoxEditBautyp.Location = new System.Drawing.Point(0, 0);
            this.lc_comboBoxEditBautyp.Name = "lc_comboBoxEditBautyp";
            this.lc_comboBoxEditBautyp.Size = new System.Drawing.Size(307, 24);
            this.lc_comboBoxEditBautyp.Text = "Bautyp";
            this.lc_comboBoxEditBautyp.TextSize = new System.Drawing.Size(57, 13);
            // 
            // lc_textEditName
            // 
            this.lc_textEditName.Control = this.textEditName;
            this.lc_textEditName.CustomizationFormText = "Name:";
            this.lc_textEditName.Location = new System.Drawing.Point(0, 24);
            this.lc_textEditName.Name = "lc_textEditName";
            this.lc_textEditName.Size = new System.Drawing.Size(307, 24);
            this.lc_textEditName.Text = "Name:";
            this.lc_textEditName.TextSize = new System.Drawing.Size(57, 13);
            // 
            // lc_comboBoxEditFlaechentyp
            // 
            this.lc_comboBoxEditFlaechentyp.Control = this.comboBoxEditFlaechentyp;
            this.lc_comboBoxEditFlaechentyp.CustomizationFormText = "Flächentyp:";
            this.lc_comboBoxEditFlaechentyp.Location = new System.Drawing.Point(0, 48);
            this.lc_comboBoxEditFlaechentyp.Name = "lc_comboBoxEditFlaechentyp";
            this.lc_comboBoxEditFlaechentyp.Size = new System.Drawing.Size(307, 24);
            this.lc_comboBoxEditFlaechentyp.Text = "Flächentyp:";
            this.lc_comboBoxEditFlaechentyp.TextSize = new System.Drawing.Size(57, 13);
            // 
            // lc_comboBoxEditFlaechenart
            // 
            this.lc_comboBoxEditFlaechenart.Control = this.comboBoxEditFlaechenart;
            this.lc_comboBoxEditFlaechenart.CustomizationFormText = "Flächenart:";
            this.lc_comboBoxEditFlaechenart.Location = new System.Drawing.Point(0, 72);
            this.lc_comboBoxEditFlaechenart.Name = "lc_comboBoxEditFlaechenart";
            this.lc_comboBoxEditFlaechenart.Size = new System.Drawing.Size(307, 24);
            this.lc_comboBoxEditFlaechenart.Text = "Flächenart:";
            this.lc_comboBoxEditFlaechenart.TextSize = new System.Drawing.Size(57, 13);
            // 
            // lc_textEditDicke
            // 
            this.lc_textEditDicke.Control = this.textEditDicke;
            this.lc_textEditDicke.CustomizationFormText = "Dicke:";
            this.lc_textEditDicke.Location = new System.Drawing.Point(0, 120);
            this.lc_textEditDicke.Name = "lc_textEditDicke";
            this.lc_textEditDicke.Size = new System.Drawing.Size(307, 24);
            this.lc_textEditDicke.Text = "Dicke:";
            this.lc_textEditDicke.TextSize = new System.Drawing.Size(57, 13);
            // 
            // lc_textEditBreite
            // 
            this.lc_textEditBreite.Control = this.textEditBreite;
            this.lc_textEditBreite.CustomizationFormText = "Breite:";
            this.lc_textEditBreite.Location = new System.Drawing.Point(0, 144);
            this.lc_textEditBreite.Name = "lc_textEditBreite";
            this.lc_textEditBreite.Size = new System.Drawing.Size(307, 24);
            this.lc_textEditBreite.Text = "Breite:";
            this.lc_textEditBreite.TextSize = new System.Drawing.Size(57, 13);
            // 
            // lc_simpleButtonOK
            // 
            this.lc_simpleButtonOK.Control = this.simpleButtonOK;
            this.lc_simpleButtonOK.CustomizationFormText = "lc_simpleButtonOK";
            this.lc_simpleButtonOK.Location = new System.Drawing.Point(0, 168);
            this.lc_simpleButtonOK.Name = "lc_simpleButtonOK";
            this.lc_simpleButtonOK.Size = new System.Drawing.Size(307, 404);
            this.lc_simpleButtonOK.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButtonOK.TextVisible = false;
            // 
            // lc_colorPickEditFarbe
            // 
            this.lc_colorPickEditFarbe.Control = this.colorPickEditFarbe;
            this.lc_colorPickEditFarbe.CustomizationFormText = "Farbe:";
            this.lc_colorPickEditFarbe.Location = new System.Drawing.Point(0, 96);
            this.lc_colorPickEditFarbe.Name = "lc_colorPickEditFarbe";
            this.lc_colorPickEditFarbe.Size = new System.Drawing.Size(307, 24);
            this.lc_colorPickEditFarbe.Text = "Farbe:";
            this.lc_colorPickEditFarbe.TextSize = new System.Drawing.Size(57, 13);
            // 
            // xctrlTeilflaecheAnlegen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "xctrlTeilflaecheAnlegen";
            this.Size = new System.Drawing.Size(327, 592);
            this.Load += new System.EventHandler(this.xctrlTeilflaecheAnlegen_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.colorPickEditFarbe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditBreite.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDicke.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFlaechenart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFlaechentyp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditBautyp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditBautyp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditFlaechentyp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditFlaechenart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditDicke)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditBreite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_colorPickEditFarbe)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// The lc_ items are layout cells around the editors; hiding lc_textEditDicke and
        /// lc_textEditBreite also removes their space from the layout.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.TextEdit textEditBreite;
        private DevExpress.XtraEditors.TextEdit textEditDicke;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditFlaechenart;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditFlaechentyp;
        private DevExpress.XtraEditors.TextEdit textEditName;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditBautyp;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEditBautyp;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditName;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEditFlaechentyp;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEditFlaechenart;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditDicke;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditBreite;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonOK;
        private DevExpress.XtraEditors.ColorPickEdit colorPickEditFarbe;
        private DevExpress.XtraLayout.LayoutControlItem lc_colorPickEditFarbe;
    }
}
