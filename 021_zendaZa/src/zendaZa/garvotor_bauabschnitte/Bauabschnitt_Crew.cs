/*
 * A named crew time span. Serialization writes only a version number, so its text, start date,
 * finish date and duration are not saved or restored.
 */
using solsaBex;
using telsaLor;
using caldero;
using System;

namespace zendaZa.garvotor_bauabschnitte
{
    public class Bauabschnitt_Crew : SerializationInterface, IBauabschnittNamedTimeSpan
    {
        private const int versionCurrent = 1;

        public Bauabschnitt_Crew() { }

        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(versionCurrent);
            int serializationVersion = cb.SerializationVersion;
        }

        public string IText { get; set; }

        public DateTime IStartDate { get; set; }

        public DateTime IFinishDate { get; set; }

        public TimeSpan IDuration { get; set; }
    }
}
