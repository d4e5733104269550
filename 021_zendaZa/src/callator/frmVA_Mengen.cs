/*
 * Lists each OZ with its quantity for confirmation. The caller continues only when isCanceled is
 * false, which happens only after OK is clicked.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace callator
{
    /// <summary>
    /// Shows the quantities per position (VA-Mengen) before they are written to the database.
    /// </summary>
    public class frmVA_Mengen : Form
    {
        /// <summary>
        /// Starts as true, so closing through the title bar, the Abbrechen button or Escape all
        /// count as cancelled.
        /// </summary>
        public bool isCanceled { get; private set; } = true;

        public frmVA_Mengen(Dictionary<string, double> vaMengen)
        {
            Text = "VA-Mengen";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(360, 300);
            ListView list = new ListView { View = View.Details, FullRowSelect = true };
            list.SetBounds(12, 12, 336, 240);
            list.Columns.Add("OZ", 160);
            list.Columns.Add("Menge", 150);
            foreach (KeyValuePair<string, double> entry in vaMengen)
                list.Items.Add(new ListViewItem(new[] { entry.Key, entry.Value.ToString("0.000") }));
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            ok.SetBounds(192, 266, 75, 23);
            ok.Click += (s, e) => isCanceled = false;
            Button cancel = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel };
            cancel.SetBounds(273, 266, 75, 23);
            AcceptButton = ok;
            CancelButton = cancel;
            Controls.AddRange(new Control[] { list, ok, cancel });
        }
    }
}
