/*
 * Holds the fixed texts of the REB conversion as constants: field and table names, record tags,
 * padding strings and the pieces from which filter and sort expressions are joined. The pieces
 * carry their own spaces and operators, so they can be concatenated without adding separators.
 */
namespace BELVOLIO.Allgemein
{
    /// <summary>
    /// Column and table names, filter pieces and fixed fields of the REB conversion. No schema is
    /// part of the project; a name is the one the constant stands for, a filter piece is the
    /// text its name spells.
    /// </summary>
    internal static class Allgemein
    {
        internal const string QPD_Y = "DY";
        internal const string QPX_SELECTION_DONE = "SelectionDone";
        internal const string QP_ABSTAND = "ABSTAND";
        internal const string QP_BAND = "BAND";
        internal const string QP_BKS = "BKS";
        internal const string QP_BKZ = "BKZ";
        internal const string QP_BX = "BX";
        internal const string QP_BY = "BY";
        /// <summary>
        /// Same text as QP_MINUS; either serves where a single hyphen is needed.
        /// </summary>
        internal const string QP_DASH = "-";
        internal const string QP_DX = "DX";
        internal const string QP_EMPTY_STRING = "";
        internal const string QP_FIXPUNKT = "FIXPUNKT";
        internal const string QP_ID = "ID";
        internal const string QP_LENGTH = "LENGTH";
        internal const string QP_LTRANS = "LTRANS";
        internal const string QP_MINUS = "-";
        internal const string QP_ORD = "ORD";
        internal const string QP_ORD_BY = "";
        internal const string QP_PK1 = "PK1";
        internal const string QP_PK2 = "PK2";
        internal const string QP_PK3 = "PK3";
        internal const string QP_PK4 = "PK4";
        internal const string QP_PKARCOFDEFNUM = "PKARCOFDEFNUM";
        internal const string QP_PKARCOFY = "PKARCOFY";
        internal const string QP_PKBOGENDEFNUM = "PKBOGENDEFNUM";
        internal const string QP_PKBOGENY = "PKBOGENY";
        internal const string QP_RADIUS = "RADIUS";
        internal const string QP_REB_GEO_END = "99";
        internal const string QP_ROTATION = "ROTATION";
        /// <summary>
        /// Six spaces used as fixed padding, alongside the three-space QP_TRISPACE and the tab
        /// QP_TAB.
        /// </summary>
        internal const string QP_SIX = "      ";
        /// <summary>
        /// Both sort suffixes start with a space so they can follow a field name directly. Example:
        /// "STATION" + QP_SORT_ASC_COMMA + "X" + QP_SORT_ASC gives "STATION ASC, X ASC".
        /// </summary>
        internal const string QP_SORT_ASC = " ASC";
        internal const string QP_SORT_ASC_COMMA = " ASC, ";
        internal const string QP_SQL_APOS = "'";
        internal const string QP_SQL_DATA = "";
        internal const string QP_SQL_DATA_AND = " AND ";
        /// <summary>
        /// Filter prefixes end in " = ", so the value follows directly: "ArcID = " and 5 give
        /// "ArcID = 5".
        /// </summary>
        internal const string QP_SQL_DATA_ARCID = "ArcID = ";
        internal const string QP_SQL_DATA_AXISID = "AxisID = ";
        /// <summary>
        /// Same text as QP_SQL_DATA_AXISID.
        /// </summary>
        internal const string QP_SQL_DATA_AXISMRK = "AxisID = ";
        internal const string QP_SQL_DATA_BAND = " AND Band = ";
        /// <summary>
        /// Joins with " AND ", the same text as QP_SQL_DATA_AND.
        /// </summary>
        internal const string QP_SQL_DATA_COMMA = " AND ";
        internal const string QP_SQL_DATA_FIXPTID = "FixPtID = ";
        internal const string QP_SQL_DATA_ID = "ID = ";
        internal const string QP_SQL_DATA_STATION = " AND Station = ";
        internal const string QP_SQL_EQUAL = " = ";
        internal const string QP_SQL_TABLE_ARC = "Arc";
        internal const string QP_SQL_TABLE_DEFINITION_POINT = "DefinitionPoint";
        internal const string QP_SQL_TABLE_LINEAXIS = "LineAxis";
        internal const string QP_SQL_TABLE_ORGARCPOSITION = "OrgArcPosition";
        internal const string QP_SQL_TABLE_POINT = "Point";
        internal const string QP_STATION = "STATION";
        internal const string QP_SUBSTATION = "SUBSTATION";
        internal const string QP_TAB = "\t";
        internal const string QP_TEN = "10";
        internal const string QP_TRISPACE = "   ";
        internal const string QP_X = "X";
        internal const string QP_Y = "Y";
        internal const string QP_bx = "bx";
        internal const string QP_by = "by";
        internal const string TBNAME_AXIS = "Axis";
    }
}
