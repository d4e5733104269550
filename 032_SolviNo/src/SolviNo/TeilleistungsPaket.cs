/*
 * Holds an OZ string and a private list of Teilleistung items, serialized as version 1; ozLink is
 * not written by DefineSerializationData.
 */
using System.Collections.Generic;
using caldero;

namespace solvino
{
    public class TeilleistungsPaket : SerializationInterface
    {
        public string OZ = "";
        public ozLinkQTO ozLink = null;
        public TeilleistungsPaket()
        {

        }
        private List<Teilleistung> interneListe = new List<Teilleistung>();
        public void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            cb.AddString(ref OZ);
            cb.AddGenericObjectList(interneListe);
        }
    }
}
