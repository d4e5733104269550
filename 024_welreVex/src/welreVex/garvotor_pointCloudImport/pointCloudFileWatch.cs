/*
 * Watches one directory for changes to the point cloud project file and, once that file can be
 * opened, imports it on the UI thread. The constructor sets up a single FileSystemWatcher filtered
 * to the point cloud extension and starts it. Each Changed event is checked against the path built
 * from the watched directory and the current plan name, and the file is probed with a read-write
 * open. If the probe succeeds, watching is paused, the import is marshalled onto the owner
 * control's thread with Invoke, and watching resumes when the import returns or Invoke throws.
 */
using System;
using System.IO;
using System.Windows.Forms;
using welreVex.garvotor_pointCloudImport;
using WelvaNix;

namespace welreVex.garvotor_pointCloudImport
{
    public class pointCloudFileWatch
    {
        /// <summary>
        /// Control whose UI thread runs the import; Invoke at the call site needs this control's
        /// handle to exist.
        /// </summary>
        private Control _owner;
        private string _fileWatcherPath;
        /// <summary>
        /// One watcher instance for the object's lifetime; StopRaisingEvents and StartRaisingEvents
        /// pause and resume it rather than replacing it.
        /// </summary>
        private FileSystemWatcher _pointCloudFileWatcher = new FileSystemWatcher();

        /// <summary>
        /// Watching starts inside the constructor, so the directory must already exist: assigning a
        /// missing directory to FileSystemWatcher.Path throws ArgumentException.
        /// </summary>
        public pointCloudFileWatch(string fileWatcherPath, Control owner)
        {
            _fileWatcherPath = fileWatcherPath;
            _owner = owner;
            establishFileWatcher();
        }

        private void establishFileWatcher()
        {
            FileSystemWatcher fileWatcher = _pointCloudFileWatcher;
            // LastWrite is included so that saving over an existing file raises Changed, the only
            // event that triggers an import.
            fileWatcher.NotifyFilter = NotifyFilters.FileName | NotifyFilters.DirectoryName | NotifyFilters.LastWrite;
            // The filter matches every file with the point cloud extension in the directory;
            // OnChanged then narrows this down to the single file named after the plan.
            fileWatcher.Filter = "*" + getPointCloudFileExtention();
            fileWatcher.Path = _fileWatcherPath;
            fileWatcher.Changed += new FileSystemEventHandler(OnChanged);
            fileWatcher.Renamed += new RenamedEventHandler(OnRenamed);
            fileWatcher.EnableRaisingEvents = true;
        }

        public void StopRaisingEvents()
        {
            _pointCloudFileWatcher.EnableRaisingEvents = false;
        }

        public void StartRaisingEvents()
        {
            _pointCloudFileWatcher.EnableRaisingEvents = true;
        }

        private void OnRenamed(object sender, RenamedEventArgs e)
        {
        }
        int failCounter;
        private void OnChanged(object sender, FileSystemEventArgs e)
        {
            // Builds the expected path from the watched directory and the plan name; for example,
            // directory C:\P and plan A give C:\P\A.point_cloud_project. The comparison with
            // e.FullPath is an exact, case-sensitive string match.
            string filename = getPointCloudFileByGRP(_fileWatcherPath);

            if (filename == e.FullPath)
            {
                try
                {
                    // Opening for ReadWrite fails while the writing process still holds the file
                    // without sharing. The empty using block releases the file at once, so this
                    // only tests whether the file is available.
                    using (FileStream fs = System.IO.File.Open(filename, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite))
                    {

                    }
                }
                catch (Exception)
                {
                    // Counts consecutive failed probes; a later successful probe resets it to
                    // zero.
                    failCounter++;
                    return;
                }
                
                failCounter = 0;
                // Paused before importing, so changes to the file made while the import runs raise
                // no events and cannot start a second import.
                StopRaisingEvents();

                Action a = () => PointCloudImportInUIThread(filename);

                try
                {
                    // Invoke blocks this watcher thread until the import has finished on the UI
                    // thread; an exception thrown there is rethrown here.
                    object o = _owner.Invoke(a);
                }
                catch (Exception)
                {
                    // A failed import must not leave the watcher paused.
                    StartRaisingEvents();
                }
            }
        }

        /// <summary>
        /// Resumes watching only when the import returns normally; if it throws, the catch in
        /// OnChanged resumes watching instead.
        /// </summary>
        private void PointCloudImportInUIThread(string filename)
        {
            pointCloudImport pointCloudImport = new pointCloudImport();
            pointCloudImport.ImportPointCloudProject(filename);
            StartRaisingEvents();
        }

        private Boolean checkForPointCloudFile()
        {
            return System.IO.File.Exists(getPointCloudFileByProject());
        }
        /// <summary>
        /// The overload that takes a directory is used to match events; the parameterless overload
        /// uses the current project path instead.
        /// </summary>
        internal static string getPointCloudFileByGRP(string projectdirectory)
        {
            return Path.Combine(projectdirectory, getGRPName() + getPointCloudFileExtention());
        }

        internal static string getPointCloudFileByGRP()
        {
            return Path.Combine(getProjectDirectory(), getGRPName() + getPointCloudFileExtention());
        }

        /// <summary>
        /// Named after the project description, whereas the GRP variants use the plan name.
        /// </summary>
        internal static string getPointCloudFileByProject()
        {
            return Path.Combine(getProjectDirectory(), getProjectName() + getPointCloudFileExtention());
        }

        static string getProjectDirectory()
        {
            string projectName1 = Projekt._Instance._Projektpfad;
            return projectName1;
        }

        static string getProjectName()
        {
            string projectName1 = Projekt._Instance._Projektinformationen._Projektbezeichnung;
            return projectName1;
        }

        static string getGRPName()
        {
            string GRPName = Projekt._Instance._Planname;
            return GRPName;
        }

        static string getPointCloudFileExtention()
        {
            return ".point_cloud_project";
        }
    }
}
