/*
 * Lists the contour lines of LocalPavement, which the host assigns. Adding and deleting are left
 * to the pavement's AddContourLine and DelContourLine, and the list is rebuilt only when these
 * report success.
 */
using System;
using System.Windows.Forms;
using priteRia;

namespace lorsaTra.Bauteile3D
{
    /// <summary>
    /// Reiter der Bruchkanten (Höhenlinien) eines 3d-Bauteils: Liste, hinzufügen, löschen
    /// </summary>
    public class xCtrlPavement3DBreaklines : DevExpress.XtraEditors.XtraUserControl
    {
        private DevExpress.XtraEditors.ListBoxControl listBoxContours;
        private DevExpress.XtraEditors.SimpleButton butAdd;
        private DevExpress.XtraEditors.SimpleButton butDel;

        public xCtrlPavement3DBreaklines()
        {
            Name = "xCtrlPavement3DBreaklines";
            listBoxContours = new DevExpress.XtraEditors.ListBoxControl { Name = "listBoxContours", Dock = DockStyle.Fill };
            butAdd = new DevExpress.XtraEditors.SimpleButton { Name = "butAdd", Dock = DockStyle.Bottom };
            butDel = new DevExpress.XtraEditors.SimpleButton { Name = "butDel", Dock = DockStyle.Bottom };
            butAdd.Click += butAdd_Click;
            butDel.Click += butDel_Click;
            Controls.Add(listBoxContours);
            Controls.Add(butDel);
            Controls.Add(butAdd);
            // The list is first filled on Load, so LocalPavement must be set before the control is
            // shown. Setting it later does not refresh the list on its own.
            Load += (s, e) => RefreshList();
        }

        public priteRia.Pavement3D LocalPavement { get; set; }

        private void RefreshList()
        {
            // Clearing the data source first makes the list box bind again even when ContourList
            // is the same object, so added and removed contours show up.
            listBoxContours.DataSource = null;
            if (LocalPavement != null)
                listBoxContours.DataSource = LocalPavement.ContourList;
        }

        /// <summary>
        /// eine Linie wird als Höhenlinie gewählt
        /// </summary>
        private void butAdd_Click(object sender, EventArgs e)
        {
            if (LocalPavement != null && LocalPavement.AddContourLine())
                RefreshList();
        }

        /// <summary>
        /// löscht die gewählte Höhenlinie
        /// </summary>
        private void butDel_Click(object sender, EventArgs e)
        {
            PavementContour contour = listBoxContours.SelectedItem as PavementContour;
            if (LocalPavement != null && contour != null && LocalPavement.DelContourLine(contour))
                RefreshList();
        }
    }
}
