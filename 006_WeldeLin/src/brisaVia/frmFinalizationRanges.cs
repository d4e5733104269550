/*
 * Lists the completion links of the supply pipes in a read-only grid and deletes the focused one
 * on request. Each deletion goes through the shared SupplyPipes instance, after which the list is
 * rebound.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace brisaVia
{
    /// <summary>
    /// Completion ranges of the supply pipes (pipe, start and end station, building period):
    /// the list of SupplyPipes.Periods.LinkedPipes, of which a selected one can be deleted.
    /// </summary>
    public class frmFinalizationRanges : XtraForm
    {
        private readonly GridControl grid = new GridControl { Dock = DockStyle.Fill };
        private readonly GridView view;

        public frmFinalizationRanges()
        {
            Text = "Fertigstellung";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(520, 360);
            view = new GridView(grid);
            grid.MainView = view;
            view.OptionsBehavior.Editable = false;
            SimpleButton del = new SimpleButton { Text = "Löschen", Dock = DockStyle.Bottom };
            del.Click += (s, e) =>
            {
                pipeFinalizationLink link = view.GetFocusedRow() as pipeFinalizationLink;
                if (link == null)
                    return;
                // With no focused row, or a row of another type, the handler returns before
                // anything is deleted.
                SupplyPipes._Instance.Periods.delPipeLink(link);
                refreshList();
            };
            Controls.Add(grid);
            Controls.Add(del);
            refreshList();
        }

        private void refreshList()
        {
            // The grid is bound to a new list copied from LinkedPipes. It does not follow later
            // changes, which is why every deletion rebinds it.
            grid.DataSource = new System.Collections.Generic.List<pipeFinalizationLink>(SupplyPipes._Instance.Periods.LinkedPipes);
        }
    }
}
