namespace callator
{
    /// <summary>
    /// One row of a quantity table: a position's quantity from a linked graphic object.
    /// </summary>
    public class printRow
    {
        public string OZ = "";
        public string Text = "";
        public string formula = "";
        public double Result;
        public string unit = "";
        public double station;
        public string objectInformation = "";
        public bool isGM_Link;
        public bool isPrivate;
    }
}
