namespace BELVOLIO.Datenhaltung
{
    /// <summary>
    /// Names of tables and files of the project data that the form reads. No schema is part of
    /// the project; each value is the name the constant stands for.
    /// </summary>
    internal static class Table
    {
        internal const string AREAS = "AREAS";
        internal const string CATALOG_HZ = "CATALOG_HZ";
        internal const string HORIZON_CONFIG_FILENAME = "\\HORIZON_CONFIG.xml";
        internal const string REGULATION = "REGULATION";
        internal const string TS_FIELD_MEAS = "TS_FIELD_MEAS";
        internal const string TS_PROTOCOL_MEASUREMENTS = "TS_PROTOCOL_MEASUREMENTS";
    }
}
