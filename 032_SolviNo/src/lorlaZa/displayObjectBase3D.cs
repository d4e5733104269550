using solsaBex;
using lorlaZa;
using caldero;

namespace lorlaZa
{
    /// <summary>
    /// Basis-Klasse fuer alle 3D-Anzeigeobjekte
    /// </summary>
    public class displayObjectBase3D : displayListConnectedVisibleObject
    {
        /// <summary>
        /// Adds no data of its own beyond a version byte in the serialized chain.
        /// </summary>
        public displayObjectBase3D()
        {
        }

        #region SERIALIZATION

        /// <summary>
        /// Zentrale Beschreibung der Speicherung und Ladungsproceduren
        /// </summary>
        public override void DefineSerializationData(SerializationCallback cb)
        {
            //Versionsnummer:
            byte intBaseVersion = 1;
            // Shared version level for all 3D display objects. Changing it affects every
            // subclass's saved data.
            cb.HandleVersion(intBaseVersion);

            //BASIS aufrufen
            base.DefineSerializationData(cb);
        }

        #endregion
    }
}
