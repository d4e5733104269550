/*
 * Wraps a single connected object as a graphic layer that has no sub-layers. Every property and
 * method reads through to that object when asked and caches nothing, so the layer follows later
 * changes to the object. The layer name is built from the object's title and caption.
 */
using System;
using System.Collections.Generic;

using solsaBex;
using telsaLor;
using caldero;
using lorlaZa;
using solvino;





namespace torvaRel
{
    /// <summary>
    /// This is an actual GraphicLayer - Interfaces with the Object Treeview 
    /// and is a member of GraphicMasterLayers
    /// </summary>
    /// <remarks>
    /// Despite implementing the IGraphicLayer - there is no named virtualObject 
    /// to provide either display or selection display 
    /// </remarks>
    public  class CommonDataVirtualDrawLayer : IGraphicDataSourceLayer
    {
        private IGraphicDataSourceConnectedObject _connectedObject;
        public CommonDataVirtualDrawLayer(IGraphicDataSourceConnectedObject connectedObject)
        {
            _connectedObject = connectedObject;
        }

        #region IGraphicLayer Members
        public string Title
        {
            get { return _connectedObject.GetTitle(); }
        }
        public string Caption
        {
            get { return _connectedObject.GetCaption(); }
        }
        public string LayerName
        {
            get
            {
                // With an empty caption the name is the title alone; with title "Roads" and
                // caption "A" it becomes "Roads_A".
                if (string.IsNullOrEmpty(Caption))
                    return Title;
                return Title + "_" + Caption;
            }
        }

        public bool IsActualSourceLayer
        {
            // Any display type other than OwnNode makes this layer count as a real source layer.
            get { return _connectedObject.NodeDisplayType != DrawOrderNodeDisplayTypes.OwnNode; }
        }
        public DrawOrderPriorities RearrangePriority
        {
            get { return _connectedObject.RearrangePriority; }
        }

        public IReadOnlyList<IGraphicDataSourceLayer> SubLayers
        {
            get
            {
                // A new empty list is built on every call, so callers never share one instance.
                return new List<IGraphicDataSourceLayer>().AsReadOnly();
            }
        }


        public IGraphicDataSourceConnectedObject GetConnectedObject()
        {
            return _connectedObject;
        }
        public InterfaceReferenceGUID GetReferenceObject()
        {
            // The connected object itself is returned when it also implements
            // InterfaceReferenceGUID; otherwise the result is null.
            if (_connectedObject is InterfaceReferenceGUID refObject)
                return refObject;
            return null;
        }

        public isl_interface_commonData_ObjectNode GetRootNode()
        {
            var connected = GetConnectedObject();
            // A null connected object gives a null root node instead of a dereference.
            if (connected == null)
            {
                return null;
            }
            return connected.GetLayerRootNode();
        }
        #endregion
    }
}
