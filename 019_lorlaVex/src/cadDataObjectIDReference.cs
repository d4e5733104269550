/*
 * Refers to a cadDataObjectBase by ID alone and serializes it as one int. The ID is copied at
 * construction, so later changes to the original's ID are not followed.
 */
using caldero;

namespace lorlaVex
{
    public class cadDataObjectIDReference : SerializationInterface
    {
        private int internalID = 0;
        public int InternalID
        {
            get { return internalID; }
            set { internalID = value; }
        }

        public cadDataObjectIDReference()
        {
        }

        public cadDataObjectIDReference(cadDataObjectID original)
        {
            this.InternalID = original.InternalID;
        }

        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            cb.AddInt(ref internalID);
        }

        public bool IsEmpty()
        {
            if (this.internalID == 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns null when no object with this ID is registered in the container.
        /// </summary>
        public cadDataObjectBase GetOriginal(cadDataModelContainerBase container)
        {
            return container.ObjectRegistration.GetObjectByID(this.InternalID);
        }
    }
}
