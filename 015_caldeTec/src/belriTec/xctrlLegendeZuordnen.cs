/*
 * Shows a small dialog where the user picks a legend, a side (left or right) and a scale factor,
 * then closes itself through garvotorForm.CloseForm. The constructor builds the designer controls,
 * sets the button images, appends the legends from Fachkonzept._Instance.LocalLegendList after the
 * designer's placeholder item and configures the number mask of the factor editor. After the
 * dialog closes, the caller reads _IsCanceled and the three properties. The properties translate
 * between combo indices and caller values: legend index 0 is the placeholder and stands for null,
 * and side index 1 is reported as 3.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;

using talreVio;


namespace belriTec
{
    /// <summary>
    /// Stellt die Userdialog-Oberflaeche zum Zuordnen der Legenden der Punkte bereit
    /// </summary>
    public partial class xctrlLegendeZuordnen : XtraUserControl
    {
        #region Attribute

        // Parameter fuer die Kommunikation nach aussen: Ist der Dialog abgebroch (true/false)?
        public bool _IsCanceled = true;

        #endregion



        #region Konstruktoren

        /// <summary>
        /// Konstruktor des Dialoges zum Zuordnen der Legende zu den Punkten
        /// </summary>
        public xctrlLegendeZuordnen()
        {
            // Must run first, since setIcons and setValues use the buttons and editors it creates.
            InitializeComponent();

            // Icons
            this.setIcons();

            
            // Werte initialisieren
            this.setValues();

        }


        #endregion



        #region Properties

        /// <summary>
        /// Parameter der ausgewaehlten Legende
        /// Nach aussen gereichtes Attribut: xyz._SelectedLegend
        /// </summary>
        public GARVOTOR_Legend _SelectedLegend
        {
            get
            {
                // Index 0 holds the designer's placeholder string "Liste ...", not a
                // GARVOTOR_Legend, so it is reported as null instead of being cast.
                if (comboBoxEditLegende.SelectedIndex == 0)
                {
                    return null;
                }
                else
                {
                    return (GARVOTOR_Legend)comboBoxEditLegende.SelectedItem;
                }
            }
            set
            {
                // Null selects the placeholder again, so the getter then returns null too.
                if (value == null)
                {
                    this.comboBoxEditLegende.SelectedIndex = 0;
                    return;
                }

                # region Final-Variante (mit talreVio.GARVOTOR_Legend-Var.)
                // Matches by Name against value.ToString(), not by reference, and skips the
                // placeholder string. The first matching legend wins. If no legend matches, the
                // current selection is left unchanged.
                for (int i = 0; i < this.comboBoxEditLegende.Properties.Items.Count; i++)
                {
                    if (this.comboBoxEditLegende.Properties.Items[i] is GARVOTOR_Legend)
                    {
                        if (((talreVio.GARVOTOR_Legend)this.comboBoxEditLegende.Properties.Items[i]).Name.Equals(value.ToString()))
                        {
                            this.comboBoxEditLegende.SelectedIndex = i;
                            break;
                        }
                    }
                }
                #endregion
            }
        }


        /// <summary>
        /// Parameter des ausgewaehlten Lage der Legende (links / rechts)
        /// Nach aussen gereichtes Attribut: xyz._LegendLocation
        /// </summary>
        public int _LegendLocation
        {
            get
            {
                // Items are "links" at 0 and "rechts" at 1, so selecting "rechts" returns 3 and
                // "links" returns 0.
                int myResult = this.comboBoxEditLage.SelectedIndex;

                // Wert für rechts umsetzen, sodass 0 = links, 3 = rechts ist
                if (myResult == 1) 
                {
                    myResult = 3;
                }
                
                return myResult;
            }
            set
            {
                // Any value other than 0, whether 3, 1 or negative, selects "rechts", so a value
                // from the getter round-trips.
                if (value == 0) // links ergibt 0
                {
                    this.comboBoxEditLage.SelectedIndex = 0;
                    return;
                }
                // jeder andere Wert ergibt rechts
                this.comboBoxEditLage.SelectedIndex = 1;
            }
        }


        /// <summary>
        /// Parameter des ausgewaehlten Skalierungsfaktor der Legende
        /// Nach aussen gereichtes Attribut: xyz._LegendScale
        /// Intern gereichtes Attribut     : spinEditFaktor
        /// </summary>
        public Double _LegendScale
        {
            get
            {
                // Reads the displayed text, not EditValue, so the result is limited to the decimals
                // the mask shows. Double.Parse uses the current culture, accepts its group
                // separators and throws FormatException on empty text.
                return Double.Parse(this.spinEditFaktor.Text);
            }
            set
            {
                // ToString uses the current culture, so 1.5 becomes "1,5" under a German culture.
                // The getter parses this back with the same culture.
                this.spinEditFaktor.Text = value.ToString();
            }
        }
        #endregion



        #region Load-/Event-Routinen

        private void xctrlLegendeZuordnen_Load(object sender, EventArgs e)
        {
            
        }


        /// <summary>
        /// Icons der Dialog-Buttons setzen
        /// </summary>
        private void setIcons()
        {
            this.simpleButtonOK.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("", true, 24, 24);
            this.simpleButtonCancel.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("", true, 24, 24);
        }


        /// <summary>
        /// Initialisierung der Werte im Dialog 
        /// </summary>
        private void setValues()
        {
            // Combobox Legende
            List<GARVOTOR_Legend> myLegendList = Fachkonzept._Instance.LocalLegendList;

            // AddRange appends after the placeholder, so the legend at list position i ends up at
            // combo index i + 1. For example, the first legend is at index 1.
            this.comboBoxEditLegende.Properties.Items.AddRange(myLegendList);
            

            // Skalierungsfaktor (Spin-Edit)
            this.spinEditFaktor.Properties.Mask.MaskType = MaskType.Numeric;
            // The designer default EditValue decimal(100,0,0,131072) has scale 2, which gives 100
            // / 10^2 = 1.00. This mask shows it with the culture's decimal digits.
            this.spinEditFaktor.Properties.Mask.EditMask = "N";
            this.spinEditFaktor.Properties.Mask.UseMaskAsDisplayFormat = true;
        }


        /// <summary>
        /// Verarbeitung fuer den OK-Dialog-Button
        /// </summary>
        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            // Set before closing, so the caller sees false once the form is gone. This is the only
            // place it leaves its initial true.
            _IsCanceled = false;
            garvotorForm.CloseForm(this);
        }


        /// <summary>
        /// Verarbeitung für den abbrechen des Zuordnen-Dialog-Buttons
        /// </summary>
        private void simpleButtonCancel_Click(object sender, EventArgs e)
        {
            // Leaves _IsCanceled at true, so the caller treats the dialog as aborted and should
            // ignore the other properties.
            garvotorForm.CloseForm(this);
        }

        #endregion






        #region Generated Designer-Code


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes only the designer component container, and only on an explicit Dispose.
            // Base disposal then releases the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.spinEditFaktor = new DevExpress.XtraEditors.SpinEdit();
            this.comboBoxEditLage = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditLegende = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_comboBoxEditLegende = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_comboBoxEditLage = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_spinEditFaktor = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_simpleButtonOK = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_simpleButtonCancel = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditFaktor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditLage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditLegende.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditLegende)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditLage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_spinEditFaktor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.simpleButtonCancel);
            this.layoutControl1.Controls.Add(this.simpleButtonOK);
            this.layoutControl1.Controls.Add(this.spinEditFaktor);
            this.layoutControl1.Controls.Add(this.comboBoxEditLage);
            this.layoutControl1.Controls.Add(this.comboBoxEditLegende);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(474, 119);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.Location = new System.Drawing.Point(238, 78);
            this.simpleButtonCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(222, 27);
            this.simpleButtonCancel.StyleController = this.layoutControl1;
            this.simpleButtonCancel.TabIndex = 8;
            this.simpleButtonCancel.Text = "Zurück";
            this.simpleButtonCancel.Click += new System.EventHandler(this.simpleButtonCancel_Click);
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new System.Drawing.Point(14, 78);
            this.simpleButtonOK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(220, 27);
            this.simpleButtonOK.StyleController = this.layoutControl1;
            this.simpleButtonOK.TabIndex = 7;
            this.simpleButtonOK.Text = "Zuordnen";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            // 
            // spinEditFaktor
            // 
            this.spinEditFaktor.EditValue = new decimal(new int[] {
            100,
            0,
            0,
            131072});
            this.spinEditFaktor.Location = new System.Drawing.Point(294, 40);
            this.spinEditFaktor.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.spinEditFaktor.Name = "spinEditFaktor";
            this.spinEditFaktor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditFaktor.Size = new System.Drawing.Size(166, 24);
            this.spinEditFaktor.StyleController = this.layoutControl1;
            this.spinEditFaktor.TabIndex = 6;
            // 
            // comboBoxEditLage
            // 
            this.comboBoxEditLage.EditValue = "rechts";
            this.comboBoxEditLage.Location = new System.Drawing.Point(70, 40);
            this.comboBoxEditLage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBoxEditLage.Name = "comboBoxEditLage";
            this.comboBoxEditLage.Properties.AutoHeight = false;
            this.comboBoxEditLage.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditLage.Properties.Items.AddRange(new object[] {
            "links",
            "rechts"});
            this.comboBoxEditLage.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditLage.Size = new System.Drawing.Size(164, 24);
            this.comboBoxEditLage.StyleController = this.layoutControl1;
            this.comboBoxEditLage.TabIndex = 5;
            // 
            // comboBoxEditLegende
            // 
            this.comboBoxEditLegende.EditValue = "Liste ...";
            this.comboBoxEditLegende.Location = new System.Drawing.Point(70, 14);
            this.comboBoxEditLegende.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBoxEditLegende.Name = "comboBoxEditLegende";
            this.comboBoxEditLegende.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditLegende.Properties.Items.AddRange(new object[] {
            "Liste ..."});
            this.comboBoxEditLegende.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditLegende.Size = new System.Drawing.Size(390, 22);
            this.comboBoxEditLegende.StyleController = this.layoutControl1;
            this.comboBoxEditLegende.TabIndex = 4;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_comboBoxEditLegende,
            this.lc_comboBoxEditLage,
            this.lc_spinEditFaktor,
            this.lc_simpleButtonOK,
            this.lc_simpleButtonCancel,
            this.emptySpaceItem1});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(474, 119);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lc_comboBoxEditLegende
            // 
            this.lc_comboBoxEditLegende.Control = this.comboBoxEditLegende;
            this.lc_comboBoxEditLegende.Location = new System.Drawing.Point(0, 0);
            this.lc_comboBoxEditLegende.Name = "lc_comboBoxEditLegende";
            this.lc_comboBoxEditLegende.Size = new System.Drawing.Size(450, 26);
            this.lc_comboBoxEditLegende.Text = "Legende";
            this.lc_comboBoxEditLegende.TextSize = new System.Drawing.Size(53, 16);
            // 
            // lc_comboBoxEditLage
            // 
            this.lc_comboBoxEditLage.Control = this.comboBoxEditLage;
            this.lc_comboBoxEditLage.Location = new System.Drawing.Point(0, 26);
            this.lc_comboBoxEditLage.Name = "lc_comboBoxEditLage";
            this.lc_comboBoxEditLage.Size = new System.Drawing.Size(224, 28);
            this.lc_comboBoxEditLage.Text = "Lage";
            this.lc_comboBoxEditLage.TextSize = new System.Drawing.Size(53, 16);
            // 
            // lc_spinEditFaktor
            // 
            this.lc_spinEditFaktor.Control = this.spinEditFaktor;
            this.lc_spinEditFaktor.Location = new System.Drawing.Point(224, 26);
            this.lc_spinEditFaktor.Name = "lc_spinEditFaktor";
            this.lc_spinEditFaktor.Size = new System.Drawing.Size(226, 28);
            this.lc_spinEditFaktor.Text = "Faktor";
            this.lc_spinEditFaktor.TextSize = new System.Drawing.Size(53, 16);
            // 
            // lc_simpleButtonOK
            // 
            this.lc_simpleButtonOK.Control = this.simpleButtonOK;
            this.lc_simpleButtonOK.Location = new System.Drawing.Point(0, 64);
            this.lc_simpleButtonOK.Name = "lc_simpleButtonOK";
            this.lc_simpleButtonOK.Size = new System.Drawing.Size(224, 31);
            this.lc_simpleButtonOK.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButtonOK.TextVisible = false;
            // 
            // lc_simpleButtonCancel
            // 
            this.lc_simpleButtonCancel.Control = this.simpleButtonCancel;
            this.lc_simpleButtonCancel.Location = new System.Drawing.Point(224, 64);
            this.lc_simpleButtonCancel.Name = "lc_simpleButtonCancel";
            this.lc_simpleButtonCancel.Size = new System.Drawing.Size(226, 31);
            this.lc_simpleButtonCancel.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButtonCancel.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 54);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(450, 10);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // xctrlLegendeZuordnen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "xctrlLegendeZuordnen";
            this.Size = new System.Drawing.Size(474, 119);
            this.Load += new System.EventHandler(this.xctrlLegendeZuordnen_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spinEditFaktor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditLage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditLegende.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditLegende)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditLage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_spinEditFaktor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.ComponentModel.IContainer components;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private SimpleButton simpleButtonCancel;
        private SimpleButton simpleButtonOK;
        /// <summary>
        /// Starts at 1.00 from the designer's EditValue. _LegendScale reads its Text, so the
        /// displayed format decides the value returned.
        /// </summary>
        private SpinEdit spinEditFaktor;
        /// <summary>
        /// The designer adds its items in the order "links", "rechts", which _LegendLocation
        /// depends on. It starts at "rechts", and its text cannot be typed, so only these two
        /// indices occur.
        /// </summary>
        private ComboBoxEdit comboBoxEditLage;
        /// <summary>
        /// Text input is disabled, so the selection is always one of its items: either the
        /// placeholder or a legend added in setValues.
        /// </summary>
        private ComboBoxEdit comboBoxEditLegende;
        private LayoutControlItem lc_comboBoxEditLegende;
        private LayoutControlItem lc_comboBoxEditLage;
        private LayoutControlItem lc_spinEditFaktor;
        private LayoutControlItem lc_simpleButtonOK;
        private LayoutControlItem lc_simpleButtonCancel;
        private EmptySpaceItem emptySpaceItem1;

        #endregion

    }
}
