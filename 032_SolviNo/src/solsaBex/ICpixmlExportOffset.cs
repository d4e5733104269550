/*
 * Builds an IProjectTransform from the original origin point, according to its own OffsetType.
 */
namespace solsaBex
{
    public interface ICpixmlExportOffset
    {
        OffsetTypes OffsetType { get; }

        IProjectTransform GetTransform(valtenia.VectorGeometry.Point originalOrigin);
    }
}
