/*
 * Provides a settings panel for line and area objects that exchanges its values with static
 * members of xctrlEasyGMLinienFlaeche in both directions. SetData pulls the object flags and the
 * current width from there. SetFormData then uses those flags and the global area calculation mode
 * to show or hide the 2D inputs. finishEdit, reached through the OK button by click or Enter,
 * parses the inputs, writes every result back and closes the hosting form. Two pairs of
 * radio-style check edits are kept mutually exclusive by shared CheckStateChanged handlers, and
 * Enter moves focus once from the alignment combo box through Delta Z to OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using calvaTec;
using calvaTec.DataStructures;

namespace lorsaTra.easyGM
{
    /// <summary>
    /// Holds a 2D group (position flag line, parallel, alignment, width source and value, horizon
    /// code) and a 3D group (Delta Z, layer build-up direction) above a single OK button;
    /// ValueGeoWidth, ValueDeltaZ and the Last fields are filled only by finishEdit.
    /// </summary>
    public class xctrlEasyGMLinienFlaeche2 : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Both flags start as false; SetData copies them from xctrlEasyGMLinienFlaeche, and
        /// SetFormData uses them to decide which layout items are visible.
        /// </summary>
        public bool IsLineWidthObject = false;
        public bool IsAreaObject = false;
        public bool CreateParallel = false;
        public int ParallelSide = 0;
        /// <summary>
        /// Holds the parsed width rounded to three decimals from the last finishEdit;
        /// LastValueWidth receives the same value, and ValueDeltaZ and LastValueDeltaZ work the
        /// same way.
        /// </summary>
        public double ValueGeoWidth;
        public double LastValueWidth = 0.0;
        public double ValueDeltaZ;
        public double LastValueDeltaZ = 0.0;
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl LayoutControl_LinienFlaeche2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.GroupControl groupControl_3D;
        private DevExpress.XtraLayout.LayoutControl layoutControl3;
        private DevExpress.XtraEditors.CheckEdit checkEdit_SchichtaufbauAufwaerts;
        private DevExpress.XtraEditors.CheckEdit checkEdit_SchichtaufbauAbwaerts;
        private DevExpress.XtraEditors.TextEdit textEdit_DeltaZ;
        private DevExpress.XtraEditors.LabelControl txtLabel_DeltaZ;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem lci_txtDeltaZ;
        private DevExpress.XtraLayout.LayoutControlItem lci_deltaZ;
        private DevExpress.XtraLayout.LayoutControlItem lci_SchichtenaufbauAbwaerts;
        private DevExpress.XtraLayout.LayoutControlItem lci_SchichtenaufbauAufwaerts;
        private DevExpress.XtraEditors.GroupControl groupControl_2D;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraEditors.TextEdit txt_EingabeBreite;
        private DevExpress.XtraEditors.CheckEdit checkEdit_DurchBreite;
        private DevExpress.XtraEditors.CheckEdit checkEdit_AusHauptposition;
        private DevExpress.XtraEditors.LabelControl txtLabel_GeometrischeBreite;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Linienausrichtung;
        private DevExpress.XtraEditors.CheckEdit checkEdit_BezugsliniePositionsFahne;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem lci_BezugsliniePositionsfahne;
        private DevExpress.XtraLayout.LayoutControlItem lci_Linienausrichtung;
        private DevExpress.XtraLayout.LayoutControlItem lci_txtGeomerischeBreite;
        private DevExpress.XtraLayout.LayoutControlItem lci_AusHauptposition;
        private DevExpress.XtraLayout.LayoutControlItem lci_Durcheingabe;
        private DevExpress.XtraLayout.LayoutControlItem lci_txtEingabeBreite;
        private DevExpress.XtraLayout.LayoutControlItem lci_2D;
        private DevExpress.XtraLayout.LayoutControlItem lci_3D;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        private DevExpress.XtraEditors.SimpleButton but_OK;
        private DevExpress.XtraLayout.LayoutControlItem lci_ButtonOK;
        private DevExpress.XtraEditors.CheckEdit checkEdit_ParalelleErzeugen;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Parallele;
        private DevExpress.XtraEditors.TextEdit textEditHorizontKennziffer;
        private DevExpress.XtraLayout.LayoutControlItem lci_SchnittHorizontKZ;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        /// <summary>
        /// Stays true until Enter in the Delta Z field has moved focus to OK; after that, Enter in
        /// the combo box and in the Delta Z field no longer moves focus.
        /// </summary>
        private bool firstTabRound = true;
        public xctrlEasyGMLinienFlaeche2()
        {
            InitializeComponent();
            setIcons();
        }

        /// <summary>
        /// Loads the OK button image from the shared image manager at 24 by 24 pixels.
        /// </summary>
        private void setIcons()
        {
            but_OK.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("OK.png", true, 24, 24);
        }

        private void xctrlEasyGMLinienFlaeche2_Load(object sender, EventArgs e)
        {
            try
            {


                // Preselects the first alignment entry, Links, which finishEdit maps to parallel
                // side -1. Any exception from this is caught, so the combo box still receives
                // focus below.
                comboBoxEdit_Linienausrichtung.SelectedIndex = 0;
            }
            catch (Exception ex) { }
            comboBoxEdit_Linienausrichtung.Focus();
        }

        /// <summary>
        /// Copies the object type flags and the current width from xctrlEasyGMLinienFlaeche. The
        /// width is rounded to three decimals and formatted with the current culture, so 2.34567 is
        /// shown as 2.346, or as 2,346 under a comma culture.
        /// </summary>
        internal void SetData()
        {
            IsLineWidthObject = xctrlEasyGMLinienFlaeche.IsLineWidthObject;
            IsAreaObject = xctrlEasyGMLinienFlaeche.IsAreaObject;
            txt_EingabeBreite.Text = Math.Round(xctrlEasyGMLinienFlaeche.ValueWidth, 3).ToString();
        }
        /// <summary>
        /// Call this after SetData, because it reads the flags SetData copies. The horizon code
        /// field is shown only for area objects when the global area calculation mode is
        /// HorizonCut; in every other case it is hidden.
        /// </summary>
        internal void SetFormData()
        {
            if (IsAreaObject == true) {
                if (calvaTec.gmModuleInterface._Instance._InternalOptions.AreaCalculationMode == gmObjectBase.AreaCalculationModeDef.HorizonCut)
                {
                    lci_SchnittHorizontKZ.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                }
                else
                    lci_SchnittHorizontKZ.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
            else
                lci_SchnittHorizontKZ.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            if (IsLineWidthObject == true)
            {
                LineWidthObjectSetVisibility(DevExpress.XtraLayout.Utils.LayoutVisibility.Always);
            }
            else
                LineWidthObjectSetVisibility(DevExpress.XtraLayout.Utils.LayoutVisibility.Never);
        }
        /// <summary>
        /// Shows or hides the six 2D items that apply only to line width objects. The position flag
        /// item and the whole 3D group keep their visibility.
        /// </summary>
        private void LineWidthObjectSetVisibility(DevExpress.XtraLayout.Utils.LayoutVisibility visibility)
        {
            lci_Linienausrichtung.Visibility = visibility;
            layoutControlItem_Parallele.Visibility = visibility;
            lci_txtGeomerischeBreite.Visibility = visibility;
            lci_AusHauptposition.Visibility = visibility;
            lci_Durcheingabe.Visibility = visibility;
            lci_txtEingabeBreite.Visibility = visibility;
        }
        /// <summary>
        /// Collects all inputs, publishes them to xctrlEasyGMLinienFlaeche and then closes the
        /// parent form, so every value is in place before the form goes away.
        /// </summary>
        private void finishEdit()
        {
            // Replacing '.' with the current culture's decimal separator lets a value typed with a
            // dot parse under any culture. If parsing fails, TryParse leaves the value at 0, so
            // an unreadable entry is passed on as zero width.
            double.TryParse(txt_EingabeBreite.Text.Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator), out ValueGeoWidth);
            double.TryParse(textEdit_DeltaZ.Text.Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator), out ValueDeltaZ);
            // Rounding to three decimals happens after parsing, so an entry of 1.23456 becomes
            // 1.235. This rounded value is the one every later assignment uses.
            ValueGeoWidth = Math.Round(ValueGeoWidth, 3);
            ValueDeltaZ = Math.Round(ValueDeltaZ, 3); ;
            LastValueWidth = ValueGeoWidth;
            LastValueDeltaZ = ValueDeltaZ;
            xctrlEasyGMLinienFlaeche.ValueDeltaZ = ValueDeltaZ;

            // The user-defined width is passed on only when Durch Eingabe Breite is selected. With
            // Aus Hauptposition selected it is sent as 0.
            if (checkEdit_DurchBreite.Checked == true || checkEdit_DurchBreite.CheckState == CheckState.Checked)
            {
                xctrlEasyGMLinienFlaeche.ValueWidthUserDefined = LastValueWidth;
            }
            else
            {
                xctrlEasyGMLinienFlaeche.ValueWidthUserDefined = 0;
            }
            if (checkEdit_ParalelleErzeugen.Checked == true)
            {
                xctrlEasyGMLinienFlaeche.CreateParallel = true;
                // The combo index maps to the side as follows: 0 (Links) gives -1, 1 (Mitte) gives
                // 0 and 2 (Rechts) gives 1. With no selection (index -1), ParallelSide keeps its
                // previous value while CreateParallel is still set to true.
                if (comboBoxEdit_Linienausrichtung.SelectedIndex == 0)
                {
                    xctrlEasyGMLinienFlaeche.ParallelSide = -1;

                }
                else if (comboBoxEdit_Linienausrichtung.SelectedIndex == 1)
                {
                    xctrlEasyGMLinienFlaeche.ParallelSide = 0;
                }
                else if (comboBoxEdit_Linienausrichtung.SelectedIndex == 2)
                {
                    xctrlEasyGMLinienFlaeche.ParallelSide = 1;
                }
            }
            else
            {
                xctrlEasyGMLinienFlaeche.CreateParallel = false;
            }
            // The Schichtaufbau handler keeps one box of this pair checked, so one of these two
            // branches sets the stack direction. Abwärts starts checked.
            if (checkEdit_SchichtaufbauAbwaerts.CheckState == CheckState.Checked)
            {
                xctrlEasyGMLinienFlaeche.VolumeStackDirection = gmObjectBase.VolumeStackDirectionDef.Downward;
            }
            if (checkEdit_SchichtaufbauAufwaerts.CheckState == CheckState.Checked)
            {
                xctrlEasyGMLinienFlaeche.VolumeStackDirection = gmObjectBase.VolumeStackDirectionDef.Updward;
            }

            if (checkEdit_BezugsliniePositionsFahne.Checked == true)
            {
                xctrlEasyGMLinienFlaeche.PosFlagLineVisible = true;
            }
            else
            {
                xctrlEasyGMLinienFlaeche.PosFlagLineVisible = false;
            }

            // A horizon code that does not parse, including an empty field, is passed on as 0.
            decimal number = 0.0m;
            bool number_bol = decimal.TryParse(textEditHorizontKennziffer.Text, out number);
            xctrlEasyGMLinienFlaeche.horizonKz = number;
            SurfaceManagement.Functions.CloseParentForm(this, false);
        }
        private void but_OK_Click(object sender, EventArgs e)
        {
            finishEdit();
        }

        /// <summary>
        /// Enter on the focused OK button confirms just like a click, which completes the Enter
        /// path that starts in the alignment combo box.
        /// </summary>
        private void but_OK_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                finishEdit();
            }
        }

        /// <summary>
        /// Keeps exactly one of the two width sources checked. Checking one box unchecks the other;
        /// that change re-enters this handler as Unchecked and stops there, because the first box
        /// is already checked. Unchecking the only checked box, for example turning off Aus
        /// Hauptposition while Durch Eingabe Breite is off, checks it again. A sender outside the
        /// pair gets a message box.
        /// </summary>
        private void checkEdit_Breite_CheckStateChanged(object sender, EventArgs e)
        {
            CheckEdit checkedit = sender as CheckEdit;
            if (checkedit == null) return;
            if (checkedit.CheckState == CheckState.Checked) //bei Checked gleiches Verhalten
            {
                if (ReferenceEquals(checkEdit_DurchBreite, checkedit))
                {
                    checkEdit_AusHauptposition.CheckState = CheckState.Unchecked;
                    return;
                }
                if (ReferenceEquals(checkEdit_AusHauptposition, checkedit))
                {
                    checkEdit_DurchBreite.CheckState = CheckState.Unchecked;
                    return;
                }
                DialogResult dr = MessageBox.Show("Fehler");

                return;
            }
            else //Unchecked
            {
                if (ReferenceEquals(checkEdit_DurchBreite, checkedit))
                {
                    if (checkEdit_AusHauptposition.CheckState == CheckState.Unchecked)
                    {
                        checkEdit_DurchBreite.CheckState = CheckState.Checked;
                        return;
                    }

                }
                if (ReferenceEquals(checkEdit_AusHauptposition, checkedit))
                {
                    if (checkEdit_DurchBreite.CheckState == CheckState.Unchecked)
                    {
                        checkEdit_AusHauptposition.CheckState = CheckState.Checked;
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// Applies the same pairing rule as the width handler to the downward and upward layer
        /// build-up boxes. Abwärts starts checked, so from the start exactly one direction is
        /// selected.
        /// </summary>
        private void checkEdit_Schichtaufbau_CheckStateChanged(object sender, EventArgs e)
        {
            CheckEdit checkedit = sender as CheckEdit;
            if (checkedit == null) return;
            if (checkedit.CheckState == CheckState.Checked) //bei Checked gleiches Verhalten
            {
                if (ReferenceEquals(checkEdit_SchichtaufbauAufwaerts, checkedit))
                {
                    checkEdit_SchichtaufbauAbwaerts.CheckState = CheckState.Unchecked;
                    return;
                }
                if (ReferenceEquals(checkEdit_SchichtaufbauAbwaerts, checkedit))
                {
                    checkEdit_SchichtaufbauAufwaerts.CheckState = CheckState.Unchecked;
                    return;
                }
                DialogResult dr = MessageBox.Show("Fehler");
                return;
            }
            else //Unchecked
            {
                if (ReferenceEquals(checkEdit_SchichtaufbauAufwaerts, checkedit))
                {
                    if (checkEdit_SchichtaufbauAbwaerts.CheckState == CheckState.Unchecked)
                    {
                        checkEdit_SchichtaufbauAufwaerts.CheckState = CheckState.Checked;
                        return;
                    }

                }
                if (ReferenceEquals(checkEdit_SchichtaufbauAbwaerts, checkedit))
                {
                    if (checkEdit_SchichtaufbauAufwaerts.CheckState == CheckState.Unchecked)
                    {
                        checkEdit_SchichtaufbauAbwaerts.CheckState = CheckState.Checked;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Moves focus to Delta Z only during the first round. firstTabRound is cleared in the
        /// Delta Z handler, not here, so Enter in the combo box works until Delta Z has passed
        /// focus on.
        /// </summary>
        private void comboBoxEdit_Linienausrichtung_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                if (firstTabRound)
                {
                    textEdit_DeltaZ.Focus();
                }
            }
        }

        /// <summary>
        /// Sends focus to OK and ends the first round, so the next Enter reaches the OK button's
        /// KeyDown handler and confirms.
        /// </summary>
        private void textEdit_DeltaZ_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                if (firstTabRound)
                {
                    but_OK.Focus();
                    firstTabRound = false;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and sets the starting state: Aus Hauptposition, Schichtaufbau abwärts,
        /// Parallele erzeugen and the position flag line are checked, and the width and Delta Z
        /// read 0. The horizon code field uses a numeric mask, and automatic tab order is off in
        /// all three layout controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.LayoutControl_LinienFlaeche2 = new DevExpress.XtraLayout.LayoutControl();
            this.but_OK = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl_3D = new DevExpress.XtraEditors.GroupControl();
            this.layoutControl3 = new DevExpress.XtraLayout.LayoutControl();
            this.checkEdit_SchichtaufbauAufwaerts = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_SchichtaufbauAbwaerts = new DevExpress.XtraEditors.CheckEdit();
            this.textEdit_DeltaZ = new DevExpress.XtraEditors.TextEdit();
            this.txtLabel_DeltaZ = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lci_txtDeltaZ = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_SchichtenaufbauAbwaerts = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_SchichtenaufbauAufwaerts = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_deltaZ = new DevExpress.XtraLayout.LayoutControlItem();
            this.groupControl_2D = new DevExpress.XtraEditors.GroupControl();
            this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            this.textEditHorizontKennziffer = new DevExpress.XtraEditors.TextEdit();
            this.checkEdit_ParalelleErzeugen = new DevExpress.XtraEditors.CheckEdit();
            this.txt_EingabeBreite = new DevExpress.XtraEditors.TextEdit();
            this.checkEdit_DurchBreite = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_AusHauptposition = new DevExpress.XtraEditors.CheckEdit();
            this.txtLabel_GeometrischeBreite = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_Linienausrichtung = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkEdit_BezugsliniePositionsFahne = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lci_BezugsliniePositionsfahne = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_Linienausrichtung = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_AusHauptposition = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_Durcheingabe = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_txtGeomerischeBreite = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Parallele = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_SchnittHorizontKZ = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_txtEingabeBreite = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lci_2D = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_3D = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_ButtonOK = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutControl_LinienFlaeche2)).BeginInit();
            this.LayoutControl_LinienFlaeche2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_3D)).BeginInit();
            this.groupControl_3D.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).BeginInit();
            this.layoutControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_SchichtaufbauAufwaerts.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_SchichtaufbauAbwaerts.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_DeltaZ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_txtDeltaZ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_SchichtenaufbauAbwaerts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_SchichtenaufbauAufwaerts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_deltaZ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_2D)).BeginInit();
            this.groupControl_2D.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
            this.layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditHorizontKennziffer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ParalelleErzeugen.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_EingabeBreite.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_DurchBreite.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_AusHauptposition.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Linienausrichtung.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_BezugsliniePositionsFahne.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_BezugsliniePositionsfahne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_Linienausrichtung)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_AusHauptposition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_Durcheingabe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_txtGeomerischeBreite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Parallele)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_SchnittHorizontKZ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_txtEingabeBreite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_2D)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_3D)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_ButtonOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // LayoutControl_LinienFlaeche2
            // 
            this.LayoutControl_LinienFlaeche2.AllowCustomization = false;
            this.LayoutControl_LinienFlaeche2.Controls.Add(this.but_OK);
            this.LayoutControl_LinienFlaeche2.Controls.Add(this.groupControl_3D);
            this.LayoutControl_LinienFlaeche2.Controls.Add(this.groupControl_2D);
            this.LayoutControl_LinienFlaeche2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LayoutControl_LinienFlaeche2.Location = new System.Drawing.Point(0, 0);
            this.LayoutControl_LinienFlaeche2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.LayoutControl_LinienFlaeche2.Name = "LayoutControl_LinienFlaeche2";
            this.LayoutControl_LinienFlaeche2.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(608, 175, 522, 515);
            this.LayoutControl_LinienFlaeche2.OptionsFocus.EnableAutoTabOrder = false;
            this.LayoutControl_LinienFlaeche2.Root = this.layoutControlGroup1;
            this.LayoutControl_LinienFlaeche2.Size = new System.Drawing.Size(488, 481);
            this.LayoutControl_LinienFlaeche2.TabIndex = 0;
            this.LayoutControl_LinienFlaeche2.Text = "layoutControl1";
            // 
            // but_OK
            // 
            this.but_OK.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.but_OK.Appearance.Options.UseFont = true;
            this.but_OK.Location = new System.Drawing.Point(12, 436);
            this.but_OK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.but_OK.Name = "but_OK";
            this.but_OK.Size = new System.Drawing.Size(464, 33);
            this.but_OK.StyleController = this.LayoutControl_LinienFlaeche2;
            this.but_OK.TabIndex = 2;
            this.but_OK.Text = "OK";
            this.but_OK.Click += new System.EventHandler(this.but_OK_Click);
            this.but_OK.KeyDown += new System.Windows.Forms.KeyEventHandler(this.but_OK_KeyDown);
            // 
            // groupControl_3D
            // 
            this.groupControl_3D.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupControl_3D.Appearance.Options.UseFont = true;
            this.groupControl_3D.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupControl_3D.AppearanceCaption.Options.UseFont = true;
            this.groupControl_3D.Controls.Add(this.layoutControl3);
            this.groupControl_3D.Location = new System.Drawing.Point(12, 268);
            this.groupControl_3D.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupControl_3D.Name = "groupControl_3D";
            this.groupControl_3D.Size = new System.Drawing.Size(464, 153);
            this.groupControl_3D.TabIndex = 1;
            this.groupControl_3D.Text = "3D";
            // 
            // layoutControl3
            // 
            this.layoutControl3.Controls.Add(this.checkEdit_SchichtaufbauAufwaerts);
            this.layoutControl3.Controls.Add(this.checkEdit_SchichtaufbauAbwaerts);
            this.layoutControl3.Controls.Add(this.textEdit_DeltaZ);
            this.layoutControl3.Controls.Add(this.txtLabel_DeltaZ);
            this.layoutControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl3.Location = new System.Drawing.Point(2, 28);
            this.layoutControl3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.layoutControl3.Name = "layoutControl3";
            this.layoutControl3.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(594, 161, 539, 482);
            this.layoutControl3.OptionsFocus.EnableAutoTabOrder = false;
            this.layoutControl3.Root = this.layoutControlGroup3;
            this.layoutControl3.Size = new System.Drawing.Size(460, 123);
            this.layoutControl3.TabIndex = 0;
            this.layoutControl3.Text = "layoutControl3";
            // 
            // checkEdit_SchichtaufbauAufwaerts
            // 
            this.checkEdit_SchichtaufbauAufwaerts.Location = new System.Drawing.Point(12, 74);
            this.checkEdit_SchichtaufbauAufwaerts.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkEdit_SchichtaufbauAufwaerts.Name = "checkEdit_SchichtaufbauAufwaerts";
            this.checkEdit_SchichtaufbauAufwaerts.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkEdit_SchichtaufbauAufwaerts.Properties.Appearance.Options.UseFont = true;
            this.checkEdit_SchichtaufbauAufwaerts.Properties.Caption = "Schichtaufbau aufwärts";
            this.checkEdit_SchichtaufbauAufwaerts.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEdit_SchichtaufbauAufwaerts.Size = new System.Drawing.Size(436, 24);
            this.checkEdit_SchichtaufbauAufwaerts.StyleController = this.layoutControl3;
            this.checkEdit_SchichtaufbauAufwaerts.TabIndex = 2;
            this.checkEdit_SchichtaufbauAufwaerts.CheckStateChanged += new System.EventHandler(this.checkEdit_Schichtaufbau_CheckStateChanged);
            // 
            // checkEdit_SchichtaufbauAbwaerts
            // 
            this.checkEdit_SchichtaufbauAbwaerts.EditValue = true;
            this.checkEdit_SchichtaufbauAbwaerts.Location = new System.Drawing.Point(12, 43);
            this.checkEdit_SchichtaufbauAbwaerts.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkEdit_SchichtaufbauAbwaerts.Name = "checkEdit_SchichtaufbauAbwaerts";
            this.checkEdit_SchichtaufbauAbwaerts.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkEdit_SchichtaufbauAbwaerts.Properties.Appearance.Options.UseFont = true;
            this.checkEdit_SchichtaufbauAbwaerts.Properties.Caption = "Schichtaufbau abwärts";
            this.checkEdit_SchichtaufbauAbwaerts.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEdit_SchichtaufbauAbwaerts.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.checkEdit_SchichtaufbauAbwaerts.Size = new System.Drawing.Size(436, 24);
            this.checkEdit_SchichtaufbauAbwaerts.StyleController = this.layoutControl3;
            this.checkEdit_SchichtaufbauAbwaerts.TabIndex = 1;
            this.checkEdit_SchichtaufbauAbwaerts.CheckStateChanged += new System.EventHandler(this.checkEdit_Schichtaufbau_CheckStateChanged);
            // 
            // textEdit_DeltaZ
            // 
            this.textEdit_DeltaZ.EditValue = "0";
            this.textEdit_DeltaZ.Location = new System.Drawing.Point(380, 12);
            this.textEdit_DeltaZ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEdit_DeltaZ.Name = "textEdit_DeltaZ";
            this.textEdit_DeltaZ.Properties.AutoHeight = false;
            this.textEdit_DeltaZ.Size = new System.Drawing.Size(68, 27);
            this.textEdit_DeltaZ.StyleController = this.layoutControl3;
            this.textEdit_DeltaZ.TabIndex = 0;
            this.textEdit_DeltaZ.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEdit_DeltaZ_KeyDown);
            // 
            // txtLabel_DeltaZ
            // 
            this.txtLabel_DeltaZ.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLabel_DeltaZ.Appearance.Options.UseFont = true;
            this.txtLabel_DeltaZ.Location = new System.Drawing.Point(12, 12);
            this.txtLabel_DeltaZ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtLabel_DeltaZ.Name = "txtLabel_DeltaZ";
            this.txtLabel_DeltaZ.Size = new System.Drawing.Size(364, 27);
            this.txtLabel_DeltaZ.StyleController = this.layoutControl3;
            this.txtLabel_DeltaZ.TabIndex = 0;
            this.txtLabel_DeltaZ.Text = "Höhenversatz Delta Z:";
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup3.GroupBordersVisible = false;
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lci_txtDeltaZ,
            this.lci_SchichtenaufbauAbwaerts,
            this.lci_SchichtenaufbauAufwaerts,
            this.lci_deltaZ});
            this.layoutControlGroup3.Name = "Root";
            this.layoutControlGroup3.Size = new System.Drawing.Size(460, 123);
            this.layoutControlGroup3.TextVisible = false;
            // 
            // lci_txtDeltaZ
            // 
            this.lci_txtDeltaZ.Control = this.txtLabel_DeltaZ;
            this.lci_txtDeltaZ.Location = new System.Drawing.Point(0, 0);
            this.lci_txtDeltaZ.MaxSize = new System.Drawing.Size(0, 31);
            this.lci_txtDeltaZ.MinSize = new System.Drawing.Size(219, 31);
            this.lci_txtDeltaZ.Name = "lci_txtDeltaZ";
            this.lci_txtDeltaZ.Size = new System.Drawing.Size(368, 31);
            this.lci_txtDeltaZ.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lci_txtDeltaZ.TextSize = new System.Drawing.Size(0, 0);
            this.lci_txtDeltaZ.TextVisible = false;
            // 
            // lci_SchichtenaufbauAbwaerts
            // 
            this.lci_SchichtenaufbauAbwaerts.Control = this.checkEdit_SchichtaufbauAbwaerts;
            this.lci_SchichtenaufbauAbwaerts.Location = new System.Drawing.Point(0, 31);
            this.lci_SchichtenaufbauAbwaerts.MaxSize = new System.Drawing.Size(0, 31);
            this.lci_SchichtenaufbauAbwaerts.MinSize = new System.Drawing.Size(254, 31);
            this.lci_SchichtenaufbauAbwaerts.Name = "lci_SchichtenaufbauAbwaerts";
            this.lci_SchichtenaufbauAbwaerts.Size = new System.Drawing.Size(440, 31);
            this.lci_SchichtenaufbauAbwaerts.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lci_SchichtenaufbauAbwaerts.TextSize = new System.Drawing.Size(0, 0);
            this.lci_SchichtenaufbauAbwaerts.TextVisible = false;
            // 
            // lci_SchichtenaufbauAufwaerts
            // 
            this.lci_SchichtenaufbauAufwaerts.Control = this.checkEdit_SchichtaufbauAufwaerts;
            this.lci_SchichtenaufbauAufwaerts.Location = new System.Drawing.Point(0, 62);
            this.lci_SchichtenaufbauAufwaerts.MaxSize = new System.Drawing.Size(0, 31);
            this.lci_SchichtenaufbauAufwaerts.MinSize = new System.Drawing.Size(269, 31);
            this.lci_SchichtenaufbauAufwaerts.Name = "lci_SchichtenaufbauAufwaerts";
            this.lci_SchichtenaufbauAufwaerts.Size = new System.Drawing.Size(440, 41);
            this.lci_SchichtenaufbauAufwaerts.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lci_SchichtenaufbauAufwaerts.TextSize = new System.Drawing.Size(0, 0);
            this.lci_SchichtenaufbauAufwaerts.TextVisible = false;
            // 
            // lci_deltaZ
            // 
            this.lci_deltaZ.Control = this.textEdit_DeltaZ;
            this.lci_deltaZ.Location = new System.Drawing.Point(368, 0);
            this.lci_deltaZ.MaxSize = new System.Drawing.Size(0, 31);
            this.lci_deltaZ.MinSize = new System.Drawing.Size(63, 31);
            this.lci_deltaZ.Name = "lci_deltaZ";
            this.lci_deltaZ.Size = new System.Drawing.Size(72, 31);
            this.lci_deltaZ.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lci_deltaZ.TextSize = new System.Drawing.Size(0, 0);
            this.lci_deltaZ.TextVisible = false;
            // 
            // groupControl_2D
            // 
            this.groupControl_2D.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupControl_2D.Appearance.Options.UseFont = true;
            this.groupControl_2D.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupControl_2D.AppearanceCaption.Options.UseFont = true;
            this.groupControl_2D.Controls.Add(this.layoutControl2);
            this.groupControl_2D.Location = new System.Drawing.Point(12, 12);
            this.groupControl_2D.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupControl_2D.Name = "groupControl_2D";
            this.groupControl_2D.Size = new System.Drawing.Size(464, 240);
            this.groupControl_2D.TabIndex = 0;
            this.groupControl_2D.Text = "2D";
            // 
            // layoutControl2
            // 
            this.layoutControl2.AllowCustomization = false;
            this.layoutControl2.Controls.Add(this.textEditHorizontKennziffer);
            this.layoutControl2.Controls.Add(this.checkEdit_ParalelleErzeugen);
            this.layoutControl2.Controls.Add(this.txt_EingabeBreite);
            this.layoutControl2.Controls.Add(this.checkEdit_DurchBreite);
            this.layoutControl2.Controls.Add(this.checkEdit_AusHauptposition);
            this.layoutControl2.Controls.Add(this.txtLabel_GeometrischeBreite);
            this.layoutControl2.Controls.Add(this.comboBoxEdit_Linienausrichtung);
            this.layoutControl2.Controls.Add(this.checkEdit_BezugsliniePositionsFahne);
            this.layoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl2.Location = new System.Drawing.Point(2, 28);
            this.layoutControl2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(637, 155, 518, 456);
            this.layoutControl2.OptionsFocus.EnableAutoTabOrder = false;
            this.layoutControl2.Root = this.layoutControlGroup2;
            this.layoutControl2.Size = new System.Drawing.Size(460, 210);
            this.layoutControl2.TabIndex = 0;
            this.layoutControl2.Text = "layoutControl2";
            // 
            // textEditHorizontKennziffer
            // 
            this.textEditHorizontKennziffer.Location = new System.Drawing.Point(130, 168);
            this.textEditHorizontKennziffer.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEditHorizontKennziffer.Name = "textEditHorizontKennziffer";
            this.textEditHorizontKennziffer.Properties.Mask.EditMask = "d";
            this.textEditHorizontKennziffer.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textEditHorizontKennziffer.Size = new System.Drawing.Size(318, 22);
            this.textEditHorizontKennziffer.StyleController = this.layoutControl2;
            this.textEditHorizontKennziffer.TabIndex = 6;
            // 
            // checkEdit_ParalelleErzeugen
            // 
            this.checkEdit_ParalelleErzeugen.EditValue = true;
            this.checkEdit_ParalelleErzeugen.Location = new System.Drawing.Point(12, 43);
            this.checkEdit_ParalelleErzeugen.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkEdit_ParalelleErzeugen.Name = "checkEdit_ParalelleErzeugen";
            this.checkEdit_ParalelleErzeugen.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkEdit_ParalelleErzeugen.Properties.Appearance.Options.UseFont = true;
            this.checkEdit_ParalelleErzeugen.Properties.Caption = "Parallele erzeugen";
            this.checkEdit_ParalelleErzeugen.Size = new System.Drawing.Size(436, 24);
            this.checkEdit_ParalelleErzeugen.StyleController = this.layoutControl2;
            this.checkEdit_ParalelleErzeugen.TabIndex = 2;
            // 
            // txt_EingabeBreite
            // 
            this.txt_EingabeBreite.EditValue = "0";
            this.txt_EingabeBreite.Location = new System.Drawing.Point(380, 136);
            this.txt_EingabeBreite.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txt_EingabeBreite.Name = "txt_EingabeBreite";
            this.txt_EingabeBreite.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_EingabeBreite.Properties.Appearance.Options.UseFont = true;
            this.txt_EingabeBreite.Properties.AutoHeight = false;
            this.txt_EingabeBreite.Size = new System.Drawing.Size(68, 28);
            this.txt_EingabeBreite.StyleController = this.layoutControl2;
            this.txt_EingabeBreite.TabIndex = 5;
            // 
            // checkEdit_DurchBreite
            // 
            this.checkEdit_DurchBreite.Location = new System.Drawing.Point(194, 136);
            this.checkEdit_DurchBreite.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkEdit_DurchBreite.Name = "checkEdit_DurchBreite";
            this.checkEdit_DurchBreite.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkEdit_DurchBreite.Properties.Appearance.Options.UseFont = true;
            this.checkEdit_DurchBreite.Properties.Caption = "Durch Eingabe Breite";
            this.checkEdit_DurchBreite.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEdit_DurchBreite.Size = new System.Drawing.Size(182, 24);
            this.checkEdit_DurchBreite.StyleController = this.layoutControl2;
            this.checkEdit_DurchBreite.TabIndex = 4;
            this.checkEdit_DurchBreite.CheckStateChanged += new System.EventHandler(this.checkEdit_Breite_CheckStateChanged);
            // 
            // checkEdit_AusHauptposition
            // 
            this.checkEdit_AusHauptposition.EditValue = true;
            this.checkEdit_AusHauptposition.Location = new System.Drawing.Point(12, 136);
            this.checkEdit_AusHauptposition.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkEdit_AusHauptposition.Name = "checkEdit_AusHauptposition";
            this.checkEdit_AusHauptposition.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkEdit_AusHauptposition.Properties.Appearance.Options.UseFont = true;
            this.checkEdit_AusHauptposition.Properties.Caption = "Aus Hauptposition";
            this.checkEdit_AusHauptposition.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEdit_AusHauptposition.Size = new System.Drawing.Size(178, 24);
            this.checkEdit_AusHauptposition.StyleController = this.layoutControl2;
            this.checkEdit_AusHauptposition.TabIndex = 3;
            this.checkEdit_AusHauptposition.CheckStateChanged += new System.EventHandler(this.checkEdit_Breite_CheckStateChanged);
            // 
            // txtLabel_GeometrischeBreite
            // 
            this.txtLabel_GeometrischeBreite.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLabel_GeometrischeBreite.Appearance.Options.UseFont = true;
            this.txtLabel_GeometrischeBreite.Location = new System.Drawing.Point(12, 105);
            this.txtLabel_GeometrischeBreite.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtLabel_GeometrischeBreite.Name = "txtLabel_GeometrischeBreite";
            this.txtLabel_GeometrischeBreite.Size = new System.Drawing.Size(436, 27);
            this.txtLabel_GeometrischeBreite.StyleController = this.layoutControl2;
            this.txtLabel_GeometrischeBreite.TabIndex = 3;
            this.txtLabel_GeometrischeBreite.Text = "Geometrische Breite";
            // 
            // comboBoxEdit_Linienausrichtung
            // 
            this.comboBoxEdit_Linienausrichtung.Location = new System.Drawing.Point(130, 74);
            this.comboBoxEdit_Linienausrichtung.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBoxEdit_Linienausrichtung.Name = "comboBoxEdit_Linienausrichtung";
            this.comboBoxEdit_Linienausrichtung.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxEdit_Linienausrichtung.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEdit_Linienausrichtung.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Linienausrichtung.Properties.Items.AddRange(new object[] {
            "Links",
            "Mitte",
            "Rechts"});
            this.comboBoxEdit_Linienausrichtung.Size = new System.Drawing.Size(318, 26);
            this.comboBoxEdit_Linienausrichtung.StyleController = this.layoutControl2;
            this.comboBoxEdit_Linienausrichtung.TabIndex = 0;
            this.comboBoxEdit_Linienausrichtung.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBoxEdit_Linienausrichtung_KeyDown);
            // 
            // checkEdit_BezugsliniePositionsFahne
            // 
            this.checkEdit_BezugsliniePositionsFahne.EditValue = true;
            this.checkEdit_BezugsliniePositionsFahne.Location = new System.Drawing.Point(12, 12);
            this.checkEdit_BezugsliniePositionsFahne.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkEdit_BezugsliniePositionsFahne.MinimumSize = new System.Drawing.Size(0, 28);
            this.checkEdit_BezugsliniePositionsFahne.Name = "checkEdit_BezugsliniePositionsFahne";
            this.checkEdit_BezugsliniePositionsFahne.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkEdit_BezugsliniePositionsFahne.Properties.Appearance.Options.UseFont = true;
            this.checkEdit_BezugsliniePositionsFahne.Properties.Caption = "Bezugslinie Positionsfahne anzeigen";
            this.checkEdit_BezugsliniePositionsFahne.Size = new System.Drawing.Size(436, 28);
            this.checkEdit_BezugsliniePositionsFahne.StyleController = this.layoutControl2;
            this.checkEdit_BezugsliniePositionsFahne.TabIndex = 1;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lci_BezugsliniePositionsfahne,
            this.lci_Linienausrichtung,
            this.lci_AusHauptposition,
            this.lci_Durcheingabe,
            this.lci_txtGeomerischeBreite,
            this.layoutControlItem_Parallele,
            this.lci_SchnittHorizontKZ,
            this.lci_txtEingabeBreite});
            this.layoutControlGroup2.Name = "Root";
            this.layoutControlGroup2.Size = new System.Drawing.Size(460, 210);
            this.layoutControlGroup2.TextVisible = false;
            // 
            // lci_BezugsliniePositionsfahne
            // 
            this.lci_BezugsliniePositionsfahne.Control = this.checkEdit_BezugsliniePositionsFahne;
            this.lci_BezugsliniePositionsfahne.Location = new System.Drawing.Point(0, 0);
            this.lci_BezugsliniePositionsfahne.MaxSize = new System.Drawing.Size(0, 31);
            this.lci_BezugsliniePositionsfahne.MinSize = new System.Drawing.Size(280, 31);
            this.lci_BezugsliniePositionsfahne.Name = "lci_BezugsliniePositionsfahne";
            this.lci_BezugsliniePositionsfahne.Size = new System.Drawing.Size(440, 31);
            this.lci_BezugsliniePositionsfahne.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lci_BezugsliniePositionsfahne.TextSize = new System.Drawing.Size(0, 0);
            this.lci_BezugsliniePositionsfahne.TextVisible = false;
            // 
            // lci_Linienausrichtung
            // 
            this.lci_Linienausrichtung.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lci_Linienausrichtung.AppearanceItemCaption.Options.UseFont = true;
            this.lci_Linienausrichtung.Control = this.comboBoxEdit_Linienausrichtung;
            this.lci_Linienausrichtung.Location = new System.Drawing.Point(0, 62);
            this.lci_Linienausrichtung.MaxSize = new System.Drawing.Size(0, 31);
            this.lci_Linienausrichtung.MinSize = new System.Drawing.Size(177, 31);
            this.lci_Linienausrichtung.Name = "lci_Linienausrichtung";
            this.lci_Linienausrichtung.Size = new System.Drawing.Size(440, 31);
            this.lci_Linienausrichtung.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lci_Linienausrichtung.Text = "Linienausrichtung";
            this.lci_Linienausrichtung.TextSize = new System.Drawing.Size(115, 20);
            // 
            // lci_AusHauptposition
            // 
            this.lci_AusHauptposition.BestFitWeight = 40;
            this.lci_AusHauptposition.Control = this.checkEdit_AusHauptposition;
            this.lci_AusHauptposition.Location = new System.Drawing.Point(0, 124);
            this.lci_AusHauptposition.MaxSize = new System.Drawing.Size(0, 32);
            this.lci_AusHauptposition.MinSize = new System.Drawing.Size(143, 32);
            this.lci_AusHauptposition.Name = "lci_AusHauptposition";
            this.lci_AusHauptposition.Size = new System.Drawing.Size(182, 32);
            this.lci_AusHauptposition.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lci_AusHauptposition.TextSize = new System.Drawing.Size(0, 0);
            this.lci_AusHauptposition.TextVisible = false;
            // 
            // lci_Durcheingabe
            // 
            this.lci_Durcheingabe.BestFitWeight = 40;
            this.lci_Durcheingabe.Control = this.checkEdit_DurchBreite;
            this.lci_Durcheingabe.Location = new System.Drawing.Point(182, 124);
            this.lci_Durcheingabe.MaxSize = new System.Drawing.Size(0, 32);
            this.lci_Durcheingabe.MinSize = new System.Drawing.Size(160, 32);
            this.lci_Durcheingabe.Name = "lci_Durcheingabe";
            this.lci_Durcheingabe.Size = new System.Drawing.Size(186, 32);
            this.lci_Durcheingabe.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lci_Durcheingabe.TextSize = new System.Drawing.Size(0, 0);
            this.lci_Durcheingabe.TextVisible = false;
            // 
            // lci_txtGeomerischeBreite
            // 
            this.lci_txtGeomerischeBreite.Control = this.txtLabel_GeometrischeBreite;
            this.lci_txtGeomerischeBreite.Location = new System.Drawing.Point(0, 93);
            this.lci_txtGeomerischeBreite.MaxSize = new System.Drawing.Size(0, 31);
            this.lci_txtGeomerischeBreite.MinSize = new System.Drawing.Size(128, 31);
            this.lci_txtGeomerischeBreite.Name = "lci_txtGeomerischeBreite";
            this.lci_txtGeomerischeBreite.Size = new System.Drawing.Size(440, 31);
            this.lci_txtGeomerischeBreite.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lci_txtGeomerischeBreite.TextSize = new System.Drawing.Size(0, 0);
            this.lci_txtGeomerischeBreite.TextVisible = false;
            // 
            // layoutControlItem_Parallele
            // 
            this.layoutControlItem_Parallele.Control = this.checkEdit_ParalelleErzeugen;
            this.layoutControlItem_Parallele.Location = new System.Drawing.Point(0, 31);
            this.layoutControlItem_Parallele.MaxSize = new System.Drawing.Size(0, 31);
            this.layoutControlItem_Parallele.MinSize = new System.Drawing.Size(90, 31);
            this.layoutControlItem_Parallele.Name = "layoutControlItem_Parallele";
            this.layoutControlItem_Parallele.Size = new System.Drawing.Size(440, 31);
            this.layoutControlItem_Parallele.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Parallele.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Parallele.TextVisible = false;
            // 
            // lci_SchnittHorizontKZ
            // 
            this.lci_SchnittHorizontKZ.Control = this.textEditHorizontKennziffer;
            this.lci_SchnittHorizontKZ.CustomizationFormText = "Horizontkennziffer:";
            this.lci_SchnittHorizontKZ.Location = new System.Drawing.Point(0, 156);
            this.lci_SchnittHorizontKZ.Name = "lci_SchnittHorizontKZ";
            this.lci_SchnittHorizontKZ.Size = new System.Drawing.Size(440, 34);
            this.lci_SchnittHorizontKZ.Text = "Horizontkennziffer:";
            this.lci_SchnittHorizontKZ.TextSize = new System.Drawing.Size(115, 16);
            // 
            // lci_txtEingabeBreite
            // 
            this.lci_txtEingabeBreite.BestFitWeight = 20;
            this.lci_txtEingabeBreite.Control = this.txt_EingabeBreite;
            this.lci_txtEingabeBreite.Location = new System.Drawing.Point(368, 124);
            this.lci_txtEingabeBreite.MaxSize = new System.Drawing.Size(0, 32);
            this.lci_txtEingabeBreite.MinSize = new System.Drawing.Size(63, 32);
            this.lci_txtEingabeBreite.Name = "lci_txtEingabeBreite";
            this.lci_txtEingabeBreite.Size = new System.Drawing.Size(72, 32);
            this.lci_txtEingabeBreite.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lci_txtEingabeBreite.TextSize = new System.Drawing.Size(0, 0);
            this.lci_txtEingabeBreite.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lci_2D,
            this.lci_3D,
            this.lci_ButtonOK,
            this.splitterItem1,
            this.emptySpaceItem2});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(488, 481);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lci_2D
            // 
            this.lci_2D.Control = this.groupControl_2D;
            this.lci_2D.Location = new System.Drawing.Point(0, 0);
            this.lci_2D.Name = "lci_2D";
            this.lci_2D.Size = new System.Drawing.Size(468, 244);
            this.lci_2D.TextSize = new System.Drawing.Size(0, 0);
            this.lci_2D.TextVisible = false;
            // 
            // lci_3D
            // 
            this.lci_3D.Control = this.groupControl_3D;
            this.lci_3D.Location = new System.Drawing.Point(0, 256);
            this.lci_3D.Name = "lci_3D";
            this.lci_3D.Size = new System.Drawing.Size(468, 157);
            this.lci_3D.TextSize = new System.Drawing.Size(0, 0);
            this.lci_3D.TextVisible = false;
            // 
            // lci_ButtonOK
            // 
            this.lci_ButtonOK.Control = this.but_OK;
            this.lci_ButtonOK.Location = new System.Drawing.Point(0, 424);
            this.lci_ButtonOK.MaxSize = new System.Drawing.Size(0, 37);
            this.lci_ButtonOK.MinSize = new System.Drawing.Size(36, 37);
            this.lci_ButtonOK.Name = "lci_ButtonOK";
            this.lci_ButtonOK.Size = new System.Drawing.Size(468, 37);
            this.lci_ButtonOK.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lci_ButtonOK.TextSize = new System.Drawing.Size(0, 0);
            this.lci_ButtonOK.TextVisible = false;
            // 
            // splitterItem1
            // 
            this.splitterItem1.AllowHotTrack = true;
            this.splitterItem1.Location = new System.Drawing.Point(0, 244);
            this.splitterItem1.Name = "splitterItem1";
            this.splitterItem1.Size = new System.Drawing.Size(468, 12);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 413);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(468, 11);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // xctrlEasyGMLinienFlaeche2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.LayoutControl_LinienFlaeche2);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "xctrlEasyGMLinienFlaeche2";
            this.Size = new System.Drawing.Size(488, 481);
            this.Load += new System.EventHandler(this.xctrlEasyGMLinienFlaeche2_Load);
            ((System.ComponentModel.ISupportInitialize)(this.LayoutControl_LinienFlaeche2)).EndInit();
            this.LayoutControl_LinienFlaeche2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_3D)).EndInit();
            this.groupControl_3D.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).EndInit();
            this.layoutControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_SchichtaufbauAufwaerts.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_SchichtaufbauAbwaerts.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_DeltaZ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_txtDeltaZ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_SchichtenaufbauAbwaerts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_SchichtenaufbauAufwaerts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_deltaZ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_2D)).EndInit();
            this.groupControl_2D.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            this.layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEditHorizontKennziffer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ParalelleErzeugen.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_EingabeBreite.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_DurchBreite.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_AusHauptposition.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Linienausrichtung.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_BezugsliniePositionsFahne.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_BezugsliniePositionsfahne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_Linienausrichtung)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_AusHauptposition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_Durcheingabe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_txtGeomerischeBreite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Parallele)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_SchnittHorizontKZ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_txtEingabeBreite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_2D)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_3D)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_ButtonOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
