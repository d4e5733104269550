/*
 * A modal dialog asks for a finalisation date, which defaults to today. The caller reads it
 * through FinalDate once isCanceled is false.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace callator
{
    /// <summary>
    /// Asks for the finalisation date given to objects whose date is not valid.
    /// </summary>
    public class xFrmSetDate : DevExpress.XtraEditors.XtraForm
    {
        private readonly DateTimePicker dateFinal = new DateTimePicker();

        public bool isCanceled { get; private set; } = true;

        public DateTime FinalDate
        {
            // .Date removes the time of day, so the date compares equal to other dates at
            // midnight.
            get { return dateFinal.Value.Date; }
        }

        public xFrmSetDate()
        {
            Text = "Fertigstellungsdatum";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(280, 80);
            dateFinal.SetBounds(12, 12, 256, 20);
            dateFinal.Value = DateTime.Today;
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            ok.SetBounds(112, 46, 75, 23);
            // Only the OK click clears isCanceled, so closing through the title bar or Abbrechen
            // keeps it true.
            ok.Click += (s, e) => isCanceled = false;
            Button cancel = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel };
            cancel.SetBounds(193, 46, 75, 23);
            AcceptButton = ok;
            CancelButton = cancel;
            Controls.AddRange(new Control[] { dateFinal, ok, cancel });
        }
    }
}
