using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Linq;
using HelixToolkit.Wpf.SharpDX;
using lorlaZa;
using zalroRia;
using galnono.CoordinateSystemTool;
using solvino;
using System.Windows.Media.Media3D;
using System.Drawing;
using solvino.drareTra;
using Geometry3D = HelixToolkit.Wpf.SharpDX.Geometry3D;
using Material = HelixToolkit.Wpf.SharpDX.Material;
using MeshGeometry3D = HelixToolkit.Wpf.SharpDX.MeshGeometry3D;

namespace alveRo
{
    /// <summary>
    /// Base for everything a view can show. Each model remembers which views hold it, so that
    /// removal can be reported to all of them.
    /// </summary>
    public abstract class ViewerModelBase : displayBufferedObjectConnection3D
    {
        /// <summary>
        /// Keyed by viewer id; a view registered twice keeps its first callback.
        /// </summary>
        private Dictionary<Guid, IViewCallback> _views = new Dictionary<Guid, IViewCallback>();

        public ViewerModelBase()
        {
            DisplayColor = Color.Red;
            Opacity = 1;
            IsBuffered = false;
            ConnectionModelVisual3D = null;
        }

        #region Properties

        public Color DisplayColor { get; set; }
        public double Opacity { get; set; }
        public object ConnectedObject { get; set; }
        public CoordinateSystem3D CoordSys { get; set; }

        /// <summary>
        /// if buffered it saves Performance if the model is not everytime regenerated
        /// </summary>
        public bool IsBuffered { get; set; }

        public HelixToolkit.Wpf.SharpDX.Element3D ConnectionModelVisual3D { get; set; }

        #endregion Properties
        public void SetViewerConnections(HelixToolkit.Wpf.SharpDX.Element3D visual)
        {
            ConnectionModelVisual3D = visual;
        }

        /// <summary>
        /// Widens min and max in place and never shrinks them, so callers should seed min with
        /// large values and max with small ones. Only Z is multiplied by scaleZ.
        /// </summary>
        public abstract void CalculateExtents(double scaleZ, ref Point3D min, ref Point3D max);
        /// <summary>
        /// Registering an id that is already present is ignored, not replaced.
        /// </summary>
        public void SetViewConnection(Guid viewerId, IViewCallback viewCallback)
        {
            if (!_views.ContainsKey(viewerId))
                _views.Add(viewerId, viewCallback);
        }

        /// <summary>
        /// Tells every view that has shown this model that it is gone; the views only collect it in
        /// their removed list.
        /// </summary>
        public void RegisterAtViewsAsRemoved()
        {
            foreach (var vw in _views.Values)
            {
                vw.RegisterForRemoval(this);
            }
        }
    }

    /// <summary>
    /// Places a group at a fixed screen position instead of in world space, sized by Scale.
    /// </summary>
    public sealed class AbsoluteScreenGroupSpace : IGroupSpace
    {
        public AbsoluteScreenGroupSpace(Point3D absolutePosition, bool enableMover = true, double scale = 1d)
        {
            AbsolutePosition = absolutePosition;
            EnableMover = enableMover;
            Scale = scale;
        }

        public Point3D AbsolutePosition { get; }
        public bool EnableMover { get; }
        public double Scale { get; }


        public GroupModel3D CreateGroup()
        {
            return new ScreenSpacedGroup3D
            {
                AbsolutePosition3D = AbsolutePosition,
                Mode = ScreenSpacedMode.AbsoluteScreen,
                EnableMover = EnableMover,
                SizeScale = Scale
            };
        }
    }

    public class ViewerModelTriangulationContainer : ViewerModelBase
    {
        private TriangulationContainer triangulation;
        public QuantityTypes DrawGroupByType = QuantityTypes.Undefined;
        public double AdditionalOffsetZ = 0;
        public ViewerModelTriangulationContainer()
        {
        }

        #region Properties

        public TriangulationContainer Triangulation
        {
            get { return triangulation; }
            set { triangulation = value; }
        }
        #endregion Properties

        /// <summary>
        /// Z is offset by AdditionalOffsetZ before the coordinate system transform and scaled after
        /// it. For example, Z 10 with offset 2 and scaleZ 3 and no CoordSys gives 36. An empty
        /// triangle set leaves min and max unchanged.
        /// </summary>
        public override void CalculateExtents(double scaleZ, ref Point3D min, ref Point3D max)
        {
            double addOffsetZ = AdditionalOffsetZ;
            IEnumerable<valtenia.VectorGeometry.Triangle> triangles;
            // Undefined means all triangles; any other value limits the extents to that quantity
            // group.
            if (DrawGroupByType == QuantityTypes.Undefined)
            {
                triangles = Triangulation.EnumerateAllTriangles(); // shows the triangulations containers
            }
            else
            {
                triangles = Triangulation.GetTrianglesByQtyType(DrawGroupByType.ToTriangleGroupQuantityType());
            }
            foreach (valtenia.VectorGeometry.Triangle t in triangles)
            {
                double v1x = t.Vertex1.X;
                double v1y = t.Vertex1.Y;
                double v1z = t.Vertex1.Z + addOffsetZ;
                double v2x = t.Vertex2.X;
                double v2y = t.Vertex2.Y;
                double v2z = t.Vertex2.Z + addOffsetZ;
                double v3x = t.Vertex3.X;
                double v3y = t.Vertex3.Y;
                double v3z = t.Vertex3.Z + addOffsetZ;

                // Without a coordinate system the vertices count as already being in viewer space.
                if (CoordSys != null)
                {
                    CoordSys.TransformOut(ref v1x, ref v1y, ref v1z);
                    CoordSys.TransformOut(ref v2x, ref v2y, ref v2z);
                    CoordSys.TransformOut(ref v3x, ref v3y, ref v3z);
                }

                v1z *= scaleZ;
                v2z *= scaleZ;
                v3z *= scaleZ;

                min.X = Math.Min(min.X, v1x); min.X = Math.Min(min.X, v2x); min.X = Math.Min(min.X, v3x);
                max.X = Math.Max(max.X, v1x); max.X = Math.Max(max.X, v2x); max.X = Math.Max(max.X, v3x);

                min.Y = Math.Min(min.Y, v1y); min.Y = Math.Min(min.Y, v2y); min.Y = Math.Min(min.Y, v3y);
                max.Y = Math.Max(max.Y, v1y); max.Y = Math.Max(max.Y, v2y); max.Y = Math.Max(max.Y, v3y);

                min.Z = Math.Min(min.Z, v1z); min.Z = Math.Min(min.Z, v2z); min.Z = Math.Min(min.Z, v3z);
                max.Z = Math.Max(max.Z, v1z); max.Z = Math.Max(max.Z, v2z); max.Z = Math.Max(max.Z, v3z);
            }
        }
    }


    public class ViewerModelPrefab : ViewerModelBase
    {
        public ViewerModelPrefab(
            Transform3DGroup transform,
            Geometry3D model,
            Material material,
            object connectedObject,
            IGroupSpace groupSpace,
            string postEffects,
            SharpDX.Direct3D11.CullMode cullMode,
            bool flipNormals,
            int depthBias
            )
        {
            Transform = transform;
            Geometry3D = model;
            Material = material;
            ConnectedObject = connectedObject;
            GroupSpace = groupSpace;
            PostEffects = postEffects;
            CullMode = cullMode;
            FlipNormals = flipNormals;
            DepthBias = depthBias;
        }

        public Transform3DGroup Transform { get; }
        public Geometry3D Geometry3D { get; }
        public Material Material { get; }
        public IGroupSpace GroupSpace { get; }
        public string PostEffects { get; }
        public SharpDX.Direct3D11.CullMode CullMode { get; }
        public bool FlipNormals { get; }
        public int DepthBias { get; }

        /// <summary>
        /// Assumes the geometry is a MeshGeometry3D; any other Geometry3D makes the cast throw. The
        /// prefab transform is applied first, then the coordinate system, then the Z scale.
        /// </summary>
        public override void CalculateExtents(double scaleZ, ref Point3D min, ref Point3D max)
        {
            foreach (var p in ((MeshGeometry3D)Geometry3D).Positions.Select(p => Transform.Transform(p.ToPoint3D())))
            {
                double x = p.X;
                double y = p.Y;
                double z = p.Z;
                CoordSys?.TransformOut(ref x, ref y, ref z);
                z *= scaleZ;
                min.X = Math.Min(min.X, x);
                max.X = Math.Max(max.X, x);
                min.Y = Math.Min(min.Y, y);
                max.Y = Math.Max(max.Y, y);
                min.Z = Math.Min(min.Z, z);
                max.Z = Math.Max(max.Z, z);
            }
        }
    }

    public class ViewerModelEdgeCollection3D : ViewerModelBase
    {
        public ViewerModelEdgeCollection3D(
            IReadOnlyList<(Point3D begin,Point3D end)> edges,
            Color color, double thickness,
            object connectedObject,
            IGroupSpace groupSpace,
            DashStyle dashStyle,
            ArrowTips arrowTip,
            double arrowSize,
            bool fixedSize,
            bool xRay, bool basePlateRelevant)
        {
            Edges = edges;
            Color = color;
            Thickness = thickness;
            ConnectedObject = connectedObject;
            GroupSpace = groupSpace;
            DashStyle = dashStyle;
            ArrowTip = arrowTip;
            ArrowSize = arrowSize;
            FixedSize = fixedSize;
            XRay = xRay;
            BasePlateRelevant = basePlateRelevant;
        }

        public IReadOnlyList<(Point3D begin, Point3D end)> Edges { get; }
        public Color Color { get; }
        public double Thickness { get; }

        public IGroupSpace GroupSpace { get; }

        public DashStyle DashStyle { get; }
        public ArrowTips ArrowTip { get; }
        public double ArrowSize { get; }
        public bool FixedSize { get; }
        public bool XRay { get; }
        public bool BasePlateRelevant { get; }

        /// <summary>
        /// Neither CoordSys nor Thickness is applied here; only Z is scaled.
        /// </summary>
        public override void CalculateExtents(double scaleZ, ref Point3D min, ref Point3D max)
        {
            foreach (var e in Edges)
            {
                min.X = Math.Min(min.X, e.begin.X);
                min.X = Math.Min(min.X, e.end.X);
                max.X = Math.Max(max.X, e.begin.X);
                max.X = Math.Max(max.X, e.end.X);
                min.Y = Math.Min(min.Y, e.begin.Y);
                min.Y = Math.Min(min.Y, e.end.Y);
                max.Y = Math.Max(max.Y, e.begin.Y);
                max.Y = Math.Max(max.Y, e.end.Y);
                min.Z = Math.Min(min.Z, e.begin.Z * scaleZ);
                min.Z = Math.Min(min.Z, e.end.Z * scaleZ);
                max.Z = Math.Max(max.Z, e.begin.Z * scaleZ);
                max.Z = Math.Max(max.Z, e.end.Z * scaleZ);
            }
        }
    }

    public sealed class ViewerModelPointCollection3D : ViewerModelBase
    {
        public ViewerModelPointCollection3D(IReadOnlyList<Point3D> points, float radius, Color color, object connectedObject, IGroupSpace groupSpace, bool basePlateRelevant)
        {
            ConnectedObject = connectedObject;
            Points = points;
            Radius = radius;
            Color = color;
            GroupSpace = groupSpace;
            BasePlateRelevant = basePlateRelevant;
        }

        public IReadOnlyList<Point3D> Points { get; }
        public double Radius { get; }
        public Color Color { get; }
        public IGroupSpace GroupSpace { get; }
        public bool BasePlateRelevant { get; }

        /// <summary>
        /// Grows the box by Radius on every axis. Radius is added after Z is scaled, so the sphere
        /// size is not scaled: Z 5 with scaleZ 2 and radius 1 gives 9 to 11.
        /// </summary>
        public override void CalculateExtents(double scaleZ, ref Point3D min, ref Point3D max)
        {
            foreach (var p in Points)
            {
                min.X = Math.Min(min.X, p.X - Radius);
                min.Y = Math.Min(min.Y, p.Y - Radius);
                min.Z = Math.Min(min.Z, p.Z * scaleZ - Radius);
                max.X = Math.Max(max.X, p.X + Radius);
                max.Y = Math.Max(max.Y, p.Y + Radius);
                max.Z = Math.Max(max.Z, p.Z * scaleZ + Radius);
            }
        }
    }

    /// <summary>
    /// Builds the post-effect text for a model. Each effect kind may be added once; a second call
    /// of either overload for the same kind throws InvalidOperationException.
    /// </summary>
    public sealed class EffectBuilder
    {
        private readonly List<string> _effects;
        private bool _hasGlow;
        private bool _hasBorder;
        private bool _hasXRay;
        private bool _hasBloom;

        public EffectBuilder()
        {
            _effects = new List<string>();
            _hasGlow = false;
            _hasBorder = false;
            _hasXRay = false;
            _hasBloom = false;
        }

        public EffectBuilder AddGlow()
        {
            if (_hasGlow) throw new InvalidOperationException();
            _effects.Add("PP[glow: 1.5, 0, 0.1; blur:1.5, 2.0]");
            _hasGlow = true;
            return this;
        }

        public EffectBuilder AddBorder()
        {
            if (_hasBorder) throw new InvalidOperationException();
            _effects.Add("PP[border: 3.5]");
            _hasBorder = true;
            return this;
        }

        public EffectBuilder AddXRayGrid()
        {
            if (_hasXRay) throw new InvalidOperationException();
            _effects.Add("PP[xray: 0.8, grid, 0.6, 3.0]");
            _hasXRay = true;
            return this;
        }

        /// <summary>
        /// The colour goes first and is separated from the numbers by a semicolon inside the
        /// brackets.
        /// </summary>
        public EffectBuilder AddGlow(System.Windows.Media.Color col)
        {

            if (_hasGlow) throw new InvalidOperationException();
            _effects.Add("PP[glow: " + col.ToHexString() + "; 1.5, 0, 0.1; blur:1.5, 2.0]");
            _hasGlow = true;
            return this;
        }

        public EffectBuilder AddBorder(System.Windows.Media.Color col)
        {
            if (_hasBorder) throw new InvalidOperationException();
            _effects.Add("PP[border: " + col.ToHexString() + "; 3.5]");
            _hasBorder = true;
            return this;
        }

        public EffectBuilder AddXRayGrid(System.Windows.Media.Color col)
        {
            if (_hasXRay) throw new InvalidOperationException();
            _effects.Add("PP[xray: 0.8, grid, " + col.ToHexString() + "; 3.0]");
            _hasXRay = true;
            return this;
        }

        /// <summary>
        /// Effects are joined by semicolons in the order they were added; with no effects the
        /// result is an empty string.
        /// </summary>
        public string Build()
        {
            return string.Join(";", _effects);
        }
    }
}
