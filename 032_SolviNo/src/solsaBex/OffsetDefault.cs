/*
 * Export offset that moves coordinates so that a rounded-down version of the original origin
 * becomes zero. With normalization switched off, the exact original origin is used.
 */
using valtenia.VectorGeometry;
using System.ComponentModel;
using solvino.lorlaZa;

namespace solsaBex
{
    public sealed class OffsetDefault : ICpixmlExportOffset
    {
        private const int NORMALIZATION_FACTOR = 10000;

        public OffsetDefault()
        {
            NormalizeOrigin = true;
        }

        [Browsable(false)]
        public OffsetTypes OffsetType => OffsetTypes.Default;

        [DisplayName("Ursprung normalisieren")]
        public bool NormalizeOrigin { get; set; }

        public IProjectTransform GetTransform(Point originalOrigin)
        {
            // Each coordinate is truncated to int, then integer-divided and multiplied by 10000.
            // For example X 123456.7 becomes 123456, then 12, then 120000. Because of the
            // truncation toward zero, -15000 becomes -10000.
            var newOrigin = NormalizeOrigin
                ? new Point(
                        (int)originalOrigin.X / NORMALIZATION_FACTOR * NORMALIZATION_FACTOR,
                        (int)originalOrigin.Y / NORMALIZATION_FACTOR * NORMALIZATION_FACTOR,
                        (int)originalOrigin.Z / NORMALIZATION_FACTOR * NORMALIZATION_FACTOR
                    )
                : originalOrigin.DeepCopy();
            // Translating by the negated new origin maps that origin to zero. Points keep the
            // remainder, so X 123456.7 becomes 3456.7.
            return new ProjectTransform(newOrigin,
                Transforms3D.Translate(-newOrigin)
            );
        }

        public override string ToString()
        {
            return "Automatische Auswahl des Nullpunkts";
        }
    }
}
