using DevExpress.XtraEditors;

namespace lorsaTra
{
    /// <summary>
    /// Window of the map object context menu ("3D kontrollieren") for one easyGM object.
    /// </summary>
    public class TestForm : XtraForm
    {
        private readonly calvaTec.DataStructures.gmObjectBase gmObject;

        public TestForm(calvaTec.DataStructures.gmObjectBase gmObject)
        {
            this.gmObject = gmObject;
            Name = "TestForm";
            Text = "3D kontrollieren";
        }
    }
}
