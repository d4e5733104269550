/*
 * Declares a draw callback keyed by layer Guid, and a view hook with which buffered 3D connections
 * register their removal.
 */
using System.Collections.Generic;

namespace lorlaZa
{
    public delegate void OnDraw(Dictionary<System.Guid, IGraphicDataSourceLayer> originLayersByID);



    public interface IViewCallback
    {
        void RegisterForRemoval(displayBufferedObjectConnection3D buffered);

    }


    public interface displayBufferedObjectConnection3D 
    {
        void RegisterAtViewsAsRemoved();
    }
}
