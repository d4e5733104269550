/*
 * Lets the user classify a position either by volume with a specific weight or by a user-defined
 * formula, and returns the choice through the public fields. The constructor stores the position.
 * Load fills the weight field and preselects the volume option, and the two radio handlers swap
 * the weight field for an empty spacer. OK validates the weight, writes it into the position, sets
 * PositionType and IsOK, then closes. Cancel closes with IsOK still false and PositionType at its
 * default.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace norsaNo
{
    public partial class xctrlTonnenpositionszuordnung : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Position
        /// </summary>
        sytaTec.PositionStufe currentPosition = new sytaTec.PositionStufe();
        /// <summary>
        /// Rückgabe ob gedrückt wird
        /// </summary>
        public bool IsOK = false;
        /// <summary>
        /// Position Typisierung
        /// Oberflaeche Standard
        /// </summary>
        public torviVik.GARVOTOR_PositionList.Typ PositionType = torviVik.GARVOTOR_PositionList.Typ.Oberflaeche;

        public xctrlTonnenpositionszuordnung(sytaTec.PositionStufe position)
        {
            InitializeComponent();
            setIcons();
            // Replaces the placeholder instance; Load reads its SpezifischesGewicht, so the
            // position passed in must not be null.
            currentPosition = position;
        }

        private void setIcons()
        {
            // OK-Button
            simpleButtonOK.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("Bestaetigen", true, 24, 24);
            // Cancel-Button
            simpleButtonCancel.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("Abbrechen", true, 24, 24);
        }

        private void xctrlTonnenpositionszuordnung_Load(object sender, EventArgs e)
        {
            textEditSpezGewicht.Text = currentPosition.SpezifischesGewicht.ToString();
            // Setting Checked fires checkEditVolumen_CheckedChanged, which makes the weight field
            // visible.
            checkEditVolumen.Checked = true;
            // Mask Einstellungen
            textEditSpezGewicht.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            // Accepts digits with an optional dot or comma fraction, e.g. "2,65" or "3"; there is
            // no sign, so negatives cannot be typed.
            textEditSpezGewicht.Properties.Mask.EditMask = @"(\d+[.,]\d+|\d+)";
            textEditSpezGewicht.Properties.Mask.UseMaskAsDisplayFormat = true;
        }

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            //Plausibilitätsprüfung
            if (checkEditVolumen.Checked)
            {
                double volgewicht = 0;
                // If parsing fails, e.g. on empty text, volgewicht stays 0, so the check below
                // rejects it just like "0".
                double.TryParse(textEditSpezGewicht.Text, out volgewicht);
                if (volgewicht == 0)
                {
                    textEditSpezGewicht.ErrorText = "Bitte spezifisches Gewicht eingegeben/überprüfen!";
                    textEditSpezGewicht.ErrorIconAlignment = ErrorIconAlignment.MiddleLeft;
                    // Returning here keeps the control open with IsOK unchanged.
                    return;
                }
                else
                {
                    currentPosition.SpezifischesGewicht = volgewicht;
                    PositionType = torviVik.GARVOTOR_PositionList.Typ.Volumen;
                }
            }
            else if (checkEditBenutzerFormel.Checked)
            {
                PositionType = torviVik.GARVOTOR_PositionList.Typ.Formel;
            }
            //Übernahme OK
            IsOK = true;
            //Fenster schliessen
            garvotorForm.CloseForm(this);
        }

        private void simpleButtonCancel_Click(object sender, EventArgs e)
        {
            //Fenster schliessen
            garvotorForm.CloseForm(this);
        }

        private void checkEditVolumen_CheckedChanged(object sender, EventArgs e)
        {
            // Acts only when this option becomes checked; the shared radio group unchecks the
            // other option, whose handler then does nothing.
            if (checkEditVolumen.Checked)
            {
                lc_textEditSpezGewicht.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                lc_Leerraum.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
        }

        private void checkEditBenutzerFormel_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEditBenutzerFormel.Checked)
            {
                lc_textEditSpezGewicht.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                lc_Leerraum.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
        }
    }
}
