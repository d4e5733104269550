using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace WeldeLin
{
    /// <summary>
    /// Asks for a manhole number; newNumber is preset by the caller and holds the entry after OK.
    /// </summary>
    public class frmNewManholeNumberDevEx : XtraForm
    {
        public string newNumber = "";
        private readonly TextEdit textNumber = new TextEdit();

        public frmNewManholeNumberDevEx()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(300, 80);
            textNumber.SetBounds(12, 12, 276, 22);
            SimpleButton ok = new SimpleButton { Text = "OK", DialogResult = DialogResult.OK };
            ok.SetBounds(196, 46, 92, 26);
            ok.Click += (s, e) => newNumber = textNumber.Text.Trim();
            AcceptButton = ok;
            Shown += (s, e) => textNumber.Text = newNumber;
            Controls.AddRange(new Control[] { textNumber, ok });
        }
    }
}
