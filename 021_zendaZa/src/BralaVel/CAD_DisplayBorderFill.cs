/*
 * Display settings that switch border drawing (on by default) and filling (off by default). Both
 * flags are serialized as version 1 data before the CAD_DisplayData fields.
 */
using System;
using System.Windows.Forms;
using caldero;
using lorlaZa;

namespace BralaVel
{
    [Serializable]
    public class CAD_DisplayBorderFill : CAD_DisplayData, SerializationInterface, galnono.garvotor_interface_transformable
    {
        public Boolean UseBorderMode = true;
        public Boolean UseFillMode = false;
        #region Engine/Init


        public CAD_DisplayBorderFill()
        {
        }

        /// <summary>
        /// Sets both modes explicitly; the parameterless constructor keeps the field defaults of
        /// border on and fill off.
        /// </summary>
        public CAD_DisplayBorderFill(bool bordermode, bool fillmode)
        {
            UseBorderMode = bordermode;
            UseFillMode = fillmode;
        }

        #endregion

        #region Serialization
        public override void DefineSerializationData(SerializationCallback cb)
        {
            // Both flags are handled before base.DefineSerializationData, and reading must follow
            // the same order.
            cb.HandleVersion(1);
            cb.AddBool(ref UseBorderMode);
            cb.AddBool(ref UseFillMode);
            base.DefineSerializationData(cb);
        }



        #endregion
    }
}
