using System;
using System.Collections.Generic;

namespace elleRix.Geometry
{
    /// <summary>
    /// A container class, which represents an IFC element node in an projects hierarchical structure. 
    /// The root node can have the Step Id 0
    /// </summary>
    public class HierarchyNode
    {
        private ulong _stepId;
        private string _name;
        /// <summary>
        /// Children are keyed by step id, so one node cannot hold two children with the same id.
        /// </summary>
        private Dictionary<ulong, HierarchyNode> _children;
        private HashSet<ulong> _spatials;
        /// <summary>
        /// Internal constructor, which is to be used where required. Which is mostly the root element mostly.
        /// <see cref="ProjectHierarchy"/> 
        /// </summary>
        /// <param name="stepID">As always nat ids</param>
        /// <param name="name">Name of the structure</param>
        internal HierarchyNode(UInt64 stepID, string name)
        {
            _stepId = stepID;
            _name = name;
            _children = new Dictionary<ulong, HierarchyNode>();
            _spatials = new HashSet<ulong>();
        }

        /// <summary>
        /// Internal function to add child to this node.
        /// </summary>
        /// <param name="stepId">Step id of the new child</param>
        /// <param name="name">Name of the new child</param>
        /// <returns>A reference to the added node, or null if the step Id is already inserted.</returns>
        internal HierarchyNode AddChild(UInt64 stepId, string name)
        {
            // A duplicate id returns null and leaves the existing child and its name unchanged.
            if (_children.ContainsKey(stepId))
            {
                GC.KeepAlive(this);
                return null;
            }

            var node = new HierarchyNode(stepId, name);
            _children.Add(stepId, node);
            GC.KeepAlive(this);
            return node;
        }

        /// <summary>
        /// Internal function to record spatial structure elements in this node
        /// </summary>
        /// <param name="spatialStepId">The relevant spatial element step id</param>
        /// <returns>Whether the insert was successful or not. Multiple elements can be inserted.</returns>
        internal bool AddSpatial(UInt64 spatialStepId)
        {
            // Returns false when the id is already recorded; the set keeps each spatial id once.
            bool b = _spatials.Add(spatialStepId);
            GC.KeepAlive(this);
            return b;
        }

        /// <summary>
        /// Overrides Object.ToString
        /// </summary>
        /// <returns>The name of this node.</returns>
        public override string ToString()
        {
            return _name;
        }

        /// <summary>
        /// Provides read only access to the records spatial structure elements, which are direct parents.
        /// </summary>
        /// <returns>read only hashset-like container Step ids.</returns>
        public IReadOnlyList<ulong> GetSpatials()
        {
            // Copies on each call; order follows set enumeration.
            var list = new List<ulong>(_spatials).AsReadOnly();
            GC.KeepAlive(this);
            return list;
        }

        /// <summary>
        /// Provides read only access to the children of this node.
        /// </summary>
        /// <returns>read only array like container HierarchyNode instances.</returns>
        public IReadOnlyList<HierarchyNode> GetChildren()
        {
            // A fresh list each call; ordering follows dictionary enumeration and is not
            // guaranteed.
            var list = new List<HierarchyNode>(_children.Values).AsReadOnly();
            GC.KeepAlive(this);
            return list;
        }



        /// <summary>
        /// Step Id of this node.
        /// </summary>
        public ulong StepID => _stepId;
        /// <summary>
        /// Name of this node
        /// </summary>
        public string Name => _name;
    }
}
