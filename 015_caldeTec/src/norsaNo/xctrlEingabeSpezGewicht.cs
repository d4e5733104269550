/*
 * Asks for a single number and, on OK, writes it into SpezifischesGewicht of the PositionStufe
 * given to the constructor, then closes the hosting form through garvotorForm.CloseForm.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using talneRa;
using System.Globalization;
using sytaTec;

namespace norsaNo
{
    /// <summary>
    /// Asks for the specific weight (t/m³) of a position in tonnes; it is stored in the position on OK.
    /// </summary>
    public class xctrlEingabeSpezGewicht : XtraUserControl
    {
        /// <summary>
        /// Public so the caller can give the hosting form this same title.
        /// </summary>
        public const string SPECIFICWEIGHT_FORMTITLE = "Spezifisches Gewicht";

        private readonly PositionStufe _position;

        private readonly TextEdit textEditEingabe = new TextEdit();
        private readonly SimpleButton but_OK = new SimpleButton();

        public xctrlEingabeSpezGewicht(PositionStufe tonPosition)
        {
            _position = tonPosition;
            var layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 2 };
            layout.Controls.Add(new Label { Text = "Spezifisches Gewicht [t/m³]", AutoSize = true }, 0, 0);
            layout.Controls.Add(textEditEingabe, 1, 0);
            but_OK.Text = "OK";
            but_OK.Click += but_OK_Click;
            layout.Controls.Add(but_OK, 1, 1);
            Controls.Add(layout);
            Size = new System.Drawing.Size(300, 80);
        }

        private void but_OK_Click(object sender, EventArgs e)
        {
            // Text that does not parse under the current culture leaves the position unchanged and
            // the dialog open, with no message.
            if (!double.TryParse(textEditEingabe.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out double gewicht))
                return;
            // The caller's object is changed in place before closing.
            _position.SpezifischesGewicht = gewicht;
            garvotorForm.CloseForm(this);
        }
    }
}
