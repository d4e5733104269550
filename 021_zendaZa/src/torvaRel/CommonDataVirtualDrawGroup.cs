/*
 * Holds a name, a draw-order priority and an icon node for a draw group, and exposes them through
 * the connected-object interface. The three-argument constructor chains to the default one, so
 * every instance gets a fresh reference ID. Serialization passes each field through a single
 * callback in a fixed order.
 */
using solsaBex;
using telsaLor;
using caldero;
using lorlaZa;
using ixderen;

namespace torvaRel
{
    public class CommonDataVirtualDrawGroup : IGraphicDataSourceConnectedObject , InterfaceReferenceGUID
    {
        #region Data members
        private GUIDReferenceID _internalReferenceID;
        private string _layerName;
        private DrawOrderPriorities _rearrangePriority;
        private isl_interface_commonData_ObjectNode _iconNode;
        #endregion

        #region Construction
        public CommonDataVirtualDrawGroup()
        {
            _internalReferenceID = new GUIDReferenceID();

        }
        public CommonDataVirtualDrawGroup(string name, DrawOrderPriorities rearrangePriority, isl_interface_commonData_ObjectNode iconNode) : this()
        {
            _layerName = name;
            _rearrangePriority = rearrangePriority;
            _iconNode = iconNode;

        }
        public void DefineSerializationData(SerializationCallback cb)
        {
            // The version marker comes first and the four fields follow in a set order, so
            // reordering them changes the stored layout.
            cb.HandleVersion(1);
            cb.AddObject(_internalReferenceID);
            cb.AddString(ref _layerName);
            // The enum goes to the callback as an int, and whatever int comes back is cast and
            // stored.
            _rearrangePriority = (DrawOrderPriorities)cb.AddEnum((int)_rearrangePriority);
            cb.AddObject((SerializationInterface)_iconNode);
        }
        #endregion
        /// <summary>
        /// overlaying classes should change this rearrangePriority
        /// </summary>
        public DrawOrderPriorities RearrangePriority
        {
            get { return _rearrangePriority; }
        }

        #region IGraphicConnectedObject Members
        public DrawOrderNodeDisplayTypes NodeDisplayType 
        {
            get;
        }
        /// <summary>
        /// Every instance reports the same group key and an empty root layer name.
        /// </summary>
        public DrawOrderGroupTypes DrawOrderGroupKey
        { get { return DrawOrderGroupTypes.None; } }
        public string RootLayerName
        { get { return string.Empty; } }

        public GUIDReferenceID GetID()
        {
            return _internalReferenceID;
        }

        /// <summary>
        /// The caption is always empty, so a CommonDataVirtualDrawLayer wrapping this object uses
        /// the title alone as its LayerName.
        /// </summary>
        public string GetTitle() { return _layerName; }
        public string GetCaption() { return string.Empty; }
        public isl_interface_commonData_ObjectNode GetLayerRootNode() { return _iconNode; }
        #endregion
    }
}
