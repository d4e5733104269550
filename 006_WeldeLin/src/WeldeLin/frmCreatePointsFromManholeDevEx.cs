/*
 * Collects the options for creating survey points in a modal dialog: nine check boxes and a spin
 * edit for the first point number. The public fields keep their defaults until OK is clicked; the
 * OK handler then copies every control into them at once and clears _isCanceled. A caller reads
 * the fields after the dialog returns and checks _isCanceled first.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace WeldeLin
{
    /// <summary>
    /// Options for survey points created from the sewer net: manhole cover and centre points,
    /// pipe kinks and points, connection start, kink and end points; the first point number,
    /// whether numbers are new, and whether an existing group is refreshed.
    /// </summary>
    public class frmCreatePointsFromManholeDevEx : XtraForm
    {
        /// <summary>
        /// Stays true when the dialog is left any way other than OK, which tells the caller to
        /// ignore all the other fields.
        /// </summary>
        public bool _isCanceled = true;
        public bool _isRefresh;
        public bool _isManholeCover = true;
        public bool _isManhole;
        public bool _isPipeKink;
        public bool _isPipePoints;
        public bool _isConnectorStart;
        public bool _isConnectorKink;
        public bool _isConnectorEnd;
        public bool _isNewNumber = true;
        public int _pointNumber = 1;

        public frmCreatePointsFromManholeDevEx()
        {
            Text = "Punkte aus Schächten";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(300, 320);
            // The initial check states repeat the field defaults, so the dialog opens showing the
            // values the fields already hold.
            CheckEdit checkCover = addCheck("Deckelmitte", true, 12);
            CheckEdit checkManhole = addCheck("Schachtmitte", false, 38);
            CheckEdit checkPipeKink = addCheck("Haltungsknicke", false, 64);
            CheckEdit checkPipePoints = addCheck("Haltungspunkte", false, 90);
            CheckEdit checkConnStart = addCheck("Anschluss Anfang", false, 116);
            CheckEdit checkConnKink = addCheck("Anschluss Knicke", false, 142);
            CheckEdit checkConnEnd = addCheck("Anschluss Ende", false, 168);
            CheckEdit checkNew = addCheck("Neue Punktnummern", true, 194);
            CheckEdit checkRefresh = addCheck("Vorhandene Punkte ersetzen", false, 220);
            SpinEdit spinNumber = new SpinEdit();
            spinNumber.SetBounds(12, 248, 120, 22);
            spinNumber.Value = 1;
            SimpleButton ok = new SimpleButton { Text = "OK", DialogResult = DialogResult.OK };
            ok.SetBounds(196, 284, 92, 26);
            ok.Click += (s, e) =>
            {
                _isManholeCover = checkCover.Checked;
                _isManhole = checkManhole.Checked;
                _isPipeKink = checkPipeKink.Checked;
                _isPipePoints = checkPipePoints.Checked;
                _isConnectorStart = checkConnStart.Checked;
                _isConnectorKink = checkConnKink.Checked;
                _isConnectorEnd = checkConnEnd.Checked;
                _isNewNumber = checkNew.Checked;
                _isRefresh = checkRefresh.Checked;
                // SpinEdit.Value is a decimal and the cast drops any fraction, so 12.7 becomes 12.
                _pointNumber = (int)spinNumber.Value;
                _isCanceled = false;
            };
            Controls.AddRange(new Control[] { spinNumber, ok });
        }

        /// <summary>
        /// Adds a full-width check box at the given vertical position and returns it so the OK
        /// handler can read it; the callers space the boxes 26 pixels apart.
        /// </summary>
        private CheckEdit addCheck(string caption, bool isChecked, int y)
        {
            CheckEdit check = new CheckEdit();
            check.Properties.Caption = caption;
            check.Checked = isChecked;
            check.SetBounds(12, y, 276, 22);
            Controls.Add(check);
            return check;
        }
    }
}
