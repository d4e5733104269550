/*
 * Each constructed control sets TC_3Dparts.ActCompound to a new empty compound, and the list and
 * all handlers work on that shared static. Adding a part opens a modal part dialog and compares
 * the part count before and after it; only a newly added part that is not the first is re-centred.
 * Deleting removes the selected part, and both actions then rebuild the list from ListOfObjects.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using garvotor_Imagemanagement;
using lorsaTra.Bauteile3D;
using zendaZa;

namespace lorsaTra.Basis
{
    /// <summary>
    /// Composes a wall from parts (TC_3Dparts.ActCompound): each part type button opens the part
    /// window (xCtrl3DPart); a part made there joins the compound and, after the first, is centred
    /// on top of the primary part (compoundVolumes.centerNextComponent). The list shows the parts;
    /// the delete button removes the chosen one.
    /// </summary>
    public class xCtrlCompoundVolumes : DevExpress.XtraEditors.XtraUserControl
    {
        private readonly ListBoxControl listBoxControlParts = new ListBoxControl { Name = "listBoxControlParts", Dock = DockStyle.Fill, DisplayMember = "ObjectName" };
        private readonly SimpleButton butWall = new SimpleButton { Name = "butWall", Dock = DockStyle.Top };
        private readonly SimpleButton butColumn = new SimpleButton { Name = "butColumn", Dock = DockStyle.Top };
        private readonly SimpleButton butFoundation = new SimpleButton { Name = "butFoundation", Dock = DockStyle.Top };
        private readonly SimpleButton butDelete = new SimpleButton { Name = "butDelete", Dock = DockStyle.Bottom };

        public xCtrlCompoundVolumes()
        {
            Name = "xCtrlCompoundVolumes";
            Size = new System.Drawing.Size(300, 350);
            Controls.Add(listBoxControlParts);
            Controls.Add(butFoundation);
            Controls.Add(butColumn);
            Controls.Add(butWall);
            Controls.Add(butDelete);
            butWall.Text = "Wand";
            butColumn.Text = "Stütze";
            butFoundation.Text = "STB-Einzelfundament";
            butDelete.ImageOptions.Image = Management._Instance.GetImage("Delete", true, 24, 24);
            butWall.Click += (s, e) => AddPart(geomType.Wall);
            butColumn.Click += (s, e) => AddPart(geomType.Column);
            butFoundation.Click += (s, e) => AddPart(geomType.Foundation);
            butDelete.Click += butDelete_Click;
            TC_3Dparts.ActCompound = new compoundVolumes();
        }

        private void AddPart(geomType partType)
        {
            var compound = TC_3Dparts.ActCompound;
            // The count taken before the dialog is how a new part is detected. For example, before
            // = 1 and 2 afterwards means a second part was added, and it is centred. Before = 0
            // means the first part, which stays where it was placed.
            int before = compound.ListOfObjects.Count;
            var part = new xCtrl3DPart(partType);
            part.setEditObjekt(null, compound.baseElevation);
            // ShowDialog blocks until the window closes, so the count check below sees the
            // dialog's result; using disposes the form afterwards.
            using (var form = new garvotorForm("Bauteil-Erstellung", false, true, true))
            {
                form.AddControl(part);
                form.ShowDialog();
            }
            if (compound.ListOfObjects.Count > before && before > 0)
                compound.centerNextComponent(compound.ListOfObjects[compound.ListOfObjects.Count - 1]);
            RefreshParts();
        }

        private void butDelete_Click(object sender, EventArgs e)
        {
            // With nothing selected, or an item that is not a ComponentBase, nothing is deleted,
            // but the list is still rebuilt.
            if (listBoxControlParts.SelectedItem is ComponentBase part)
                TC_3Dparts.ActCompound.deleteVolume(part);
            RefreshParts();
        }

        private void RefreshParts()
        {
            // The list is cleared and refilled rather than updated, so it always mirrors the
            // compound's current order.
            listBoxControlParts.Items.Clear();
            foreach (ComponentBase part in TC_3Dparts.ActCompound.ListOfObjects)
                listBoxControlParts.Items.Add(part);
        }
    }
}
