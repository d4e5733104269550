using System.Windows.Forms;
using DevExpress.XtraEditors;
using sytaTec;

namespace pelveNo
{
    /// <summary>
    /// Dialog that defines a new OZ mask with xctrlMaskeErstellen. After ShowDialog, _SetMask
    /// tells whether the user confirmed, _newMask holds the new mask and _oldMask the mask of the
    /// bill of quantities when the dialog opened.
    /// </summary>
    public class frmCreateOZMask : XtraForm
    {
        private static frmCreateOZMask instance;

        public bool _SetMask;
        public Leistungsverzeichnis.GAEBOZMask _newMask;
        public Leistungsverzeichnis.GAEBOZMask _oldMask;

        public static frmCreateOZMask _Instance
        {
            get
            {
                if (instance == null || instance.IsDisposed)
                    instance = new frmCreateOZMask();
                return instance;
            }
        }

        private frmCreateOZMask()
        {
            Text = "OZ-Maske erstellen";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
        }

        /// <summary>
        /// Each call starts with a fresh mask control, so the steps of an earlier call are not
        /// added to.
        /// </summary>
        public new DialogResult ShowDialog()
        {
            _oldMask = Leistungsverzeichnis.Instance.OZMask;
            _SetMask = false;
            Controls.Clear();
            xctrlMaskeErstellen control = new xctrlMaskeErstellen();
            ClientSize = control.Size;
            control.Dock = DockStyle.Fill;
            Controls.Add(control);
            DialogResult result = base.ShowDialog();
            _SetMask = result == DialogResult.OK && !control._IsCancel;
            _newMask = control._Mask;
            return result;
        }
    }
}
