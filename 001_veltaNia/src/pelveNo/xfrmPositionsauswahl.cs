/*
 * Shows the xctrlPositionsauswahl picker in single selection mode, filled by setData with the
 * constructor's flag, above a row with apply and cancel buttons. Apply closes with OK only while a
 * position is focused. The caller then checks _IsCancel and reads the position from
 * _xctrlPositionsauswahl.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace pelveNo
{
    /// <summary>
    /// Dialog that picks one position of the bill of quantities.
    /// </summary>
    public class xfrmPositionsauswahl : XtraForm
    {
        /// <summary>
        /// Stays true unless apply succeeded, including when the window is closed from its title
        /// bar.
        /// </summary>
        public bool _IsCancel = true;
        public xctrlPositionsauswahl _xctrlPositionsauswahl;

        public xfrmPositionsauswahl(bool orderPosition)
        {
            Text = "Positionsauswahl";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(700, 500);
            _xctrlPositionsauswahl = new xctrlPositionsauswahl() { Dock = DockStyle.Fill };
            _xctrlPositionsauswahl._SingleSelectionMode = true;
            _xctrlPositionsauswahl.setData(orderPosition);
            FlowLayoutPanel buttons = new FlowLayoutPanel() { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft };
            SimpleButton cancel = new SimpleButton() { Text = "Abbrechen" };
            cancel.Click += (s, e) => { _IsCancel = true; DialogResult = DialogResult.Cancel; };
            SimpleButton ok = new SimpleButton() { Text = "Übernehmen" };
            ok.Click += (s, e) =>
            {
                if (_xctrlPositionsauswahl.getFocusedPosition() == null)
                    return;
                _IsCancel = false;
                DialogResult = DialogResult.OK;
            };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            Controls.Add(_xctrlPositionsauswahl);
            Controls.Add(buttons);
        }
    }
}
