/*
 * Lists LocalPavement's routes and adds or deletes them. The caller sets LocalPavement and calls
 * RefreshList, and while it is null both buttons do nothing. Adding takes a picked line as the
 * route's axis and name, deleting removes the selected route, and each success rebinds the list.
 */
using System;
using System.Windows.Forms;
using priteRia;
using torvaRel;

namespace lorsaTra
{
    /// <summary>
    /// Reiter der Fahrspuren (Routen) eines 3d-Bauteils: Liste, hinzufügen über eine Achslinie, löschen
    /// </summary>
    public class xCtrlPavement3DRoutes : DevExpress.XtraEditors.XtraUserControl
    {
        private DevExpress.XtraEditors.ListBoxControl listBoxRoutes;
        private DevExpress.XtraEditors.SimpleButton butAdd;
        private DevExpress.XtraEditors.SimpleButton butDel;

        public xCtrlPavement3DRoutes()
        {
            Name = "xCtrlPavement3DRoutes";
            listBoxRoutes = new DevExpress.XtraEditors.ListBoxControl { Name = "listBoxRoutes", Dock = DockStyle.Fill };
            butAdd = new DevExpress.XtraEditors.SimpleButton { Name = "butAdd", Dock = DockStyle.Bottom };
            butDel = new DevExpress.XtraEditors.SimpleButton { Name = "butDel", Dock = DockStyle.Bottom };
            butAdd.Click += butAdd_Click;
            butDel.Click += butDel_Click;
            // Added first, the Fill list docks last and takes the space left over; butAdd, added
            // last, docks at the very bottom below butDel.
            Controls.Add(listBoxRoutes);
            Controls.Add(butDel);
            Controls.Add(butAdd);
        }

        public priteRia.Pavement3D LocalPavement { get; set; }

        /// <summary>
        /// bindet die Liste der Routen neu
        /// </summary>
        public void RefreshList()
        {
            // Clearing first makes the list rebuild even when RoutesList is the same list object
            // as before; a null pavement leaves the list empty.
            listBoxRoutes.DataSource = null;
            if (LocalPavement != null)
                listBoxRoutes.DataSource = LocalPavement.RoutesList;
        }

        /// <summary>
        /// eine Linie wird als Achse einer neuen Route gewählt; die Route trägt den Namen der Linie
        /// </summary>
        private void butAdd_Click(object sender, EventArgs e)
        {
            if (LocalPavement == null)
                return;
            CommonDataNamedLine axis = ixderen.LineDataFunctions.baseModuleLineEdit._Instance.SelectLine("Achse");
            // A cancelled pick, or a name the pavement reports as existing, ends here without a
            // message.
            if (axis == null || LocalPavement.IsNameExisting(axis.Name))
                return;
            Pavement3D_Route route = new Pavement3D_Route(LocalPavement) { Name = axis.Name };
            route.SetAxis(axis);
            LocalPavement.AddRoute(route);
            RefreshList();
        }

        /// <summary>
        /// löscht die gewählte Route
        /// </summary>
        private void butDel_Click(object sender, EventArgs e)
        {
            Pavement3D_Route route = listBoxRoutes.SelectedItem as Pavement3D_Route;
            // With no selection the cast yields null; the list is rebound only when DelRoute
            // reports a removal.
            if (LocalPavement != null && route != null && LocalPavement.DelRoute(route))
                RefreshList();
        }
    }
}
