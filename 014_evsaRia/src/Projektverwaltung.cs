/*
 * Decides whether and how a companion executable is launched for the selected project file, and
 * guards against a second copy of this program running in the same session. Three nested classes
 * each keep one lazily created instance, reached through _Instance. Data holds the selected
 * directory and file, and Functions reads that shared state. Functions builds start arguments,
 * checks file versions, backs up and prunes, starts the module and records the process under a
 * key. It also saves and restores TreeList node states, and each successful GetStartParams call
 * resets the global new-project and new-file flags.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Nodes;
using WelvaNix;


namespace evsaRia
{
    /// <summary>
    /// Only a static container; each nested singleton getter creates its instance on first access
    /// and does no locking.
    /// </summary>
    public static class Projektverwaltung
    {
        public class currentProcessStartBar
        {
            /// <summary>
            /// Created on first read of _Instance; a second instance can still be made through the
            /// public constructor.
            /// </summary>
            private static currentProcessStartBar _instance;
            public currentProcessStartBar()
            {
            }

            //Get properties of current process
            public static Process currentProcess = Process.GetCurrentProcess();
            /// <summary>
            /// Taken once from the process snapshot above when the static fields initialize, so the
            /// checks below compare other processes against this process's session and Id.
            /// </summary>
            static int currentProcessSessionId = currentProcess.SessionId;
            static int currentProcessID = currentProcess.Id;

            public static currentProcessStartBar _Instance
            {
                get
                {
                    if (_instance == null)
                    {
                        _instance = new currentProcessStartBar();
                    }
                    return _instance;
                }
            }

            /// <summary>
            /// Looks up every process with this executable's name and, if another one runs in the
            /// same session, shows a warning and then kills currentProcess, this process itself,
            /// not the other one. Processes in other sessions, such as other logged-on users, do
            /// not trigger it, and the dialog result is not acted on.
            /// </summary>
            public void startBarProcessesCheck()
            {
                Process[] currentProcesses = Process.GetProcessesByName(currentProcess.ProcessName);
                // A single match can only be this process itself, so the scan is skipped.
                if (currentProcesses.Length > 1)
                {
                    foreach (var p in currentProcesses)
                    {
                        if (p.SessionId  == currentProcessSessionId &&
                            p.Id != currentProcessID)
                        {
                            DialogResult dialogResult = garvotorMessageBox.ShowMessage(
                                "ACHTUNG!! Mehrere Startbarprozesse entdeckt!\n" +
                                "Dieser Fehler kann  zu ernsthaften Folgeschäden führen.\n" +
                                "Bitte starten Sie den Computer unverzüglich neu." , "Warnung");  
                            currentProcess.Kill();
                        }
                    }

                }
            }
        }


        /// <summary>
        /// Klasse für alle Members---------------------
        /// </summary>
        public class Data
        {
            private static Data _instance;

            /// <summary>
            /// Functions dereferences this for backup paths, process keys, start arguments and the
            /// recent list, so it must be set before those methods run.
            /// </summary>
            public FileInfo _SelectedFile = null;

            /// <summary>
            /// Extension of the plan (GRP) files, the name part that marks their compare file and
            /// the extension of a project's preview picture.
            /// </summary>
            public string _ProjectExtension { get; } = ".dxf";
            public string _CompareFile { get; } = "_Vergleich.dxf";
            public string _ProjectPreviewFilePng { get; } = ".png";
            private DirectoryInfo selectedDirectory = null;

            /// <summary>
            /// Backing list for _ProjectFileExtensions, filled lazily on its first read.
            /// </summary>
            List<string> extensions = new List<string>();

            public Data()
            {
            }

            public static Data _Instance
            {
                get
                {
                    if (_instance == null)
                    {
                        _instance = new Data();
                    }
                    return _instance;
                }
            }

            public DirectoryInfo _SelectedDirectory {
                get {
                    return selectedDirectory;
                }
                set {
                    selectedDirectory = value;
                }
            }

            /// <summary>
            /// Hands out the same list instance every time and fills in its three entries only
            /// while it is empty, so entries a caller adds remain, and a caller that clears it gets
            /// the defaults back on the next read.
            /// </summary>
            public List<string> _ProjectFileExtensions
            {
                get
                {
                    if (extensions.Count == 0 )
                    {
                        extensions.Add("geodin.xml");
                        extensions.Add(".AufMan");
                        extensions.Add(".garvotor0.json");
                    }

                    return extensions;
                }

            }

            /// <summary>
            /// Returns null when no directory is selected; otherwise it loads the project data file
            /// from that directory or, if loading fails, returns a new Projekt for the directory,
            /// so a selected folder always yields a project object.
            /// </summary>
            public Projekt LoadCurrentProjectData()
            {
                if (_SelectedDirectory != null)
                {
                    Projekt incomingProject = null;
                    if (Projekt.Laden(_SelectedDirectory.FullName + @"\" + fennoNor.garvotor_systemParameter.ProjectDataFileName, out incomingProject))
                    {
                        // Overrides whatever path Laden produced with the directory actually
                        // opened, so later path joins use the folder's current location.
                        incomingProject._Projektpfad = _SelectedDirectory.FullName;
                        return incomingProject;
                    } else
                    {
                        return new Projekt(_SelectedDirectory.FullName);
                    }
                }                   
                else
                    return null;
            }
        }


        /// <summary>
        /// Klasse für alle Aktionen-----------------
        /// </summary>
        public class Functions
        {
            public const string ProcessFloorName = "garvotor-baustellenmanager";
            public const string ProcessProfileName = "easyQP";
            private static Functions _instance;
            /// <summary>
            /// Maps a process key (project path plus file name) to the process started for it; an
            /// entry is removed only when CheckForMultipleProcesses finds that process has exited.
            /// </summary>
            private Dictionary<string, Process> startedProcesses = new Dictionary<string, Process>();
            

            public Functions()
            {     
            }

            public static Functions _Instance
            {
                get
                {
                    if (_instance == null)
                    {
                        _instance = new Functions();
                    }
                    return _instance;
                }
            }

            /// <summary>
            /// Counts only files directly in the folder, not in subfolders; Directory.GetFiles
            /// throws if the path does not exist.
            /// </summary>
            public bool HasFiles(string path)
            {
                String[] files = Directory.GetFiles(path);
                if (files.Length != 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }

            /// <summary>
            /// True when any direct subfolder has a name other than "01_Backup", so a folder
            /// holding only the backup folder counts as having none. Example: {01_Backup, Plaene}
            /// gives true, {01_Backup} gives false; the name comparison is case-sensitive.
            /// </summary>
            public bool HasFolders(string path)
            {
                String[] files = Directory.GetDirectories(path);
                bool hasFolders = false;
                for (int i = 0; i < files.Length; i++)
                {
                    if (Path.GetFileName(files[i]) != @"01_Backup")
                    {
                        hasFolders = true;
                    }
                }
                return hasFolders;
            }

            /// <summary>
            /// Red marks urgent text and black clears that state, so every call sets the colour as
            /// well as the caption on the main form's label.
            /// </summary>
            public void SetInformationText(string information, bool isUrgent = false)
            {
                if (isUrgent)
                {
                    MainForm._Instance.labelInfo.Appearance.ForeColor = System.Drawing.Color.Red;
                }
                else
                {
                    MainForm._Instance.labelInfo.Appearance.ForeColor = System.Drawing.Color.Black;
                }
                MainForm._Instance.labelInfo.Caption = information;
            }

            /// <summary>
            /// Shared by saveNodeStates and loadNodeStates; it keeps node Ids as strings between
            /// the two calls, so restoring only works if the nodes have the same Ids as when saved.
            /// </summary>
            List<string> _listForLoadAndSaveExpandedNodes = new List<string>();
            /// <summary>
            /// Never cleared, so a save in which no visited node is focused keeps the previously
            /// recorded focus.
            /// </summary>
            string lastFocusedNode = "";
            /// <summary>
            /// Recurses only into expanded nodes, so children of collapsed nodes are not recorded,
            /// and a focused node under a collapsed parent is not found. Callers pass true at the
            /// top level to start a fresh list; the recursive calls pass false so child Ids are
            /// appended.
            /// </summary>
            public void saveNodeStates(TreeListNodes nodes, string nodeIDColumn, bool clearSoonSavedNodes)
            {
                if (clearSoonSavedNodes)
                {
                    _listForLoadAndSaveExpandedNodes.Clear();
                }
                foreach (TreeListNode node in nodes)
                {
                    if (node.Focused)
                    {
                        lastFocusedNode = node.Id.ToString();
                    }

                    if (node.Expanded)
                    {
                        _listForLoadAndSaveExpandedNodes.Add(node.Id.ToString());
                        saveNodeStates(node.Nodes, nodeIDColumn, false);
                    }
                }
            }

            /// <summary>
            /// Visits every node at every level, collapsed or not. It focuses the node whose Id
            /// matches and expands those listed; nodes not in the list are left as they are rather
            /// than collapsed.
            /// </summary>
            public void loadNodeStates(TreeListNodes nodes, string nodeIDColumn)
            {
                foreach (TreeListNode node in nodes)
                {
                    if (node.Id.ToString() == lastFocusedNode)
                    {
                        nodes.TreeList.FocusedNode = node;
                    }
                    if (_listForLoadAndSaveExpandedNodes.Contains(node.Id.ToString()))
                    {
                        node.Expanded = true;
                    }

                    loadNodeStates(node.Nodes, nodeIDColumn);
                }
            }

            /// <summary>
            /// Sums only *.grpp files in the backup folder beside the selected file and truncates
            /// to whole MB. For example, 3,000,000 bytes is 2.86 MB, which gives 2.
            /// BackupDirectoryName is appended without a separator, so it must carry its own.
            /// </summary>
            private int getCurrentGRPDirSize()
            {
                DirectoryInfo dInfo = new DirectoryInfo(Path.GetDirectoryName(Data._Instance._SelectedFile.FullName) + fennoNor.garvotor_systemParameter.BackupDirectoryName);
                FileInfo[] fInfo = dInfo.GetFiles("*.grpp");
                FileInfo[] files = fInfo.OrderBy(p => p.CreationTime).ToArray();

                double size = 0;
                foreach (FileInfo file in files)
                    size += file.Length;

                //Bytes => MB
                int size_mb = (int)(size / 1048576);
                return size_mb;
            }

            /// <summary>
            /// Same folder as getCurrentGRPDirSize measures; Directory.CreateDirectory also creates
            /// any missing parent folders.
            /// </summary>
            private string checkBackupPath()
            {
                string backupPath = Path.GetDirectoryName(Data._Instance._SelectedFile.FullName) + fennoNor.garvotor_systemParameter.BackupDirectoryName;
                if (!Directory.Exists(backupPath))
                {
                    Directory.CreateDirectory(backupPath);
                }
                return backupPath;
            }
            /// <summary>
            /// On a missing file it shows an error, refreshes the explorer tree from the main
            /// project folder and returns false; otherwise isAufriss is true only for the exact,
            /// case-sensitive extension ".AufMan".
            /// </summary>
            private bool checkExistantFile(string filePath, out bool isAufriss)
            {
                isAufriss = false;
                if (!File.Exists(filePath))
                {
                    DialogResult dialogResult = garvotorMessageBox.ShowMessage("Kein Speicherordner für Datei " + Path.GetFileName(filePath) + " gefunden! " + 
                                                                            "Bitte überprüfen Sie den Explorer oder erstellen Sie in der Ordnerstruktur des Projekts erst einen Speicherordner für Ihre Datei.", 
                                                                            "Fehler"); 
                    XctrlProjectExplorer._Instance.refreshTreeView(Pfade._Instance._HauptProjektordner, false);
                    return false;
                } else
                {
                    if (Path.GetExtension(filePath) == ".AufMan")
                        isAufriss = true;
                    return true;
                }
            }

            /// <summary>
            /// Passes both paths to the main form and starts the background copy except in debug
            /// mode, then prunes at once. BackgroundWorker.RunWorkerAsync throws
            /// InvalidOperationException if the worker is still busy from an earlier run.
            /// </summary>
            private void createBackup(string projectPath, string backupPath)
            {
                MainForm._Instance.SetBackupPath(projectPath, backupPath);
                if (!talneRa.IF.isDebugMode())
                    MainForm._Instance.backgroundWorkerBackupProject.RunWorkerAsync();

                if (MainForm._Instance.IsBackupCheckActive)
                {
                    DirectoryInfo dInfo = new DirectoryInfo(backupPath);
                    FileInfo[] fInfo = dInfo.GetFiles("*.*");                  
                    FileInfo[] files = fInfo.OrderBy(p => p.CreationTime).ToArray();

                    if (MainForm._Instance.IsBackupCheckFileCount)
                    {
                        // Files are sorted oldest first, so this deletes the oldest and keeps the
                        // newest BackupCheckFileCount. Example: 12 files with a count of 10
                        // deletes files[0] and files[1]; a count at or above the file total
                        // deletes nothing.
                        for (int i = 0; i < files.Length - MainForm._Instance.BackupCheckFileCount; i++)
                        {
                            files[i].Delete();
                        }
                    }
                    else if (MainForm._Instance.IsBackupCheckDirectorySize)
                    {
                        // Goes through every file, oldest first, and deletes each while the *.grpp
                        // total, recomputed per step, still exceeds the MB limit. Files of other
                        // types can be deleted too, because only *.grpp counts toward the size.
                        // Example: limit 50, total 53 and 2 MB oldest files: 53 drops to 51, then
                        // 49, and the rest are kept.
                        for (int i = 0; i < files.Length; i++)
                        {
                            if (getCurrentGRPDirSize() > MainForm._Instance.BackupCheckDirSize)
                            {
                                files[i].Delete();
                            }
                        }
                    }
                }           
            }

            /// <summary>
            /// Builds the path of a file that does not exist yet. An Aufriss file is named after
            /// _Projektbezeichnung with ".AufMan", any other is the selected name plus
            /// ".garvotor0.json", both in the project folder. Without a project path it shows a
            /// message and returns false with an empty path.
            /// </summary>
            private bool createFilePath(bool isAufriss, out string startupFilePath)
            {
                if (Projekt._Instance._Projektpfad != string.Empty)
                {
                    if (isAufriss)
                    {
                        startupFilePath = Projekt._Instance._Projektpfad + @"\" + Projekt._Instance._Projektinformationen._Projektbezeichnung + ".AufMan";
                    }
                    else
                    {
                        startupFilePath = Projekt._Instance._Projektpfad + @"\" + Data._Instance._SelectedFile.Name + ".garvotor0.json";
                    }
                }
                else
                {
                    DialogResult dialogResult = garvotorMessageBox.ShowMessage("Bitte erst ein Projektverzeichnis erstellen und ein Projekt öffnen\n" +
                        "Bitte überprüfen Sie außerdem, ob Sie noch Ordnerrechte im gewählten Projektpfad besitzen",
                        "Fehler");
                    startupFilePath = "";
                    return false;                  
                }

                return true;
            }

            /// <summary>
            /// An empty GetStartParams result means the file check or path creation failed and
            /// nothing starts. Otherwise it picks the module and process key and, for an existing
            /// non-Aufriss file, checks versions and backs up before launching. It returns true
            /// only when a process was started.
            /// </summary>
            public bool startGARVOTOR_Application(string moduleQueue = "", bool paramIsAufriss = false, bool isBeta = false)
            {
                bool isAufriss;
                string startParams = GetStartParams(out isAufriss, moduleQueue, paramIsAufriss, isBeta);
                if (startParams != string.Empty)
                {
                    string moduleName = "";
                    string processKey = "";
                    if (isAufriss)
                    {
                        moduleName = "garvotor-Bauwerkbuch";
                        // The Aufriss key is fixed per project path, so only one such module can
                        // be open per project, whichever file was chosen.
                        processKey = Projekt._Instance._Projektpfad + "\\easyQUIPMover.dwg";
                    }
                    else
                    {
                        // A new file not yet on disk skips both the version check and the backup.
                        if (File.Exists(Data._Instance._SelectedFile.FullName))
                        {
                            if (!CheckFileVersionValidForProjectAndGRP(Data._Instance._SelectedFile.FullName, out string message))
                            {
                                DialogResult dialogResult = garvotorMessageBox.ShowMessage(message, "Projektversionsvergleich");
                                return false;
                            } 
                            createBackup(Data._Instance._SelectedFile.FullName, checkBackupPath());
                        }
                            
                        moduleName = "GARVOTOR-baustellenmanager";
                        // Strips the ".garvotor0.json" suffix so the key matches the project path
                        // plus the bare file name; the same file always maps to the same key
                        // whether it was picked as an existing or a newly named file.
                        processKey = Projekt._Instance._Projektpfad + @"\" + Data._Instance._SelectedFile.Name.Replace(".garvotor0.json", "");
                    }
                    moduleName += ".exe";

                    //Sicherstellung, dass nur eine GRP pro laufendem Modul läuft
                    if (!CheckForMultipleProcesses(processKey))
                    {
                        // Starts the module from the application folder. CheckForMultipleProcesses
                        // has just removed any exited entry for this key, so Add does not meet a
                        // duplicate.
                        Process startedProcess = Process.Start(Path.Combine(Application.StartupPath, moduleName), startParams);
                        startedProcesses.Add(processKey, startedProcess);
                        return true;
                    } else
                        return false;
                }
                return false;
            }

            /// <summary>
            /// The GRP file is checked first, then the project data file in its folder. message
            /// holds the failing check's text, or the second call's output on success.
            /// </summary>
            public static bool CheckFileVersionValidForProjectAndGRP(string fileNameGRP, out string message)
            {
                //Check Versions between project and grp
                if (!caldero.SerializationTool.CheckFileVersionValid(fileNameGRP, out message))
                    return false;

                //Neue Project-Datei
                string fileNameProject = System.IO.Path.GetDirectoryName(fileNameGRP) + @"\" + fennoNor.garvotor_systemParameter.ProjectDataFileName;

                if (!caldero.SerializationTool.CheckFileVersionValid(fileNameProject, out message))
                    return false;

                return true;
            }

            /// <summary>
            /// Returns true and informs the user only while a recorded process for the key is still
            /// running; an exited entry is removed and false is returned so the key can be reused.
            /// </summary>
            private bool CheckForMultipleProcesses(string ProcessKey)
            {
                if (startedProcesses.ContainsKey(ProcessKey))
                {
                    if (startedProcesses[ProcessKey].HasExited)
                    {
                        bool result = startedProcesses.Remove(ProcessKey);
                    } else
                    {
                        DialogResult dialogResult = garvotorMessageBox.ShowMessage("Die gewählte Projektdatei ist schon geöffnet!\n" +
                            "Bitte wählen Sie mit Hilfe der Taskleiste die entsprechende geöffnete Datei aus.", "Information");
                        return true;
                    }
                }
                return false;
            }

            /// <summary>
            /// Chooses between an existing selected file and a newly named one, builds the argument
            /// string for the matching module and adds the file to the recent list. Any failure
            /// returns an empty string before the new-project and new-file flags are reset.
            /// </summary>
            public string GetStartParams(out bool isAufriss, string moduleQueue = "", bool paramIsAufriss = false, bool isBetaVersion = false)
            {
                string startupFilePath = string.Empty;
                string startParams = string.Empty;

                // Overwrites the caller's argument with the app setting; a missing key yields
                // false, while a value other than true or false throws FormatException.
                isBetaVersion = Convert.ToBoolean(System.Configuration.ConfigurationManager.AppSettings["isBeta"]);

                isAufriss = false;

                // For an existing file the selection decides isAufriss from its extension; for a
                // new file the caller's paramIsAufriss decides and the path is built.
                if (!WelvaNix.Projektverwaltung._Instance._IsNewFile)
                {
                    startupFilePath = Data._Instance._SelectedFile.FullName;
                    if (!checkExistantFile(startupFilePath, out isAufriss))
                        return startParams;
                }
                else
                {
                    isAufriss = paramIsAufriss;
                    if (!createFilePath(isAufriss, out startupFilePath))
                        return startParams;                                                                   
                }

                //fill params
                if (isAufriss)
                {
                    // Aufriss arguments are the quoted path and new-file flag joined by a comma,
                    // for example "C:\P\Name.AufMan","False".
                    startParams = "\"" + startupFilePath + "\",\"" + WelvaNix.Projektverwaltung._Instance._IsNewFile + "\"";
                }
                else
                {
                    // The main program's file "<name>.garvotor0.json" is sent as "<name>", as its process key names it.
                    string grpName = Path.GetFileNameWithoutExtension(Data._Instance._SelectedFile.Name.Replace(".garvotor0.json", ".json"));
                    // Each parameter constant is followed by its value in quotes and a space,
                    // after a leading space; the beta value comes from the main form, not from the
                    // setting read above.
                    startParams = " " +
                                    fennoNor.garvotor_startParameters.StartParameter.PathParameter + "\"" + Projekt._Instance._Projektpfad + "\" " +
                                    fennoNor.garvotor_startParameters.StartParameter.FileParameter + "\"" + grpName + "\" " +
                                    fennoNor.garvotor_startParameters.StartParameter.NewProjectParameter + "\"" + WelvaNix.Projektverwaltung._Instance._IsNewProject.ToString() + "\" " +
                                    fennoNor.garvotor_startParameters.StartParameter.NewFileParameter + "\"" + WelvaNix.Projektverwaltung._Instance._IsNewFile.ToString() + "\" " +
                                    fennoNor.garvotor_startParameters.StartParameter.ModulesParameter + "\"" + moduleQueue + "\" " +
                                    fennoNor.garvotor_startParameters.StartParameter.BetaParameter + "\"" + MainForm._Instance.IsBetaSetup.ToString() + "\"";
                }

                //Recent Vorgang
                if (File.Exists(startupFilePath))
                {
                    // Records the selected file's full path, not startupFilePath, and only when
                    // the startup file already exists, so a new file not yet created is not added.
                    bool result = Pfade.Recent._Instance.AddRecentPath(Pfade.Recent._Instance._Projekte, Data._Instance._SelectedFile.FullName, "");
                }

                // Reached only after arguments were built, so the next launch counts as an
                // existing file and project unless the caller sets these flags again.
                WelvaNix.Projektverwaltung._Instance._IsNewProject = false;
                WelvaNix.Projektverwaltung._Instance._IsNewFile = false;
                return startParams;
            }
        }
    }
}
