/*
 * Collects the inputs for a new ceiling macro: a name, left and right plane points, an axis main
 * point, one layer's name, thickness and code, a subgrade type with its thickness and slopes, and
 * left and right track widths. The constructor fills the subgrade-type list from its enum and both
 * width lists from the main form's local axis. Picking a subgrade type shows or hides the slope
 * fields. OK parses the editors into the public fields, clears _IsCancel and closes the host form.
 * The caller then reads those fields and gets the two widths through the two selected-width
 * methods, which OK does not store.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout.Utils;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using fennoNor;
using quaveNia;

namespace quaveNia
{
    public partial class XctrlDeckenmakroHinzufuegen : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// InitializeComponent must run first, because setIcons and setDataSource write to controls
        /// that it creates.
        /// </summary>
        public XctrlDeckenmakroHinzufuegen()
        {
            InitializeComponent();

            setIcons();
            setDataSource();
        }

        /// <summary>
        /// Each button gets a 24x24 image from the shared image manager. The three point-picking
        /// buttons use the same image key.
        /// </summary>
        private void setIcons()
        {
            this.but_OK.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("AccessPermissionAllow16x16", true, 24, 24);
            this.but_Abbruch.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("AccessPermissionDeny16x16", true, 24, 24);
            this.but_PunktRechtsPicken.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("AgPunkteSetzen16x16", true, 24, 24);
            this.but_PunktLinksPicken.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("AgPunkteSetzen16x16", true, 24, 24);
            this.but_AchshauptpunktPicken.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("AgPunkteSetzen16x16", true, 24, 24);
        }

        /// <summary>
        /// Returns the editor's current text as typed or chosen, not a parsed number. Parsing is
        /// left to the caller.
        /// </summary>
        public String selectedFahrbahnBreiteLinks()
        {
            return this.comboBoxEditFahrbahnbreiteLinks.Text;
        }

        public String selectedFahrbahnBreiteRechts()
        {
            return this.comboBoxEditFahrbahnbreiteRechts.Text;
        }

        private void but_OK_Click(object sender, EventArgs e)
        {
            try
            {
                this._Name = textEditName.Text;
                this._PunktLinks = textEditPunktLinks.Text;
                this._PunktRechts = textEditPunktRechts.Text;

                this._Achshautppunkt = textEditAchshauptpunkt.Text;

                this._NameSchicht1 = textEditSchichtName.Text;
                this._DickeSchicht1 = Convert.ToDouble(textEditSchichtDicke.Text);
                this._KZSchicht1 = Convert.ToInt32(textEditSchichtKZ.Text);

                // If no subgrade type is selected, SelectedItem is null and this line throws, so
                // the catch shows a message and keeps the dialog open.
                this._PlanumsTyp = (TallaZo.GARVOTOR_planumType)Enum.Parse(typeof(TallaZo.GARVOTOR_planumType), comboBoxEditPlanumTyp.SelectedItem.ToString());
                this._Mindestdicke = Convert.ToDouble(textEditMindestdicke.Text);
                // The optional fields (second slope and its distance) become 0 when blank. Minimum
                // thickness has no such fallback and must parse; the slope must parse unless the type is "ohne".
                this._NeigungKnick = String.IsNullOrWhiteSpace(textEditNeigungsknick.Text) ? 0 : Convert.ToDouble(textEditNeigungsknick.Text);
                this._AbstandKnick = String.IsNullOrWhiteSpace(textEditAbstandknick.Text) ? 0 : Convert.ToDouble(textEditAbstandknick.Text);
                // The slope is forced to 0 for "ohne", where its field is hidden, so leftover
                // hidden text is never parsed.
                this._MindestNeigung = this._PlanumsTyp == TallaZo.GARVOTOR_planumType.ohne ? 0 : Convert.ToDouble(textEditMindestneigung.Text);

                // This is reached only after every parse above has succeeded.
                _IsCancel = false;
            }
            catch
            {
                // The early return keeps the host form open so the user can correct the input.
                _IsCancel = true;
                XtraMessageBox.Show("Bitte alle Pflichtfelder mit gültigen Werten ausfüllen.");
                return;
            }
            // Closes the hosting form once all values are read, passing the cancel flag so the caller can ignore
            // the public fields.
            Functions.CloseParentForm(this, _IsCancel);
        }

        /// <summary>
        /// This needs MainForm._Instance and its LocalAxis to exist when the control is built. Both
        /// width lists receive the same track-width values.
        /// </summary>
        private void setDataSource()
        {
            OwnEnumValues ownenum = new OwnEnumValues(typeof(TallaZo.GARVOTOR_planumType));
            comboBoxEditPlanumTyp.Properties.Items.AddRange(ownenum.EnumValues);

            this.comboBoxEditFahrbahnbreiteLinks.Properties.Items.AddRange(MainForm._Instance.LocalAxis.axisTrackWidths);
            this.comboBoxEditFahrbahnbreiteRechts.Properties.Items.AddRange(MainForm._Instance.LocalAxis.axisTrackWidths);
        }

        /// <summary>
        /// Cancel closes with the flag true and leaves the public fields untouched.
        /// </summary>
        private void but_Abbruch_Click(object sender, EventArgs e)
        {
            Functions.CloseParentForm(this, true);
        }

        private void but_PunktLinksPicken_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Three cases: "ohne" hides all three slope fields, "parallel" hides only the two kink
        /// fields, and any other type shows all three. A null selection, or one that is not an
        /// OwnEnumValue, leaves visibility as it was.
        /// </summary>
        private void comboBoxEditPlanumTyp_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.comboBoxEditPlanumTyp.SelectedItem != null)
            {
                if (this.comboBoxEditPlanumTyp.SelectedItem is OwnEnumValue)
                {
                    var enumItem = this.comboBoxEditPlanumTyp.SelectedItem as OwnEnumValue;

                    if ((TallaZo.GARVOTOR_planumType)enumItem.EnumerationValue == TallaZo.GARVOTOR_planumType.ohne)
                    {
                        this.lc_textEditMindestneigung.Visibility = LayoutVisibility.Never;
                        this.lc_textEditNeigungsknick.Visibility = LayoutVisibility.Never;
                        this.lc_textEditAbstandknick.Visibility = LayoutVisibility.Never;
                    }
                    else
                    {
                        // "parallel" hides only the two kink fields. The slope field is
                        // shown.
                        if ((TallaZo.GARVOTOR_planumType)enumItem.EnumerationValue == TallaZo.GARVOTOR_planumType.parallel)
                        {
                            this.lc_textEditMindestneigung.Visibility = LayoutVisibility.Always;
                            this.lc_textEditAbstandknick.Visibility = LayoutVisibility.Never;
                            this.lc_textEditNeigungsknick.Visibility = LayoutVisibility.Never;

                        }
                        else
                        {
                            this.lc_textEditMindestneigung.Visibility = LayoutVisibility.Always;
                            this.lc_textEditNeigungsknick.Visibility = LayoutVisibility.Always;
                            this.lc_textEditAbstandknick.Visibility = LayoutVisibility.Always;
                        }
                    }
                }

            }
        }

    }
}
