namespace WeldeLin
{
    /// <summary>
    /// Text store that gives a text by its key; the table is not part of the project, so the key itself is given.
    /// </summary>
    public static class MyStrings
    {
        public static string m(params object[] args) { return args.Length > 0 ? System.Convert.ToString(args[0]) : string.Empty; }
    }
}
