/*
 * Plain mutable parameter holders for pit profiles, one for the cut side and one for the fill
 * side, where the fill side can fold its pipe-zone values into one another.
 */
namespace WeldeLin.PitProfiles
{
    public class PitCutParameter
    {
        public PitCutParameter()
        {
        }


        public double SoilExchange { get; set; }
        public double PavementThickness { get; set; }
    }

    public class PitFillParameter
    {
        public PitFillParameter()
        {
        }

        public double SoilExchange { get; set; }
        public double PipeSupportA { get; set; }
        public double PipeSupportB { get; set; }
        public double PipeSide { get; set; }
        public double PipeCover { get; set; }
        public double PavementThickness { get; set; }
        public double PipeInnerDiam { get; set; }
        public double PipeWidth { get; set; }
        public double PipeHeight { get; set; }
        public double PipeWallThicknessBottom { get; set; }



        /// <summary>
        /// Every property is a double, so the copy shares no state with the original; any new
        /// property must be added here too or copies will silently reset it to 0.
        /// </summary>
        public PitFillParameter CreateCopy()
        {
            var copy = new PitFillParameter();
            copy.SoilExchange = SoilExchange;

            copy.PipeSupportA = PipeSupportA;
            copy.PipeSupportB = PipeSupportB;
            copy.PipeSide = PipeSide;
            copy.PipeCover = PipeCover;

            copy.PavementThickness = PavementThickness;
            copy.PipeInnerDiam = PipeInnerDiam;
            copy.PipeWidth = PipeWidth;
            copy.PipeHeight =PipeHeight;
            copy.PipeWallThicknessBottom = PipeWallThicknessBottom;

            return copy;
        }

        /// <summary>
        /// Merge methods change this instance in place, so call them on a CreateCopy result to keep
        /// the original values; for example, A=0.10 and B=0.15 become A=0.25 and B=0.
        /// </summary>
        public void MergeSupport()
        {
            PipeSupportA += PipeSupportB;
            PipeSupportB = 0;
        }

        public void MergeCover()
        {
            PipeCover += PipeSide;
            PipeSide = 0;
        }

        /// <summary>
        /// Support is merged before cover, but the two steps touch disjoint properties, so the
        /// order does not change the result.
        /// </summary>
        public void MergeCoverSupport()
        {
            MergeSupport();
            MergeCover();
        }

        /// <summary>
        /// Collects all four zone values into PipeCover; for example, cover 0.30, side 0.30, A 0.10
        /// and B 0.15 give cover 0.85 and zero for the rest.
        /// </summary>
        public void MergeZone()
        {
            PipeCover += PipeSide + PipeSupportA + PipeSupportB;
            PipeSupportA = 0;
            PipeSupportB = 0;
            PipeSide = 0;
        }

        /// <summary>
        /// Unlike MergeZone, this adds nothing anywhere and simply zeroes all four zone values,
        /// leaving SoilExchange, PavementThickness and the pipe dimensions as they are.
        /// </summary>
        public void MergeAll()
        {
            PipeCover = 0;
            PipeSupportA = 0;
            PipeSupportB = 0;
            PipeSide = 0;
        }
    }
}
