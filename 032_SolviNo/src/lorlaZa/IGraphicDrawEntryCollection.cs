/*
 * Named collection that hands out its draw-order layers as a list.
 */
using System.Collections.Generic;

namespace lorlaZa
{
    public interface IGraphicDrawEntryCollection
    {
        string Name { get; }

        List<IGraphicDataSourceLayer> GetDrawOrderLayers();
    }
}
