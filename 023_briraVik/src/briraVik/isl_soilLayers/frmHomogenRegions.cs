using System.Windows.Forms;
using briraVik.garvotor_soilLayers;

namespace briraVik.isl_soilLayers
{
    /// <summary>
    /// Shows the homogeneous regions of the soil layers.
    /// </summary>
    public class frmHomogenRegions : Form
    {
        public frmHomogenRegions()
        {
            Text = "Homogenbereiche";
            Size = new System.Drawing.Size(360, 320);
            Controls.Add(new xCtrlHomogenRegions { Dock = DockStyle.Fill });
        }
    }
}
