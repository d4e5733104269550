using System;
using System.Collections.Generic;

namespace elleRix.Geometry
{
    /// <summary>
    /// Container class, which contains the root HierarchyNode of the elements of the IFC project. It also provides write-only access to the elements.
    /// This is so they are immutable on the client side, but can be extended with simple data structures without native memory issues.
    /// </summary>
    public class ProjectHierarchy
    {
        /// <summary>
        /// Every node, including the root, also sits in _allNodes so any id can be found without
        /// walking the tree.
        /// </summary>
        private HierarchyNode _root;
        private Dictionary<UInt64, HierarchyNode> _allNodes;
        private Dictionary<UnitType, Unit> _units;
        private List<CoordinateReferenceSystem> _crs;
        /// <summary>
        /// The internal constructor.
        /// </summary>
        /// <param name="rootStepID">Step Id of the root container of the IFC project.</param>
        /// <param name="rootName">The name of the root container</param>
        internal ProjectHierarchy(UInt64 rootStepID, string rootName)
        {
            // The root is registered first, so the first AddToChild can use the root id as parent.
            _root = new HierarchyNode(rootStepID, rootName);
            _allNodes = new Dictionary<ulong, HierarchyNode>();
            _allNodes.Add(_root.StepID, _root);
            _crs = new List<CoordinateReferenceSystem>();
            _units = new Dictionary<UnitType, Unit>();
        }

        /// <summary>
        /// Internal function to add element to the structure.
        /// </summary>
        /// <param name="parentStepId">Step id of the parent element already recorded</param>
        /// <param name="stepID">Step id of the new element.</param>
        /// <param name="name">Name of the container of the new element</param>
        /// <returns>True if the parent is found and the new element isn't already recorded.</returns>
        internal bool AddToChild(UInt64 parentStepId, UInt64 stepID, string name)
        {
            HierarchyNode node;
            HierarchyNode parent = null;
            // Parents must be added before children; an unknown parent returns false and nothing
            // is recorded.
            if (!_allNodes.TryGetValue(parentStepId, out parent))
            {
                GC.KeepAlive(this);
                return false;
            }
            if (_allNodes.ContainsKey(stepID))
            {
                GC.KeepAlive(this);
                return false;
            }
            node = parent.AddChild(stepID, name);
            // Null means the id already exists under this parent; nothing is added to the index.
            if (node == null)
            {
                GC.KeepAlive(this);
                return false;
            }
            // An id already recorded under any parent was rejected above, so the tree and index agree.
            _allNodes.Add(stepID, node);
            GC.KeepAlive(this);
            return true;
        }

        /// <summary>
        /// Internal funtion to add a spatial structure element to a spatial element
        /// </summary>
        /// <param name="containerStepId">Step Id of the parents container</param>
        /// <param name="spatialStepId">step id of the spatial structure element</param>
        /// <returns>True if the container is found and the spatial element wasn't recorded there before.</returns>
        internal bool AddSpatialElement(UInt64 containerStepId, UInt64 spatialStepId)
        {
            bool added;
            HierarchyNode container = null;
            if (!_allNodes.TryGetValue(containerStepId, out container))
            {
                GC.KeepAlive(this);
                return false;
            }
            // False either for an unknown container or for a repeat of the same spatial id.
            added = container.AddSpatial(spatialStepId);
            GC.KeepAlive(this);
            return added;
        }
         
        /// <summary>
        /// Internal function to add coordinate systems
        /// </summary>
        /// <param name="crs">The new coordinate system</param>
        internal void AddCRS(CoordinateReferenceSystem crs)
        {
            // No duplicate check; the same system can be added more than once.
            _crs.Add(crs);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Internal function to add units
        /// </summary>
        /// <param name="unit">The new unit</param>
        internal void AddUnit(Unit unit)
        {
            // Throws ArgumentException on a second unit of the same type, and
            // NullReferenceException on a null unit.
            _units.Add(unit.Type, unit);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The root node of this structure.
        /// </summary>
        public HierarchyNode Root => _root;
        /// <summary>
        /// Provies access to the element nodes of the structure bykeeping the requirements of a read only map-like container.
        /// </summary>
        /// <param name="stepId">The step Id of the element</param>
        /// <returns>Reference to the requested element. Throws if the element isn't recorded.</returns>
        public HierarchyNode this[UInt64 stepId]
        {
            get 
            {
                // Throws KeyNotFoundException for an unknown id; use TryGetNode to avoid that.
                var item = _allNodes[stepId];
                GC.KeepAlive(this);
                return item;
            }
        }
        /// <summary>
        /// Provides read only access to the coordinate systems in an array like container.
        /// </summary>
        public IReadOnlyList<CoordinateReferenceSystem> CoordinateReferenceSystems
        {
            get
            {
                // A live read-only view, so systems added later appear in it.
                var list = _crs.AsReadOnly();
                GC.KeepAlive(this);
                return list;
            }
        }
        /// <summary>
        /// Try get the structure element with the given step id.
        /// </summary>
        /// <param name="stepId">The step id of the element</param>
        /// <param name="node">output</param>
        /// <returns>True if the element is recorded</returns>
        public bool TryGetNode(UInt64 stepId, out HierarchyNode node)
        {
            var the = _allNodes.TryGetValue(stepId, out node);
            GC.KeepAlive(this);
            return the;
        }
        /// <summary>
        /// Tries to get the unit with the given type.
        /// </summary>
        /// <param name="type">The requested type</param>
        /// <param name="unit">output, if finds one</param>
        /// <returns>True if the requested unit type is recorded</returns>
        public bool TryGetUnit(UnitType type, out Unit unit)
        {
            var the = _units.TryGetValue(type, out unit);
            GC.KeepAlive(this);
            return the;
        }
        /// <summary>
        /// Provides read only access to all the recorded structure elements.
        /// </summary>
        /// <returns>array like container</returns>
        public IReadOnlyList<HierarchyNode> GetAllNodes()
        {
            // A snapshot; nodes added later do not appear in it.
            var list = new List<HierarchyNode>(_allNodes.Values).AsReadOnly();
            GC.KeepAlive(this);
            return list;
        }

    }
}
