namespace garvotor_xmlStrings.briraTo.DataStructures
{
    /// <summary>
    /// Key store of the texts of briraTo.DataStructures.Aufmassassistent_DataPROJECT. The text
    /// table is not part of the project, so a text is its key.
    /// </summary>
    public static class Aufmassassistent_DataPROJECT
    {
        public static class _encr
        {
            public static string _CT(string key)
            {
                return key;
            }
        }
    }
}
