using torvaRel;
using caldero;

namespace evlero
{
    /// <summary>
    /// Klasse für die Verwaltung der Linienbasierten Bereiche.
    /// </summary>
    public class baGeometricLine : CommonDataNamedLine, SerializationInterface
    {
        /// <summary>
        /// Standardkonstruktor
        /// </summary>
        public baGeometricLine()
        {


        }

     

        /// <summary>
        /// Einrichten der Serialisierungsstruktur.
        /// </summary>
        /// <param name="cb"></param>
        public override void DefineSerializationData(SerializationCallback cb)

        {
            // Version 1 adds no fields of its own; all line data comes from the named-line base
            // class.
            cb.HandleVersion(1);
            if (cb.SerializationVersion == 1)
            {

            }
            // Called outside the version check so the base data is always read and written.
            base.DefineSerializationData(cb);
        }

    }
}
