/*
 * Collects the options of the BRZ export, which are the quantity type, the start page and five
 * switches for what is written. The caller reads them through the properties after checking
 * isCanceled.
 */
using System.Drawing;
using System.Windows.Forms;

namespace callator
{
    /// <summary>
    /// Options of the BRZ export: quantity type, start page and what is written to the database.
    /// </summary>
    public class xFrmBRZExport : DevExpress.XtraEditors.XtraForm
    {
        private readonly ComboBox comboMengenTyp = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        /// <summary>
        /// Object initializers assign in the order they are written, so Maximum is raised before
        /// Value is set to 1.
        /// </summary>
        private readonly NumericUpDown numericStart = new NumericUpDown { Maximum = 9999, Value = 1 };
        private readonly CheckBox checkVOB = new CheckBox { Text = "VOB" };
        private readonly CheckBox checkSchaetzmenge = new CheckBox { Text = "Schätzmenge" };
        private readonly CheckBox checkVAMengen = new CheckBox { Text = "VA-Mengen erzeugen" };
        private readonly CheckBox checkOrte = new CheckBox { Text = "Orte erzeugen" };
        private readonly CheckBox checkAllFormulas = new CheckBox { Text = "Alle Formeln" };

        /// <summary>
        /// Stays true unless OK is clicked, so closing through the title bar or Abbrechen counts as
        /// cancelled.
        /// </summary>
        public bool isCanceled { get; private set; } = true;

        public brzME_Type MengenTyp
        {
            // Falls back to brzME_Type.reb09 when nothing is selected. Because the list is a
            // drop-down list with index 0 preselected, this only matters if the selection is
            // cleared.
            get { return comboMengenTyp.SelectedItem is brzME_Type type ? type : brzME_Type.reb09; }
        }

        /// <summary>
        /// Builds a new garvotor_PageLineNumber from the number control on every read.
        /// </summary>
        public garvotor_PageLineNumber StartNr
        {
            get
            {
                garvotor_PageLineNumber start = new garvotor_PageLineNumber();
                start.setPage((int)numericStart.Value, false);
                return start;
            }
        }

        public bool _isVOB => checkVOB.Checked;
        public bool _isSchaetzmenge => checkSchaetzmenge.Checked;
        public bool _createVAMengen => checkVAMengen.Checked;
        public bool _createOrte => checkOrte.Checked;
        public bool _isAllFormuals => checkAllFormulas.Checked;

        public xFrmBRZExport()
        {
            Text = "BRZ-Export";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(280, 250);
            // The order of the items here sets the order in the list, and index 0, reb09, is the
            // default.
            comboMengenTyp.Items.AddRange(new object[] { brzME_Type.reb09, brzME_Type.reb79, brzME_Type.free, brzME_Type.brz_LV1997 });
            comboMengenTyp.SelectedIndex = 0;
            Control[] rows = { comboMengenTyp, numericStart, checkVOB, checkSchaetzmenge, checkVAMengen, checkOrte, checkAllFormulas };
            // The rows are placed 26 pixels apart at y = 12 + 26·i, so the seventh row (i = 6)
            // sits at y = 168, above the buttons at y = 216.
            for (int i = 0; i < rows.Length; i++)
                rows[i].SetBounds(12, 12 + i * 26, 256, 20);
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            ok.SetBounds(112, 216, 75, 23);
            ok.Click += (s, e) => isCanceled = false;
            Button cancel = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel };
            cancel.SetBounds(193, 216, 75, 23);
            AcceptButton = ok;
            CancelButton = cancel;
            // The tab order follows the order in which controls are added, so the option rows come
            // first, then OK, then Abbrechen.
            Controls.AddRange(rows);
            Controls.AddRange(new Control[] { ok, cancel });
        }
    }
}
