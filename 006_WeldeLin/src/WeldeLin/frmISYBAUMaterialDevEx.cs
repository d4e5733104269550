/*
 * Offers three combo boxes, one per drainage type, each filled from the first column of the
 * options material table. The chosen texts are copied into matMW, matRW and matSW while the form
 * closes.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace WeldeLin
{
    /// <summary>
    /// Materials given to the house connections of an ISYBAU import, one per drainage type
    /// (mixed, rain, foul water). An empty entry leaves the material empty.
    /// </summary>
    public class frmISYBAUMaterialDevEx : XtraForm
    {
        public string matMW = "";
        public string matRW = "";
        public string matSW = "";
        /// <summary>
        /// Index 0 feeds matMW, 1 feeds matRW and 2 feeds matSW, matching the order of the labels.
        /// </summary>
        private readonly ComboBoxEdit[] combos = new ComboBoxEdit[3];

        public frmISYBAUMaterialDevEx()
        {
            Text = "Material der Anschlüsse";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(340, 140);
            string[] labels = { "Mischwasser", "Regenwasser", "Schmutzwasser" };
            for (int i = 0; i < 3; i++)
            {
                LabelControl label = new LabelControl { Text = labels[i] };
                label.SetBounds(12, 14 + i * 30, 110, 20);
                combos[i] = new ComboBoxEdit();
                combos[i].SetBounds(130, 12 + i * 30, 198, 22);
                // A material name that occurs in several rows is added once per combo box; the
                // table is read again for each of the three boxes.
                foreach (DataRow row in WeldeLin.Get().dtOptionsMaterials.Rows)
                    if (!combos[i].Properties.Items.Contains(row[0].ToString()))
                        combos[i].Properties.Items.Add(row[0].ToString());
                Controls.Add(label);
                Controls.Add(combos[i]);
            }
            SimpleButton ok = new SimpleButton { Text = "OK", DialogResult = DialogResult.OK };
            ok.SetBounds(236, 106, 92, 26);
            // The copy runs on every close, including a close without OK, so the caller must check
            // the DialogResult before using the strings.
            FormClosing += (s, e) =>
            {
                matMW = combos[0].Text;
                matRW = combos[1].Text;
                matSW = combos[2].Text;
            };
            Controls.Add(ok);
        }
    }
}
