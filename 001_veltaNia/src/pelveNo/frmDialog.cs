using DevExpress.XtraEditors;

namespace pelveNo
{
    /// <summary>
    /// Dialog of the bill of quantities editor that hosts one user control added through
    /// AddControl.
    /// </summary>
    public class frmDialog : global::garvotorForm
    {
        public frmDialog(string Title) : base(Title, false, true)
        {
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        }
    }
}
