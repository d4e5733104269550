/*
 * Serializable point-cloud link that stores only a linked flag under version 1. Its ID getter
 * returns zero and its setter ignores input unless a subclass overrides them.
 */
namespace renreTra.DataStructures
{
    public class SinglePointCloudLinkBase : caldero.SerializationInterface
    {
        private bool linked = true;

        public SinglePointCloudLinkBase()
        {
        }

        public virtual void DefineSerializationData(caldero.SerializationCallback cb)
        {
            cb.HandleVersion(1);

            if (cb.SerializationVersion == 1)
            {
                cb.AddBool(ref this.linked);
            }
        }

        public virtual int GetPointCloudID()
        {
            return 0;
        }

        public virtual void SetPointCloudID(int id)
        {
        }
    }
}
