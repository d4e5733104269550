/*
 * One volume queued for drawing, together with its description, owning part, draw group and
 * vertical offset. drawSituationAtDate draws these entries in collection order.
 */
namespace zendaZa.garvotor_bauabschnitte
{
    public class SimulationDrawBuffer
    {
        public SimulationDrawBuffer()
        {
        }

        public zalroRia.VolumeObject3D Volume;
        public VolumeDescription VolumeDescr;
        public sortPart SortPart;
        public solvino.QuantityTypes DrawGroupByType;
        public double Z_Offset;
        /// <summary>
        /// Throws when Volume or SortPart is null.
        /// </summary>
        public override string ToString()
        {
            return Volume._Name + "/" + SortPart.startDate.ToString();
        }
    }
}
