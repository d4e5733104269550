using DevExpress.XtraEditors;

namespace lorsaTra.Basis
{
    /// <summary>
    /// Window of the WMS background map configured in the project settings. The map service is
    /// not part of the project: the window opens without map tiles.
    /// </summary>
    public class WMSForm : XtraForm
    {
        public WMSForm(string caption)
        {
            Name = "WMSForm";
            Text = caption;
        }
    }
}
