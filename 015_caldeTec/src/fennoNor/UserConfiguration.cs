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

        public const string EXPLORER_MAINFOLDER = "Oberbauten";

        public const string EXPLORER_BACKUP = "Oberbauten.bak";
    }
}
