using DevExpress.XtraEditors;

namespace quaveNia
{
    /// <summary>
    /// Separate window that takes the object tree (Panel1) and the open dialog (Panel2) when the
    /// data panels are moved out of the main window.
    /// </summary>
    public class xfrmOutsourcedData : XtraForm
    {
        public SplitContainerControl splitContainerControlData = new SplitContainerControl();

        public xfrmOutsourcedData()
        {
            Text = "Daten";
            splitContainerControlData.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainerControlData.Horizontal = false;
            Controls.Add(splitContainerControlData);
        }
    }
}
