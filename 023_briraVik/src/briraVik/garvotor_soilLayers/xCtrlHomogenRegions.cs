using System.Linq;
using System.Windows.Forms;

namespace briraVik.garvotor_soilLayers
{
    /// <summary>
    /// Lists the homogeneous regions that the soil layers are assigned to.
    /// </summary>
    public class xCtrlHomogenRegions : DevExpress.XtraEditors.XtraUserControl
    {
        private readonly ListBox listRegions = new ListBox { Dock = DockStyle.Fill };

        public xCtrlHomogenRegions()
        {
            Controls.Add(listRegions);
            listRegions.Items.AddRange(allSoilLayers._Instance.LayerList.Select(l => l.HomogenRegionName).Where(n => !string.IsNullOrEmpty(n)).Distinct().Cast<object>().ToArray());
        }
    }
}
