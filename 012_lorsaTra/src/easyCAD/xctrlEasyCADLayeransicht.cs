using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using lorlaVex;

namespace lorsaTra.easyCAD
{
    /// <summary>
    /// The layers of the CAD drawing with their visibility: a layer unchecked hides its
    /// entities, which the drawing skips for a layer that is not visible.
    /// </summary>
    public class xctrlEasyCADLayeransicht : DevExpress.XtraEditors.XtraUserControl
    {
        private readonly CheckedListBoxControl checkedListBoxControlLayer = new CheckedListBoxControl { Name = "checkedListBoxControlLayer", Dock = DockStyle.Fill, CheckOnClick = true };

        public xctrlEasyCADLayeransicht()
        {
            Name = "xctrlEasyCADLayeransicht";
            Size = new System.Drawing.Size(300, 300);
            Controls.Add(checkedListBoxControlLayer);
            foreach (cadDataLayerDefinition layer in cadDataConnection._Instance.GetSimpleModel().GlobalLayerCollection.GetLayerList())
            {
                checkedListBoxControlLayer.Items.Add(layer, layer.IsVisible);
            }
            checkedListBoxControlLayer.ItemCheck += checkedListBoxControlLayer_ItemCheck;
        }

        private void checkedListBoxControlLayer_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            cadDataLayerDefinition layer = (cadDataLayerDefinition)checkedListBoxControlLayer.Items[e.Index].Value;
            layer.IsVisible = e.State == CheckState.Checked;
            cadDataConnection._Instance.Redraw();
        }
    }
}
