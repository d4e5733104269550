using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraVerticalGrid;

namespace lorsaTra
{
    /// <summary>
    /// Window of the map object context menu ("Infos anzeigen"): the properties of one easyGM object.
    /// </summary>
    public class MapObjectPropertiesUI : XtraForm
    {
        public MapObjectPropertiesUI(calvaTec.DataStructures.gmObjectBase gmObject)
        {
            Name = "MapObjectPropertiesUI";
            Text = "Infos anzeigen";
            PropertyGridControl grid = new PropertyGridControl { Dock = DockStyle.Fill, SelectedObject = gmObject };
            Controls.Add(grid);
        }
    }
}
