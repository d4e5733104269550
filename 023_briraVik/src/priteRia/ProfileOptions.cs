/*
 * Carries the parameters that one cross-section run passes to PavementProfilePoint.Calculate and
 * its construction methods; CreateCopy clones them with a different gap mode.
 */
using torvaRel;
using torviVik;
using System.Collections.Generic;

namespace priteRia
{
    public class ProfileOptions
    {
        public CommonDataLineVertex originalVertex;
        public GARVOTOR_Oberbau layerDef;
        public double pavementSlopeRAD;     // The angle of the layer line
        public double floorAngleRAD;        // The orientation in the space to the ground
        /// <summary>
        /// double.MaxValue here makes a withKink point use the straight slope construction.
        /// </summary>
        public double kinkDist;
        public double kinkLokalZ;
        public double planumSlopePercent;
        public double overhangValue;
        /// <summary>
        /// Scales only the horizontal offset in the side-slope construction; the default of 1
        /// leaves it unchanged.
        /// </summary>
        public double stretchFactor = 1;
        public bool HasKink;

        public GapTypeModes gapTyp;

        public List<PavementProfilePoint> MacroBaseLine;

        public ProfileOptions()
        {

        }

        public ProfileOptions CreateCopy(GapTypeModes gapTypExt)
        {
            // MacroBaseLine is the same list in both copies, so points added through one show in
            // the other.
            return new ProfileOptions
            {
                originalVertex = this.originalVertex,
                layerDef = this.layerDef,
                pavementSlopeRAD = this.pavementSlopeRAD,
                floorAngleRAD = this.floorAngleRAD,
                stretchFactor = this.stretchFactor,
                kinkDist = this.kinkDist,
                kinkLokalZ = this.kinkLokalZ,
                planumSlopePercent = this.planumSlopePercent,
                HasKink = this.HasKink,
                gapTyp = gapTypExt,
                MacroBaseLine = this.MacroBaseLine
            };
        }
    }
}
