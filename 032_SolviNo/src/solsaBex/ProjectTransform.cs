/*
 * Wraps a WPF Transform3D together with an origin point. Points and vectors are converted to the
 * Media3D types, transformed, and converted back.
 */
using System.Windows.Media.Media3D;
using valtenia.VectorGeometry;
using solvino.drareTra;
using solvino.lorlaZa;

namespace solsaBex
{
    public sealed class ProjectTransform : IProjectTransform
    {
        private readonly Transform3D _transform;
        private readonly Point _origin;

        public ProjectTransform(Point origin, Transform3D transform)
        {
            // The origin goes through DeepCopy here and again in the Origin getter, so the stored
            // point and the caller's point are different objects.
            _origin = origin.DeepCopy();
            _transform = transform;
        }

        public Point Origin => _origin.DeepCopy();

        public Point TransformPoint(Point worldCoordinates)
        {
            // The point is converted to a Media3D point, transformed with the stored Transform3D,
            // and converted back to the library's Point type.
            var transformPoint = _transform.Transform(worldCoordinates.ToMediaPoint());
            return transformPoint.ToValtenia();
        }

        public Vector3d TransformVector(Vector3d worldCoordinateVector)
        {
            var transformVector = _transform.Transform(worldCoordinateVector.ToMediaVector());
            return transformVector.ToValteniaVector();
        }

        public Transform3D GetTransform()
        {
            // The result is a Clone of the stored transform, so a caller can modify it without
            // touching this instance.
            return _transform.Clone();
        }
    }
}
