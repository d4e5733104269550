/*
 * Holds a file dialog and, after ThreadProcShowDialog runs, its result; set dialog before calling.
 */
using System.Windows.Forms;

namespace galdeLix
{
    public class DialogState
    {
        public DialogResult result;
        public FileDialog dialog;
        public DialogState() { }

        public void ThreadProcShowDialog()
        {
            result = dialog.ShowDialog();
        }

    }
}
