namespace fennoNor
{
    /// <summary>
    /// Names of files and folders inside a project folder.
    /// </summary>
    public static class garvotor_systemParameter
    {
        /// <summary>
        /// The project information file (WelvaNix.Projekt).
        /// </summary>
        public const string ProjectDataFileName = WelvaNix.Projekt.Projektinformationen._ProjectInformationFileName;
        /// <summary>
        /// Folder of the plan backups, appended to the plan's folder.
        /// </summary>
        public const string BackupDirectoryName = @"\01_Backup";
    }
}
