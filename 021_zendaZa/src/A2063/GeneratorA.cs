namespace ast_2063._v3_0.Util.ClassGenerator
{
    /// <summary>
    /// Fixed header values of the ÖNORM A2063 bills written by the export.
    /// </summary>
    public static class GeneratorA
    {
        public static string lvCode = "";
        public static string lvBezeichnung = "";
        public static string wkz = "EUR";
        public static string auftragCode = "";
    }
}
