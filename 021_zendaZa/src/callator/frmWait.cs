/*
 * A progress window without a close box shows two text lines that the running export updates. The
 * code that opens it also has to close it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace callator
{
    /// <summary>
    /// Shows what a long export is doing: an action text and the object in work.
    /// </summary>
    public class frmWait : Form
    {
        private readonly Label labelAction = new Label();
        private readonly Label labelText = new Label();

        public frmWait()
        {
            Text = "Bitte warten";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            // With no control box the user cannot close the window, so it stays open until code
            // closes or disposes it.
            ControlBox = false;
            ClientSize = new Size(360, 70);
            labelAction.SetBounds(12, 10, 336, 20);
            labelText.SetBounds(12, 38, 336, 20);
            Controls.Add(labelAction);
            Controls.Add(labelText);
        }

        /// <summary>
        /// A write-only property that changes the upper label at once. It has no getter, so the
        /// current text cannot be read back.
        /// </summary>
        public string setActionText
        {
            set { labelAction.Text = value; }
        }

        /// <summary>
        /// A write-only property for the lower line, which shows the object being worked on.
        /// </summary>
        public string setText
        {
            set { labelText.Text = value; }
        }
    }
}
