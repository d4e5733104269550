/*
 * Holds the serializable settings of one export layer as a display-list entry: object type, layer
 * name, colour and an active flag.
 */
using valtenia;
using System.Drawing;
using System.Windows.Forms;
using System.Windows;
using ralvelin;
using caldero;
using solsaBex;
using galnono;

namespace lorlaZa
{
    //==========================================================================
    public class displayListExportLayerInfo : displayListVisibleObjectBase
    {
        public string ObjectType = string.Empty;
        public string LayerName = string.Empty;
        public Color ObjectColor = Color.Red;
        public bool IsActive = true;
        //------------------------------------------------------
        public displayListExportLayerInfo()
        {
            
        }
        //------------------------------------------------------
        // NativeRefSerializationInterface
        public override void DefineSerializationData(SerializationCallback cb)
        {
            // Fields are written and read in this order, ahead of the base data, so the order must
            // stay fixed for existing streams to load.
            cb.HandleVersion(1);
            cb.AddString(ref ObjectType);
            cb.AddString(ref LayerName);
            // AddColor takes and returns the value instead of a ref, so the result is assigned
            // back to keep reading working.
            ObjectColor = cb.AddColor(ObjectColor);
            cb.AddBool(ref IsActive);
            base.DefineSerializationData(cb);
        }
        //------------------------------------------------------
    }
}
