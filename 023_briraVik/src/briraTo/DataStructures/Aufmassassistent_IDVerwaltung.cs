/*
 * Provides a lazily created, process-wide singleton whose GetNewID returns a new random Guid on
 * every call and keeps no record of the IDs it has issued.
 */
using System;

namespace briraTo.DataStructures
{
    public class Aufmassassistent_IDVerwaltung
    {
        private Aufmassassistent_IDVerwaltung() { }
        private static readonly Lazy<Aufmassassistent_IDVerwaltung> _instance =
    new Lazy<Aufmassassistent_IDVerwaltung>(() =>
    {
        return new Aufmassassistent_IDVerwaltung();
    });

        public static Aufmassassistent_IDVerwaltung _Instance => _instance.Value;

        public Guid GetNewID()
        {
            return Guid.NewGuid();
        }
    }
}
