/*
 * Shows the messages collected in the shared error list in a frmErrorMessg dialog and reports how
 * the user closed it. When the list is empty, no form is built.
 */
using System.Windows.Forms;
using talneRa;

namespace WeldeLin
{
    public static class errorTool
    {
        /// <summary>
        /// Uses a fixed caption, uses showZoom for both the zoom flag and the done flag, and always
        /// sorts.
        /// </summary>
        public static bool ShowErrors(string messgText, bool hideCancelButton = false, bool showZoom = false)
        {
            return ShowErrors("CityPipe", messgText, hideCancelButton, showZoom, showZoom, true);
        }

        public static bool ShowErrors(string captionText, string messgText, bool hideCancelButton, bool showZoom, bool showDone, bool doSort)
        {
            bool hasOK = true;
            if (solvino.GARVOTOR_errorList._Instance.hasMessages == true)
            {
                frmErrorMessg frmErrorLocal = new frmErrorMessg(captionText, messgText, doSort);

                if (hideCancelButton)
                {
                    frmErrorLocal.SetCancelButtonInvisible();
                }

                frmErrorLocal._MainMessage = messgText;
                frmErrorLocal.addErrList(solvino.GARVOTOR_errorList._Instance.GetErrorList(doSort));

                // With zoom on, the form opens without blocking and the method goes on at once.
                // The Cancel check below then reads the form's DialogResult as it is at that
                // moment.
                if (showZoom == true)
                {
                    frmErrorLocal.setZoom_ButtonVisible(showDone);
                    frmErrorLocal.Show();
                }
                else
                {
                    DialogResult okResult = frmErrorLocal.ShowDialog();
                }

                if (frmErrorLocal.DialogResult == System.Windows.Forms.DialogResult.Cancel)
                {
                    hasOK = false;
                }
            }
            // The error list is cleared whether a dialog was shown or not. The method returns
            // false only when the form's result is Cancel.
            solvino.GARVOTOR_errorList._Instance.clearErrors();
            return hasOK;
        }

        /// <summary>
        /// The OK button is hidden, the list is sorted and the form blocks. The method returns
        /// false whenever messages exist and true otherwise. Unlike ShowErrors, it does not clear
        /// the list.
        /// </summary>
        public static bool showErrorsAndCancel(string captionText, string messgText)
        {
            
            if (solvino.GARVOTOR_errorList._Instance.hasMessages == true)
            {
                frmErrorMessg frmErrorLocal = new frmErrorMessg(captionText, messgText, true);
                frmErrorLocal.setOK_ButtonUnvisible();

                frmErrorLocal._MainMessage = messgText;
                frmErrorLocal.addErrList(solvino.GARVOTOR_errorList._Instance.GetErrorList(true));
                frmErrorLocal.ShowDialog();

                return false;
            }
            return true;
        }

    }
}
