/*
 * A modal dialog asks for the start of construction, which defaults to today. When OK is clicked,
 * the date is written straight into the project's site information through the shared
 * WelvaNix.Projekt._Instance. Cancelling leaves the project unchanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace callator
{
    /// <summary>
    /// Asks for the start of construction when the project has none; the date is stored in the
    /// project's site information.
    /// </summary>
    public class xFrmStartOfConstruction : DevExpress.XtraEditors.XtraForm
    {
        private readonly DateTimePicker dateStart = new DateTimePicker();

        public bool isCanceled { get; private set; } = true;

        public xFrmStartOfConstruction()
        {
            Text = "Baubeginn";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(280, 80);
            dateStart.SetBounds(12, 12, 256, 20);
            dateStart.Value = DateTime.Today;
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            ok.SetBounds(112, 46, 75, 23);
            ok.Click += (s, e) =>
            {
                // The write happens in the click handler, before the dialog closes, so the project
                // already holds the new date when ShowDialog returns. The date is stored without
                // its time.
                WelvaNix.Projekt._Instance._Projektinformationen._ProjektBaustelleInformationen.StartOfConstruction = dateStart.Value.Date;
                isCanceled = false;
            };
            Button cancel = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel };
            cancel.SetBounds(193, 46, 75, 23);
            AcceptButton = ok;
            CancelButton = cancel;
            Controls.AddRange(new Control[] { dateStart, ok, cancel });
        }
    }
}
