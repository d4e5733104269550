namespace WeldeLin
{
    /// <summary>
    /// Gives a text in the program's language (German) from its German and English form.
    /// </summary>
    public static class StringLibrary
    {
        public static string GetString(string german, string english = null)
        {
            return german;
        }
    }
}
