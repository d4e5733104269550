/*
 * Implements the solsaBex triangulation-cut interface around two source horizons set through
 * SetData. The Perform methods run FunctionToolHorizonCut on them and split them with
 * FunctionToolHorizonSeparation into four parts held in the Abtrag and Auftrag fields.
 * PerformExtendedSolution chains cut, separation, a merge of the two Deckel parts into
 * ConnectedUpperHorizon, and optionally a volume between Abtrag Topf and Deckel. SetData must
 * precede the Perform calls, and the getters return null until the step that fills them has run.
 */
using briraVik.bridaVik.FunctionHorizonCut;
using bridaVik.DataStructures;
using bridaVik.FunctionHorizonCut;
using valtenia.VectorGeometry;

namespace briraVik.bridaVik
{
    public class TriangulationCutInterface : solsaBex.InterfaceTriangulationCutInterface
    {
        private dgmHorizon SeparateHorizonAbtragTopf;
        private dgmHorizon SeparateHorizonAbtragDeckel;

        private dgmHorizon SeparateHorizonAuftragTopf;
        private dgmHorizon SeparateHorizonAuftragDeckel;

        private dgmHorizon ConnectedUpperHorizon;
        private zalroRia.VolumeObject3D ResultVolume;

        private dgmHorizon HorizonOne;
        private dgmHorizon HorizonTwo;

        /// <summary>
        /// Every construction overwrites the shared solsaBex _Instance, so the most recently
        /// created object is the one registered.
        /// </summary>
        public TriangulationCutInterface()
        {
            solsaBex.InterfaceTriangulationCutInterface._Instance = this;
        }
        public static lorlaZa.graphicDataSourceModule GI = null;

        /// <summary>
        /// This static initializer creates an instance when the type is initialised, so _Instance
        /// is set by the time any static member is used.
        /// </summary>
        private static TriangulationCutInterface LocalInstance = new TriangulationCutInterface();
        /// <summary>
        /// Also re-points _Instance to the newly returned object, through the constructor.
        /// </summary>
        public override solsaBex.isl_interface_TriangulationCutInterface CreateNewInstance()
        {
            return new TriangulationCutInterface();
        }

        /// <summary>
        /// The four separated parts stay null until one of the separation overloads has run.
        /// </summary>
        public override solsaBex.isl_interface_dgmHorizon GetSeparateHorizonAbtragTopf()
        {
            return SeparateHorizonAbtragTopf;
        }

        public override void SetSeparateHorizonAbtragTopf(solsaBex.isl_interface_dgmHorizon horizon)
        {
            SeparateHorizonAbtragTopf = (dgmHorizon)horizon;
        }

        public override solsaBex.isl_interface_dgmHorizon GetSeparateHorizonAbtragDeckel()
        {
            return SeparateHorizonAbtragDeckel;
        }

        public override void SetSeparateHorizonAbtragDeckel(solsaBex.isl_interface_dgmHorizon horizon)
        {
            SeparateHorizonAbtragDeckel = (dgmHorizon)horizon;
        }

        public override solsaBex.isl_interface_dgmHorizon GetSeparateHorizonAuftragTopf()
        {
            return SeparateHorizonAuftragTopf;
        }

        public override void SetSeparateHorizonAuftragTopf(solsaBex.isl_interface_dgmHorizon horizon)
        {
            SeparateHorizonAuftragTopf = (dgmHorizon)horizon;
        }

        public override solsaBex.isl_interface_dgmHorizon GetSeparateHorizonAuftragDeckel()
        {
            return SeparateHorizonAuftragDeckel;
        }

        public override void SetSeparateHorizonAuftragDeckel(solsaBex.isl_interface_dgmHorizon horizon)
        {
            SeparateHorizonAuftragDeckel = (dgmHorizon)horizon;
        }

        /// <summary>
        /// Null until PerformExtendedSolution has merged the two Deckel parts.
        /// </summary>
        public override solsaBex.isl_interface_dgmHorizon GetConnectedUpperHorizon()
        {
            return ConnectedUpperHorizon;
        }

        /// <summary>
        /// Null until CreateVolumeAbtrag succeeds. A failed attempt leaves the previous value in
        /// place.
        /// </summary>
        public override zalroRia.VolumeObject3D GetResultVolume()
        {
            return ResultVolume;
        }

        public override solsaBex.isl_interface_dgmHorizon GetSourceHorizonOne()
        {
            return HorizonOne;
        }

        public override solsaBex.isl_interface_dgmHorizon GetSourceHorizonTwo()
        {
            return HorizonTwo;
        }

        /// <summary>
        /// Sets only HorizonOne, so HorizonTwo keeps whatever it held before, which is null on a
        /// fresh instance.
        /// </summary>
        public void SetData(dgmHorizon dgm, bool createCopy = true)
        {
            HorizonOne = dgm.CreateCopy(false, true);
        }

        public override void SetData(solsaBex.isl_interface_dgmHorizon urgelaendedgm, solsaBex.isl_interface_dgmHorizon baugrubedgm, bool createCopy = true)
        {
            HorizonOne = ((dgmHorizon)urgelaendedgm).CreateCopy(false, true);
            HorizonTwo = ((dgmHorizon)baugrubedgm).CreateCopy(false, true);
        }

        /// <summary>
        /// The three standard variants differ only in the two flags passed to
        /// PerformCompleteCalculation: true and true here, false and true for cut-only, true and
        /// false for hull-only. Each returns true regardless of the calculation's outcome.
        /// </summary>
        public override bool PerformStandardSolution()
        {
            FunctionToolHorizonCut DM = new FunctionToolHorizonCut();
            DM.SetCalculationTolerance();
            DM.PerformCompleteCalculation(HorizonOne, HorizonTwo, true, true);
            return true;
        }

        public override bool PerformStandardSolutionCutOnly()
        {
            FunctionToolHorizonCut DM = new FunctionToolHorizonCut();
            DM.SetCalculationTolerance();
            DM.PerformCompleteCalculation(HorizonOne, HorizonTwo, false, true);
            return true;
        }

        public override bool PerformStandardSolutionHullOnly()
        {
            FunctionToolHorizonCut DM = new FunctionToolHorizonCut();
            DM.SetCalculationTolerance();
            DM.PerformCompleteCalculation(HorizonOne, HorizonTwo, true, false);
            return true;
        }

        /// <summary>
        /// The parts map as follows: ONE_TOP becomes AbtragDeckel, TWO_BOTTOM becomes AbtragTopf,
        /// ONE_BOTTOM becomes AuftragTopf, and TWO_TOP becomes AuftragDeckel.
        /// </summary>
        public override bool PerformStandardSolutionSeparation()
        {
            FunctionToolHorizonSeparation holder = new FunctionToolHorizonSeparation();
            holder.PerformSeparation(HorizonOne, HorizonTwo);
            SeparateHorizonAbtragDeckel = holder.dgmONE_TOP;
            SeparateHorizonAbtragTopf = holder.dgmTWO_BOTTOM;
            SeparateHorizonAuftragTopf = holder.dgmONE_BOTTOM;
            SeparateHorizonAuftragDeckel = holder.dgmTWO_TOP;
            return true;
        }

        /// <summary>
        /// Each flag sets single-triangle use for its own part. This overload also turns extents
        /// control off, while the parameterless overload leaves the holder's defaults.
        /// </summary>
        public override bool PerformStandardSolutionSeparation(bool onetop, bool onebottom, bool twotop, bool twobottom)
        {
            FunctionToolHorizonSeparation holder = new FunctionToolHorizonSeparation();
            holder.dgmONE_TOP_UseSingleTriangles = onetop;
            holder.dgmONE_BOTTOM_UseSingleTriangles = onebottom;
            holder.dgmTWO_TOP_UseSingleTriangles = twotop;
            holder.dgmTWO_BOTTOM_UseSingleTriangles = twobottom;
            holder.UseExtentsControl = false;

            holder.PerformSeparation(HorizonOne, HorizonTwo);
            SeparateHorizonAbtragDeckel = holder.dgmONE_TOP;
            SeparateHorizonAbtragTopf = holder.dgmTWO_BOTTOM;
            SeparateHorizonAuftragTopf = holder.dgmONE_BOTTOM;
            SeparateHorizonAuftragDeckel = holder.dgmTWO_TOP;
            return true;
        }

        public override bool PerformExtendedSolution(bool createVolume, string volName, System.Drawing.Color volColor, bool cutOnTriangles,
            bool cutOnHulls)
        {
            // Runs at most one cut variant. If both flags are false, no cut runs and separation
            // works on the horizons as SetData left them.
            if (cutOnTriangles && cutOnHulls) PerformStandardSolution();
            else
            {
            if (cutOnTriangles) PerformStandardSolutionCutOnly();
            else
            {
                if (cutOnHulls) PerformStandardSolutionHullOnly();
            }
            }

            // Only the TWO_TOP part, stored as AuftragDeckel, uses single triangles here.
            PerformStandardSolutionSeparation(false, false, true, false);

            // Merges the AuftragDeckel and AbtragDeckel parts, added in that order, into one
            // horizon stored as ConnectedUpperHorizon.
            CreateTriangulationByEdgeCopy createTriangulation = new CreateTriangulationByEdgeCopy();
            createTriangulation.AddSourceHorizon(SeparateHorizonAuftragDeckel);
            createTriangulation.AddSourceHorizon(SeparateHorizonAbtragDeckel);
            createTriangulation.Perform(true,false);
            ConnectedUpperHorizon = createTriangulation.ResultHorizon;
            // The volume's success flag is not passed on, so this method returns true even when
            // volume creation fails.
            if (createVolume) CreateVolumeAbtrag(volName, volColor);
            return true;
        }
        /// <summary>
        /// A separation must have run first, since both Abtrag triangulations are dereferenced
        /// directly. It returns false and keeps the old ResultVolume when the tool reports failure.
        /// </summary>
        public bool CreateVolumeAbtrag(string volName, System.Drawing.Color volColor)
        {
            string s = string.Empty;
            evmeTro.VolumeCreationTool toolDisplayGeneratedVolume = new evmeTro.VolumeCreationTool();
            if (toolDisplayGeneratedVolume.PerformWithTriangulations(SeparateHorizonAbtragTopf.InternalTriangulation,
                SeparateHorizonAbtragDeckel.InternalTriangulation, volName, volColor, out s))
            {
                ResultVolume = toolDisplayGeneratedVolume.ResultVolume;
                return true;
            }
            else
            {
                return false;
            }
        }

    }
}
