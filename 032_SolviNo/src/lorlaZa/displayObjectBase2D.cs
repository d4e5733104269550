using solsaBex;
using lorlaZa;
using caldero;

namespace lorlaZa
{
    /// <summary>
    /// This file defines a basic two-dimensional display object class.
    /// </summary>
    public class displayObjectBase2D : displayListConnectedVisibleObject
    {
        /// <summary>
        /// Adds no data of its own. It only adds a version step to the serialized chain.
        /// </summary>
        public displayObjectBase2D()
        {
        }

        #region serialization
        /// <summary>
        /// Maintains the definition of the serialization process.
        /// </summary>
        /// <param name="cb"></param>
        public override void DefineSerializationData(SerializationCallback cb)
        {
            //Versionsnummer:
            byte intBaseVersion = 1;
            // This version byte is written between the derived data and the connected-object data,
            // so removing this class changes the saved format.
            cb.HandleVersion(intBaseVersion);

            //BASIS aufrufen
            base.DefineSerializationData(cb);
        }
        #endregion
    }
}
