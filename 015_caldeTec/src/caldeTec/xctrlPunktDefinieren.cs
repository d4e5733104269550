/*
 * Lets the user create a new macro point or edit an existing one: a name, two formulas checked by
 * ControlValidationTool, a reference point and an optional area (partOfMacro). The Load handler
 * runs SetControls, SetDatasource and SetIcons in that order to fill the layout for the current
 * mode. While the dialog is open, the check boxes, the pick buttons and the combo box update the
 * shared fields _ReferenzPunkt and _Flaechen. OK validates first, then either hands this control
 * to MainForm (new point) or writes the values into the edited point and notifies MainForm, and
 * finally closes the parent form with _IsCancel false.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraWaitForm;
using zendeRa;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace caldeTec
{
    public partial class xctrlPunktDefinieren : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Set only by the edit constructor; stays null in new-point mode, which SetControls also
        /// treats as new-point mode.
        /// </summary>
        private macroPoint _EditPunkt;
        /// <summary>
        /// Filled in but_OK_Click in edit mode, just before the point's name is overwritten, so
        /// MainForm gets both the old and the new name.
        /// </summary>
        public string _EditPunkt_PointNameBeforEdit;

        /// <summary>
        /// These three are filled from the text boxes only after manualValidation passes; in
        /// new-point mode MainForm reads them through the control passed to
        /// AfterPunktAnlegenDialogClosing.
        /// </summary>
        public string _Punktname = "";
        public string _FormelDeltaY = "";
        public string _FormelDeltaZ = "";
        /// <summary>
        /// Defaults to the profile's insertion point; the edit constructor replaces it with the
        /// edited point's own _RefPoint.
        /// </summary>
        public macroPoint _ReferenzPunkt = Data._Instance._ProfileMacro.einfuegePunkt;
        bool _ModusNeuerPunkt = true;
        /// <summary>
        /// The edit constructor copies the point's whole list in here; the combo handler and the
        /// pick button then reset it to one entry, or to none for the empty combo entry.
        /// </summary>
        public List<partOfMacro> _Flaechen = new List<partOfMacro>();

        public Referenzpunkt _SelectedReferenzpunkt = Referenzpunkt.Einfuegepunkt;
        public enum Referenzpunkt
        {
            Vorgaenger,
            Einfuegepunkt,
            AndererPunkt
        }

        /// <summary>
        /// Gibt true zurück wenn der Dialog abgebrochen wurde
        /// </summary>
        public bool _IsCancel = true;

        /// <summary>
        ///  Punkt edit
        /// </summary>
        public xctrlPunktDefinieren(macroPoint EditPunkt)
        {
            // Must run first, because every control used below is created here.
            InitializeComponent();

            layoutControl1.BestFit();

            this._EditPunkt = EditPunkt;
            this._ReferenzPunkt = this._EditPunkt._RefPoint;
            // Copies the entries into this control's own list, so the edited point's list is
            // replaced only when OK assigns _Flaechen back to it.
            _Flaechen.AddRange(this._EditPunkt.FlaechenList);

            _ModusNeuerPunkt = false;
        }

        //erzeuge neuen Punkt
        public xctrlPunktDefinieren()    
        {
            InitializeComponent();
            // _EditPunkt stays null and _ReferenzPunkt keeps its field default, the profile's
            // insertion point.
            _ModusNeuerPunkt = true;
        }

        /// <summary>
        /// Handles all three reference check boxes as one exclusive group; only a box that becomes
        /// checked changes anything, and unchecking just refreshes the label.
        /// </summary>
        private void checkEditPunkte_CheckedChanged(object sender, EventArgs e)
        {
            // Detaching first stops the sibling Checked assignments below from calling this
            // handler again recursively.
            this.checkEditVorgaenger.CheckedChanged -= new System.EventHandler(this.checkEditPunkte_CheckedChanged);
            this.checkEditEinfuegepunkt.CheckedChanged -= new System.EventHandler(this.checkEditPunkte_CheckedChanged);
            this.checkEditAndererPunkt.CheckedChanged -= new System.EventHandler(this.checkEditPunkte_CheckedChanged);

            if (sender == this.checkEditVorgaenger)
            {
                if (this.checkEditVorgaenger.Checked == true)
                {
                    this.checkEditAndererPunkt.Checked = !this.checkEditVorgaenger.Checked;
                    this.checkEditEinfuegepunkt.Checked = !this.checkEditVorgaenger.Checked;
                    // Reference becomes the predecessor point currently held by the points
                    // control; this can be null, in which case the label is left unchanged.
                    this._ReferenzPunkt = MainForm._Instance._ctrlPunkte._VorgaengerPunkt;
                    Graphic._Instance.CancelInteraction();
                }
            }
            else if (sender == this.checkEditEinfuegepunkt)
            {
                if (this.checkEditEinfuegepunkt.Checked == true)
                {
                this.checkEditAndererPunkt.Checked = !this.checkEditEinfuegepunkt.Checked;
                this.checkEditVorgaenger.Checked = !this.checkEditEinfuegepunkt.Checked;
                this._ReferenzPunkt = Data._Instance._ProfileMacro.einfuegePunkt;
                    Graphic._Instance.CancelInteraction();
                }
            }
            else if (sender == this.checkEditAndererPunkt)
            {
                if (this.checkEditAndererPunkt.Checked == true)
                {
                    this.checkEditEinfuegepunkt.Checked = !this.checkEditAndererPunkt.Checked;
                    this.checkEditVorgaenger.Checked = !this.checkEditAndererPunkt.Checked;
                    // The other two boxes stay disabled only while pickMacroPoint runs and are
                    // enabled again afterward.
                    this.checkEditEinfuegepunkt.Enabled = false;
                    this.checkEditVorgaenger.Enabled = false;
                    zendeRa.macroPoint pickedRefPoint = null;
                    // If picking returns null, the boxes fall back to Vorgaenger; since the
                    // handlers are detached, _ReferenzPunkt keeps its previous value in that case.
                    if ((pickedRefPoint= Graphic._Instance.pickMacroPoint()) == null)
                    {
                        this.checkEditVorgaenger.Checked = true;
                        this.checkEditAndererPunkt.Checked = false;
                    }
                    else
                    {
                        this._ReferenzPunkt = pickedRefPoint;
                        Graphic._Instance.CancelInteraction();
                    }
                    this.checkEditEinfuegepunkt.Enabled = true;
                    this.checkEditVorgaenger.Enabled = true;
                }
            }

            // With a null reference the label keeps whatever text it showed before.
            if(_ReferenzPunkt != null)
            {
                this.labelControlReferenzpunkt.Text = _ReferenzPunkt._PointName;
            }
            
            // Reattached only after all programmatic changes, so later user clicks reach the
            // handler again.
            this.checkEditVorgaenger.CheckedChanged += new System.EventHandler(this.checkEditPunkte_CheckedChanged);
            this.checkEditEinfuegepunkt.CheckedChanged += new System.EventHandler(this.checkEditPunkte_CheckedChanged);
            this.checkEditAndererPunkt.CheckedChanged += new System.EventHandler(this.checkEditPunkte_CheckedChanged);

        }

        /// <summary>
        /// Shows the reference options that fit the mode and the number of existing macro points,
        /// and in edit mode fills the text boxes from the edited point.
        /// </summary>
        private void SetControls()
        {
            //Reset all Controls to standard View
            this.lc_but_ReferenzpunktAendern.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.lc_checkEditVorgaenger.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.lc_checkEditAndererPunkt.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.lc_checkEditEinfuegepunkt.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            // New-point mode: the insertion-point box is always shown; with exactly one macro
            // point it is the only one visible.
            if (this._ModusNeuerPunkt == true || this._EditPunkt == null)
            {
                this.lc_checkEditEinfuegepunkt.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                if (Data._Instance._ProfileMacro._MacroPoints.Count == 1)
                {
                    this.lc_checkEditVorgaenger.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    this.lc_checkEditAndererPunkt.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                }
                else
                {

                    if (MainForm._Instance._ctrlPunkte._VorgaengerPunkt == null)
                    {
                        this.lc_checkEditVorgaenger.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    }
                    else
                    {
                        this.lc_checkEditVorgaenger.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                        // Handlers are attached at this point, so checking this box runs
                        // checkEditPunkte_CheckedChanged, which unchecks the insertion point box
                        // (checked by default) and makes the predecessor the reference.
                        this.checkEditVorgaenger.Checked = true;
                    }

                    // Inside this branch the count is never 1, so this shows "other point" for two
                    // or more points and hides it for zero.
                    if (Data._Instance._ProfileMacro._MacroPoints.Count > 0)
                    {
                        this.lc_checkEditAndererPunkt.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    }
                    else
                    {
                        this.lc_checkEditAndererPunkt.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    }
                }

            }
            else
            {
                // Edit mode keeps all three check boxes hidden; the reference can only be changed
                // through the change button made visible below.
                this.textEditPunktname.Text = this._EditPunkt._PointName;
                this.textEditFormelDeltaY.Text = this._EditPunkt._FormulaY;
                this.textEditFormelDeltaZ.Text= this._EditPunkt._FormulaZ;
                this.lc_but_ReferenzpunktAendern.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
            // Shows the current reference name, or empty text when no reference is set.
            this.labelControlReferenzpunkt.Text = this._ReferenzPunkt?._PointName ?? string.Empty;


        }

        /// <summary>
        /// Nothing is saved if any validation fails; the dialog then stays open with the failing
        /// controls marked.
        /// </summary>
        private void but_OK_Click(object sender, EventArgs e)
        {
            if (manualValidation() == false) { return; }

            this._Punktname = this.textEditPunktname.Text;
            this._FormelDeltaY = this.textEditFormelDeltaY.Text;
            this._FormelDeltaZ = this.textEditFormelDeltaZ.Text;

            if (this._ModusNeuerPunkt == true)
            {
                
                // The new point is looked up by _Punktname only after this callback; if no point
                // with that name is found, the selected areas are not stored.
                MainForm._Instance.AfterPunktAnlegenDialogClosing(this);
                //Add PartOfMacro

                var refnewpoint = MainForm._Instance.GetPointByName(_Punktname);
                if(refnewpoint != null)
                {
                    // Assigns the list instance itself, not a copy, so the point shares _Flaechen
                    // with this control.
                    refnewpoint.FlaechenList = _Flaechen;
                }
            }
            else
            {
                this._EditPunkt_PointNameBeforEdit = this._EditPunkt._PointName;
                this._EditPunkt._PointName = this._Punktname;
                this._EditPunkt._FormulaY = this._FormelDeltaY;
                this._EditPunkt._FormulaZ = this._FormelDeltaZ;
                this._EditPunkt._RefPoint = this._ReferenzPunkt;
                this._EditPunkt.FlaechenList = this._Flaechen;
                // Receives the new name first and the name before the edit second.
                MainForm._Instance.AfterPunktEditierenDialogClosing(this, this._EditPunkt._PointName, this._EditPunkt_PointNameBeforEdit);
            }
            this._IsCancel = false;
            Functions.CloseParentForm(this, this._IsCancel);

        }

        /// <summary>
        /// Runs all four checks without stopping early, so every failing control is marked; for
        /// example, an empty name together with an unsolvable Y formula marks both fields and
        /// returns false.
        /// </summary>
        private bool manualValidation()
        {
            ControlValidationTool cvt = new ControlValidationTool();
            List<string> punktNamen = MainForm._Instance.GetAllPointNames();  //Passe Namensliste an, wenn im Editiermodus
            // When editing, the point's own current name is removed from the list, so keeping that
            // name does not count as a duplicate.
            if (_ModusNeuerPunkt == false)
            {
                bool res = punktNamen.Remove(this._EditPunkt._PointName);
            }

            bool result = true;

            if (cvt.validatingTextEdit_NotEmpty(this.textEditPunktname) == false) { result = false; }
            if (cvt.validatingTextEdit_ValueUnique(this.textEditPunktname, punktNamen) == false) { result = false; }
            if (cvt.validatingTextEdit_FormulaSolvable(this.textEditFormelDeltaY) == false) { result = false; }
            if (cvt.validatingTextEdit_FormulaSolvable(this.textEditFormelDeltaZ) == false) { result = false; }

            return result;
        }

        /// <summary>
        /// Leaves every field and the edited point unchanged and closes the parent form as
        /// cancelled.
        /// </summary>
        private void but_Cancel_Click(object sender, EventArgs e)
        {
            this._IsCancel = true;
            Functions.CloseParentForm(this, this._IsCancel);
        }

        /// <summary>
        /// Opens the formula builder modally with the current Y text; the text box is updated only
        /// when the builder reports no cancel.
        /// </summary>
        private void but_FormelDeltaY_Click(object sender, EventArgs e)
        {
            xctrlFormelErstellen c = new xctrlFormelErstellen(this.textEditFormelDeltaY.Text);
            c.Dock = DockStyle.Fill;

            frmDialog f = new frmDialog("Formel Erstellen", true);
            f.AddControl(c);
            DialogResult dr = f.ShowDialog();

            if (c._IsCancel == false)
            {
                this.textEditFormelDeltaY.Text = c._Formel;
            }

        }

        /// <summary>
        /// Same flow as the Y button, applied to the Z formula text box.
        /// </summary>
        private void but_FormelDeltaZ_Click(object sender, EventArgs e)
        {
            xctrlFormelErstellen c = new xctrlFormelErstellen(this.textEditFormelDeltaZ.Text);
            c.Dock = DockStyle.Fill;

            frmDialog f = new frmDialog("Formel Erstellen", true);
            f.AddControl(c);
            DialogResult dr = f.ShowDialog();

            if (c._IsCancel == false)
            {
                this.textEditFormelDeltaZ.Text = c._Formel;
            }
        }

        /// <summary>
        /// SetControls runs before SetDatasource, so _ReferenzPunkt and the check boxes are set
        /// before the area list is filled.
        /// </summary>
        private void xctrlPunktEditieren_Load(object sender, EventArgs e)
        {
            this.SetControls();
            SetDatasource();

            SetIcons();
        }

        /// <summary>
        /// Index 0 is a null entry meaning "no area", so any matching part ends at index 1 or
        /// higher; for example, a match on the third part gives index 3, and FlaechenIndex &gt; 0
        /// means a match was found.
        /// </summary>
        private void SetDatasource()
        {

            comboBoxEdit_Flaeche.Properties.Items.Add(new PartOfMacroComboboxItem(null));
            int FlaechenIndex = -1;
            foreach (partOfMacro item in Data._Instance._ProfileMacro._MacroParts)
            {
                comboBoxEdit_Flaeche.Properties.Items.Add(new PartOfMacroComboboxItem(item));
                // With no edited point the null-conditional yields null, the comparison is false
                // and nothing is preselected; _Flaechen[0] was copied from that same list in the
                // edit constructor.
                if (this._EditPunkt?.FlaechenList.Count > 0)
                {
                    if (this._Flaechen[0] == item)
                    {
                        FlaechenIndex = comboBoxEdit_Flaeche.Properties.Items.Count - 1;
                    }
                }
            }

            if (FlaechenIndex > 0)
            {
                comboBoxEdit_Flaeche.SelectedIndex = FlaechenIndex;
            }
        }

        /// <summary>
        /// All five button images are requested by name at 24 by 24.
        /// </summary>
        private void SetIcons()
        {
            this.but_OK.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("GreenCheckmark", true, 24, 24);
            this.but_Cancel.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("RedX", true, 24, 24);
            this.but_FormelDeltaY.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("Function", true, 24, 24);
            this.but_FormelDeltaZ.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("Function", true, 24, 24);
            this.but_FlaechePicken.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("EditPicker", true, 24, 24);
        }

        /// <summary>
        /// Lets the user pick a new reference point in the graphic while editing; on a null pick
        /// only the Vorgaenger box is checked, without running its handler, and the method returns
        /// before the label is updated.
        /// </summary>
        private void but_ReferenzpunktAendern_Click(object sender, EventArgs e)
        {
            zendeRa.macroPoint pickedRefPoint = null;
            if ((pickedRefPoint = Graphic._Instance.pickMacroPoint()) == null)
            {
                this.checkEditVorgaenger.CheckedChanged -= new System.EventHandler(this.checkEditPunkte_CheckedChanged);
                this.checkEditVorgaenger.Checked = true;
                this.checkEditVorgaenger.CheckedChanged += new System.EventHandler(this.checkEditPunkte_CheckedChanged);
                return;
            }
            else
            {
                this._ReferenzPunkt = pickedRefPoint;
                Graphic._Instance.CancelInteraction();
            }
            this.labelControlReferenzpunkt.Text = this._ReferenzPunkt._PointName;
        }



        /// <summary>
        /// Resets _Flaechen to the selected part, or empties it when the null entry at index 0 is
        /// selected.
        /// </summary>
        private void comboBoxEdit_Flaeche_SelectedValueChanged(object sender, EventArgs e)
        {
            PartOfMacroComboboxItem pp = comboBoxEdit_Flaeche.SelectedItem as PartOfMacroComboboxItem;
            _Flaechen.Clear();
            if (pp.PartOfMacro != null)
            {
                _Flaechen.Add(pp.PartOfMacro);
            }
        }

        /// <summary>
        /// Replaces _Flaechen with the picked part, even a null result, then selects the matching
        /// combo entry or the null entry at index 0.
        /// </summary>
        private void but_FlaechePicken_Click(object sender, EventArgs e)
        {
            partOfMacro p = Graphic._Instance.pickMacroPart();
            _Flaechen.Clear();
            _Flaechen.Add(p);

            // If this changes the combo's selection, its SelectedValueChanged handler rebuilds
            // _Flaechen from the chosen item.
            comboBoxEdit_Flaeche.SelectedItem = comboBoxEdit_Flaeche.Properties.Items.Cast<PartOfMacroComboboxItem>().FirstOrDefault(i => i.PartOfMacro == p) ?? comboBoxEdit_Flaeche.Properties.Items[0];

        }

    }
}
