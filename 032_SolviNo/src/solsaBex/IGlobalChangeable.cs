/*
 * Object that applies changes from a list of transfer tools and returns its sub-objects for the
 * same treatment; text sub-objects are included only when allowText is true.
 */
using System.Collections.Generic;

namespace solsaBex
{
    public interface IGlobalChangeable
    {
        void SetChangedObjectData(List<IGlobelDataTransferable> transferTools);
        List<IGlobalChangeable> GetGlobalSubObjects(bool allowText = false);
    }
}
