using System.Windows.Forms;
using briraVik.garvotor_soilLayers;

namespace briraVik.isl_soilLayers
{
    /// <summary>
    /// Edits the border of a further geological region: the border is picked in the graphic; a
    /// region not yet in the list is added, and the drill hole list is refreshed.
    /// </summary>
    public class frmEditOtherBorders : Form
    {
        private readonly frmAllDrillHoles owner;
        private readonly geolocigRegion region;
        private readonly Button buttonPick = new Button { Text = "Grenze wählen", Dock = DockStyle.Top };

        public frmEditOtherBorders(frmAllDrillHoles owner, geolocigRegion region)
        {
            this.owner = owner;
            this.region = region;
            Text = "Grenze bearbeiten";
            Size = new System.Drawing.Size(300, 120);
            Controls.Add(buttonPick);
            buttonPick.Click += (s, e) => PickBorder();
        }

        private void PickBorder()
        {
            if (region != null && region.picBorder())
            {
                if (!drillHoleContainer._Instance.regionList.Contains(region))
                {
                    drillHoleContainer._Instance.regionList.Add(region);
                }
                owner?.refreshDataSourceRegions();
                garvotor_Fachkonzept.reDrawAll();
                Close();
            }
        }
    }
}
