/*
 * Shows a non-empty list of error entries in a modal dialog that hosts an error-list control, and
 * disposes both once the dialog closes.
 */
using System.Windows.Forms;
using veltaNia;
using fennoNor.garvotor_common;

namespace gardeZo.Interactive
{
    public static class ReusableErrorList
    {
        public static void ShowErrors(System.Collections.Generic.IReadOnlyList<ErrorEntry> errors)
        {
            if (errors.Count == 0)
            {
                return;
            }

            using (var ctrl = new xctrlReusableErrorList(errors))
            using (var childForm = new garvotorForm("Fehlerliste", true, true, ctrl))
            {
                childForm.AcceptButton = ctrl.AcceptButton;
                // Lets the control close its host dialog, which ends the blocking ShowDialog call
                // below.
                ctrl.CloseRequested += childForm.Close;
                childForm.ShowDialog();
            }
        }
    }
}
