/*
 * Project contract for adding lines and named points and for a global point-cloud offset, which
 * the Try method returns through out parameters.
 */
using solsaBex;
using GeometrieManager;
using torvaRel;
using zalroRia;

namespace renreTra.DataStructures
{
    public interface ICloudProject
    {
        void AddLine(ICloudLine line);
        void AddPointNamed(ICloudPointNamed point);
        bool TryGetGlobalPointcloudOffset(out double xoffset, out double yoffset, out double zoffset);
        void SetGlobalPointcloudOffset(double xoffset, double yoffset, double zoffset);
    }
}
