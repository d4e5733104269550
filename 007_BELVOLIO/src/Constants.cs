/*
 * Holds string constants whose values repeat their member names: each StringConst member's value
 * is its name with that prefix removed, so StringConstHeight gives "Height", and the two members
 * at the end use their whole names. As const fields, the values are copied into every place that
 * uses them when that code is compiled, so a changed value reaches only code compiled afterwards.
 */
namespace BELVOLIO
{
    /// <summary>
    /// Names of tables, columns and keys that the program's code reads through this class. No
    /// schema is part of the project; each value is the name the constant stands for, and texts
    /// that are messages stay empty.
    /// </summary>
    internal static class Constants
    {
        internal const string StringConstAscendingSortOrder = "AscendingSortOrder";
        internal const string StringConstBisectriceId = "BisectriceId";
        internal const string StringConstConCircle = "ConCircle";
        internal const string StringConstConLinesIn = "ConLinesIn";
        internal const string StringConstDoubleRising = "DoubleRising";
        internal const string StringConstEndOfQuery = "EndOfQuery";
        internal const string StringConstGradFactor = "GradFactor";
        internal const string StringConstHeight = "Height";
        internal const string StringConstHeightOrigin = "HeightOrigin";
        internal const string StringConstHorizon = "Horizon";
        /// <summary>
        /// Both Horizontal values keep the second word in lowercase, and an ordinal comparison such
        /// as == matches only this exact casing, so "HorizontalBisectrice" would not equal it.
        /// </summary>
        internal const string StringConstHorizontalbisectrice = "Horizontalbisectrice";
        internal const string StringConstHorizontalintersection = "Horizontalintersection";
        internal const string StringConstIntersect = "Intersect";
        internal const string StringConstIntersectId = "IntersectId";
        internal const string StringConstLeftDistance = "LeftDistance";
        internal const string StringConstLeftOut = "LeftOut";
        internal const string StringConstList1 = "List1";
        internal const string StringConstMirror = "Mirror";
        internal const string StringConstParalellId = "ParalellId";
        internal const string StringConstParallelRaising = "ParallelRaising";
        internal const string StringConstPoint = "Point";
        internal const string StringConstRadialneu = "Radialneu";
        /// <summary>
        /// Reference, Referencepoint and Refpoint are three distinct values, so code that checks
        /// for one of them does not match the other two.
        /// </summary>
        internal const string StringConstReference = "Reference";
        internal const string StringConstReferencepoint = "Referencepoint";
        internal const string StringConstRefpoint = "Refpoint";
        internal const string StringConstRight = "Right";
        internal const string StringConstRightDistance = "RightDistance";
        internal const string StringConstRightNeu = "RightNeu";
        internal const string StringConstSingleRising = "SingleRising";
        internal const string StringConstSingleRisingId = "SingleRisingId";
        internal const string StringConstSourceHorizonOrigin = "SourceHorizonOrigin";
        internal const string StringConstSourcehorizon = "Sourcehorizon";
        internal const string StringConstTableWhereTrackId = "TableWhereTrackId";
        internal const string StringConstTangens = "Tangens";
        internal const string StringConstTrackElementName = "TrackElementName";
        internal const string StringConstTrackIdWhereStart = "TrackIdWhereStart";
        internal const string StringConstVertical = "Vertical";
        internal const string StringConstViewDataTable = "ViewDataTable";
        internal const string StringConstViewIdentStaAscending = "ViewIdentStaAscending";
        internal const string StringConstWhereViewIdentHorN = "WhereViewIdentHorN";
        internal const string StringConstWhereViewIdentStaN = "WhereViewIdentStaN";
        /// <summary>
        /// From here on the values begin with a lowercase letter, which in ordinal order sorts
        /// after every uppercase-initial value above, matching where they stand in the list.
        /// </summary>
        internal const string StringConstnfp = "nfp";
        internal const string StringConstnson = "nson";
        internal const string StringConstpascX = "pascX";
        internal const string StringConstpascY = "pascY";
        internal const string StringConstrnWP = "rnWP";
        internal const string StringConstrnfhp = "rnfhp";
        /// <summary>
        /// These two carry no StringConst prefix, so their values equal the full member names, with
        /// fdAxisID keeping its mixed casing.
        /// </summary>
        internal const string fdAxisID = "fdAxisID";
        internal const string tableAxis = "tableAxis";
    }
}
