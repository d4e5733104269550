/*
 * Intermediate base for display settings; it adds no fields and only writes its version 1 marker
 * before the CAD_Data_Base data.
 */
using System;
using System.Windows.Forms;
using caldero;

namespace BralaVel
{
    [Serializable]
    public class CAD_DisplayData : CAD_Data_Base, SerializationInterface, galnono.garvotor_interface_transformable
    {
        #region Engine/Init


        public CAD_DisplayData()
        {
        }

        #endregion

        #region Serialization
        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            base.DefineSerializationData(cb);
        }
        #endregion

    }
}
