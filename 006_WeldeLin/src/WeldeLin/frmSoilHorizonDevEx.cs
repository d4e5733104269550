/*
 * Shows the pipe's LayerList in a grid, which is read-only unless editable is true. With isNew the
 * OZ box and the Neue Schicht button are enabled. Each click appends a soilLayer built from the
 * entered text and redisplays the list. Layers go straight into pipe.LayerList, so they stay even
 * when the dialog is closed without OK.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace WeldeLin
{
    /// <summary>
    /// Soil layers of a pipe: the list, and with isNew a new layer with the entered position (OZ).
    /// </summary>
    public class frmSoilHorizonDevEx : XtraForm
    {
        private readonly GarvotorHaltung pipe;
        private readonly GridControl grid = new GridControl();

        public frmSoilHorizonDevEx(GarvotorHaltung pipe, string oz, bool editable, bool isNew)
        {
            this.pipe = pipe;
            Text = "Bodenschichten " + pipe;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(480, 340);
            GridView view = new GridView(grid);
            grid.MainView = view;
            view.OptionsBehavior.Editable = editable;
            grid.SetBounds(12, 12, 456, 260);
            TextEdit textOZ = new TextEdit { Text = oz, Enabled = isNew };
            textOZ.SetBounds(12, 280, 200, 22);
            SimpleButton add = new SimpleButton { Text = "Neue Schicht", Enabled = isNew };
            add.SetBounds(220, 280, 120, 22);
            add.Click += (s, e) =>
            {
                // sortIndex is read before Add, so the new layer gets the next index: with layers
                // 0 to 2 present it gets 3.
                pipe.LayerList.Add(new soilLayer(textOZ.Text, false) { sortIndex = pipe.LayerList.Count });
                refreshList();
            };
            SimpleButton ok = new SimpleButton { Text = "OK", DialogResult = DialogResult.OK };
            ok.SetBounds(376, 308, 92, 26);
            Controls.AddRange(new Control[] { grid, textOZ, add, ok });
            refreshList();
        }

        private void refreshList()
        {
            // A fresh copy is a different object, so the grid rebinds and shows added rows, which
            // a List<T> does not announce. The copy holds the same soilLayer references, so edits
            // made in the grid still reach the pipe's layers.
            grid.DataSource = new System.Collections.Generic.List<soilLayer>(pipe.LayerList);
        }
    }
}
