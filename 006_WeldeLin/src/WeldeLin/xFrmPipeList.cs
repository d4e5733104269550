/*
 * Lets the user pick one row of a shared catalogue table from a read-only grid in one reused
 * window. showMe rebuilds the window if it was disposed, clears the last choice, binds the grid to
 * the static catalog table and shows it modal or modeless. A double click and the OK button both
 * run choose, which closes the window with an OK result only when a data row is focused.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace WeldeLin
{
    /// <summary>
    /// Pipe catalogue picker. showMe opens the shared dialog; internaldialog.selRow is the chosen
    /// catalogue row, or null when the dialog was closed without a choice. The catalogue rows come
    /// from the manufacturer database, loaded into catalog.
    /// </summary>
    public class xFrmPipeList : XtraForm
    {
        public static xFrmPipeList internaldialog = new xFrmPipeList();
        public static DataTable catalog = new DataTable("Rohrkatalog");
        public DataRow selRow;
        private readonly GridControl grid = new GridControl();
        private readonly GridView view;

        private xFrmPipeList()
        {
            Text = "Rohrkatalog";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(640, 400);
            view = new GridView(grid);
            grid.MainView = view;
            grid.Dock = DockStyle.Fill;
            view.OptionsBehavior.Editable = false;
            view.DoubleClick += (s, e) => choose();
            SimpleButton ok = new SimpleButton { Text = "OK", Dock = DockStyle.Bottom };
            ok.Click += (s, e) => choose();
            Controls.Add(grid);
            Controls.Add(ok);
        }

        private void choose()
        {
            // GetDataRow gives null when no data row is focused, such as an empty grid, so the
            // window then stays open.
            selRow = view.GetDataRow(view.FocusedRowHandle);
            if (selRow != null)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        public static void showMe(bool isModal, IWin32Window owner = null)
        {
            // A modeless window is disposed when it closes, so it is built again here.
            if (internaldialog.IsDisposed)
                internaldialog = new xFrmPipeList();
            // Without this reset, closing without a choice would still report the previous row.
            internaldialog.selRow = null;
            internaldialog.grid.DataSource = catalog;
            if (isModal)
                internaldialog.ShowDialog(owner);
            else
                internaldialog.Show(owner);
        }
    }
}
