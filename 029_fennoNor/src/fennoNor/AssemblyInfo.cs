namespace fennoNor
{
    /// <summary>
    /// Version shared by the assemblies of the program; it follows the release branch in
    /// GitVersionInfo.
    /// </summary>
    public static class AssemblyInfo
    {
        public const string assemblyVersion = "9.1.5.0";
        public const string assemblyFileVersoin = "9.1.5.0";
    }
}
