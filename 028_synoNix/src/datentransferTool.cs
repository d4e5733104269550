using WelvaNix;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using fenreNo;

namespace synoNix
{
    public class datentransferTool
    {
        #region singleton

        private static datentransferTool _instance;

        public static datentransferTool _Instance { get { return _instance; } }

        #endregion

        #region Constructor

        public datentransferTool()
        {

        }

        #endregion

        public void EstablishConnection()
        {
            _instance = this;
            InitializeBackgroundWorker();
        }

        #region Funktionen

        /// <summary>
        /// UI unabhängige Funktion für die delegate (copy process)
        /// </summary>
        /// <param name="method"></param>
        /// <param name="args"></param>
        protected virtual void BeginInvoke(Delegate method, params Object[] args)
        { }
        /// <summary>
        /// UI unabhängige Funktion für die delegate (wird nach copy ausgeführt)
        /// </summary>
        /// <param name="method"></param>
        /// <param name="args"></param>
        protected virtual void Invoke(Delegate method, params Object[] args)
        { }
        /// <summary>
        /// UI Unabhängige Wert der Progress Bar
        /// </summary>
        /// <param name="value"></param>
        protected virtual void ChangeProgressValue(int value)
        { }
        /// <summary>
        /// Leitet die UI änderung (enable disable) durch
        /// </summary>
        /// <param name="docopy"></param>
        protected virtual void ChangeUI(bool docopy)
        { }
        #endregion
        #region Events

        /// <summary>
        /// initialisiert den BackgroundWorker. (wird im [...]UseBackgroundworker.Formloading aufgerufen)
        /// </summary>
        public void InitializeBackgroundWorker()
        {
            bw = new System.ComponentModel.BackgroundWorker();
            bw.DoWork +=
                new DoWorkEventHandler(bw_DoWork);
            bw.RunWorkerCompleted +=
                new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
            bw.WorkerSupportsCancellation = true;
            progressdelegate += new ProgressHandler(showprocess);
            errordelegate += new ErrorHandler(showerror);
            ChangeUI(false); // Start position sets the ui of the
        }

        #region Copy process

        /// <summary>
        /// These events (bw_DoWork , bw_RunWorkerCompleted)  will start the background worker to make sure the main
        /// thread does not get blocked while the Data is being copied
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            // Categories is read on the worker thread, so it must be assigned before
            // RunWorkerAsync starts the worker, as PerformCopyData does. Distinct drops files that
            // two categories would both yield, matching on FullName only, so the first target path
            // found wins.
            List<FileTargetInfo> filespath = GetDistinctFilesByCategories(Categories.ToArray()).ToList();
            // The total is summed up front so progress can be shown as a share of all bytes. For
            // example, files of 300, 200 and 500 bytes give max = 1000.
            var max = filespath.Sum(o => o.Bytes);
            var current = 0L;
            foreach (var file in filespath)
            {
                try
                {
                    if (!Directory.Exists(file.TargetPath))
                    {
                        Directory.CreateDirectory(file.TargetPath);
                    }
                    // Progress is reported before the copy with the bytes finished so far. With
                    // the example sizes the third file shows 500 of 1000, which is 50 percent, so
                    // 100 percent is never reported from here.
                    BeginInvoke(progressdelegate, new UIProgress(file.Name, current, max));
                    // An existing target file is overwritten.
                    File.Copy(file.FullName, Path.Combine(file.TargetPath, file.Name), true);
                }
                catch (Exception ex)
                {
                    UIError err = new UIError(ex, file.FullName);
                    // Invoke must block until the dialog returns, because err.result is read on
                    // the very next line. The default result is Cancel, so if the override never
                    // runs the handler, the first error ends the loop.
                    Invoke(errordelegate, err);
                    // OK skips this file and goes on. Cancel returns from DoWork, and the
                    // completed event still fires with the same "finished" message.
                    if (err.result == System.Windows.Forms.DialogResult.Cancel)
                        return;
                }
                // A file that failed and was skipped still counts toward progress, so later
                // percentages stay in step with the total.
                current += file.Bytes;
            }
        }

        private void showprocess(UIProgress info)
        {
            // The multiplication is done in double before dividing, so 500 of 1000 gives 50 and
            // not 0 from long division. If max is 0, no file is in the list and this is never
            // called.
            ChangeProgressValue((int)(100d * (info.bytes) / (info.maxbytes)));
        }

        private void showerror(UIError err)
        {
            var msg = $"Fehler beim Kopieren von {err.path} \n{err.msg}";
            // Writing result here is how the worker thread learns the user's choice. It relies on
            // the delegate running synchronously through Invoke.
            err.result = garvotorMessageBox.ShowMessage(msg, "55021: Datentransfer", new DialogResult[] { DialogResult.OK, DialogResult.Cancel }, IconTypes.Error);
        }

        private void bw_RunWorkerCompleted(object sender,
            RunWorkerCompletedEventArgs e)
        {
            // The completed event fires both after a full run and after the user cancels on an
            // error, so the UI is always set back to idle here.
            ChangeUI(false);
            if (e.Error != null)
            {
                garvotorMessageBox.ShowMessage($"Fehler beim Kopieren \n{e.Error.Message}", "55021: Datentransfer", new DialogResult[] { DialogResult.OK }, IconTypes.Error);
                return;
            }
            garvotorMessageBox.ShowMessage("Kopieren abgeschlossen!", "Datentransfer", new DialogResult[] { DialogResult.OK }, IconTypes.Information);
        }

        #endregion

        #endregion
        #region Main process

        /// <summary>
        /// These functions will perform the actual copying
        /// </summary>
        /// <param name="categories">The categories selected for copying</param>
        public void PerformCopyData(List<DataCategory> categories)
        {
            // The categories are stored first because bw_DoWork reads them from the worker thread.
            // RunWorkerAsync throws if a copy is still running, which is why ChangeUI(true) is
            // meant to lock the start control first.
            Categories = categories;
            ChangeUI(true);
            bw.RunWorkerAsync();
        }

        /// <summary>
        /// Returns all the files that need to be copied to their source destinations
        /// </summary>
        /// <param name="categories">The categories selected for copying</param>
        /// <returns></returns>
        public static IEnumerable<FileTargetInfo> GetDistinctFilesByCategories(params DataCategory[] categories)
        {
            return category_data(categories).Distinct();
        }
        /// <summary>
        /// Returns all important information about the files to be copied
        /// </summary>
        /// <param name="categories">The categories selected for copying</param>
        /// <returns></returns>
        private static IEnumerable<FileTargetInfo> category_data(params DataCategory[] categories)
        {
            foreach (var category_data in copyingProcessData(categories))
            {
                var source_directory = new DirectoryInfo(category_data.SourcePath);
                var directory_search_option = category_data.RunThroughSubDictionarys
                    ? SearchOption.AllDirectories
                    : SearchOption.TopDirectoryOnly;

                foreach (var fileName in category_data.FileNames)
                {
                    // Listed file names are joined to the source path directly, without a search.
                    // A file that does not exist still yields an entry here, and its copy then
                    // fails in bw_DoWork, where it shows up as a skippable error.
                    var fullfileDirectoryName = Path.Combine(category_data.SourcePath, fileName);
                    var file = new FileInfo(fullfileDirectoryName);
                    var fileAttributes = file.Attributes;
                    if ((fileAttributes & FileAttributes.Directory) == FileAttributes.Directory)
                    {
                        continue;
                    }
                    // The target folder is found by replacing the source root inside the file's
                    // folder, which keeps the subfolder layout. This is a plain text replace, so
                    // every occurrence of the source path text is swapped, and the case must match
                    // exactly.
                    yield return new FileTargetInfo(file,
                        file.DirectoryName.Replace(category_data.SourcePath, category_data.TargetPath));
                }

                foreach (var extension in category_data.FileExtensions)
                {
                    FileInfo[] files;
                    try
                    {
                        // A missing source folder for a category is skipped without any message.
                        // Other I/O errors, such as access being denied, are not caught and stop
                        // the enumeration inside the worker.
                        files = source_directory.GetFiles(extension, directory_search_option);
                    }
                    catch (DirectoryNotFoundException)
                    {
                        continue;
                    }

                    foreach (var file in files)
                    {
                        if ((file.Attributes & FileAttributes.Directory) == FileAttributes.Directory)
                        {
                            continue;
                        }

                        // For example, with source C:\A\Stile.ico and target D:\B, a file at
                        // C:\A\Stile.ico\sub\x.sty is copied to D:\B\sub.
                        yield return new FileTargetInfo(file, file.DirectoryName.Replace(category_data.SourcePath, category_data.TargetPath));
                    }
                }
            }

        }
        /// <summary>
        /// Class to show the progress of the copied file to the pc freund
        /// </summary>
        protected class UIProgress
        {
            public string name;
            public long bytes;
            public long maxbytes;

            public UIProgress(string name_, long bytes_, long maxbytes_)
            {
                this.name = name_;
                this.bytes = bytes_;
                this.maxbytes = maxbytes_;
            }
        }
        protected class UIError
        {
            public string msg;
            public string path;
            public DialogResult result;
            public UIError(Exception ex, string path_)
            {
                this.msg = ex.Message;
                this.path = path_;
                // Cancel is the default so that an error the UI never answered stops the copy
                // instead of going on silently.
                result = DialogResult.Cancel;
            }
        }
        /// <summary>
        /// Returns the important copying information about all the categories selected for copying
        /// </summary>
        /// <param name="categories">The categories selected for copying</param>
        /// <returns></returns>
        private static IEnumerable<CopyingProcessData> copyingProcessData(params DataCategory[] categories)
        {
            // The sources come from the previous setup version number, which is the current one
            // minus 1. Every category reads from that one earlier version.
            var reiheNr = WelvaNix.Version._Instance._SetupVersionNumber - 1;
            foreach (var value in categories)
            {
                var sourcePath = "";
                var targetPath = "";
                string[] fileNames = new string[] { };
                string[] extension = new string[] { "*.*" };
                var runThroughSubDictionarys = true;

                switch (value)
                {
                    case DataCategory.Bauteilmakros:
                        sourcePath = Path.Combine(Pfade._Instance.GetRegistryConfigPath(reiheNr), "Bauteilmakros.ico");
                        targetPath = Pfade._Instance._KonfigurationspfadMakros;
                        break;
                    case DataCategory.Kanaldaten:
                        sourcePath = Path.Combine(Pfade._Instance.GetRegistryConfigPath(reiheNr), "Kanaldaten.ico");
                        // Only database and e00 files directly in this folder are copied, not
                        // those in subfolders.
                        targetPath = Path.Combine(Pfade._Instance._Konfigurationspfad, "Kanaldaten.ico");
                        extension = new string[] { "*.mdb", "*.mde", "*.accdb", "*.accde", "*.e00" };
                        runThroughSubDictionarys = false;
                        break;
                    case DataCategory.Legenden:
                        sourcePath = Path.Combine(Pfade._Instance.GetRegistryConfigPath(reiheNr), "Legenden.ico");
                        targetPath = Pfade._Instance._KonfigurationspfadLegenden;
                        break;
                    case DataCategory.Material:
                        sourcePath = Path.Combine(Pfade._Instance.GetRegistryConfigPath(reiheNr), "Material.ico");
                        targetPath = Pfade._Instance._KonfigurationspfadMaterial;
                        break;
                    case DataCategory.Schichtenmakros:
                        sourcePath = Path.Combine(Pfade._Instance.GetRegistryConfigPath(reiheNr), "Schichtenmakros.ico");
                        targetPath = Pfade._Instance._KonfigurationspfadSchichtenmakros;
                        break;
                    case DataCategory.Stempel:
                        sourcePath = Path.Combine(Pfade._Instance.GetRegistryConfigPath(reiheNr), "MarkerStempel.ico");
                        targetPath = Pfade._Instance._KonfigurationspfadStempel;
                        break;
                    case DataCategory.Stile:
                        sourcePath = Path.Combine(Pfade._Instance.GetRegistryConfigPath(reiheNr), "Stile.ico");
                        targetPath = Pfade._Instance._KonfigurationspfadStile;
                        break;
                    case DataCategory.Symbole:
                        sourcePath = Path.Combine(Pfade._Instance.GetRegistryConfigPath(reiheNr), "Symbole.ico");
                        targetPath = Pfade._Instance._KonfigurationspfadSymbole;
                        break;
                    case DataCategory.easyGIS:
                        // This case copies one named ini file from the parent of the configuration
                        // folder. The extension list is emptied so that no wildcard search of that
                        // parent folder happens.
                        sourcePath = Path.GetDirectoryName(Pfade._Instance.GetRegistryConfigPath(reiheNr));
                        targetPath = Path.GetDirectoryName(Pfade._Instance._Konfigurationspfad);
                        fileNames = new string[] { "IsyQkarten.ini" };
                        extension = new string[] {  };
                        runThroughSubDictionarys = false;
                        break;
                    default:
                        // Categories with no case here are skipped and produce nothing.
                        continue;
                }

                yield return new CopyingProcessData(sourcePath, targetPath)
                {
                    FileNames = fileNames,
                    FileExtensions = extension,
                    RunThroughSubDictionarys = runThroughSubDictionarys,
                };
            }
        }
        /// <summary>
        /// Class used to create a list of files for copying the files to their source location while keeping their folder structure 
        /// </summary>
        protected class CopyingProcessData
        {
            /// <summary>
            /// The path where the files reside
            /// </summary>
            public string SourcePath = "";
            /// <summary>
            /// The seed path where the files are to be found on the pc 
            /// source path + the folder structured (since the folders are saved in Programmdaten while the seed folder we want
            /// to clear is saved in Appdata)
            /// </summary>
            public string TargetPath = "";
            /// <summary>
            /// The extension of the file(s) to be copied 
            /// </summary>
            private string[] extension = new string[] { "*.*" };
            /// <summary>
            /// Flag to check if we want to go through the sub directories and copy the sub directory files
            /// </summary>
            public bool RunThroughSubDictionarys = true;
            /// <summary>
            /// The Filenames of the source Files
            /// </summary>
            private string[] fileNames = new string[] { };

            public CopyingProcessData(string sourcePath, string targetPath)
            {
                SourcePath = sourcePath;
                TargetPath = targetPath;
            }

            public string[] FileNames
            {
                get => fileNames;
                set => fileNames = value;
            }

            public string[] FileExtensions
            {
                get => extension;
                set => extension = value;
            }
        }

        public class FileTargetInfo
        {
            private readonly FileInfo _file = null;

            private readonly string _target;

            public FileTargetInfo(FileInfo file, string target)
            {
                _file = file;

                _target = target;
            }

            public string Name
            {
                get
                {
                    if (_file == null) return string.Empty;

                    return _file.Name;
                }
            }

            public string FullName
            {
                get
                {
                    if (_file == null) return string.Empty;

                    return _file.FullName;
                }
            }

            public long Bytes
            {
                get
                {
                    // A null file counts as 0 bytes, so it does not change the progress total.
                    if (_file == null) return 0L;

                    return _file.Length;
                }
            }

            public string TargetPath
            {
                get
                {
                    return this._target;
                }
            }

            /// <summary>
            /// Two entries count as equal when their full source paths are equal, and the target is
            /// ignored. This is what Distinct relies on. GetHashCode is kept consistent with this
            /// rule by using the same FullName.
            /// </summary>
            public override bool Equals(object obj)
            {
                var other = obj as FileTargetInfo;
                if (other == null) return false;

                return this.FullName == other.FullName;
            }

            public override int GetHashCode()
            {
                return this.FullName.GetHashCode();
            }
        }

        private delegate void ProgressHandler(UIProgress info);
        private delegate void ErrorHandler(UIError err);

        #endregion
        #region Variables

        /// <summary>
        /// The background worker responsible for the copying of the files
        /// </summary>
        private BackgroundWorker bw;
        /// <summary>
        /// Progress delegate to be executed by the main thread not UI independant
        /// </summary>
        private ProgressHandler progressdelegate;
        /// <summary>
        /// error delegate to be executed by the main thread not UI independant
        /// </summary>
        private ErrorHandler errordelegate;
        /// <summary>
        /// List containing all categories chosen for copying
        /// </summary>
        private List<DataCategory> Categories = new List<DataCategory>();
        #endregion
    }
}
