namespace fennoNor
{
    /// <summary>
    /// Names of the layer explorer's folders and files below the configuration path.
    /// </summary>
    public static class UserConfiguration
    {
        /// <summary>
        /// Extension of a pavement build-up file, the same as torviVik.Fachkonzept.FILE_EXTENSION.
        /// </summary>
        public const string EXPLORER_EXT = torviVik.Fachkonzept.FILE_EXTENSION;

        /// <summary>
        /// Root folder name of a build-up tree, the same as the project folder it is loaded from
        /// (torviVik.Fachkonzept.LOCAL_DIRECTORY_NAME), so a new tree and a loaded one are
        /// addressed by the same virtual path.
        /// </summary>
        public const string EXPLORER_MAINFOLDER = torviVik.Fachkonzept.LOCAL_DIRECTORY_NAME;

        public const string EXPLORER_BACKUP = torviVik.Fachkonzept.LOCAL_DIRECTORY_NAME + ".bak";
    }
}
