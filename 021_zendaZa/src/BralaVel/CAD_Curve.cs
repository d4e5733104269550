/*
 * Base class for CAD curve objects. It adds a constant width, defaulting to 0.01, which is
 * serialized as its own version 1 data ahead of the CAD_Data_Base fields.
 */
using System;
using caldero;
using galnono;
using solsaBex;

namespace BralaVel
{
    [Serializable]
    public class CAD_Curve : CAD_Data_Base, SerializationInterface,garvotor_interface_transformable, garvotor_interface_CADLAYER_Curve
    {
        public double ConstantWidth = 0.01;

        #region Engine

        public CAD_Curve()
        {
        }

        #endregion

        #region Serialization
        public override void DefineSerializationData(SerializationCallback cb)
        {
            // ConstantWidth is handled before the base data, so writing and reading keep this same
            // order.
            cb.HandleVersion(1);
            cb.AddDouble(ref ConstantWidth);
            base.DefineSerializationData(cb);
        }

        #endregion


        /// <summary>
        /// Returns null at this level; code that calls it on a curve type without an override must
        /// expect null.
        /// </summary>
        public virtual CAD_Vertex_3D GetStartVertex()
        {
            return null;
        }
        public virtual CAD_Vertex_3D GetEndVertex()
        {
            return null;
        }



    }
}
