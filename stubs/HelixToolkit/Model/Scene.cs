// Stand-in for HelixToolkit.Wpf.SharpDX.Model.Scene: the scene graph nodes that mirror the elements.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media.Media3D;
using SharpDX;

namespace HelixToolkit.Wpf.SharpDX.Model.Scene
{
    public class SceneNode
    {
        private readonly List<SceneNode> items = new List<SceneNode>();
        private readonly HashSet<string> postEffects = new HashSet<string>();

        public string Name { get; set; }

        public object WrapperSource { get; set; }

        public bool Visible { get; set; } = true;

        public SceneNode Parent { get; private set; }

        public ushort RenderOrder { get; set; }

        public bool HasAnyPostEffect => postEffects.Count > 0;

        public void AddPostEffect(string effectName) => postEffects.Add(effectName);

        public void ClearPostEffect() => postEffects.Clear();

        public Matrix ModelMatrix { get; set; } = Matrix.Identity;

        public Matrix TotalModelMatrix { get; private set; } = Matrix.Identity;

        /// <summary>
        /// Works out TotalModelMatrix (the product of the model matrices down from the root) for this node and
        /// all below it.
        /// </summary>
        public void UpdateAllTransformMatrix()
        {
            TotalModelMatrix = Parent == null ? ModelMatrix : ModelMatrix * Parent.TotalModelMatrix;
            foreach (SceneNode child in items)
                child.UpdateAllTransformMatrix();
        }

        /// <summary>
        /// The bounds of the node's own geometry, or of its children.
        /// </summary>
        public BoundingBox Bounds
        {
            get
            {
                if (WrapperSource is GeometryModel3D model && model.Geometry != null && model.Geometry.Positions != null && model.Geometry.Positions.Count > 0)
                    return model.Geometry.Bound;
                BoundingBox? merged = null;
                foreach (SceneNode child in items)
                {
                    if (!child.HasGeometry)
                        continue;
                    merged = merged.HasValue ? BoundingBox.Merge(merged.Value, child.BoundsWithTransform) : child.BoundsWithTransform;
                }
                return merged ?? new BoundingBox();
            }
        }

        /// <summary>
        /// The bounds with the element's transform applied to their corners.
        /// </summary>
        public BoundingBox BoundsWithTransform
        {
            get
            {
                BoundingBox bounds = Bounds;
                Transform3D transform = (WrapperSource as Element3D)?.Transform;
                if (transform == null || transform.Value.IsIdentity)
                    return bounds;
                Matrix3D m = transform.Value;
                Vector3[] corners = bounds.GetCorners();
                for (int i = 0; i < corners.Length; i++)
                {
                    System.Windows.Media.Media3D.Point3D p = m.Transform(new System.Windows.Media.Media3D.Point3D(corners[i].X, corners[i].Y, corners[i].Z));
                    corners[i] = new Vector3((float)p.X, (float)p.Y, (float)p.Z);
                }
                return BoundingBox.FromPoints(corners);
            }
        }

        private bool HasGeometry => (WrapperSource is GeometryModel3D model && model.Geometry?.Positions != null && model.Geometry.Positions.Count > 0) || items.Any(i => i.HasGeometry);

        public BoundingSphere BoundsSphereWithTransform => BoundingSphere.FromBox(BoundsWithTransform);

        public IList<SceneNode> Items => items;

        internal void Attach(SceneNode child)
        {
            child.Parent = this;
            items.Add(child);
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

        public void Clear() => DetachAll();
    }

    /// <summary>
    /// A node whose bounds can be asked for.
    /// </summary>
    public interface IBoundable
    {
        bool HasBound { get; }

        BoundingBox BoundsWithTransform { get; }
    }

    public class GeometryNode : SceneNode, IBoundable
    {
        public Geometry3D Geometry { get; set; }

        public bool HasBound => Geometry?.Positions != null && Geometry.Positions.Count > 0;
    }

    /// <summary>
    /// The node of a group that is drawn in screen space.
    /// </summary>
    public class ScreenSpacedNode : GroupNode
    {
    }

    public class MaterialGeometryNode : GeometryNode
    {
        public Model.MaterialCore Material { get; set; }
    }

    public class MeshNode : MaterialGeometryNode
    {
    }
}

namespace HelixToolkit.Wpf.SharpDX.Model.Scene
{
    public static class TreeTraverser
    {
        /// <summary>
        /// The nodes and all their descendants, each node before its children.
        /// </summary>
        public static IEnumerable<SceneNode> Traverse(this SceneNode root)
        {
            return new[] { root }.PreorderDFT(n => true);
        }

        public static IEnumerable<SceneNode> Traverse(this IEnumerable<SceneNode> nodes)
        {
            return nodes.PreorderDFT(n => true);
        }

        /// <summary>
        /// The nodes and their descendants that match, each node before its children.
        /// </summary>
        public static IEnumerable<SceneNode> PreorderDFT(this IEnumerable<SceneNode> nodes, Func<SceneNode, bool> condition)
        {
            var stack = new Stack<SceneNode>(nodes.Reverse());
            while (stack.Count > 0)
            {
                SceneNode node = stack.Pop();
                if (condition(node))
                    yield return node;
                for (int i = node.Items.Count - 1; i >= 0; i--)
                    stack.Push(node.Items[i]);
            }
        }
    }
}
