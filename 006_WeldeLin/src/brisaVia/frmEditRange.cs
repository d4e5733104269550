/*
 * A fixed-size dialog that collects a start and an end station on one supply pipe, plus a flag
 * saying whether both are percentages of the pipe's length. OK parses both texts, wraps the
 * numbers as stations of the same pipe and hands them with the flag to the owning form before
 * closing. If either text fails to parse, the dialog stays open and shows no message. The second
 * constructor fills the two boxes from existing stations.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using fennoNor;

namespace brisaVia
{
    /// <summary>
    /// Start and end station of a multi-utility range on the main pipe, in metres or in percent
    /// of its length. OK hands them to the owning frmMehrsparten (setRangevalues).
    /// </summary>
    public class frmEditRange : XtraForm
    {
        private readonly SupplyPipe mainPipe;
        private readonly TextEdit textStart = new TextEdit();
        private readonly TextEdit textEnd = new TextEdit();
        private readonly CheckEdit checkPercent = new CheckEdit();

        public frmEditRange(string caption, SupplyPipe pipe)
        {
            mainPipe = pipe;
            Text = caption;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(300, 140);
            addRow("Station Anfang", textStart, 12);
            addRow("Station Ende", textEnd, 40);
            checkPercent.Properties.Caption = "Prozent der Leitungslänge";
            checkPercent.SetBounds(12, 70, 276, 22);
            SimpleButton ok = new SimpleButton { Text = "OK" };
            ok.SetBounds(196, 104, 92, 26);
            ok.Click += (s, e) =>
            {
                double start, end;
                if (!garvotorFormat.TryParse(textStart.Text, out start) || !garvotorFormat.TryParse(textEnd.Text, out end))
                    return;
                (Owner as frmMehrsparten)?.setRangevalues(new SupplyPipe.Station(mainPipe, start), new SupplyPipe.Station(mainPipe, end), checkPercent.Checked);
                // Close runs even when Owner is not a frmMehrsparten. In that case the entered
                // values are dropped without notice.
                Close();
            };
            Controls.AddRange(new Control[] { checkPercent, ok });
        }

        public frmEditRange(string caption, SupplyPipe pipe, SupplyPipe.Station start, SupplyPipe.Station end) : this(caption, pipe)
        {
            // Prefills with three decimals from StationValue. The percent box stays unchecked, so
            // the shown values are taken as given.
            textStart.Text = garvotorFormat.format(start.StationValue, 3);
            textEnd.Text = garvotorFormat.format(end.StationValue, 3);
        }

        private void addRow(string text, TextEdit edit, int y)
        {
            LabelControl label = new LabelControl { Text = text };
            label.SetBounds(12, y + 2, 110, 20);
            edit.SetBounds(130, y, 158, 22);
            Controls.Add(label);
            Controls.Add(edit);
        }
    }
}
