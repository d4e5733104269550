/*
 * Holds one export choice: which payload kind to write and whether visibility is ignored. Payload
 * is fixed at construction, while IgnoreVisibility stays settable afterwards.
 */
using System.ComponentModel;
using JetBrains.Annotations;

namespace LandXML1_2
{
    public sealed class LandXmlExportEntry
    {
        public LandXmlExportEntry(LandXMLPayloads payload, bool ignoreVisibility = false)
        {
            Payload = payload;
            IgnoreVisibility = ignoreVisibility;
        }

        [DisplayName("Elementtyp"), UsedImplicitly]
        public LandXMLPayloads Payload { get; }

        [DisplayName("Sichtbarkeit ignorieren"), UsedImplicitly]
        public bool IgnoreVisibility { get; set; }
    }
}
