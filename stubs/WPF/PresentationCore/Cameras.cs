// Stand-in for WPF's PresentationCore (the WPF renderer) under Mono: types keep values, nothing is drawn.
// Cameras: they keep their position, directions, planes and matrices (WPF's defaults).
namespace System.Windows.Media.Media3D
{
    public abstract class Camera : Animation.Animatable
    {
        public Transform3D Transform { get; set; } = Transform3D.Identity;
    }

    public abstract class ProjectionCamera : Camera
    {
        public Point3D Position { get; set; }

        public Vector3D LookDirection { get; set; } = new Vector3D(0, 0, -1);

        public Vector3D UpDirection { get; set; } = new Vector3D(0, 1, 0);

        public double NearPlaneDistance { get; set; } = 0.125;

        public double FarPlaneDistance { get; set; } = double.PositiveInfinity;
    }

    public sealed class PerspectiveCamera : ProjectionCamera
    {
        public double FieldOfView { get; set; } = 45;

        protected override Freezable CreateInstanceCore() => new PerspectiveCamera();
    }

    public sealed class OrthographicCamera : ProjectionCamera
    {
        public double Width { get; set; } = 2;

        protected override Freezable CreateInstanceCore() => new OrthographicCamera();
    }

    public sealed class MatrixCamera : Camera
    {
        public Matrix3D ProjectionMatrix { get; set; }

        protected override Freezable CreateInstanceCore() => new MatrixCamera();
    }
}
