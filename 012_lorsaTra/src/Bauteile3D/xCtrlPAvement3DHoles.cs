/*
 * Lists the holes of the pavement in LocalPavement and lets the user add or delete one. The caller
 * sets LocalPavement and calls RefreshList to fill the list, and both buttons do nothing while it
 * is null. Each successful add or delete rebinds the list and redraws the pavement in 2D, so the
 * list and the drawing stay in step.
 */
using System;
using System.Windows.Forms;
using priteRia;

namespace lorsaTra.Bauteile3D
{
    /// <summary>
    /// Reiter der Aussparungen (Innenränder) eines 3d-Bauteils: Liste, hinzufügen, löschen
    /// </summary>
    public class xCtrlPAvement3DHoles : DevExpress.XtraEditors.XtraUserControl
    {
        private DevExpress.XtraEditors.ListBoxControl listBoxHoles;
        private DevExpress.XtraEditors.SimpleButton butAdd;
        private DevExpress.XtraEditors.SimpleButton butDel;

        public xCtrlPAvement3DHoles()
        {
            Name = "xCtrlPAvement3DHoles";
            listBoxHoles = new DevExpress.XtraEditors.ListBoxControl { Name = "listBoxHoles", Dock = DockStyle.Fill };
            butAdd = new DevExpress.XtraEditors.SimpleButton { Name = "butAdd", Dock = DockStyle.Bottom };
            butDel = new DevExpress.XtraEditors.SimpleButton { Name = "butDel", Dock = DockStyle.Bottom };
            butAdd.Click += butAdd_Click;
            butDel.Click += butDel_Click;
            // Added after the list so the two buttons dock first at the bottom, with butAdd
            // lowest, and the list fills the remaining space.
            Controls.Add(listBoxHoles);
            Controls.Add(butDel);
            Controls.Add(butAdd);
        }

        public priteRia.Pavement3D LocalPavement { get; set; }

        /// <summary>
        /// bindet die Liste der Innenränder neu
        /// </summary>
        public void RefreshList()
        {
            // Reset to null first, so a null pavement leaves the list empty rather than still
            // showing the previous pavement's holes.
            listBoxHoles.DataSource = null;
            if (LocalPavement != null)
                listBoxHoles.DataSource = LocalPavement.InnerBoderList;
        }

        /// <summary>
        /// eine geschlossene Linie innerhalb des Randes wird als Aussparung gewählt
        /// </summary>
        private void butAdd_Click(object sender, EventArgs e)
        {
            if (LocalPavement == null || xCtrlPavement3D._IsOtherOpen())
                return;
            // The list and the drawing are refreshed only when PickHole reports that a hole was
            // taken.
            if (TC_Pavement3D.PickHole(LocalPavement))
            {
                RefreshList();
                LocalPavement.Show2D();
            }
        }

        /// <summary>
        /// löscht die gewählte Aussparung
        /// </summary>
        private void butDel_Click(object sender, EventArgs e)
        {
            // A missing selection, or an item that is not a PavementSideShape, ends the click
            // without any change.
            PavementSideShape hole = listBoxHoles.SelectedItem as PavementSideShape;
            if (LocalPavement == null || hole == null)
                return;
            LocalPavement.DelInnerBorderline(hole);
            RefreshList();
            LocalPavement.Show2D();
        }
    }
}
