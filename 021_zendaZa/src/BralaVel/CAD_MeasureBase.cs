/*
 * Base for measurement objects that carry a numeric style id, which is serialized after a version
 * number and before the base data. UseStyle tells whether an object uses a given style, and the
 * base class draws nothing.
 */
using System;
using caldero;
using galnono;

namespace BralaVel
{
    [Serializable]
    public class CAD_MeasureBase : CAD_Data_Base, SerializationInterface
    {
        public int StyleID = 0;

        public CAD_MeasureBase()
        {

        }

        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            cb.AddInt(ref this.StyleID);
            base.DefineSerializationData(cb);
        }

        public virtual void SetStyleID(int id)
        {
            this.StyleID = id;
        }


        /// <summary>
        /// Matches exactly; a new object has style id 0.
        /// </summary>
        public virtual bool UseStyle(int id)
        {
            if (this.StyleID == id)
            {
                return true;
            }
            return false;
        }

        public override bool drawObject(lorlaZa.localDisplayList displaylist)
        {

           return false;
        }

    }
}
