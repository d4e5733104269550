// Stand-in for HelixToolkit.Wpf.SharpDX: cameras. They keep position, look direction and up direction.
using System.Windows.Media.Media3D;

namespace HelixToolkit.Wpf.SharpDX
{
    public enum CameraMode
    {
        Inspect,
        WalkAround,
        FixedPosition,
    }

    /// <summary>
    /// These cameras only hold values and work out no view or projection matrix, unlike
    /// HelixToolkit's cameras, which do.
    /// </summary>
    public abstract class Camera
    {
        public Point3D Position { get; set; } = new Point3D(0, 0, 5);

        public Vector3D LookDirection { get; set; } = new Vector3D(0, 0, -5);

        public Vector3D UpDirection { get; set; } = new Vector3D(0, 1, 0);
    }

    public abstract class ProjectionCamera : Camera
    {
        public double NearPlaneDistance { get; set; } = 0.001;

        public double FarPlaneDistance { get; set; } = 1e6;
    }

    public class PerspectiveCamera : ProjectionCamera
    {
        public double FieldOfView { get; set; } = 45;
    }

    public class OrthographicCamera : ProjectionCamera
    {
        public double Width { get; set; } = 10;
    }
}
