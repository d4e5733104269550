namespace zendaZa
{
    /// <summary>
    /// The DA11 line space reserved for one OZ: first and last page, the last line exported and how
    /// much of the space is used.
    /// </summary>
    public class ozLineRows
    {
        public string OZ = "";
        public int startLine;
        public int endLine;
        public string lastExport = "";
        public int utilisationAbs;
        public double utilisationPercent;
    }
}
