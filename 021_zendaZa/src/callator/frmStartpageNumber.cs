/*
 * A modal dialog asks for the first page number of the DA11 export. It turns the number into a
 * garvotor_PageLineNumber through StartPage.
 */
using System.Drawing;
using System.Windows.Forms;

namespace callator
{
    /// <summary>
    /// Asks for the page number the DA11 export starts with.
    /// </summary>
    public class frmStartpageNumber : Form
    {
        private readonly NumericUpDown numericPage = new NumericUpDown();

        /// <summary>
        /// Every read builds a new garvotor_PageLineNumber from the current value in the control,
        /// so read it after the dialog closes.
        /// </summary>
        public garvotor_PageLineNumber StartPage
        {
            get
            {
                garvotor_PageLineNumber start = new garvotor_PageLineNumber();
                start.setPage((int)numericPage.Value, false);
                return start;
            }
        }

        public frmStartpageNumber(int startPage)
        {
            Text = "Startseite";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(240, 80);
            numericPage.SetBounds(12, 12, 100, 20);
            // The maximum is set before Value. A startPage up to 9999 is therefore accepted, while
            // a value below 0 or above 9999 makes the Value setter throw an
            // ArgumentOutOfRangeException.
            numericPage.Maximum = 9999;
            numericPage.Value = startPage;
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            ok.SetBounds(153, 46, 75, 23);
            AcceptButton = ok;
            Controls.AddRange(new Control[] { numericPage, ok });
        }
    }
}
