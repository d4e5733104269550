using DevExpress.XtraEditors;

namespace lorsaTra
{
    /// <summary>
    /// Window of the map object context menu ("Anlagen hinzufügen") for one easyGM object.
    /// </summary>
    public class MapObjectAttachmentUI : XtraForm
    {
        private readonly calvaTec.DataStructures.gmObjectBase gmObject;

        public MapObjectAttachmentUI(calvaTec.DataStructures.gmObjectBase gmObject)
        {
            this.gmObject = gmObject;
            Name = "MapObjectAttachmentUI";
            Text = "Anlagen hinzufügen";
        }
    }
}
