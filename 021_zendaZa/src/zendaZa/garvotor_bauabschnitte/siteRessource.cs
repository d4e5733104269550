/*
 * Holds one site resource's description, hours, unit count, main flag and non-overlapping
 * percentage, and passes them to the serialization callback.
 */
namespace zendaZa.garvotor_bauabschnitte
{
    using caldero;


    public class siteRessource : SerializationInterface
    {
        public string description = "";
        public double calculatedHours ;
        public int unitCount ;

        public bool isMain ;
        public double notOverlappingPerc ;



        public siteRessource()
        {
        }



        public void DefineSerializationData(SerializationCallback cb)
        {
            // The fields follow version 1 in a fixed order; reordering them changes the serialized
            // layout.
            cb.HandleVersion(1);
            cb.AddString(ref description);
            cb.AddDouble(ref calculatedHours);
            cb.AddInt(ref unitCount);
            cb.AddBool(ref isMain);
            cb.AddDouble(ref notOverlappingPerc);

        }
    }
}
