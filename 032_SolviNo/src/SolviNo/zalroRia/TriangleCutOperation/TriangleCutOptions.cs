/*
 * Holds the settings for a triangle cut: which result meshes to keep (intersection, union and two
 * rests), the DGM flag, graphic debugging, result validation with an optional validator, repair
 * options and result reduction. Callers build it with either constructor and may later call
 * SwapResults, which exchanges the two rest flags and records that in Swapped.
 */
namespace solvino.zalroRia.TriangleCutOperation
{
    public class TriangleCutOptions
    {
        /// <summary>
        /// These use explicit backing fields because Swap takes its arguments by ref, which needs
        /// variables rather than properties.
        /// </summary>
        private bool _saveRest1;
        private bool _saveRest2;

        /// <summary>
        /// ShowGraphicDebug is not assigned here, so it stays false.
        /// </summary>
        public TriangleCutOptions()
        {
            this.SaveIntersection = false;
            this.SaveUnion = false;
            this.SaveRest1 = false;
            this.SaveRest2 = false;

            this.IsDGM = false;
            this.ValidateResults = false;
            this.MeshValidator = null;
            this.RepairOptions = MeshMedic.Options.Default;
            this.ReduceResults = false;
        }

        public TriangleCutOptions(bool isDgm, bool saveIntersection = true, bool saveUnion = true, bool saveRest1 = true,
                                  bool saveRest2 = true, bool showGraphicDebug = true,
                                  bool validateResults = false, ITriangleCutResultValidator validator = null,
                                  MeshMedic.Options repairOptions = null)
        {
            this.IsDGM = isDgm;
            this.SaveIntersection = saveIntersection;
            this.SaveUnion = saveUnion;
            this.SaveRest1 = saveRest1;
            this.SaveRest2 = saveRest2;

            this.ShowGraphicDebug = showGraphicDebug;
            this.ValidateResults = validateResults;
            this.MeshValidator = validator;
            // A null repairOptions falls back to MeshMedic.Options.Default, so this constructor
            // never leaves RepairOptions null.
            this.RepairOptions = repairOptions ?? MeshMedic.Options.Default;
            this.ReduceResults = false;
        }

        public bool SaveIntersection { get; set; }

        public bool SaveUnion { get; set; }

        public bool SaveRest1
        {
            get { return _saveRest1; }
            set { _saveRest1 = value; }
        }

        public bool SaveRest2
        {
            get { return _saveRest2; }
            set { _saveRest2 = value; }
        }

        public bool IsDGM { get; set; }

        public bool ShowGraphicDebug { get; set; }

        public bool ValidateResults { get; set; }

        public ITriangleCutResultValidator MeshValidator { get; set; }

        public MeshMedic.Options RepairOptions { get; set; }

        public bool ReduceResults { get; set; }

        public bool Swapped { get; private set; }

        /// <summary>
        /// Calling this twice restores both flags and resets Swapped to false; for example, Rest1
        /// true and Rest2 false become false and true, with Swapped true.
        /// </summary>
        public void SwapResults()
        {
            Swap(ref _saveRest1, ref _saveRest2);
            this.Swapped = !Swapped;
        }

        internal static void Swap<T>(ref T a, ref T b)
        {
            T temp = a;
            a = b;
            b = temp;
        }
    }
}
