/*
 * Exposes an object's sub-entities as a mutable list of visible display objects.
 */
using System.Collections.Generic;

namespace lorlaZa
{
    public interface IDisplayListObjectSubEntityList
    {
        List<displayListVisibleObjectBase> GetSubEntityList();
    }
}
