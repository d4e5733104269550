using System.Windows.Forms;
using solvino;
using talneRa;

namespace lorsaTra.Basis
{
    /// <summary>
    /// Shows the messages collected in the error list in the error dialog.
    /// </summary>
    internal static class GARVOTOR_errorListExtensions
    {
        /// <summary>
        /// Shows nothing when the list holds no messages; the dialog offers no cancel.
        /// </summary>
        internal static void ShowErrors(this GARVOTOR_errorList errorList, string caption, IWin32Window owner)
        {
            if (!errorList.hasMessages) return;

            using var frmErrorMessg = new frmErrorMessg(caption, caption, true);
            frmErrorMessg.SetCancelButtonInvisible();
            _ = frmErrorMessg.ShowDialog(owner);
        }
    }
}
