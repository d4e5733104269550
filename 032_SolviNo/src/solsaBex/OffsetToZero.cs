/*
 * Export offset whose transform moves the original origin exactly onto zero.
 */
using valtenia.VectorGeometry;
using System.ComponentModel;
using solvino.lorlaZa;

namespace solsaBex
{
    public sealed class OffsetToZero : ICpixmlExportOffset
    {
        public OffsetToZero()
        {
        }

        [Browsable(false)]
        public OffsetTypes OffsetType => OffsetTypes.ToZero;

        public IProjectTransform GetTransform(Point originalOrigin)
        {
            // The reported origin is zero, while the translation subtracts the full original
            // origin from every point.
            return new ProjectTransform(
                Point.Zero,
                Transforms3D.Translate(-originalOrigin)
            );
        }

        public override string ToString()
        {
            return "Zurück zum Ursprung";
        }
    }
}
