using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using fennoNor;
using lorsaTra.Basis.Filter.UI.PopUps;

namespace lorsaTra
{
    /// <summary>
    /// Assigns a node of the property category catalogue to volumes: OK writes, for each category
    /// above the chosen node, a string property named after the category whose value is the name of
    /// the next node inward (garvotorPropertyCategoriesTool.addParents), then raises PropertyAdded.
    /// The volumes are the given ones, or those selected in the given filter grid when OK is pressed.
    /// </summary>
    public class xctrlAddPropertyCategory : DevExpress.XtraEditors.XtraUserControl
    {
        private readonly xctrlPropertyTreeList xctrlPropertyTreeList1 = new xctrlPropertyTreeList { Name = "xctrlPropertyTreeList1", Dock = DockStyle.Fill };
        private readonly SimpleButton simpleButtonOK = new SimpleButton { Name = "simpleButtonOK", Dock = DockStyle.Bottom };
        private readonly Func<IEnumerable<zalroRia.VolumeObject3D>> _volumes;

        public xctrlAddPropertyCategory(lorsaTra.Basis.Filter.UI.xctrlVolumeObject3DFilterGrid xctrlVolumeObject3DFilterGrid1)
            : this(() => xctrlVolumeObject3DFilterGrid1.GetCurrentlySelectedItems().Select(i => i.VolumeObject3D))
        {
        }

        public xctrlAddPropertyCategory(zalroRia.VolumeObject3D[] volumeObject3D1)
            : this(() => volumeObject3D1)
        {
        }

        private xctrlAddPropertyCategory(Func<IEnumerable<zalroRia.VolumeObject3D>> volumes)
        {
            Name = "xctrlAddPropertyCategory";
            Size = new System.Drawing.Size(350, 400);
            _volumes = volumes;
            Controls.Add(xctrlPropertyTreeList1);
            Controls.Add(simpleButtonOK);
            simpleButtonOK.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("SolviNo.BasicRenderSurface.bSetze_aktiv.png", true, 24, 24);
            simpleButtonOK.Click += simpleButtonOK_Click;
        }

        public event System.EventHandler PropertyAdded;

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            if (!(xctrlPropertyTreeList1.CurrentDisplayItem?.InternalProperty is garvotorPropertyCategorieBase node))
                return;
            var volList = _volumes().ToList();
            solvino.garvotorPropertyCategoriesTool.addParents(solvino.garvotorPropertyCategoriesTool.getParentList(node), volList);
            PropertyAdded?.Invoke(this, EventArgs.Empty);
            ParentForm?.Close();
        }
    }
}
