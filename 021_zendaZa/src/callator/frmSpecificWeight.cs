/*
 * A modal dialog asks for a positive specific weight in t/m³ and shows the given short text as its
 * label. The value is parsed when OK is clicked and is exposed through specWeight.
 */
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace callator
{
    /// <summary>
    /// Asks for the specific weight (t/m³) of a position that is measured in weight.
    /// </summary>
    public class frmSpecificWeight : Form
    {
        private readonly TextBox textWeight = new TextBox();

        /// <summary>
        /// Stays 0 until OK is clicked with a valid positive number. A later valid entry overwrites
        /// it, while an invalid one keeps the previous value.
        /// </summary>
        public double specWeight { get; private set; }

        public frmSpecificWeight(string shortText)
        {
            Text = "Spezifisches Gewicht";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(360, 100);
            Label label = new Label { Text = shortText + " [t/m³]" };
            label.SetBounds(12, 10, 336, 20);
            textWeight.SetBounds(12, 34, 120, 20);
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            ok.SetBounds(273, 66, 75, 23);
            ok.Click += (s, e) =>
            {
                double value;
                // Parsing uses the current culture, so under a German culture "1,8" gives 1.8.
                // Text that is empty, cannot be parsed, is zero or is negative leaves specWeight
                // as it was, yet OK still closes the dialog.
                if (double.TryParse(textWeight.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out value) && value > 0)
                    specWeight = value;
            };
            AcceptButton = ok;
            Controls.AddRange(new Control[] { label, textWeight, ok });
        }
    }
}
