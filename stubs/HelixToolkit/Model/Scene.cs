// Stand-in for HelixToolkit.Wpf.SharpDX.Model.Scene: the scene graph nodes that mirror the elements.
using System;
using System.Collections.Generic;
using System.Linq;

namespace HelixToolkit.Wpf.SharpDX.Model.Scene
{
    public class SceneNode
    {
        private readonly List<SceneNode> items = new List<SceneNode>();

        public string Name { get; set; }

        public object WrapperSource { get; set; }

        public object Tag { get; set; }

        public bool Visible { get; set; } = true;

        public SceneNode Parent { get; private set; }

        public IList<SceneNode> Items => items;

        internal void Attach(SceneNode child)
        {
            child.Parent = this;
            items.Add(child);
        }

        internal void Detach(SceneNode child)
        {
            if (items.Remove(child))
                child.Parent = null;
        }

        internal void DetachAll()
        {
            foreach (SceneNode child in items)
                child.Parent = null;
            items.Clear();
        }
    }

    public class GroupNode : SceneNode
    {
        public bool AddChildNode(SceneNode node)
        {
            if (node == null || node.Parent != null)
                return false;
            Attach(node);
            return true;
        }

        public bool RemoveChildNode(SceneNode node)
        {
            if (node == null || node.Parent != this)
                return false;
            Detach(node);
            return true;
        }

        public void Clear() => DetachAll();
    }

    public class GeometryNode : SceneNode
    {
        public Geometry3D Geometry { get; set; }
    }

    public class MaterialGeometryNode : GeometryNode
    {
        public Model.MaterialCore Material { get; set; }
    }

    public class MeshNode : MaterialGeometryNode
    {
    }
}
