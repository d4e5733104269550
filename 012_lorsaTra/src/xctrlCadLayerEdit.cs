using System;
using System.Windows.Forms;
using DevExpress.XtraVerticalGrid;

namespace lorsaTra
{
    /// <summary>
    /// Edits a CAD layer entry: the entry's properties in the property grid, changed on the entry
    /// itself.
    /// </summary>
    public class xctrlCadLayerEdit : DevExpress.XtraEditors.XtraUserControl
    {
        private readonly PropertyGridControl propertyGridControlLayer = new PropertyGridControl { Name = "propertyGridControlLayer", Dock = DockStyle.Fill };

        public xctrlCadLayerEdit()
        {
            Name = "xctrlCadLayerEdit";
            Size = new System.Drawing.Size(300, 500);
            Controls.Add(propertyGridControlLayer);
        }

        public static void CallDialog(caltaBex.projectCadLayerEntry projectCadLayerEntry1)
        {
            var control = new xctrlCadLayerEdit();
            control.propertyGridControlLayer.SelectedObject = projectCadLayerEntry1;
            // Modal, so the caller goes on with the changed entry.
            new garvotorForm(projectCadLayerEntry1.Name, true, true, control).ShowDialog();
        }
    }
}
