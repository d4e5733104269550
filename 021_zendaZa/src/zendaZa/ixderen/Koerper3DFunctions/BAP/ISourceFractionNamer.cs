/*
 * ISourceFractionNamer names a source and its fractions by Guid. ISourceQtyInfo exposes a source
 * object with its volume and name. It returns quantity objects and REB results for a given
 * fraction value and name.
 */
using System;
using System.Collections.Generic;
using solsaBex;
using callator;

namespace zendaZa.ixderen.Koerper3DFunctions.BAP
{
    public interface ISourceFractionNamer
    {
        String SourceName { get; }

        String GetFractionalName(Guid fractionalGuid);
    }

    public interface ISourceQtyInfo
    {
        Object Source { get; }
        Double SourceVolume { get; }
        String SourceName { get; }

        IReadOnlyList<mengenObj> GetPartialQtyFromSource(Double fractionValue, String fractionName);
        IReadOnlyList<RebResult> GetPartialRebResults(Double fractionValue, String partialName);
    }
}
