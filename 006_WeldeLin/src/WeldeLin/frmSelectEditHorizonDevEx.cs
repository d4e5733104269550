/*
 * Both buttons close the dialog with OK, so the caller must read isNew, not DialogResult, to tell
 * the two answers apart. isNew starts true and only Bearbeiten clears it. Closing through the
 * title bar gives Cancel with isNew still true.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace WeldeLin
{
    /// <summary>
    /// Asks whether a new soil horizon is created or an existing one is edited.
    /// </summary>
    public class frmSelectEditHorizonDevEx : XtraForm
    {
        public bool isNew = true;

        public frmSelectEditHorizonDevEx()
        {
            Text = "Bodenhorizont";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(300, 60);
            SimpleButton butNew = new SimpleButton { Text = "Neu", DialogResult = DialogResult.OK };
            butNew.SetBounds(12, 16, 130, 28);
            SimpleButton butEdit = new SimpleButton { Text = "Bearbeiten", DialogResult = DialogResult.OK };
            butEdit.SetBounds(158, 16, 130, 28);
            butEdit.Click += (s, e) => isNew = false;
            Controls.AddRange(new Control[] { butNew, butEdit });
        }
    }
}
