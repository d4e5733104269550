/*
 * Supplies the points to test when checking whether an object lies inside a selection.
 */
using System.Collections.Generic;

namespace solsaBex
{
    public interface IGeoInsideSelection
    {
        IEnumerable<InterfacePointBase> GetCheckPoints();
    }
}
