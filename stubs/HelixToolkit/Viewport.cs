// Stand-in for HelixToolkit.Wpf.SharpDX: the viewport. It derives from WPF's ItemsControl (the callers add
// elements to Items and put it into WPF layouts) and keeps camera and settings; it renders nothing.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Media.Media3D;
using HelixToolkit.Wpf.SharpDX.Model.Scene;

namespace HelixToolkit.Wpf.SharpDX
{
    public enum MSAALevel
    {
        Disable,
        Maximum,
        Two,
        Four,
        Eight,
    }

    public enum FXAALevel
    {
        None,
        Low,
        Medium,
        High,
        Ultra,
    }

    public interface IEffectsManager
    {
    }

    public class EffectsManager : IEffectsManager, IDisposable
    {
        public void Dispose()
        {
        }
    }

    public class DefaultEffectsManager : EffectsManager
    {
    }

    public interface IViewport3DX
    {
        Camera Camera { get; }
        IEnumerable<SceneNode> Renderables { get; }
    }

    /// <summary>
    /// The viewport's elements.
    /// </summary>
    public class ObservableElement3DCollection : System.Collections.ObjectModel.ObservableCollection<Element3D>
    {
    }

    public class Viewport3DX : ItemsControl, IViewport3DX
    {
        /// <summary>
        /// The elements shown; they stand in place of the ItemsControl's items.
        /// </summary>
        public new ObservableElement3DCollection Items { get; } = new ObservableElement3DCollection();

        public Camera Camera { get; set; }

        public IEffectsManager EffectsManager { get; set; }

        public CameraMode CameraMode { get; set; }

        public MSAALevel MSAA { get; set; }

        public bool RotateAroundMouseDownPoint { get; set; }

        public bool ZoomAroundMouseDownPoint { get; set; }

        /// <summary>
        /// The scene nodes of the elements in Items.
        /// </summary>
        public IEnumerable<SceneNode> Renderables => Items.OfType<Element3D>().Select(e => e.SceneNode);

        public event System.Windows.RoutedEventHandler CameraChanged;

        public void InvalidateRender()
        {
        }

        public void InvalidateSceneGraph()
        {
        }

        public void ForceUpdateTransformsAndBounds()
        {
        }

        /// <summary>
        /// Nothing is rendered here, so no element is hit.
        /// </summary>
        public IList<HitTestResult> FindHits(global::SharpDX.Vector2 position)
        {
            return new List<HitTestResult>();
        }

        /// <summary>
        /// The ray from the camera along its look direction.
        /// </summary>
        public global::SharpDX.Ray UnProject(System.Windows.Point position)
        {
            Camera camera = Camera ?? new PerspectiveCamera();
            Vector3D direction = camera.LookDirection;
            direction.Normalize();
            return new global::SharpDX.Ray(
                new global::SharpDX.Vector3((float)camera.Position.X, (float)camera.Position.Y, (float)camera.Position.Z),
                new global::SharpDX.Vector3((float)direction.X, (float)direction.Y, (float)direction.Z));
        }

        public void SetView(Point3D newPosition, Vector3D newDirection, Vector3D newUpDirection, double animationTime)
        {
            if (Camera == null)
                Camera = new PerspectiveCamera();
            Camera.Position = newPosition;
            Camera.LookDirection = newDirection;
            Camera.UpDirection = newUpDirection;
            CameraChanged?.Invoke(this, new System.Windows.RoutedEventArgs());
        }

        /// <summary>
        /// Moves the camera back along its look direction until the box fits in view.
        /// </summary>
        public void ZoomExtents(Rect3D bounds, double animationTime = 0)
        {
            if (bounds.IsEmpty)
                return;
            Camera camera = Camera ?? (Camera = new PerspectiveCamera());
            var center = new Point3D(bounds.X + bounds.SizeX / 2, bounds.Y + bounds.SizeY / 2, bounds.Z + bounds.SizeZ / 2);
            double radius = new Vector3D(bounds.SizeX, bounds.SizeY, bounds.SizeZ).Length / 2;
            double fov = camera is PerspectiveCamera perspective ? perspective.FieldOfView : 45;
            double distance = radius / Math.Sin(fov * Math.PI / 360);
            Vector3D direction = camera.LookDirection;
            direction.Normalize();
            SetView(center - direction * distance, direction * distance, camera.UpDirection, animationTime);
        }

        /// <summary>
        /// Fits the bounds of all elements into view.
        /// </summary>
        public void ZoomExtents(double animationTime = 0)
        {
            global::SharpDX.BoundingBox? merged = null;
            foreach (SceneNode node in Renderables)
            {
                global::SharpDX.BoundingBox b = node.BoundsWithTransform;
                if (b.Minimum == b.Maximum)
                    continue;
                merged = merged.HasValue ? global::SharpDX.BoundingBox.Merge(merged.Value, b) : b;
            }
            if (merged.HasValue)
            {
                global::SharpDX.Vector3 size = merged.Value.Maximum - merged.Value.Minimum;
                ZoomExtents(new Rect3D(merged.Value.Minimum.X, merged.Value.Minimum.Y, merged.Value.Minimum.Z, size.X, size.Y, size.Z), animationTime);
            }
        }

        /// <summary>
        /// Moves the camera toward (positive force) or away from the zoom centre, by that share of the distance.
        /// </summary>
        public void AddZoomForce(double force, Point3D? zoomAround = null)
        {
            Camera camera = Camera;
            if (camera == null)
                return;
            Point3D target = zoomAround ?? camera.Position + camera.LookDirection;
            Vector3D toCamera = camera.Position - target;
            Point3D position = target + toCamera * (1 - force);
            SetView(position, camera.LookDirection * (1 - force), camera.UpDirection, 0);
        }
    }
}
