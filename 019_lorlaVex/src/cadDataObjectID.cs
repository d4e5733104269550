/*
 * Holds an object's numeric ID and serializes it as one int; 0 is the unassigned default.
 */
using caldero;

namespace lorlaVex
{
    public class cadDataObjectID : SerializationInterface
    {
        private int internalID = 0;
        public int InternalID
        {
            get { return internalID; }
            set { internalID = value; }
        }

        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            cb.AddInt(ref internalID);
        }

    }
}
