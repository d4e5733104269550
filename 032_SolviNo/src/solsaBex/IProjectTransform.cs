/*
 * Maps world-coordinate points and vectors relative to Origin, and also returns the mapping as a
 * WPF Transform3D.
 */
using System.Windows.Media.Media3D;
using valtenia.VectorGeometry;

namespace solsaBex
{
    public interface IProjectTransform
    {
        Point Origin { get; }

        Point TransformPoint(Point worldCoordinates);
        Vector3d TransformVector(Vector3d worldCoordinateVector);
        Transform3D GetTransform();
    }
}
