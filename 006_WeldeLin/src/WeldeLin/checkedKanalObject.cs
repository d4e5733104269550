/*
 * Wraps a weldelinObjekt with a mutable checked flag.
 */
using DevExpress.XtraEditors;

namespace WeldeLin
{
    public class checkedKanalObject
    {
        public weldelinObjekt internalKanalObject;
        public bool isChecked;

        /// <summary>
        /// Only the object is set here, so isChecked begins as false.
        /// </summary>
        public checkedKanalObject(weldelinObjekt kanalObject)
        {
            internalKanalObject = kanalObject;
        }
    }
}
