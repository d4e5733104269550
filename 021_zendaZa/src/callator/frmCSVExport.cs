/*
 * A modal dialog with two choices: the detailed quantity list, optionally with prices, or the
 * position sums. The caller reads the choice through isCSV and isPrices after the dialog closes.
 */
using System.Drawing;
using System.Windows.Forms;

namespace callator
{
    /// <summary>
    /// Chooses the list written by the CSV export: the detailed list (with or without prices) or the
    /// position sums.
    /// </summary>
    public class frmCSVExport : Form
    {
        private readonly RadioButton radioDetail = new RadioButton();
        private readonly RadioButton radioSum = new RadioButton();
        private readonly CheckBox checkPrices = new CheckBox();

        /// <summary>
        /// True for the detailed list and false for the position sums. Both radio buttons share one
        /// parent, so WinForms keeps exactly one of them checked.
        /// </summary>
        public bool isCSV
        {
            get { return radioDetail.Checked; }
        }

        /// <summary>
        /// Reads the check box even when the position sums are chosen, because the box is never
        /// disabled. Callers should only use it together with isCSV.
        /// </summary>
        public bool isPrices
        {
            get { return checkPrices.Checked; }
        }

        public frmCSVExport()
        {
            Text = "CSV-Export";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(280, 120);
            radioDetail.Text = "Mengenliste";
            radioDetail.Checked = true;
            radioDetail.SetBounds(12, 10, 250, 20);
            checkPrices.Text = "mit Preisen";
            checkPrices.SetBounds(30, 34, 230, 20);
            radioSum.Text = "Positionssummen";
            radioSum.SetBounds(12, 58, 250, 20);
            // There is no cancel button, but closing through the title bar still gives a
            // DialogResult of Cancel.
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            ok.SetBounds(193, 88, 75, 23);
            AcceptButton = ok;
            Controls.AddRange(new Control[] { radioDetail, checkPrices, radioSum, ok });
        }
    }
}
