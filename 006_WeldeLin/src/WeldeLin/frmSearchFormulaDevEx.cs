/*
 * Fills a list with the GARVOTOR_UserFormula objects of WeldeLin.Get()._UserFormulas. A
 * double-click or OK runs choose, which copies the FormulaText of the selected entry and closes
 * with OK. There is no cancel button: closing the window leaves isCanceled true and
 * selectedFormula empty.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace WeldeLin
{
    /// <summary>
    /// Picks one of the module's user formulas; selectedFormula is its formula text.
    /// </summary>
    public class frmSearchFormulaDevEx : XtraForm
    {
        public string selectedFormula = "";
        public bool isCanceled = true;
        private readonly ListBoxControl listFormulas = new ListBoxControl();

        public frmSearchFormulaDevEx()
        {
            Text = "Formel auswählen";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(420, 320);
            listFormulas.SetBounds(12, 12, 396, 260);
            // The list holds the formula objects themselves, so choose can cast the selection back
            // to read FormulaText.
            foreach (GARVOTOR_UserFormula f in WeldeLin.Get()._UserFormulas)
                listFormulas.Items.Add(f);
            listFormulas.DoubleClick += (s, e) => choose();
            SimpleButton ok = new SimpleButton { Text = "OK" };
            ok.SetBounds(316, 284, 92, 26);
            ok.Click += (s, e) => choose();
            Controls.AddRange(new Control[] { listFormulas, ok });
        }

        private void choose()
        {
            // The as-cast yields null when nothing is selected, and the form then stays open.
            GARVOTOR_UserFormula f = listFormulas.SelectedItem as GARVOTOR_UserFormula;
            if (f == null)
                return;
            selectedFormula = f.FormulaText;
            isCanceled = false;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
