/*
 * Holds the fixed element names, folder names and message texts used when the OBMENO point and
 * line XML is read. Every entry is a compile-time constant, so the values are copied into the code
 * that uses them, and a change only takes effect there once that code is built again.
 */
namespace bridaVo
{
    /// <summary>
    /// Element names and texts of the OBMENO point and line XML read by PointsAndLinesOBMENOImportTool.
    /// </summary>
    static class Constants
    {
        /// <summary>
        /// Names of the root elements of the files. There is one for points, one for lines, one for
        /// the Dgm and two for the maximum values.
        /// </summary>
        public const string ROOT_POINT = "Point";
        public const string ROOT_LINE = "Line";
        public const string ROOT_DGM = "Dgm";
        public const string ROOT_MAX = "Max";
        public const string ROOT_POINT_MAX = "PointMax";

        /// <summary>
        /// Names of the child elements read inside a root. Some names differ from their constant,
        /// for example OPERATOR_POINT is "Element" and OPERATOR_XMLEND is "List", so search by the
        /// constant and not by its text.
        /// </summary>
        public const string OPERATOR_XMLEND = "List";
        public const string OPERATOR_FILENAME = "FileName";
        public const string OPERATOR_POINT = "Element";
        public const string OPERATOR_POINTATTRIBUTS = "Attributes";
        public const string OPERATOR_LINEATTRIBUTS = "LineAttributes";
        public const string OPERATOR_ATTRIBS = "Attribs";
        public const string OPERATOR_KEY = "Key";
        public const string OPERATOR_MAX_KEY = "MaxKey";
        public const string OPERATOR_NAME = "Name";
        public const string OPERATOR_EAST = "East";
        public const string OPERATOR_NORTH = "North";
        public const string OPERATOR_ELEVATION = "Elevation";
        public const string OPERATOR_WGS84 = "WGS84";
        public const string OPERATOR_BEMERK = "Bemerkung";
        public const string OPERATOR_OPERATOR_IDENT = "OperatorIdent";
        public const string OPERATOR_WICKEL_LEN = "WickelLength";
        public const string OPERATOR_WICKEL_WIDTH = "WickelWidth";
        public const string OPERATOR_WICKEL_HEIGTH = "WickelHeight";
        public const string OPERATOR_WICKEL_TYPE = "WickelType";
        public const string OPERATOR_START_TIME = "StartTime";
        public const string OPERATOR_END_TIME = "EndTime";
        public const string OPERATOR_GEO_MEAS_METH = "GeoMeasMeth";
        public const string OPERATOR_GEO_MEAS_METH_DESCRIBE = "GeoMeasMethDescribe";
        public const string OPERATOR_POSITIONAL_ACCURACY = "PositionalAccuracy";
        public const string OPERATOR_HORIZONTAL_ACCURACY = "HorizontalAccuracy";
        public const string OPERATOR_VERTICAL_ACCURACY = "VerticalAccuracy";
        public const string OPERATOR_ITEM_ACCURACY = "ItemAccuracy";
        public const string OPERATOR_STRUCTURE_LINE = "StructureLine";
        public const string OPERATOR_CLOSED = "Closed";
        public const string OPERATOR_POLYLINE_ORIGIN_AREA = "PolylineOriginArea";
        public const string OPERATOR_AREA = "Area";
        public const string OPERATOR_POLYLINE_POINTS = "PolylinePoints";
        public const string OPERATOR_POLYLINE_POINT = "PolylinePoint";
        public const string OPERATOR_POINT_DEDICATED_GEOM_AREA = "DedicatedGeomArea";

        /// <summary>
        /// Folder names, kept in upper case as they appear on disk.
        /// </summary>
        public const string PATH_DATS = "DATS";
        public const string PATH_DATEN = "DATEN";

        /// <summary>
        /// Format text for string.Format with the polyline name as {0} and its Key as {1}. It
        /// reports that a polyline with a point count of 1 is not created.
        /// </summary>
        public const string VE0002_Def_in_Header_Lin = "Punktanzahl = 1 bei PolyLine {0} Key = {1} -> Das Element wird nicht angelegt";
        /// <summary>
        /// Format text with {0} as the number of lines created and {1} as the number read. For
        /// example, string.Format(VE0003_Def_in_Header_Lin, 12, 15) gives "Es wurden 12 von 15
        /// Linien angelegt."
        /// </summary>
        public const string VE0003_Def_in_Header_Lin = "Es wurden {0} von {1} Linien angelegt.";
    }
}
