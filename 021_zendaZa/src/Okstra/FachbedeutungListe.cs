/*
 * Groups Fachbedeutung entries under a Bundesland and major and minor version strings, all fixed
 * at construction.
 */
using System.Collections.Generic;

namespace Okstra
{
    public class FachbedeutungListe
    {
        public readonly string Bundesland;
        public readonly string VersionMajor;
        public readonly string VersionMinor;
        public IReadOnlyList<Fachbedeutung> fbListe { get; }

        public FachbedeutungListe(string bundesLand, string versionMajor, string VersionMinor, IReadOnlyList<Fachbedeutung> fachbedeutungen)
        {
            this.Bundesland = bundesLand;
            this.VersionMajor = versionMajor;
            this.VersionMinor = VersionMinor;
            // Keeps the caller's list reference as given, with no copy and no null check.
            this.fbListe = fachbedeutungen;
        }
    }
}
