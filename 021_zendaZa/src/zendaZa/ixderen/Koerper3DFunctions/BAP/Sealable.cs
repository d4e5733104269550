/*
 * Holds a Readonly flag that starts false and is set to true by Seal; DefineSerializationData
 * saves or restores that flag under version 1.
 */
using valtenia.VectorGeometry;
using caldero;
using SharpDX;
using SharpDX.Direct3D11;

namespace zendaZa.ixderen.Koerper3DFunctions.BAP
{
    public abstract class Sealable : ISealable, SerializationInterface
    {
        public Sealable()
        {
            Readonly = false;
        }

        public bool Readonly { get; private set; }
        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);

            if (cb.SerializationVersion == 1)
            {
                // The callback's result is assigned back, so reading serialized data can restore a
                // sealed state.
                Readonly = cb.AddBool(Readonly);
            }
        }

        public virtual void Seal()
        {
            Readonly = true;
        }
    }
}
