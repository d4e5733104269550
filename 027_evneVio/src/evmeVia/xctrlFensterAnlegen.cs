/*
 * Collects the data for a wall opening (a window, or a breakthrough when DurchbruchMode is set)
 * and passes it to Fachkonzept._Instance: name, bottom edge, an optional custom width, height and
 * lintel settings from the embedded xctrlSturzAnlegen. Callers must set EditMode, DurchbruchMode
 * and, for editing, CurrentAussparung and CurrentGeoAussparung before Load fires, because the Load
 * handler reads them to relabel fields and prefill values. On a click, all fields are validated
 * first. In edit mode the existing opening is then updated, the model recalculated and the panel
 * closed. Otherwise a new geometry object is created and the control is reset for the next entry.
 */
using DevExpress.XtraEditors;
using evneVio;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace evmeVia
{
    /// <summary>
    /// Eine Usercontrol für die Eingabe des Fensters.
    /// </summary>
    public class xctrlFensterAnlegen : XtraUserControl
    {
        #region Enum und private Variable

        /// <summary>
        /// Wird true, wenn die Breite eingegeben wird.
        /// </summary>
        bool norm;

        /// <summary>
        /// Fenster.
        /// </summary>
        public HB_Aussparung CurrentAussparung = null;

        /// <summary>
        /// Durchbruch / Fenster.
        /// </summary>
        public HB_GeoBase CurrentGeoAussparung = null;

        /// <summary>
        /// Gibt true zurück, wenn sich Usercontrol im Editmode befindet.
        /// </summary>
        public bool EditMode = false;

        /// <summary>
        /// Gibt true zurück, wenn sich Usercontrol im DurchbruchMode befindet.
        /// </summary>
        public bool DurchbruchMode = false;

        private IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private SimpleButton simpleButtonPickFenster;
        private TextEdit textEditHoehe;
        private TextEdit textEditUK;
        private TextEdit textEditName;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditName;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditUK;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditHoehe;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonPickFenster;
        private LabelControl labelControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private LabelControl labelControl2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        /// <summary>
        /// Embedded lintel editor whose _Sturzhoehe, _Auflagerbreite and _Zulage back the three
        /// properties below; InitializeComponent sets them to 0.115, 0.25 and false.
        /// </summary>
        private xctrlSturzAnlegen xctrlSturzAnlegen1;
        private DevExpress.XtraLayout.LayoutControlItem lc_xctrlSturzAnlegen1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private CheckEdit checkEditOhneSturz;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkEditOhneSturz;
        /// <summary>
        /// Offers "Standard" at index 0 and "Benutzerdefiniert" at index 1; only index 1 shows the
        /// width field and sets norm to true.
        /// </summary>
        private ComboBoxEdit comboBoxEditMasse;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEditMasse;
        private TextEdit textEditBreite;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditBreite;
        private LabelControl labelControlWidthUnit;
        private DevExpress.XtraLayout.LayoutControlItem lc_labelControlWidthUnit;

        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public xctrlFensterAnlegen()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because the button it decorates is created there.
            setIcons();
        }

        private void setIcons()
        {
            simpleButtonPickFenster.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("58ff37754ca02c7d83646ef416aff914_32x32.png", true, 24, 24);
        }

        #region Gettermethoden

        /// <summary>
        /// Gibt die Sturzhoehe zurück.
        /// </summary>
        public double Sturzhoehe
        {
            get
            {
                // While "ohne Sturz" is checked the getter reports 0 whatever the lintel control
                // holds, so hidden lintel values never reach EditAussparung or
                // createWandAussparung.
                if (checkEditOhneSturz.Checked == false)
                    return this.xctrlSturzAnlegen1._Sturzhoehe;
                else
                    return 0;
            }
            // The setter writes through even while the checkbox is checked; the Load edit path
            // clears the checkbox before assigning, so the getters return what was loaded.
            set { this.xctrlSturzAnlegen1._Sturzhoehe = value; }
        }

        /// <summary>
        /// Gibt die Auflagerbreite zurück.
        /// </summary>
        public double Auflagerbreite
        {
            get
            {
                if (checkEditOhneSturz.Checked == false)
                    return this.xctrlSturzAnlegen1._Auflagerbreite;
                else
                    return 0;
            }
            set { this.xctrlSturzAnlegen1._Auflagerbreite = value; }
        }

        /// <summary>
        /// Gibt true zurück, wenn die Zulage für das Fenster gesetzt wude.
        /// </summary>
        public bool Zulage
        {
            get
            {
                if (checkEditOhneSturz.Checked == false)
                    return this.xctrlSturzAnlegen1._Zulage;
                else
                    return false;
            }
            set { this.xctrlSturzAnlegen1._Zulage = value; }
        } 
        #endregion

        #region Userinterface

        private void xctrlFensterAnlegen_Load(object sender, EventArgs e)
        {
            // A breakthrough relabels the fields and forces index 0, the state the combo handler
            // maps to a hidden width field and norm false, then hides the combo so it cannot be
            // changed.
            if (this.DurchbruchMode == true)
            {
                lc_textEditUK.Text = "Unterkante [m]:";
                lc_textEditHoehe.Text = "Höhe [m]:";
                simpleButtonPickFenster.Text = "Durchbruch in Wand erstellen";
                comboBoxEditMasse.SelectedIndex = 0;
                lc_comboBoxEditMasse.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }

            // Runs before the edit prefill: in edit mode it reads CurrentAussparung._Name, and in
            // create mode it replaces CurrentAussparung, so the order matters.
            setValues();

            if (this.EditMode)
            {
                this.textEditUK.Text = this.CurrentAussparung._StartPoint.Y.ToString();
                this.textEditBreite.Text = this.CurrentGeoAussparung.GetWidth().ToString();
                this.textEditHoehe.Text = this.CurrentGeoAussparung.GetHeight().ToString();

                // Index 1 keeps the prefilled width visible; hiding the combo afterwards stops the
                // user from switching back to standard sizes.
                comboBoxEditMasse.SelectedIndex = 1;
                lc_comboBoxEditMasse.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

                // The lintel is found through the parent wall. When none exists, "ohne Sturz" is
                // checked; when one exists but has no geometry object, the checkbox is left as it
                // was.
                HB_GeoBase pWand = (HB_GeoBase)CurrentAussparung.GetParentGeoObject();
                HB_Aussparung pSturz = this.CurrentGeoAussparung.GetSturz(pWand);
                if (pSturz != null)
                {
                    HB_GeoBase pGeoSturz = pSturz.GetGeoObject();
                    if (pGeoSturz != null)
                    {
                        this.checkEditOhneSturz.Checked = false;
                        HB_GeoSturz pSt = (HB_GeoSturz)pGeoSturz;
                        this.Sturzhoehe = pSt._Length;
                        this.Auflagerbreite = pSt._Auflagerbreite;
                        this.Zulage = pSturz._IsZulage;

                    }
                }
                else
                    this.checkEditOhneSturz.Checked = true;

                this.simpleButtonPickFenster.Text = "Fenster aktualisieren";
            }
            else
            {
                // New openings start with 1 for bottom edge and height, while the width keeps the
                // designer value "0".
                this.textEditUK.Text = 1.ToString();
                this.textEditHoehe.Text = 1.ToString();
            }


        }

        private void setValues()
        {
            if (this.EditMode)
            {
                this.textEditName.Text = CurrentAussparung._Name;
            }
            else
            {
                // A fresh HB_Aussparung on every call, so after a successful create the next entry
                // does not reuse the object already handed to createWandAussparung.
                this.CurrentAussparung = new HB_Aussparung();
                this.CurrentGeoAussparung = null;
                this.textEditName.Text = Fachkonzept._Instance.getNextAussparungsName();
            }

            this.textEditUK.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            // Accepts an optional minus and a comma decimal with at most two places, e.g. "1,25",
            // "-3" or ",5". double.TryParse later reads this text with the current culture.
            this.textEditUK.Properties.Mask.EditMask = @"[-]?((\d+(\,\d{1,2})?)|(\,\d{1,2}))";
            this.textEditUK.Properties.Mask.UseMaskAsDisplayFormat = true;

            this.textEditBreite.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.textEditBreite.Properties.Mask.EditMask = @"[-]?((\d+(\,\d{1,2})?)|(\,\d{1,2}))";
            this.textEditBreite.Properties.Mask.UseMaskAsDisplayFormat = true;

            this.textEditHoehe.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.textEditHoehe.Properties.Mask.EditMask = @"[-]?((\d+(\,\d{1,2})?)|(\,\d{1,2}))";
            this.textEditHoehe.Properties.Mask.UseMaskAsDisplayFormat = true;
        }

        /// <summary>
        /// Clears the name error as soon as the text changes, so a stale message does not outlive
        /// the edit.
        /// </summary>
        private void textEditName_EditValueChanged(object sender, EventArgs e)
        {
            this.textEditName.ErrorText = "";
        }

        /// <summary>
        /// norm is passed to createWandAussparung, so this selection decides whether the typed
        /// width is used.
        /// </summary>
        private void comboBoxEditMasse_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.comboBoxEditMasse.SelectedIndex == 0)
            {
                lc_textEditBreite.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                lc_labelControlWidthUnit.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                norm = false;
            }
            else
            {
                lc_textEditBreite.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                lc_labelControlWidthUnit.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                norm = true;
            }
        }

        /// <summary>
        /// Checks every field before acting, so each invalid field shows its error icon at once
        /// instead of only the first.
        /// </summary>
        private void simpleButtonPickFenster_Click(object sender, EventArgs e)
        {
            bool ok = true;
            if (this.textEditName.Text == "")
            {
                this.textEditName.ErrorText = "Bitte geben Sie einen Namen ein!";
                this.textEditName.ErrorIconAlignment = ErrorIconAlignment.MiddleLeft;
                ok = false;
            }
            else if (Fachkonzept._Instance.ExistAussparungsName(this.textEditName.Text))
            {
                // An existing name is only an error for a new opening or a rename; keeping its own
                // name in edit mode passes.
                if ((this.EditMode == true && this.textEditName.Text != this.CurrentAussparung._Name) || this.EditMode == false)
                {
                    this.textEditName.ErrorText = "Die Fensterbezeichnung ist bereits vorhanden! Bitte geben Sie einen neuen Namen ein!";
                    this.textEditName.ErrorIconAlignment = ErrorIconAlignment.MiddleLeft;
                    ok = false;
                }
            }
            else
                this.textEditName.ErrorText = "";

            double res = 0;
            // Text that does not parse is always an error, even when the width field is hidden. A
            // zero is only an error at index 1: in Standard mode the hidden "0" parses to 0,
            // passes, and width 0 is passed on.
            if (double.TryParse(this.textEditBreite.Text, out res))
            {
                if (res == 0)
                {
                    if (comboBoxEditMasse.SelectedIndex == 1)
                    {
                        this.textEditBreite.ErrorText = "Bitte geben Sie eine Breite ein!";
                        this.textEditBreite.ErrorIconAlignment = ErrorIconAlignment.MiddleLeft;
                        ok = false;
                    }
                }
                else
                    this.textEditBreite.ErrorText = "";
            }
            else
            {
                this.textEditBreite.ErrorText = "Bitte geben Sie eine Breite ein!";
                this.textEditBreite.ErrorIconAlignment = ErrorIconAlignment.MiddleLeft;
                ok = false;
            }

            // Height must parse and be nonzero; the mask also allows negatives, and they pass this
            // check.
            if (!double.TryParse(this.textEditHoehe.Text, out res) || res == 0)
            {
                // The field label without its last character names the value, e.g. "Fensterhöhe
                // [m]:" becomes "Fensterhöhe [m]"; in DurchbruchMode the label is "Höhe [m]:".
                this.textEditHoehe.ErrorText = "Bitte geben Sie eine " + lc_textEditHoehe.Text.Remove((lc_textEditHoehe.Text.Length - 1)) + " größer 0 ein!";
                this.textEditHoehe.ErrorIconAlignment = ErrorIconAlignment.MiddleLeft;
                ok = false;
            }
            else
                this.textEditHoehe.ErrorText = "";

            // Any parseable bottom edge is accepted, including zero and negative values.
            if (double.TryParse(this.textEditUK.Text, out res))
                this.textEditUK.ErrorText = "";
            else
            {
                this.textEditUK.ErrorText = "Bitte geben Sie eine " + lc_textEditUK.Text.Remove((lc_textEditUK.Text.Length - 1)) + " ein!";
                this.textEditUK.ErrorIconAlignment = ErrorIconAlignment.MiddleLeft;
                ok = false;
            }

            // The lintel control validates itself only when a lintel is wanted; its false result
            // blocks the save like any field error.
            if (this.checkEditOhneSturz.Checked == false)
            {
                if (this.xctrlSturzAnlegen1.CheckSturzhoehe() == false)
                    ok = false;
            }

            if (ok)
            {
                if (this.EditMode == true)
                {
                    // The double.Parse calls repeat parses that the checks above have already
                    // passed.
                    this.CurrentAussparung.EditAussparung(this.textEditName.Text, double.Parse(this.textEditUK.Text), double.Parse(this.textEditBreite.Text), double.Parse(this.textEditHoehe.Text), Sturzhoehe, Auflagerbreite, Zulage);
                    // Recalculates and redraws everything after the edit and then closes the right
                    // dock panel.
                    Fachkonzept._Instance.calcAll();
                    Fachkonzept._Instance.refreshAll();
                    Fachkonzept._Instance.CloseRightDockpanel();
                }
                else
                {
                    // A new geometry object of the matching type is created for each created
                    // opening and handed over together with CurrentAussparung.
                    if (DurchbruchMode == true)
                        CurrentGeoAussparung = new HB_GeoDurchbruch();
                    else
                        CurrentGeoAussparung = new HB_GeoFenster();

                    Fachkonzept._Instance.createWandAussparung(this.textEditName.Text, double.Parse(this.textEditUK.Text), double.Parse(this.textEditBreite.Text), double.Parse(this.textEditHoehe.Text), Sturzhoehe, Auflagerbreite, Zulage, this.CurrentAussparung, this.CurrentGeoAussparung, norm);
                    // Prepares the next entry with a new HB_Aussparung and the next name; the
                    // dimension and lintel fields keep their values for the following opening.
                    setValues();
                }
            }

        }

        /// <summary>
        /// Only toggles visibility; the Sturzhoehe, Auflagerbreite and Zulage getters separately
        /// return 0 or false while the box is checked.
        /// </summary>
        private void checkEditOhneSturz_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkEditOhneSturz.Checked == true)
                this.lc_xctrlSturzAnlegen1.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            else
                this.lc_xctrlSturzAnlegen1.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
        } 
        #endregion

        #region Designer

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the Load, Click, SelectedIndexChanged, CheckedChanged and
        /// EditValueChanged handlers; the width field and its unit label start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.labelControlWidthUnit = new LabelControl();
            this.textEditBreite = new TextEdit();
            this.comboBoxEditMasse = new ComboBoxEdit();
            this.checkEditOhneSturz = new CheckEdit();
            this.xctrlSturzAnlegen1 = new xctrlSturzAnlegen();
            this.labelControl2 = new LabelControl();
            this.labelControl1 = new LabelControl();
            this.simpleButtonPickFenster = new SimpleButton();
            this.textEditHoehe = new TextEdit();
            this.textEditUK = new TextEdit();
            this.textEditName = new TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_textEditName = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditUK = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditHoehe = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_simpleButtonPickFenster = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lc_checkEditOhneSturz = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_comboBoxEditMasse = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditBreite = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_labelControlWidthUnit = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_xctrlSturzAnlegen1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((ISupportInitialize)(this.textEditBreite.Properties)).BeginInit();
            ((ISupportInitialize)(this.comboBoxEditMasse.Properties)).BeginInit();
            ((ISupportInitialize)(this.checkEditOhneSturz.Properties)).BeginInit();
            ((ISupportInitialize)(this.textEditHoehe.Properties)).BeginInit();
            ((ISupportInitialize)(this.textEditUK.Properties)).BeginInit();
            ((ISupportInitialize)(this.textEditName.Properties)).BeginInit();
            ((ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((ISupportInitialize)(this.lc_textEditName)).BeginInit();
            ((ISupportInitialize)(this.lc_textEditUK)).BeginInit();
            ((ISupportInitialize)(this.lc_textEditHoehe)).BeginInit();
            ((ISupportInitialize)(this.lc_simpleButtonPickFenster)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((ISupportInitialize)(this.lc_checkEditOhneSturz)).BeginInit();
            ((ISupportInitialize)(this.lc_comboBoxEditMasse)).BeginInit();
            ((ISupportInitialize)(this.lc_textEditBreite)).BeginInit();
            ((ISupportInitialize)(this.lc_labelControlWidthUnit)).BeginInit();
            ((ISupportInitialize)(this.lc_xctrlSturzAnlegen1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.labelControlWidthUnit);
            this.layoutControl1.Controls.Add(this.textEditBreite);
            this.layoutControl1.Controls.Add(this.comboBoxEditMasse);
            this.layoutControl1.Controls.Add(this.checkEditOhneSturz);
            this.layoutControl1.Controls.Add(this.xctrlSturzAnlegen1);
            this.layoutControl1.Controls.Add(this.labelControl2);
            this.layoutControl1.Controls.Add(this.labelControl1);
            this.layoutControl1.Controls.Add(this.simpleButtonPickFenster);
            this.layoutControl1.Controls.Add(this.textEditHoehe);
            this.layoutControl1.Controls.Add(this.textEditUK);
            this.layoutControl1.Controls.Add(this.textEditName);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(327, 592);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // labelControlWidthUnit
            // 
            this.labelControlWidthUnit.Location = new System.Drawing.Point(299, 60);
            this.labelControlWidthUnit.Name = "labelControlWidthUnit";
            this.labelControlWidthUnit.Size = new System.Drawing.Size(16, 20);
            this.labelControlWidthUnit.StyleController = this.layoutControl1;
            this.labelControlWidthUnit.TabIndex = 14;
            this.labelControlWidthUnit.Text = "m";
            // 
            // textEditBreite
            // 
            this.textEditBreite.EditValue = "0";
            this.textEditBreite.Location = new System.Drawing.Point(100, 60);
            this.textEditBreite.Name = "textEditBreite";
            this.textEditBreite.Size = new System.Drawing.Size(195, 20);
            this.textEditBreite.StyleController = this.layoutControl1;
            this.textEditBreite.TabIndex = 13;
            // 
            // comboBoxEditMasse
            // 
            this.comboBoxEditMasse.EditValue = "Standard";
            this.comboBoxEditMasse.Location = new System.Drawing.Point(100, 36);
            this.comboBoxEditMasse.Name = "comboBoxEditMasse";
            this.comboBoxEditMasse.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditMasse.Properties.Items.AddRange(new object[] {
            "Standard",
            "Benutzerdefiniert"});
            this.comboBoxEditMasse.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditMasse.Size = new System.Drawing.Size(215, 20);
            this.comboBoxEditMasse.StyleController = this.layoutControl1;
            this.comboBoxEditMasse.TabIndex = 12;
            this.comboBoxEditMasse.SelectedIndexChanged += new EventHandler(this.comboBoxEditMasse_SelectedIndexChanged);
            // 
            // checkEditOhneSturz
            // 
            this.checkEditOhneSturz.Location = new System.Drawing.Point(12, 132);
            this.checkEditOhneSturz.Name = "checkEditOhneSturz";
            this.checkEditOhneSturz.Properties.Caption = "ohne Sturz";
            this.checkEditOhneSturz.Size = new System.Drawing.Size(303, 20);
            this.checkEditOhneSturz.StyleController = this.layoutControl1;
            this.checkEditOhneSturz.TabIndex = 11;
            this.checkEditOhneSturz.CheckedChanged += new EventHandler(this.checkEditOhneSturz_CheckedChanged);
            // 
            // xctrlSturzAnlegen1
            // 
            this.xctrlSturzAnlegen1._Auflagerbreite = 0.25;
            this.xctrlSturzAnlegen1._Sturzhoehe = 0.115;
            this.xctrlSturzAnlegen1._Zulage = false;
            this.xctrlSturzAnlegen1.Location = new System.Drawing.Point(12, 156);
            this.xctrlSturzAnlegen1.Name = "xctrlSturzAnlegen1";
            this.xctrlSturzAnlegen1.Size = new System.Drawing.Size(303, 114);
            this.xctrlSturzAnlegen1.TabIndex = 10;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(299, 108);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(16, 20);
            this.labelControl2.StyleController = this.layoutControl1;
            this.labelControl2.TabIndex = 9;
            this.labelControl2.Text = "m";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(299, 84);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(16, 20);
            this.labelControl1.StyleController = this.layoutControl1;
            this.labelControl1.TabIndex = 8;
            this.labelControl1.Text = "m";
            // 
            // simpleButtonPickFenster
            // 
            this.simpleButtonPickFenster.Location = new System.Drawing.Point(12, 274);
            this.simpleButtonPickFenster.Name = "simpleButtonPickFenster";
            this.simpleButtonPickFenster.Size = new System.Drawing.Size(303, 22);
            this.simpleButtonPickFenster.StyleController = this.layoutControl1;
            this.simpleButtonPickFenster.TabIndex = 7;
            this.simpleButtonPickFenster.Text = "Fenster in Wand erstellen";
            this.simpleButtonPickFenster.Click += new EventHandler(this.simpleButtonPickFenster_Click);
            // 
            // textEditHoehe
            // 
            this.textEditHoehe.EditValue = "0";
            this.textEditHoehe.Location = new System.Drawing.Point(100, 108);
            this.textEditHoehe.Name = "textEditHoehe";
            this.textEditHoehe.Size = new System.Drawing.Size(195, 20);
            this.textEditHoehe.StyleController = this.layoutControl1;
            this.textEditHoehe.TabIndex = 6;
            // 
            // textEditUK
            // 
            this.textEditUK.EditValue = "0";
            this.textEditUK.Location = new System.Drawing.Point(100, 84);
            this.textEditUK.Name = "textEditUK";
            this.textEditUK.Size = new System.Drawing.Size(195, 20);
            this.textEditUK.StyleController = this.layoutControl1;
            this.textEditUK.TabIndex = 5;
            // 
            // textEditName
            // 
            this.textEditName.Location = new System.Drawing.Point(100, 12);
            this.textEditName.Name = "textEditName";
            this.textEditName.Size = new System.Drawing.Size(215, 20);
            this.textEditName.StyleController = this.layoutControl1;
            this.textEditName.TabIndex = 4;
            this.textEditName.EditValueChanged += new EventHandler(this.textEditName_EditValueChanged);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_textEditName,
            this.lc_textEditUK,
            this.lc_textEditHoehe,
            this.lc_simpleButtonPickFenster,
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.lc_xctrlSturzAnlegen1,
            this.emptySpaceItem1,
            this.lc_checkEditOhneSturz,
            this.lc_comboBoxEditMasse,
            this.lc_textEditBreite,
            this.lc_labelControlWidthUnit});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(327, 592);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lc_textEditName
            // 
            this.lc_textEditName.Control = this.textEditName;
            this.lc_textEditName.CustomizationFormText = "Name:";
            this.lc_textEditName.Location = new System.Drawing.Point(0, 0);
            this.lc_textEditName.Name = "lc_textEditName";
            this.lc_textEditName.Size = new System.Drawing.Size(307, 24);
            this.lc_textEditName.Text = "Name:";
            this.lc_textEditName.TextSize = new System.Drawing.Size(76, 13);
            // 
            // lc_textEditUK
            // 
            this.lc_textEditUK.Control = this.textEditUK;
            this.lc_textEditUK.CustomizationFormText = "Brüstungshöhe [m]:";
            this.lc_textEditUK.Location = new System.Drawing.Point(0, 72);
            this.lc_textEditUK.Name = "lc_textEditUK";
            this.lc_textEditUK.Size = new System.Drawing.Size(287, 24);
            this.lc_textEditUK.Text = "Brüstungshöhe [m]:";
            this.lc_textEditUK.TextSize = new System.Drawing.Size(76, 13);
            // 
            // lc_textEditHoehe
            // 
            this.lc_textEditHoehe.Control = this.textEditHoehe;
            this.lc_textEditHoehe.CustomizationFormText = "Fensterhöhe [m]:";
            this.lc_textEditHoehe.Location = new System.Drawing.Point(0, 96);
            this.lc_textEditHoehe.Name = "lc_textEditHoehe";
            this.lc_textEditHoehe.Size = new System.Drawing.Size(287, 24);
            this.lc_textEditHoehe.Text = "Fensterhöhe [m]:";
            this.lc_textEditHoehe.TextSize = new System.Drawing.Size(76, 13);
            // 
            // lc_simpleButtonPickFenster
            // 
            this.lc_simpleButtonPickFenster.Control = this.simpleButtonPickFenster;
            this.lc_simpleButtonPickFenster.CustomizationFormText = "lc_simpleButtonPickFenster";
            this.lc_simpleButtonPickFenster.Location = new System.Drawing.Point(0, 262);
            this.lc_simpleButtonPickFenster.Name = "lc_simpleButtonPickFenster";
            this.lc_simpleButtonPickFenster.Size = new System.Drawing.Size(307, 26);
            this.lc_simpleButtonPickFenster.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButtonPickFenster.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.labelControl1;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(287, 72);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(20, 0);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(20, 17);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(20, 24);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.labelControl2;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(287, 96);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(20, 0);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(20, 17);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(20, 24);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 288);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(307, 284);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lc_checkEditOhneSturz
            // 
            this.lc_checkEditOhneSturz.Control = this.checkEditOhneSturz;
            this.lc_checkEditOhneSturz.Location = new System.Drawing.Point(0, 120);
            this.lc_checkEditOhneSturz.Name = "lc_checkEditOhneSturz";
            this.lc_checkEditOhneSturz.Size = new System.Drawing.Size(307, 24);
            this.lc_checkEditOhneSturz.TextSize = new System.Drawing.Size(0, 0);
            this.lc_checkEditOhneSturz.TextVisible = false;
            // 
            // lc_comboBoxEditMasse
            // 
            this.lc_comboBoxEditMasse.Control = this.comboBoxEditMasse;
            this.lc_comboBoxEditMasse.Location = new System.Drawing.Point(0, 24);
            this.lc_comboBoxEditMasse.Name = "lc_comboBoxEditMasse";
            this.lc_comboBoxEditMasse.Size = new System.Drawing.Size(307, 24);
            this.lc_comboBoxEditMasse.Text = "Maße:";
            this.lc_comboBoxEditMasse.TextSize = new System.Drawing.Size(76, 13);
            // 
            // lc_textEditBreite
            // 
            this.lc_textEditBreite.Control = this.textEditBreite;
            this.lc_textEditBreite.Location = new System.Drawing.Point(0, 48);
            this.lc_textEditBreite.Name = "lc_textEditBreite";
            this.lc_textEditBreite.Size = new System.Drawing.Size(287, 24);
            this.lc_textEditBreite.Text = "Breite [m]:";
            this.lc_textEditBreite.TextSize = new System.Drawing.Size(76, 13);
            this.lc_textEditBreite.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lc_labelControlWidthUnit
            // 
            this.lc_labelControlWidthUnit.Control = this.labelControlWidthUnit;
            this.lc_labelControlWidthUnit.Location = new System.Drawing.Point(287, 48);
            this.lc_labelControlWidthUnit.MaxSize = new System.Drawing.Size(20, 0);
            this.lc_labelControlWidthUnit.MinSize = new System.Drawing.Size(20, 17);
            this.lc_labelControlWidthUnit.Name = "lc_labelControlWidthUnit";
            this.lc_labelControlWidthUnit.Size = new System.Drawing.Size(20, 24);
            this.lc_labelControlWidthUnit.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_labelControlWidthUnit.TextSize = new System.Drawing.Size(0, 0);
            this.lc_labelControlWidthUnit.TextVisible = false;
            this.lc_labelControlWidthUnit.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lc_xctrlSturzAnlegen1
            // 
            this.lc_xctrlSturzAnlegen1.Control = this.xctrlSturzAnlegen1;
            this.lc_xctrlSturzAnlegen1.CustomizationFormText = "lc_xctrlSturzAnlegen1";
            this.lc_xctrlSturzAnlegen1.Location = new System.Drawing.Point(0, 144);
            this.lc_xctrlSturzAnlegen1.MaxSize = new System.Drawing.Size(0, 118);
            this.lc_xctrlSturzAnlegen1.MinSize = new System.Drawing.Size(104, 118);
            this.lc_xctrlSturzAnlegen1.Name = "lc_xctrlSturzAnlegen1";
            this.lc_xctrlSturzAnlegen1.Size = new System.Drawing.Size(307, 118);
            this.lc_xctrlSturzAnlegen1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_xctrlSturzAnlegen1.TextSize = new System.Drawing.Size(0, 0);
            this.lc_xctrlSturzAnlegen1.TextVisible = false;
            // 
            // xctrlFensterAnlegen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "xctrlFensterAnlegen";
            this.Size = new System.Drawing.Size(327, 592);
            this.Load += new EventHandler(this.xctrlFensterAnlegen_Load);
            ((ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)(this.textEditBreite.Properties)).EndInit();
            ((ISupportInitialize)(this.comboBoxEditMasse.Properties)).EndInit();
            ((ISupportInitialize)(this.checkEditOhneSturz.Properties)).EndInit();
            ((ISupportInitialize)(this.textEditHoehe.Properties)).EndInit();
            ((ISupportInitialize)(this.textEditUK.Properties)).EndInit();
            ((ISupportInitialize)(this.textEditName.Properties)).EndInit();
            ((ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((ISupportInitialize)(this.lc_textEditName)).EndInit();
            ((ISupportInitialize)(this.lc_textEditUK)).EndInit();
            ((ISupportInitialize)(this.lc_textEditHoehe)).EndInit();
            ((ISupportInitialize)(this.lc_simpleButtonPickFenster)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((ISupportInitialize)(this.lc_checkEditOhneSturz)).EndInit();
            ((ISupportInitialize)(this.lc_comboBoxEditMasse)).EndInit();
            ((ISupportInitialize)(this.lc_textEditBreite)).EndInit();
            ((ISupportInitialize)(this.lc_labelControlWidthUnit)).EndInit();
            ((ISupportInitialize)(this.lc_xctrlSturzAnlegen1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

    }
}
