/*
 * Adds a Zulage flag, true by default, to the position reference, and serializes the flag before
 * the inherited position data.
 */
using caldero;

namespace sytaTec
{
    public class GAEBObjectDescriptionPositionZulage: GAEBObjectDescriptionPositionBase, SerializationInterface
    {
        private bool zulage = true;

        /// <summary>
        /// Initialisiert GAEBObjectDescriptionPositionZulage.
        /// </summary>
        public GAEBObjectDescriptionPositionZulage()
        {

        }

        public bool Zulage { get => zulage; set => zulage = value; }

        /// <summary>
        /// Defines the serialization data.
        /// </summary>
        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            // Passed by ref so a read can overwrite the default true.
            cb.AddBool(ref zulage);
            base.DefineSerializationData(cb);
        }
    }
}
