/*
 * Stores the graphic option entries for one sheet as a list of internalGraphicOptionObject, which
 * is serialized before the data of the graphics base class.
 */
using lorlaZa;
using caldero;
using System.Collections.Generic;

namespace briraTo.DataStructures
{
    public class Aufmassassistent_graphicOptionBySheet : Aufmassassistent_GraphicOptionsBase, SerializationInterface
    {
        /// <summary>
        /// Starts empty; the setter replaces the whole list, so the serialized content is whatever
        /// list was assigned last.
        /// </summary>
        List<internalGraphicOptionObject> internalGraphicOptions = new List<internalGraphicOptionObject>();
        public Aufmassassistent_graphicOptionBySheet()
        {
        }

        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);

            if (cb.SerializationVersion == 1)
            {
                cb.AddGenericObjectList(this.internalGraphicOptions);
            }
            base.DefineSerializationData(cb);
        }

        internal List<internalGraphicOptionObject> InternalGraphicOptions
        {
            get
            {
                return internalGraphicOptions;
            }
            set
            {
                internalGraphicOptions = value;
            }
        }
    }
}
