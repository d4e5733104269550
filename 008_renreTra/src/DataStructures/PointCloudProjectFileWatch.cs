/*
 * Watches the project file's folder and sets projectFileChangeManual when a write to the project
 * file is detected while the application is bound to a process. The constructor stores the
 * application and then configures the watcher from the project path. Each change is checked
 * against the exact path and then by opening the file before the flag is set.
 */
using System;
using System.IO;

namespace renreTra.DataStructures
{
    public class PointCloudProjectFileWatch
    {
        internal bool projectFileChangeManual = false;
        FileSystemWatcher fileWatcher = new FileSystemWatcher();
        PointCloudApplication application = PointCloudApplication.Instance;

        public PointCloudProjectFileWatch(PointCloudApplication application)
        {
            // This must be assigned before initializeFileWatcher, because the watch folder and
            // filter are read through this instance's Project; it replaces the Instance value set
            // by the field initializer.
            this.application = application;
            initializeFileWatcher();
        }

        private void initializeFileWatcher()
        {
            fileWatcher.NotifyFilter = NotifyFilters.LastWrite
                                    | NotifyFilters.FileName
                                    | NotifyFilters.DirectoryName;
            // Any file in the folder whose name ends with the project extension passes this
            // filter, so OnChanged still compares the full path.
            fileWatcher.Filter = "*" + getFileExtension();
            fileWatcher.Path = getDirectoryPath();
            
            fileWatcher.Changed += OnChanged;
            fileWatcher.Renamed += OnRenamed;
            fileWatcher.EnableRaisingEvents = true;
        }

        public void StopRaisingEvents()
        {
            fileWatcher.EnableRaisingEvents = false;
        }

        public void StartRaisingEvents()
        {
            fileWatcher.EnableRaisingEvents = true;
        }

        private void OnRenamed(object sender, RenamedEventArgs e)
        {

        }

        private void OnChanged(object sender, FileSystemEventArgs e)
        {
            if(getProjectPath() == e.FullPath)
            {
                try
                {
                    // A read-write open fails while another process still holds the file, so in
                    // that case the handler returns without setting the flag.
                    using (FileStream fs = File.Open(getProjectPath(), FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite))
                    {

                    }
                }
                catch(Exception)
                {
                    return;
                }
                StopRaisingEvents();
                // The flag only becomes true here; nothing in this class resets it.
                if(application.ProcessBondConnection.isBondToProcess)
                    projectFileChangeManual = true;
                StartRaisingEvents();
            }
        }

        bool checkIfFileExists()
        {
            return File.Exists(getProjectPath());
        }

        internal string getProjectPath()
        {
            return application.Project.CompleteFilePath;
        }

        internal string getDirectoryPath()
        {
            return Path.GetDirectoryName(getProjectPath());
        }

        string getFileExtension()
        {
            return PointCloudApplication.CloudProjectExtension;
        }
    }
}
