/*
 * Cuttable node that holds several bodies, listed read-only by Bodies.
 */
using System.Collections.Generic;

namespace solsaBex
{
    public interface ICuttableGroup : ICuttable, fennoNor.garvotor_common.IConstructionTaggable
    {
        IReadOnlyList<ICuttableBody> Bodies { get; }
    }
}
