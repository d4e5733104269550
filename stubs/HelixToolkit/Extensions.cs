// Stand-in for HelixToolkit.Wpf.SharpDX: the extension members it adds to SharpDX's BoundingBox (which
// SharpDX.Mathematics 4.0.1 lacks), to WPF's Transform3D, and the viewport's projection of a point to the screen.
using System;
using System.Windows.Media.Media3D;
using global::SharpDX;

namespace HelixToolkit.Wpf.SharpDX
{
    public static class BoundingBoxExtensions
    {
        extension(BoundingBox box)
        {
            public float Width => box.Maximum.X - box.Minimum.X;

            public float Height => box.Maximum.Y - box.Minimum.Y;

            public Vector3 Size => box.Maximum - box.Minimum;

            public Vector3 Center => (box.Minimum + box.Maximum) * 0.5f;

            /// <summary>
            /// The axis-aligned box that encloses the eight transformed corners.
            /// </summary>
            public BoundingBox Transform(Matrix matrix)
            {
                Vector3[] corners = box.GetCorners();
                for (int i = 0; i < corners.Length; i++)
                    corners[i] = Vector3.TransformCoordinate(corners[i], matrix);
                return BoundingBox.FromPoints(corners);
            }
        }
    }

    public static class Transform3DExtensions
    {
        /// <summary>
        /// WPF's matrix as a SharpDX matrix; both use row vectors, with the translation in the fourth row.
        /// </summary>
        public static Matrix ToMatrix(this Transform3D transform)
        {
            Matrix3D m = transform.Value;
            return new Matrix(
                (float)m.M11, (float)m.M12, (float)m.M13, (float)m.M14,
                (float)m.M21, (float)m.M22, (float)m.M23, (float)m.M24,
                (float)m.M31, (float)m.M32, (float)m.M33, (float)m.M34,
                (float)m.OffsetX, (float)m.OffsetY, (float)m.OffsetZ, (float)m.M44);
        }

        /// <summary>
        /// A group that applies the transform first and then the appended one.
        /// </summary>
        public static Transform3D AppendTransform(this Transform3D transform, Transform3D appended)
        {
            var group = new Transform3DGroup();
            group.Children.Add(transform);
            group.Children.Add(appended);
            return group;
        }
    }

    public static class ViewportExtensions
    {
        /// <summary>
        /// The screen position (in device-independent pixels from the top left) of a point, seen through the
        /// viewport's camera.
        /// </summary>
        public static Vector2 Project(this Viewport3DX viewport, Point3D point)
        {
            Camera camera = viewport.Camera ?? new PerspectiveCamera();
            float width = (float)viewport.ActualWidth, height = (float)viewport.ActualHeight;
            float aspect = width > 0 && height > 0 ? width / height : 1f;

            var eye = new Vector3((float)camera.Position.X, (float)camera.Position.Y, (float)camera.Position.Z);
            var look = new Vector3((float)camera.LookDirection.X, (float)camera.LookDirection.Y, (float)camera.LookDirection.Z);
            var up = new Vector3((float)camera.UpDirection.X, (float)camera.UpDirection.Y, (float)camera.UpDirection.Z);
            Matrix view = Matrix.LookAtRH(eye, eye + look, up);

            float near = 0.001f, far = 1e6f;
            if (camera is ProjectionCamera projectionCamera)
            {
                near = (float)projectionCamera.NearPlaneDistance;
                far = (float)projectionCamera.FarPlaneDistance;
            }
            Matrix projection = camera is OrthographicCamera orthographic
                ? Matrix.OrthoRH((float)orthographic.Width, (float)orthographic.Width / aspect, near, far)
                : Matrix.PerspectiveFovRH((float)((camera as PerspectiveCamera)?.FieldOfView ?? 45) * (float)Math.PI / 180f, aspect, near, far);

            Vector3 ndc = Vector3.TransformCoordinate(point.ToVector3(), view * projection);
            return new Vector2((ndc.X + 1f) * 0.5f * width, (1f - ndc.Y) * 0.5f * height);
        }
    }
}
