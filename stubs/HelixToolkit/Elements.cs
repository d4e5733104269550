// Stand-in for HelixToolkit.Wpf.SharpDX: the scene elements. They derive from WPF's FrameworkElement, as the
// callers put them into WPF trees and set WPF properties on them; each keeps a scene node that mirrors it.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Media.Media3D;
using global::SharpDX;
using global::SharpDX.Direct3D11;
using HelixToolkit.Wpf.SharpDX.Model.Scene;

namespace HelixToolkit.Wpf.SharpDX
{
    public abstract class Element3D : FrameworkElement
    {
        private SceneNode sceneNode;

        /// <summary>
        /// The node that stands for this element in the scene graph.
        /// </summary>
        public SceneNode SceneNode => sceneNode ?? (sceneNode = OnCreateSceneNode());

        protected virtual SceneNode OnCreateSceneNode() => new SceneNode { WrapperSource = this };

        /// <summary>
        /// Here this is a plain property and is never passed on to the scene node, so ModelMatrix
        /// and TotalModelMatrix stay at identity; HelixToolkit keeps them in step with Transform.
        /// Only BoundsWithTransform reads it, through WrapperSource.
        /// </summary>
        public Transform3D Transform { get; set; } = Transform3D.Identity;

        /// <summary>
        /// The scene node's own Visible flag is never set from this, unlike HelixToolkit, where the
        /// node follows the element's visibility.
        /// </summary>
        public bool Visible => Visibility == Visibility.Visible;

        /// <summary>
        /// The bounds of this element's geometry (empty where it has none).
        /// </summary>
        public BoundingBox Bounds => SceneNode.Bounds;

        /// <summary>
        /// The bounds with this element's transform applied.
        /// </summary>
        public BoundingBox BoundsWithTransform => SceneNode.BoundsWithTransform;
    }

    public class GroupElement3D : Element3D
    {
        private readonly ObservableCollection<Element3D> children = new ObservableCollection<Element3D>();

        public GroupElement3D()
        {
            children.CollectionChanged += (s, e) => SyncChildren();
        }

        /// <summary>
        /// The child elements; their scene nodes are kept as the children of this element's node.
        /// </summary>
        public IList<Element3D> Children => children;

        protected override SceneNode OnCreateSceneNode() => new GroupNode { WrapperSource = this };

        private void SyncChildren()
        {
            var group = (GroupNode)SceneNode;
            group.Clear();
            foreach (Element3D child in children)
                group.AddChildNode(child.SceneNode);
        }
    }

    public class GroupModel3D : GroupElement3D
    {
    }

    public class TopMostGroup3D : GroupModel3D
    {
        public bool EnableTopMost { get; set; } = true;
    }

    public enum ScreenSpacedMode
    {
        RelativeScreenSpaced,
        AbsolutePosition3D,
        AbsoluteScreen,
    }

    public class ScreenSpacedGroup3D : GroupModel3D
    {
        public ScreenSpacedMode Mode { get; set; }

        protected override SceneNode OnCreateSceneNode() => new ScreenSpacedNode { WrapperSource = this };

        public double SizeScale { get; set; } = 1;

        public bool EnableMover { get; set; } = true;

        public double RelativeScreenLocationX { get; set; } = -0.8;

        public double RelativeScreenLocationY { get; set; } = -0.8;

        public Point3D AbsolutePosition3D { get; set; }
    }

    public abstract class GeometryModel3D : Element3D
    {
        public Geometry3D Geometry { get; set; }

        public CullMode CullMode { get; set; } = CullMode.None;

        public FillMode FillMode { get; set; } = FillMode.Solid;

        public int DepthBias { get; set; }

        /// <summary>
        /// Names of post effects, separated by ';' or ','; they are handed to the scene node.
        /// </summary>
        public string PostEffects
        {
            get { return postEffects; }
            set
            {
                postEffects = value;
                SceneNode.ClearPostEffect();
                foreach (string name in (value ?? "").Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries))
                    SceneNode.AddPostEffect(name.Trim());
            }
        }

        private string postEffects;

        public ushort RenderOrder { get; set; }

        public bool IsTransparent { get; set; }

        public double HitTestThickness { get; set; } = 1;

        public bool IsRenderable => Visible && Geometry != null && Geometry.Positions != null && Geometry.Positions.Count > 0;

        /// <summary>
        /// This stub never sets GeometryNode.Geometry from the element's Geometry, so the node's
        /// HasBound stays false; HelixToolkit keeps the node's geometry in step with the element.
        /// Here Bounds reaches the geometry through WrapperSource instead.
        /// </summary>
        protected override SceneNode OnCreateSceneNode() => new GeometryNode { WrapperSource = this };
    }

    public abstract class MaterialGeometryModel3D : GeometryModel3D
    {
        public Material Material { get; set; }

        public bool IsNormalFlippingReEnabled { get; set; }

        protected override SceneNode OnCreateSceneNode() => new MaterialGeometryNode { WrapperSource = this };
    }

    public class MeshGeometryModel3D : MaterialGeometryModel3D
    {
        public bool RenderWireframe { get; set; }

        public bool InvertNormal { get; set; }

        public bool RenderCustom { get; set; }

        protected override SceneNode OnCreateSceneNode() => new MeshNode { WrapperSource = this };
    }

    public class LineGeometryModel3D : GeometryModel3D
    {
        public System.Windows.Media.Color Color { get; set; } = System.Windows.Media.Colors.Black;

        public double Thickness { get; set; } = 1;

        public bool FixedSize { get; set; } = true;
    }

    public class LineMaterialGeometryModel3D : GeometryModel3D
    {
        public Material Material { get; set; }
    }

    public class PointGeometryModel3D : GeometryModel3D
    {
        public System.Windows.Media.Color Color { get; set; } = System.Windows.Media.Colors.Black;

        public Size Size { get; set; } = new Size(1, 1);
    }

    public class BillboardTextModel3D : GeometryModel3D
    {
        public bool FixedSize { get; set; } = true;
    }

    public abstract class Light3D : Element3D
    {
        public System.Windows.Media.Color Color { get; set; } = System.Windows.Media.Colors.Gray;
    }

    public class DirectionalLight3D : Light3D
    {
        public Vector3D Direction { get; set; }
    }

    public class AmbientLight3D : Light3D
    {
    }

    public abstract class PostEffectMeshBase : Element3D
    {
        public string EffectName { get; set; }
    }

    public class PostEffectMeshXRayGrid : PostEffectMeshBase
    {
    }

    public class PostEffectMeshXRay : PostEffectMeshBase
    {
    }

    public class PostEffectMeshOutlineBlur : PostEffectMeshBase
    {
    }

    public class PostEffectMeshBorderHighlight : PostEffectMeshBase
    {
    }

    public class CoordinateSystemModel3D : Element3D
    {
    }

    public class CoordinateSystemLabel3D : Element3D
    {
    }
}
