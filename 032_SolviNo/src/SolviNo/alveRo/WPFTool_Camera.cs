using System;
using System.Windows.Media.Media3D;
namespace solvino.alveRo
{
    /// <summary>
    /// Cameras define how the world is displayed. They contain both
    /// position/direction information (the ViewMatrix) as well as
    /// information about how coordinates map onto the screen (the ProjectionMatrix).
    /// </summary>
    public static class WPFTool_Camera
    {
        #region Projection

        /// <summary>
        /// Gets the projection matrix.
        /// </summary>
        /// <param name="camera">The camera.</param>
        /// <param name="aspectRatio">The aspect ratio.</param>
        /// <returns></returns>
        private static Matrix3D GetProjectionMatrix(OrthographicCamera camera, double aspectRatio)
        {
            // determine x, y scale
            double xScale = camera.Width;
            // Height of the view volume follows from its width, so a wider viewport shows less
            // vertically. Width 10 at aspect 2 gives a height of 5.
            double yScale = xScale / aspectRatio;

            double fn = camera.NearPlaneDistance;
            double ff = camera.FarPlaneDistance;

            // The factor is negative because near is smaller than far. With near 1 and far 11 it
            // is -0.1, and the offset is then -0.1.
            double zScale = 1 / (fn - ff);
            double zOffset = fn * zScale;

            // The scale terms are 2/width and 2/height because the full width and height map onto
            // the range -1..1.
            return new Matrix3D(
                2 / xScale, 0, 0, 0,
                0, 2 / yScale, 0, 0,
                0, 0, zScale, 0,
                0, 0, zOffset, 1);
        }

        /// <summary>
        /// Gets the projection matrix.
        /// </summary>
        /// <param name="camera">The camera.</param>
        /// <param name="aspectRatio">The aspect ratio.</param>
        /// <returns></returns>
        private static Matrix3D GetProjectionMatrix(PerspectiveCamera camera, double aspectRatio)
        {
            // Convert the vertical field of view from degrees to radians.
            double fovy = camera.FieldOfView / 180 * Math.PI;

            double fn = camera.NearPlaneDistance;
            double ff = camera.FarPlaneDistance;

            // build projection matrix (see http://msdn.microsoft.com/en-us/library/windows/desktop/bb205349(v=vs.85).aspx)
            double yScale = 1 / Math.Tan(fovy / 2);

            // This is stored as xScale but placed in the second diagonal slot, while yScale goes
            // in the first. The two slot positions have to stay together if either is changed.
            double xScale = aspectRatio * yScale;

            // An infinite far plane would make ff/(fn-ff) infinity over infinity, so the limit -1
            // is used instead. For a finite far plane, near 1 and far 101 give about -1.0101.
            double zScale = ff == double.PositiveInfinity ? -1 : ff / (fn - ff);
            double zOffset = fn * zScale;

            // The -1 in the fourth column copies the negated view-space z into w, which produces
            // the perspective divide.
            return new Matrix3D(
                yScale, 0, 0, 0,
                0, xScale, 0, 0,
                0, 0, zScale, -1,
                0, 0, zOffset, 0);
        }

        /// <summary>
        /// Gets the view matrix.
        /// </summary>
        /// <param name="camera">The camera.</param>
        /// <returns></returns>
        public static Matrix3D GetViewMatrix(OrthographicCamera camera)
        {
            // These values are copied into locals because CreateViewMatrix takes them by ref and
            // needs variables, not properties.
            var position = camera.Position;
            var lookDirection = camera.LookDirection;
            var upDirection = camera.UpDirection;

            return CreateViewMatrix(camera.Transform, ref position, ref lookDirection, ref upDirection);
        }

        /// <summary>
        /// Creates the view matrix.
        /// </summary>
        /// <param name="transform">The transformation matrix.</param>
        /// <param name="position">The position.</param>
        /// <param name="lookDirection">The look direction.</param>
        /// <param name="upDirection">Up direction.</param>
        /// <returns>The view matrix.</returns>
        private static Matrix3D CreateViewMatrix(Transform3D transform, ref Point3D position, ref Vector3D lookDirection, ref Vector3D upDirection)
        {
            // z-axis = reverse look direction
            var zAxis = -lookDirection;
            // The look direction may have any length, so it is normalised here. A zero look
            // direction has no direction to normalise.
            zAxis.Normalize();

            // x-axis = e_up cross z-axis
            var xAxis = Vector3D.CrossProduct(upDirection, zAxis);
            // If the up direction is parallel to the look direction, this cross product is zero
            // and the x axis is undefined.
            xAxis.Normalize();

            // y-axis = z-axis cross x-axis
            var yAxis = Vector3D.CrossProduct(zAxis, xAxis);

            // M =
            // [ 1 0 0 0]
            // [ 0 1 0 0]
            // [ 0 0 1 0]
            // [-EyePosition 1]

            // M =
            // [xaxis.x yaxis.x zaxis.x 0]
            // [xaxis.y yaxis.y zaxis.y 0]
            // [xaxis.z yaxis.z zaxis.z 0]
            // [-(xaxis . eyePosition) -(yaxis . eyePosition) -(zaxis . eyePosition) 1]
            var vecPosition = (Vector3D)position;
            // These terms move the eye to the origin in the rotated frame. They are the dot
            // products of each axis with the eye position, negated.
            var ex = -Vector3D.DotProduct(xAxis, vecPosition);
            var ey = -Vector3D.DotProduct(yAxis, vecPosition);
            var ez = -Vector3D.DotProduct(zAxis, vecPosition);

            var viewMatrix = new Matrix3D(
               xAxis.X, yAxis.X, zAxis.X, 0,
               xAxis.Y, yAxis.Y, zAxis.Y, 0,
               xAxis.Z, yAxis.Z, zAxis.Z, 0,
               ex, ey, ez, 1);

            // The camera transform is prepended to the view matrix once the view matrix is
            // complete.
            PrependInverseTransform(transform, ref viewMatrix);

            return viewMatrix;
        }

        /// <summary>
        /// Prepends the transformation matrix of the transform to the view matrix.
        /// </summary>
        /// <param name="transform">The transform.</param>
        /// <param name="viewMatrix">The view matrix.</param>
        private static void PrependInverseTransform(Transform3D transform, ref Matrix3D viewMatrix)
        {
            if (transform != null)
            {
                // Prepending the identity would change nothing, so that case skips the matrix
                // product.
                if (transform != Transform3D.Identity)
                {
                    PrependInverseTransform(transform.Value, ref viewMatrix);
                }
            }
        }

        /// <summary>
        /// Prepends the specified matrix to the view matrix.
        /// </summary>
        /// <param name="matrix">The matrix.</param>
        /// <param name="viewMatrix">The view matrix.</param>
        private static void PrependInverseTransform(Matrix3D matrix, ref Matrix3D viewMatrix)
        {
            if (matrix.HasInverse)
            {
                matrix.Invert();
                viewMatrix.Prepend(matrix);
            }
        }

        /// <summary>
        /// Gets the projection matrix.
        /// </summary>
        /// <param name="camera">The camera.</param>
        /// <param name="aspectRatio">The aspect ratio.</param>
        /// <returns></returns>
        /// <exception cref="System.ArgumentNullException">camera</exception>
        /// <exception cref="System.ArgumentException">Unsupported camera type</exception>
        public static Matrix3D GetProjectionMatrix(Camera camera, double aspectRatio)
        {
            if (camera == null)
                throw new ArgumentNullException("camera");

            // Perspective and orthographic cameras have their matrix built here. A MatrixCamera
            // supplies its own, and any other camera type throws.
            var perspectiveCamera = camera as PerspectiveCamera;
            if (perspectiveCamera != null)
            {
                return GetProjectionMatrix(perspectiveCamera, aspectRatio);
            }

            var orthographicCamera = camera as OrthographicCamera;
            if (orthographicCamera != null)
            {
                return GetProjectionMatrix(orthographicCamera, aspectRatio);
            }

            var matrixCamera = camera as MatrixCamera;
            if (matrixCamera != null)
            {
                return matrixCamera.ProjectionMatrix;
            }

            throw new ArgumentException(string.Format("Unsupported camera type: {0}", camera.GetType().FullName), "camera");
        }

        #endregion
    }
}
