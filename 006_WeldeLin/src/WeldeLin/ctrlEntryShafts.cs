/*
 * Shows a manhole's entry shafts in a read-only grid, with three input fields and two buttons
 * below it. Adding parses the upper and lower diameter, hands them with the description to the
 * manhole and reloads the grid. Deleting takes the focused grid row back out of the manhole. The
 * grid only ever shows a copy of the manhole's list made by refreshList, so every change to the
 * manhole must be followed by that call.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using fennoNor;
using GeometrieManager;

namespace WeldeLin
{
    /// <summary>
    /// Entry shafts of a manhole: the list, a new shaft (description, upper and lower diameter)
    /// centred on the manhole at the cover height, and deleting the selected one. FormClosed is
    /// raised when the window holding the control closes.
    /// </summary>
    public class ctrlEntryShafts : XtraUserControl
    {
        private readonly GarvotorSchacht manhole;
        /// <summary>
        /// Height given to every new shaft's position; the shaft's X and Y always come from the
        /// manhole centre.
        /// </summary>
        private readonly double coverHeight;
        private readonly GridControl grid = new GridControl();
        private readonly GridView view;
        private readonly TextEdit textDescr = new TextEdit();
        private readonly TextEdit textUpper = new TextEdit();
        private readonly TextEdit textLower = new TextEdit();

        public event EventHandler FormClosed;

        public ctrlEntryShafts(GarvotorSchacht manhole, double topManhole)
        {
            this.manhole = manhole;
            coverHeight = topManhole;
            Width = 460;
            Height = 330;
            view = new GridView(grid);
            grid.MainView = view;
            view.OptionsBehavior.Editable = false;
            grid.SetBounds(4, 4, 452, 220);
            textDescr.SetBounds(4, 232, 150, 22);
            textUpper.SetBounds(160, 232, 90, 22);
            textLower.SetBounds(256, 232, 90, 22);
            SimpleButton add = new SimpleButton { Text = "Hinzufügen" };
            add.SetBounds(352, 232, 104, 22);
            add.Click += (s, e) => addShaft();
            SimpleButton del = new SimpleButton { Text = "Löschen" };
            del.SetBounds(352, 262, 104, 22);
            del.Click += (s, e) =>
            {
                // The grid is bound to EntryShaft objects, so the focused row is the shaft itself;
                // with no row focused the click does nothing.
                EntryShaft shaft = view.GetFocusedRow() as EntryShaft;
                if (shaft == null)
                    return;
                manhole.RemoveEntryShaft(shaft);
                refreshList();
            };
            Controls.AddRange(new Control[] { grid, textDescr, textUpper, textLower, add, del });
            // The hosting form is known only once the control has a parent; before that FindForm
            // returns null and no handler is attached.
            ParentChanged += (s, e) =>
            {
                Form f = FindForm();
                if (f != null)
                    f.FormClosed += (fs, fe) => FormClosed?.Invoke(this, EventArgs.Empty);
            };
            refreshList();
        }

        private void addShaft()
        {
            double upper, lower;
            // Both diameters must parse through garvotorFormat, otherwise nothing is added and no
            // message is shown; the description is taken as typed, even when empty.
            if (!garvotorFormat.TryParse(textUpper.Text, out upper) || !garvotorFormat.TryParse(textLower.Text, out lower))
                return;
            GeoPoint3D center = manhole.Schachtmitte;
            manhole.AddEntryShaft(manhole._ObjectID, Guid.NewGuid(), textDescr.Text, upper, lower,
                new GeoPoint3D(center.X, center.Y, coverHeight), new GeoPoint(center.X, center.Y));
            refreshList();
        }

        private void refreshList()
        {
            // A new list is bound on each call, so the grid rebinds and shows the shafts as they
            // are now.
            grid.DataSource = new System.Collections.Generic.List<EntryShaft>(manhole.EntryShafts);
        }
    }
}
