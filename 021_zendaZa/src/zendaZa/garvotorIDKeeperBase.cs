/*
 * Base ID keeper that stores nothing when serialized at version 1 and resolves to null; subclasses
 * override getOriginal to find the linked object.
 */
namespace zendaZa
{
    using System;
    using caldero;

    class garvotorIDKeeperBase : SerializationInterface
    {
        public garvotorIDKeeperBase() { }
        public virtual void DefineSerializationData(SerializationCallback cb)
        {

            cb.HandleVersion(1);

            if (cb.SerializationVersion == 1)
            { }
        }
        internal virtual Object getOriginal() { return null; }
    }
}
