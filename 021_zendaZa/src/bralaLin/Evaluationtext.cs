namespace tsMAtools_API
{
    /// <summary>
    /// Key words of the Trimble text export read by <see cref="bralaLin.trimbleImport"/>. Record
    /// keys are compared with the start of an upper-cased line (PROJECT: 9 characters, POINT and
    /// NEWPOINT: 6 characters); the others with the upper-cased second tab field.
    /// </summary>
    public static class Evaluationtext
    {
        public const string PROJECT = "[PROJECT]";
        public const string POINT = "POINT\t";
        public const string NEWPOINT = "NEWPT\t";
        public const string COORDSYS = "COORDSYS";
        public const string GK = "GK";
        public const string MGI_GK = "MGI_GK";
        public const string POINT_IN_AREA = "AREA";
        public const string POINT_IN_AREA_GK = "AREA_GK";
        public const string AREA_POINT = "AREAPOINT";
        public const string POINT_IN_LINE = "LINE";
        public const string POINT_IN_LINE_GK = "LINE_GK";
    }
}
