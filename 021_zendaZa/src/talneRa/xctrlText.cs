/*
 * User control for entering one number. Enter parses the text, lets the optional inputException
 * veto the value, and then closes the parent form. Escape asks for confirmation, then closes the
 * form with Canceled set and Val at -999. The result lives in static fields, so it is shared by
 * all instances and read by the caller after the form closes. The parent must be a Form, or the
 * cast on close throws.
 */
using DevExpress.XtraEditors;
using System;
using System.Globalization;
using System.Windows.Forms;
using fenreNo;

namespace talneRa
{
    public partial class xctrlText : XtraUserControl
    {
        /// <summary>
        /// Static, so the value survives the form closing; Load also pre-fills the box from it on
        /// the next open.
        /// </summary>
        public static double Val = 0;
        public static Boolean Canceled = false;
        public garvotor_interface_InputException inputException = null;
        
        public xctrlText()
        {
            InitializeComponent();
        }

        private void textBoxCtrl_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Commas become dots before parsing, so "1,5" reads as 1.5 in every culture; on
                // failure Val is reset to 0 by TryParse even though the form stays open.
                if (!double.TryParse(textBoxCtrl.Text.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out Val))
                {
                    System.Windows.Forms.DialogResult dialogResult = garvotorMessageBox.ShowMessage("Bitte geben Sie einen Wert ein!", "Hinweis!", IconTypes.Warnung);
                    return;
                }
                // When the hook rejects the value the form stays open and the user can edit it
                // again.
                if (inputException != null)
                {
                    if (!inputException.AcceptInputException(Val))
                    {
                        return;
                    }
                }
                Canceled = false;
                ((Form)(Parent)).Close();
                return;
            }

            if (e.KeyCode == Keys.Escape)
            {
                if (garvotorMessageBox.ShowMessage("Wollen Sie die Eigabe wirklich abbrechen?") == DialogResult.No)
                {
                    return;
                }
                // -999 is the value left in Val after a confirmed cancel.
                Val = -999;
                Canceled = true;
                ((Form)(Parent)).Close();
                return;
            }
        }

        private void xctrlText_Load(object sender, EventArgs e)
        {
            // After a cancel, the -999 is not shown; the box starts at 0 instead.
            if (Canceled)
            {
                Val = 0;
            }
            textBoxCtrl.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            // Allows an optional sign, optional digits, an optional dot or comma, then at least
            // one digit. Example: "-2,5" passes the mask and is read on Enter as -2.5.
            textBoxCtrl.Properties.Mask.EditMask = @"[+-]?[0-9]*[.,]?[0-9]+";
            textBoxCtrl.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textBoxCtrl.Text = Val.ToString();
            this.textBoxCtrl.SelectAll();
        }
    }
}
