/*
 * A calculation link that adds its own version record in front of the data written by the base
 * clsCalculationLink. It has no fields of its own.
 */
using caldero;
using zalroRia;
using zendaZa.ixderen.Koerper3DFunctions.BAP;
using System;
using static zendaZa.ixderen.Koerper3DFunctions.BAP.CuttableBody;

namespace zendaZa.garvotor_bauabschnitte
{
    internal class Bauabschnitt_CalculationLink : callator.clsCalculationLink, SerializationInterface
    {
        private const int versionCurrent = 1;

        public Bauabschnitt_CalculationLink()
        { }

        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(versionCurrent); // H: [  4] Standard Serialization-Version versionCurrent
            int serializationVersion = cb.SerializationVersion;

            // The base data comes after this class's version record, so a reader must meet the
            // same two records in the same order.
            base.DefineSerializationData(cb);
        } // H: [  4] Standard
    }
}
