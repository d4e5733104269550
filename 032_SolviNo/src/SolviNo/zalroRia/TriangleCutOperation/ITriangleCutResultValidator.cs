/*
 * Collects cut result volumes and the original points, then checks them in Validate, which returns
 * nothing.
 */
using valtenia.VectorGeometry;
using zalroRia;
using System.Collections.Generic;

namespace solvino.zalroRia.TriangleCutOperation
{
    public interface ITriangleCutResultValidator
    {
        void AddResult(VolumeObject3D resultVolume);
        void AddOriginalPoints(IEnumerable<Point> points);

        void Validate();



    }
}
