/*
 * Module-wide settings. Fixed default dimensions are declared const and are baked into callers at
 * compile time, while draw and misc values are mutable statics that code can change at run time.
 */
using static galnono.CoordinateSystemTool;
using caltaBex;

namespace evneVio
{
    public static class HB_Options
    {
        #region public const

        #region core
        public const string _ModuleName = "easyRB";
        public const bool _DebugMode = false;
        public const bool _TransformMode = true;
        #endregion

        #region baugrube
        public const double _BaugrubeNeigungAuftragsbereich = 1.5;
        public const double _BaugrubeArbeitsraum = 0.6;
        public const double _BaugrubeStandardneigung = 60.0;
        #endregion

        #region bauElemente
        public const double _FensterHoehe = 1.0;
        public const double _FensterBruestungshoehe = 1.0;

        public const double _SturzHoehe = 0.115;
        public const double _SturzAuflagerBreite = 0.25;

        public const double _SockelputzHoehe = 0.50;

        public const double _StuetzeBreite = 0.50;
        public const double _StuetzeLaenge = 0.50;
        public const double _StuetzeDurchmesser = 0.50;

        public const double _DachUeberstand = 0.5;
        public const double _DachDicke = 0.2;

        public const double _BodenplatteUeberstand = 0.15;

        public const double _DeckenplatteUeberstand = 0.0;

        public const double _UnterzugHeight = 0.25;

        public const double _FundamentHeight = 0.8;
        public const double _WallPlaneCutHeight = 1.5;
        #endregion

        #region draw
        /// <summary>
        /// Static initializer: evaluated once, when HB_Options is first used, from the current
        /// master project's path, HB_Constants.HBPath, and the project file name plus ".hb". The
        /// project instance must exist at that moment, and later project changes do not update this
        /// value unless it is assigned again.
        /// </summary>
        public static string _HBPath = projectManagermentInterface._Instance.CurrentMasterProject.ProjectPath + HB_Constants.HBPath + projectManagermentInterface._Instance.CurrentMasterProject.ProjectFileNameWithoutExtension + ".hb";
        public static double _LineWidth = 0.001;
        /// <summary>
        /// In CallDraggingMovePassPoint, half this size rounded down sets the marker line width;
        /// for example, 7 gives 3.
        /// </summary>
        public static double _PassPointSize = 7.0;
        public static double _PassPointLineSize = 2.0;
        #endregion

        #region misc
        public static int _UndoAmount = 10;
        public static bool _KeepDrawingRegion = true;
        #endregion

        /// <summary>
        /// In the _Norm door snapping of CallDraggingPickAussparung, only column 0 of each row is
        /// read, as a candidate width.
        /// </summary>
        public static double[,] _TuerWerteTabelle = new double[,] { { 0.635, 2.005 }, { 0.76, 2.005 }, { 0.885, 2.005 }, { 1.010, 2.005 } };
        #endregion
    }
}
