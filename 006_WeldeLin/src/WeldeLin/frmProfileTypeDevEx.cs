using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace WeldeLin
{
    /// <summary>
    /// Picks the profile type of a pipe list row; Typ keeps the given type unless another is chosen.
    /// </summary>
    public class frmProfileTypeDevEx : XtraForm
    {
        public string Typ;

        public frmProfileTypeDevEx(string typ)
        {
            Typ = typ;
            Text = "Profiltyp";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(240, 80);
            ComboBoxEdit combo = new ComboBoxEdit();
            combo.SetBounds(12, 12, 216, 22);
            combo.Properties.Items.AddRange(new object[] { "KREIS", "EI", "MAUL", "RECHTECK" });
            combo.Text = typ;
            SimpleButton ok = new SimpleButton { Text = "OK", DialogResult = DialogResult.OK };
            ok.SetBounds(136, 46, 92, 26);
            ok.Click += (s, e) => Typ = combo.Text;
            Controls.AddRange(new Control[] { combo, ok });
        }
    }
}
