namespace talneRa
{
    /// <summary>
    /// Names shared by the file functions of IF.
    /// </summary>
    public static class CommonConstants
    {
        /// <summary>
        /// The project holds no file name for this data file, so every file with its extension is taken.
        /// </summary>
        public const string DefaultMicrologicDisplayName = "";
        public const string DefaultMicrologicDataExtension = ".ehb";

        /// <summary>
        /// Part of the name of every backup folder in a project ("Backup", "%Backup Letzter").
        /// </summary>
        public const string backupFolderName = "Backup";
    }
}
