/*
 * Numbers each distinct fraction guid in the order it is first requested and builds names from
 * these numbers.
 */
using System;
using System.Collections.Generic;

namespace zendaZa.ixderen.Koerper3DFunctions.BAP
{
    public sealed class SourceFractionNamer : ISourceFractionNamer
    {
        private readonly Dictionary<Guid, int> _numberMaps;

        public SourceFractionNamer(string sourceName)
        {
            _numberMaps = new Dictionary<Guid, int>();
            SourceName = sourceName;
        }

        public string SourceName { get; }
        public string GetFractionalName(Guid fractionalGuid)
        {

            if (!_numberMaps.TryGetValue(fractionalGuid,out int x))
            {
                // A new guid gets the current count, so the first one is 0 and is shown as
                // "Teilkörper 1". Later calls with the same guid return the same name.
                x = _numberMaps.Count;
                _numberMaps.Add(fractionalGuid, x);
            }

            return $"{SourceName} (Teilkörper {x + 1})";
        }
    }
}
