using DevExpress.XtraEditors;

namespace pelveNo
{
    /// <summary>
    /// Window of the locations of the bill of quantities.
    /// </summary>
    public class frmLocations : XtraForm
    {
        public frmLocations()
        {
            Text = "Orte";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        }
    }
}
