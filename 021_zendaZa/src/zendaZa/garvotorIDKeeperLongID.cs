/*
 * ID keeper holding a long-ID link object: the link is serialized as a nullable object at version
 * 1 before the base data, and the original is found by asking the link for it.
 */
namespace zendaZa
{
    using static selbeLor.objectIdentityFramework;
    using caldero;

    class garvotorIDKeeperLongID : garvotorIDKeeperBase, SerializationInterface
    {
        garvotor_interface_id_link link;
        public garvotorIDKeeperLongID() { }
        public garvotorIDKeeperLongID(garvotor_interface_id_link link)
        {
            this.link = link;
        }

        public override void DefineSerializationData(SerializationCallback cb)
        {

            cb.HandleVersion(1);

            if (cb.SerializationVersion == 1)
            {
                // The link is cast to SerializationInterface for writing and cast back when
                // reading.
                link = (garvotor_interface_id_link)cb.AddObjectNullable((SerializationInterface)link);
            }
            base.DefineSerializationData(cb);
        }

        internal override object getOriginal()
        {
            return link.IDGetOriginal();
        }
    }
}
