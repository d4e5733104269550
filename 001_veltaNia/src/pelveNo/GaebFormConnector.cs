/*
 * Opens a modal GaebForm through static overloads, each creating it in a using block so it is
 * disposed once the dialog closes. The static properties hold values shared by every caller in the
 * process.
 */
using System.Windows.Forms;

namespace pelveNo
{
    public class GaebFormConnector
    {
        public GaebFormConnector()
        {
        }

        public static string FileName { set; get; } = "";
        public static bool IsFillSet { set; get; } = false;
        public static bool IsNewProject { set; get; } = false;

        public static void ShowDialog(IWin32Window owner)
        {
            using (GaebForm frm = new GaebForm())
                frm.ShowDialog(owner);
        }
        public static void ShowDialog()
        {
            using (GaebForm frm = new GaebForm())
            {
                DialogResult result = frm.ShowDialog();
            }
        }
        public static void ShowDialog(IWin32Window owner, string fileName)
        {
            // The file name goes to the form's constructor instead of the parameterless one.
            using (GaebForm frm = new GaebForm(fileName))
                frm.ShowDialog(owner);
        }
    }
}
