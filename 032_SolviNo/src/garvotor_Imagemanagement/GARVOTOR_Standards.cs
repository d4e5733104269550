namespace garvotor_Imagemanagement
{
    /// <summary>
    /// Standard texts for entries without a name. The text table is not part of the project, so
    /// every text is empty.
    /// </summary>
    public class GARVOTOR_Standards
    {
        public string getFunctionWithoutName()
        {
            return string.Empty;
        }
    }
}
