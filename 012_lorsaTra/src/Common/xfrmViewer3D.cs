using System.Windows.Forms;
using DevExpress.XtraEditors;
using lorlaZa;

namespace lorsaTra.Common
{
    /// <summary>
    /// External 3D view of a viewer data container: each object in the tree with its name, shown
    /// when checked. Only one such window is open at a time.
    /// </summary>
    public class xfrmViewer3D : XtraForm
    {
        private static xfrmViewer3D current;

        private readonly TriangulationViewer<garvotor_interface_drawable> viewer = new TriangulationViewer<garvotor_interface_drawable> { Dock = DockStyle.Fill };

        private xfrmViewer3D(ViewerDataContainer data)
        {
            Text = "3D-Ansicht";
            Size = new System.Drawing.Size(1000, 700);
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(viewer);
            // The panel a function gives its view (the cut generator's) stands beside it.
            if (data.UserControlInstance != null)
            {
                data.UserControlInstance.Dock = DockStyle.Right;
                Controls.Add(data.UserControlInstance);
            }
            foreach (ViewerDataContainerEntryBase entry in data.ObjectList)
            {
                viewer.AddAsRootLeaf(entry, entry.ObjectName, entry.IsChecked);
            }
        }

        /// <summary>
        /// Closes an open view and shows the data in a new one, modal or beside the main window.
        /// </summary>
        public static void CallDialogOnce(ViewerDataContainer data, bool modal)
        {
            if (current != null && !current.IsDisposed)
            {
                current.Close();
            }
            current = new xfrmViewer3D(data);
            if (modal)
            {
                current.ShowDialog(MainForm._Instance);
            }
            else
            {
                current.Show(MainForm._Instance);
            }
        }
    }
}
