namespace WeldeLin
{
    /// <summary>
    /// Text store the code reads its texts from; the table is not part of the project, so every text is empty.
    /// </summary>
    public static class CPIXmlNames
    {
        public static class CPIXmlGenerals
        {
            public static class CP_xmlTagName
            {
                public static string CP_XmlTxt(params object[] args) { return string.Empty; }
            }
        }
    }
}
