using DevExpress.XtraEditors;

namespace lorsaTra
{
    /// <summary>
    /// Window of the map object context menu ("GIS-Kartenfenster") for one easyGM object.
    /// </summary>
    public class MapObjectGisUi : XtraForm
    {
        private readonly calvaTec.DataStructures.gmObjectBase gmObject;

        public MapObjectGisUi(calvaTec.DataStructures.gmObjectBase gmObject)
        {
            this.gmObject = gmObject;
            Name = "MapObjectGisUi";
            Text = "GIS-Kartenfenster";
        }
    }
}
