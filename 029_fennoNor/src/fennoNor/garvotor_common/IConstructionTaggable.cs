/*
 * Contract for objects that expose their ConstructionTag entries as a sequence.
 */
using System.Collections.Generic;

namespace fennoNor.garvotor_common
{
    public interface IConstructionTaggable
    {
        IEnumerable<ConstructionTag> GetTags();
    }
}
