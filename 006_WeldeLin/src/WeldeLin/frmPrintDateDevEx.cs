/*
 * Holds the print options in its controls and exposes them through read-only properties, which the
 * caller reads after the dialog closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace WeldeLin
{
    /// <summary>
    /// Print options: the date printed on the sheets and which objects are printed. The flags say
    /// which options are offered.
    /// </summary>
    public class frmPrintDateDevEx : XtraForm
    {
        private readonly DateEdit dateEdit = new DateEdit();
        private readonly CheckEdit checkConnectors = new CheckEdit();
        private readonly CheckEdit checkOnlyCurrent = new CheckEdit();

        /// <summary>
        /// Formatted with the current culture's short date pattern; the editor starts at today's
        /// date.
        /// </summary>
        public string Datum => dateEdit.DateTime.ToShortDateString();
        public bool PrintConnectors => checkConnectors.Checked;
        public bool OnlyCurrent => checkOnlyCurrent.Checked;

        public frmPrintDateDevEx(string caption, bool onlyDate, bool connectorsChecked, bool offerOnlyCurrent)
        {
            Text = caption;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(300, 130);
            dateEdit.SetBounds(12, 12, 276, 22);
            dateEdit.DateTime = DateTime.Today;
            checkConnectors.Properties.Caption = "Anschlussschächte drucken";
            checkConnectors.Checked = connectorsChecked;
            checkConnectors.SetBounds(12, 40, 276, 22);
            // Hidden check boxes still return values: with onlyDate set, PrintConnectors returns
            // the connectorsChecked value passed in, and OnlyCurrent stays false when it is not
            // offered.
            checkConnectors.Visible = !onlyDate;
            checkOnlyCurrent.Properties.Caption = "Nur aktuellen Schacht";
            checkOnlyCurrent.SetBounds(12, 66, 276, 22);
            checkOnlyCurrent.Visible = offerOnlyCurrent;
            // The button only sets the dialog result; nothing is validated, so any chosen date is
            // returned.
            SimpleButton ok = new SimpleButton { Text = "OK", DialogResult = DialogResult.OK };
            ok.SetBounds(196, 96, 92, 26);
            Controls.AddRange(new Control[] { dateEdit, checkConnectors, checkOnlyCurrent, ok });
        }
    }
}
