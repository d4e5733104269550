/*
 * Shows the main project folder as a DevExpress tree of subfolders and files, and keeps the shared
 * selection in Projektverwaltung.Data._Instance in step with the focused node. On load the columns
 * are built in code, the folder in Pfade._Instance._HauptProjektordner is read through
 * SetDirectoryNodes and setFilesToTreeNode, and the first row is focused; later rebuilds go
 * through refreshTreeView, refreshNode or mainProjectPathChanged. A focus change fills
 * _SelectedDirectory and _SelectedFile, the info text and the detail labels and thumbnail, while a
 * double click on a file's name cell loads the project data and calls
 * MainForm._Instance.StartApplication. An optional FileSystemWatcher passes file changes to the UI
 * thread with Invoke and reloads the affected part of the tree. Renaming a folder's name cell and
 * dragging a folder onto another folder move directories on disk, and the nodes are then read
 * again from disk.
 */
using System;
using System.Xml.Serialization;
using System.Windows.Forms;
using WelvaNix;
using System.IO;
using System.Data;
using System.Collections.Generic;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTabbedMdi;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;

using DevExpress.XtraEditors.Customization;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.Skins;
using DevExpress.LookAndFeel.Design;
using System.Diagnostics;
using System.Drawing;
using DevExpress.XtraTreeList.Data;
using DevExpress.XtraBars.Docking2010.Views.Tile;
using DevExpress.XtraBars.Docking2010.Views;
using evsaRia.Properties;
using fenreNo;
using System.Linq;
using caldero;

namespace evsaRia
{
    public partial class XctrlProjectExplorer : DevExpress.XtraEditors.XtraUserControl
    {
        #region Private Fields

        /// <summary>
        /// Holds the info text built on double click; treeListMain_FocusedNodeChanged declares a
        /// local of the same name, so it neither reads nor writes this field.
        /// </summary>
        string infoText;
        /// <summary>
        /// The three column fields stay null until setTreeList creates them on load;
        /// treeListMain_CompareNodeValues and treeListMain_MouseDoubleClick compare against these
        /// references, so those checks can only match after setTreeList has run.
        /// </summary>
        TreeListColumn treeListColumnName = null;
        TreeListColumn treeListColumnDate = null;
        TreeListColumn treeListColumnSize = null;
        /// <summary>
        /// Full path of the folder chosen by the last focus change on a folder or on a file under a
        /// folder node.
        /// </summary>
        string currentSelectedString = "";
        /// <summary>
        /// Full path of the folder set by a double click or by focusing a DXF file under a folder
        /// node; refreshTreeView strips the root prefix from it.
        /// </summary>
        string currentProjectString = "";
        /// <summary>
        /// Created by its field initializer, so it exists before the constructor runs. Raising
        /// stays off until assignFileWatcherEvents turns it on, and the filter limits events to
        /// names matching the project extension in all subfolders. FileSystemWatcher rejects a Path
        /// that does not name an existing directory, so the data path must exist when the control
        /// is created.
        /// </summary>
        public FileSystemWatcher _FileWatcher = new FileSystemWatcher()
        {
            IncludeSubdirectories = true,
            Filter = Projektverwaltung.Data._Instance._ProjectExtension,
            NotifyFilter = NotifyFilters.FileName | NotifyFilters.DirectoryName| NotifyFilters.Size | NotifyFilters.LastWrite | NotifyFilters.LastAccess | NotifyFilters.CreationTime,
            Path = getFileWatcherPath()
        };

        /// <summary>
        /// Turns event delivery on or off but leaves the handler subscriptions in place, unlike
        /// stopFileWatcherEvents, which also detaches them.
        /// </summary>
        private void enableFileWatcherEvents(bool isEventRaise)
        {
            _FileWatcher.EnableRaisingEvents = isEventRaise;
        }

        #endregion Private Fields

        #region Protected Methods

        /// <summary>
        /// Static because the _FileWatcher field initializer runs before the constructor and an
        /// instance field initializer cannot call instance members.
        /// </summary>
        private static string getFileWatcherPath()
        {
            return WelvaNix.Pfade._Instance._DatenPfad;
        }

        #endregion Protected Methods

        #region Public Constructors

        /// <summary>
        /// Each construction overwrites the static instance, so _Instance returns the most recently
        /// created control, whoever created it.
        /// </summary>
        public XctrlProjectExplorer()
        {
            InitializeComponent();

            instance = this;
        }

        #endregion Public Constructors

        #region Public Properties

        private static XctrlProjectExplorer instance;


        /// <summary>
        /// Returns the last constructed control and creates a new one only when none has been
        /// constructed yet.
        /// </summary>
        public static XctrlProjectExplorer _Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new XctrlProjectExplorer();
                }
                return instance;
            }
        }

        public int ImageIndex { get; set; } = 0;

        public bool ProjektSaved { get; set; } = false;
        #endregion Public Properties

        #region Public Methods

        public DevExpress.XtraTreeList.TreeList GetTreeList()
        {
            return treeListMain;
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Subscribes one handler per watcher event and then enables raising. A second call without
        /// stopFileWatcherEvents in between adds a second subscription, so each change would be
        /// handled twice. Any exception, for example when the watched directory no longer exists,
        /// is shown in a message box and not thrown.
        /// </summary>
        public void assignFileWatcherEvents()
        {
            try
            {
                _FileWatcher.Changed += new FileSystemEventHandler(OnChanged);
                _FileWatcher.Created += new FileSystemEventHandler(OnChanged);
                _FileWatcher.Deleted += new FileSystemEventHandler(OnChanged);
                _FileWatcher.Renamed += new RenamedEventHandler(OnRenamed);
                _FileWatcher.EnableRaisingEvents = true;
            }
            catch (Exception ex)
            {
                garvotorMessageBox.ShowMessage(ex.Message, "Projektmanager", null);
            }
        }
        /// <summary>
        /// Removal works with new delegate objects because delegates compare equal by target and
        /// method; each call removes one subscription per event and then stops raising.
        /// </summary>
        public void stopFileWatcherEvents()
        {
            try
            {
                _FileWatcher.Changed -= new FileSystemEventHandler(OnChanged);
                _FileWatcher.Created -= new FileSystemEventHandler(OnChanged);
                _FileWatcher.Deleted -= new FileSystemEventHandler(OnChanged);
                _FileWatcher.Renamed -= new RenamedEventHandler(OnRenamed);
                _FileWatcher.EnableRaisingEvents = false;
            }
            catch (Exception ex)
            {
                garvotorMessageBox.ShowMessage(ex.Message, "Projektmanager", null);
            }
        }

        /// <summary>
        /// The watcher raises its events on a worker thread, so node work is marshalled to the UI
        /// thread with Invoke, which blocks until done. e.FullPath is matched against the node's
        /// Tag text.
        /// </summary>
        private void OnChanged(object sender, FileSystemEventArgs e)
        {
            // Events for names without the project extension are ignored. FindNode returns the
            // first node whose Tag path text equals the changed path, and refreshNode reloads that
            // node and its siblings from the parent folder while the worker thread waits in
            // Invoke.
            if (e.FullPath.Contains(Projektverwaltung.Data._Instance._ProjectExtension))
            {
                this.Invoke(new CallRefreshData(() => this.refreshNode(treeListMain.FindNode(x => x.Tag.ToString() == e.FullPath))));
            }
        }

        /// <summary>
        /// Folder renames and renames of files whose extension is in _ProjectFileExtensions both
        /// rebuild the whole tree on the UI thread. File.GetAttributes reads the new path, which
        /// exists after the rename, so a renamed folder is recognised by its Directory attribute.
        /// </summary>
        private void OnRenamed(object sender, RenamedEventArgs e)
        {
            var attributes = File.GetAttributes(e.FullPath);

            if ((attributes & FileAttributes.Directory) == FileAttributes.Directory)
            {
                var iii = this.Invoke(new CallRefreshData(() => this.refreshtree()));
            }
            else
                if (Projektverwaltung.Data._Instance._ProjectFileExtensions.Contains(Path.GetExtension(e.Name)))
            {
                this.Invoke(new CallRefreshData(() => this.refreshtree()));
            }
        }

        //https://www.devexpress.com/Support/Center/Question/Details/Q312405/how-to-auto-refresh-the-xtratreelist-when-the-content-changes-externally
        public delegate void CallRefreshData();

        /// <summary>
        /// Order matters here: setTreeList must create the columns before SetDirectoryNodes appends
        /// nodes, because every appended value array is matched to the columns by position. The
        /// watcher is attached only when MainForm reports folder synchronisation.
        /// </summary>
        private void XctrlProjectExplorer_Load(object sender, EventArgs e)
        {
            if (MainForm._Instance.IsFolderSynchronisation)
            {
                assignFileWatcherEvents();
            }
            setTreeList();
            //Immer zum Standardverzeichnis wechseln beim Laden des Projektexplorer:

            buttonEditMainProjectPath.Text = WelvaNix.Pfade._Instance._HauptProjektordner;

            MainForm._Instance.setHauptprojektordner();



            // A null parent node places the main folder's entries at the top level of the tree.
            SetDirectoryNodes(WelvaNix.Pfade._Instance._HauptProjektordner, null);

            // Fokusknoten zurücksetzen
            treeListMain.FocusedNode = null;

            //erstes Gridviewelement selektieren
            if (treeListMain.Nodes.Count > 0)
            {
                // After the descending date sort the first visible row is the most recently
                // written entry, so it receives focus.
                treeListMain.SetFocusedNode(treeListMain.GetNodeByVisibleIndex(0));

            }
        }
        /// <summary>
        /// Builds the three columns in code. Name, caption and field name all take the same
        /// localized string, and treeListMain_CellValueChanged looks up the name column by that
        /// string, so both places depend on the same resource key. Only the name column is
        /// editable, which is what renaming folders in place works through.
        /// </summary>
        private void setTreeList()
        {

            treeListColumnName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            treeListColumnDate = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            treeListColumnSize = new DevExpress.XtraTreeList.Columns.TreeListColumn();

            treeListColumnName.Name = Language._Instance.StringManager.GetString("ProjektmanagementTreeMain.Cells");
            treeListColumnName.Caption = Language._Instance.StringManager.GetString("ProjektmanagementTreeMain.Cells");
            treeListColumnName.FieldName = Language._Instance.StringManager.GetString("ProjektmanagementTreeMain.Cells");
            treeListColumnName.MinWidth = 33;
            treeListColumnName.Visible = true;
            treeListColumnName.VisibleIndex = 0;

            treeListColumnName.OptionsColumn.AllowEdit = true;
            treeListColumnName.OptionsColumn.AllowSort = true;
            // The auto filter row compares against the text shown in the cell rather than the raw
            // value.
            treeListColumnName.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;

            treeListColumnSize.Name = Language._Instance.StringManager.GetString("ProjektmanagementTreeMain.Size");
            treeListColumnSize.FieldName = Language._Instance.StringManager.GetString("ProjektmanagementTreeMain.Size");
            treeListColumnSize.OptionsColumn.AllowEdit = false;
            treeListColumnSize.OptionsColumn.AllowMove = false;
            treeListColumnSize.OptionsColumn.AllowMoveToCustomizationForm = false;
            treeListColumnSize.OptionsColumn.AllowSize = false;
            treeListColumnSize.OptionsColumn.AllowSort = true;
            treeListColumnSize.OptionsColumn.FixedWidth = true;
            treeListColumnSize.Visible = true;
            treeListColumnSize.VisibleIndex = 1;

            treeListColumnDate.Name = Language._Instance.StringManager.GetString("ProjektmanagementTreeMain.Date");
            treeListColumnDate.FieldName = Language._Instance.StringManager.GetString("ProjektmanagementTreeMain.Date");
            treeListColumnDate.Width = 120;
            treeListColumnDate.OptionsColumn.AllowEdit = false;
            treeListColumnDate.OptionsColumn.AllowMove = false;
            treeListColumnDate.OptionsColumn.AllowMoveToCustomizationForm = false;
            treeListColumnDate.OptionsColumn.AllowSize = false;
            treeListColumnDate.OptionsColumn.AllowSort = true;
            treeListColumnDate.OptionsColumn.FixedWidth = true;
            // UnboundType DateTime lets the column hold the DateTime values passed by
            // SetDirectoryNodes and setFilesToTreeNode and sort them as dates.
            treeListColumnDate.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.DateTime;
            treeListColumnDate.Visible = true;
            treeListColumnDate.VisibleIndex = 2;

            // The order of this array fixes the order of values in every AppendNode call in this
            // control: name, then size, then date.
            this.treeListMain.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            treeListColumnName,
            treeListColumnSize,
            treeListColumnDate
        });

            //Soriteren innerhalb der Treeview nach Datum absteigend
            treeListMain.BeginSort();
            // Setting the order between BeginSort and EndSort applies the sort once; descending
            // puts the newest entries at the top.
            treeListColumnDate.SortOrder = System.Windows.Forms.SortOrder.Descending;
            treeListMain.EndSort();

            // ForceInitialize makes the tree complete its initialization now, before nodes are
            // appended and focused.
            treeListMain.ForceInitialize();
            if (treeListMain.Nodes.Count > 0)
            {
                treeListMain.SetFocusedNode(treeListMain.GetNodeByVisibleIndex(0));
            }
        }

        /// <summary>
        /// Aktualisiert den Strukturbaum mit dem dem aktuellen Ordner/File.s
        /// Hinweis: wird über FileBrowser bzw. refresh Event ausgelöst.
        /// </summary>
        public void refreshtree()
        {
            // Always reloads from the stored main project folder, not from the text currently in
            // the path editor.
            refreshTreeView(WelvaNix.Pfade._Instance._HauptProjektordner, false);

        }

        /// <summary>
        /// Aktualisiert den Strukturbaum mit dem Inhalt des aktuellen Pfades.
        /// </summary>
        /// <param name="path">String | absoluter Pfad zum Ordner mit den Projekten</param>
        public void refreshTreeView(string path, bool isCompleteRefresh = false)
        {
            // Rebuilds the top level from disk and tries to keep the focused row. Only the
            // position among top-level nodes is saved, since IndexOf searches treeListMain.Nodes;
            // a focused child node gives -1, and the first node is focused instead. The path is
            // first written to the path editor and the tree is then read back from that text.
            try
            {
                // focused selection Node
                TreeListNode sourceNode = treeListMain.FocusedNode;

                var isFocused = false;
                int nodeIndexPos = -1;

                // save focused selection
                if (sourceNode != null)
                {
                    isFocused = true;
                    nodeIndexPos = treeListMain.Nodes.IndexOf(sourceNode);
                }

                // ClearNodes removes every node including loaded child levels, and
                // SetDirectoryNodes below reads only the top level, so expanded folders come back
                // collapsed.
                treeListMain.ClearNodes();
                buttonEditMainProjectPath.Text = path;
                SetDirectoryNodes(buttonEditMainProjectPath.Text, null);


                var selectedPath = "";
                // A drive root such as "C:\" already ends with a separator and is taken as it is;
                // any other path gets one appended, so "D:\Data" becomes "D:\Data\".
                if (buttonEditMainProjectPath.Text.EndsWith(@"\") && buttonEditMainProjectPath.Text.Length == 3 && buttonEditMainProjectPath.Text.Contains(":"))
                {
                    selectedPath = buttonEditMainProjectPath.Text;
                }
                else
                {
                    selectedPath = buttonEditMainProjectPath.Text + @"\";
                }

                var visibleProjectPath = currentProjectString.Replace(selectedPath, "");



                if (isFocused && nodeIndexPos > -1)
                {
                    // When the tree shrank by one and the saved position was the last row, focus
                    // moves to the new last row: focus at index 4 of 5 nodes, then 4 nodes after
                    // the rebuild, gives 4 == Count and focus on index 3.
                    if (nodeIndexPos == treeListMain.Nodes.Count)
                    {
                        nodeIndexPos = treeListMain.Nodes.Count - 1;
                    }
                    if (treeListMain.Nodes.Count > 0)
                    {
                        treeListMain.FocusedNode = treeListMain.Nodes[nodeIndexPos];

                    }
                }
                else
                { //erstes Element auswählen, wenn kein aktuell ausgewähltes Element vorhanden ist.
                    if (treeListMain.Nodes.Count > 0)
                    {
                        treeListMain.FocusedNode = treeListMain.Nodes[0];

                    }
                }


            }
            catch (Exception ex)
            {
                // Failures while reading the folder or restoring focus are shown and swallowed;
                // the tree keeps whatever nodes were appended before the failure.
                garvotorMessageBox.ShowMessage(ex.Message, "Projektmanager", null);
            }
        }

        /// <summary>
        /// Baut den project Explorer auf
        /// </summary>
        /// <param name="path"></param>
        /// <param name="pNode">TreeListNode:(null) das Stammverzeichnis im Strukturbaum</param>
        public void SetDirectoryNodes(string path, TreeListNode pNode)
        {
            // BeginUnboundLoad and the EndUnboundLoad in the finally bracket all appends,
            // including the files added by setFilesToTreeNode, so the tree updates once and leaves
            // load mode even when reading throws. Directory.GetDirectories sits outside the
            // per-folder try, so a missing or unreadable path goes up to the caller.
            treeListMain.BeginUnboundLoad();
            try
            {


            DevExpress.XtraTreeList.Nodes.TreeListNode node;
            System.IO.DirectoryInfo dir;
            System.IO.DirectoryInfo root = new System.IO.DirectoryInfo(path);

            List<string> myDirs = new List<string>(Directory.GetDirectories(path));

            foreach (string direct in myDirs)
            {
                // Each subfolder has its own try, so one failing folder is reported and the
                // remaining folders are still listed.
                try
                {
                    dir = new System.IO.DirectoryInfo(direct);
                    switch (dir.Name)
                    {
                        // Folders named exactly "_Planablage" are left out; the named cases fall
                        // through to default and are listed like any other folder.
                        case "_Planablage": break; //ausblenden
                        case "Backup":
                        case "Sonstige":
                        default:
                            // The date is rebuilt from year, month and day only, so folders carry
                            // no time of day and all folders written on the same day compare equal
                            // when sorting; the size cell stays empty for folders.
                            node = treeListMain.AppendNode(new object[] {
                        dir.Name,"",
                        new System.DateTime(dir.LastWriteTime.Year,dir.LastWriteTime.Month, dir.LastWriteTime.Day),
                    }, pNode);
                            // The DirectoryInfo in Tag is how the rest of the control tells
                            // folders from files, and its path text is what the watcher handler
                            // matches and what is passed back to SetDirectoryNodes when a folder
                            // is reloaded.
                            node.Tag = dir;
                            break;
                    }
                }
                catch (Exception ex)
                {
                    DialogResult result1 = garvotorMessageBox.ShowMessage(ex.Message, "Projektexplorer Error", null);
                }
            }
            // testen ob unterhalb der Verzeichnisse auch Dateien Vorhanden sind
            bool fileok = setFilesToTreeNode(path, pNode, CheckState.Unchecked);
            }
            finally
            {
                treeListMain.EndUnboundLoad();
            }
        }

        /// <summary>
        /// Appends the files of one folder under pNode, after its subfolders. Both listing branches
        /// return true, so false comes only from the catch, after a plain MessageBox has shown the
        /// error.
        /// </summary>
        private bool setFilesToTreeNode(string path, TreeListNode pNode, CheckState check)
        {
            bool isFile = false;
            try
            {

            //Testen, ob der Ordner garvotor-Projekt - Dateien hat (_vergleich. wenn nicht, Planordner (Illustrations und alle ProentriegeDWG) einlesen

                TreeListNode node; FileInfo fileInf;

                // Without a "_vergleich.garvotorXML" file the folder counts as a plain plan
                // folder. Only PNG and DXF files are listed, and they are shown without extension.
                if (!System.IO.File.Exists(path + @"\_vergleich.garvotorXML"))        //nur planartige Daten..
                {
                    // Plan folders return from inside this block, so the project listing further
                    // down runs only when the compare file exists.
                    isFile = true;
                    List<string> files1 = new List<string>();
                    string[] files = Directory.GetFiles(path, "*.png");
                    string[] files2 = Directory.GetFiles(path, "*.dxf");
                    files1.AddRange(files);
                    files1.AddRange(files2);



                    foreach (string filename in files1)
                    {
                        fileInf = new FileInfo(filename);

                        // The size is whole kilobytes by integer division: 1536 bytes show as "1
                        // KB" and 800 bytes as "0 KB". Unlike folders, files keep the time of day
                        // in their date.
                        node = treeListMain.AppendNode(new object[] {
                        System.IO.Path.GetFileNameWithoutExtension(fileInf.Name),(fileInf.Length/1024).ToString()+ " KB",
                        fileInf.LastWriteTime,
                        }, pNode);
                        // The FileInfo in Tag marks the node as a file for selection, styling,
                        // icon choice and the drag checks.
                        node.Tag = fileInf;
                    }
                    return isFile;
                }

                // In a project folder every file is listed with its extension. "*.*" already
                // returns the PNG files, so the second "*.png" query adds them again and Distinct
                // keeps one copy: "a.png" and "b.xml" give three entries and two nodes.
                List<string> files1____ = new List<string>();
                isFile = true;


                files1____ = new List<string>();

                string[] files1_ = Directory.GetFiles(path, "*.*");
                files1____.AddRange(files1_);

                files1_ = Directory.GetFiles(path, "*.png");
                files1____.AddRange(files1_);
                foreach (string filename in files1____.Distinct())
                {
                    fileInf = new FileInfo(filename);
                    // Marking the parent as having children keeps its expand button once files are
                    // added below it.
                    if (pNode != null) pNode.HasChildren = true;

                    node = treeListMain.AppendNode(new object[] {
                        fileInf.Name, (fileInf.Length/1024).ToString()+ " KB",
                        fileInf.LastWriteTime,
                        }, pNode);
                    node.Tag = fileInf;
                    // File nodes are leaves, so they get no expand button.
                    node.HasChildren = false;
                }

                return isFile;
            }
            catch (Exception ex)
            {
                DialogResult result = MessageBox.Show(ex.Message);
                return false;
            }

        }

      
        #region Events Treelist Help
        //helper Funktionen für Treenlist
        public void treeListMain_GetStateImage(object sender, GetStateImageEventArgs e)
        {
            // Chooses the state icon as an index into svgImageCollection1, the tree's
            // StateImageList; nodes without a Tag keep their default image.
            if (e.Node.Tag == null) { }
            else
            {
                try
                {
                    // A switch on a bool with a when guard: the first case matches folder nodes
                    // and every other tagged node falls to default.
                    switch (e.Node.Tag != null)
                    {
                        case true when e.Node.Tag is DirectoryInfo:
                            {
                                DirectoryInfo dir = e.Node.Tag as DirectoryInfo;
                                // A folder that no longer exists on disk keeps its default image,
                                // so the project checks below only read existing folders.
                                if (!dir.Exists)
                                {
                                    return;
                                }

                                // Index 1 marks a folder for which
                                // Projekt.isGARVOTOR_ProjectFolder or Projekt.hasQP_Data returns
                                // true; any other existing folder gets 0.
                                if (!Projekt.isGARVOTOR_ProjectFolder(dir))
                                {
                                    if (!Projekt.hasQP_Data(dir))
                                    {
                                        e.NodeImageIndex = 0;
                                    }
                                    else
                                    {
                                        e.NodeImageIndex = 1;
                                    }
                                }
                                else
                                {
                                    e.NodeImageIndex = 1;
                                }

                                break;
                            }
                        default:
                            // Files are told apart by their path text in upper case, so ".dxf" and
                            // ".DXF" both get index 3, PNG files get 4 and all other files 0.
                            if (e.Node.Tag.ToString().ToUpper().Contains(".DXF"))
                            {
                                e.NodeImageIndex = 3;
                            }

                            else if (e.Node.Tag.ToString().ToUpper().Contains(".PNG"))
                            {
                                e.NodeImageIndex = 4;
                            }
                            else
                            {
                                e.NodeImageIndex = 0;
                            }

                            break;
                    }
                }
                catch (Exception ex)
                {
                    garvotorMessageBox.ShowMessage(ex.Message + "\n" + ex.StackTrace, "Projektmanager", null);
                }
            }
        }

        /// <summary>
        /// Wechselt den Pfad für den Hauptordner im Projektmanager
        /// </summary>
        /// <returns></returns>
        public bool changeMainProjectPath()
        {
            // Returns true only after the dialog is confirmed and the new folder has been loaded;
            // a cancelled dialog, the refused network case and any exception all return false.
            bool changeSuccess = false;
            try
            {

                // GetProcessesByName matches the process name without its ".exe" extension and
                // returns every running instance with that name.
                Process[] islenge = Process.GetProcessesByName("islengp");
                Process[] garvotorMangerPro = Process.GetProcessesByName("welvanix");

                // The switch is refused while another process named "islengp" or
                // "welvanix" runs and the current main folder is flagged as a
                // network path. The flag checked belongs to the old folder and is read before the
                // dialog opens.
                var isNetworkNotAllowed =(islenge.Length >= 1 || garvotorMangerPro.Length >= 1) && Pfade._Instance.IsHauptProjektOrdnerNetwork;
                if (isNetworkNotAllowed)
                {
                    DialogResult result = garvotorMessageBox.ShowMessage("Es können keine Projektdaten im Netzwerkpfad eingebunden werden, wenn der Planer " +
                                                "mehrfach gestartet wird. Bitte stellen Sie vor der Wahl des Projektpfades sicher, dass nur eine Instanz von garvotor NGP läuft." +
                                                "(Unten Rechts in der Taskleiste können Sie sehen, ob alle Instanzen geschlossen sind.", "Warnung", IconTypes.Warnung);


                    return changeSuccess;
                }


                // The dialog starts in the current main folder only while that folder still
                // exists; otherwise it opens at its default location.
                FolderBrowserDialog _dialog = new FolderBrowserDialog();
                if (Directory.Exists(Pfade._Instance._HauptProjektordner))
                {
                    _dialog.SelectedPath = Pfade._Instance._HauptProjektordner;
                }
                if (_dialog.ShowDialog() == DialogResult.OK)
                {
                    Pfade._Instance._HauptProjektordner = _dialog.SelectedPath;
                    Pfade.Recent._Instance.AddRecentPath(Pfade.Recent._Instance._Hauptprojektordner, Pfade._Instance._HauptProjektordner, "");

                    buttonEditMainProjectPath.Text = Pfade._Instance._HauptProjektordner;
                    // A share path counts as network. Otherwise DriveInfo takes the drive of the
                    // chosen folder, and the network flag follows that drive's type.
                    bool isSharePath = _dialog.SelectedPath.StartsWith(@"\\");
                    DriveInfo checkDrive = isSharePath ? null : new DriveInfo(_dialog.SelectedPath);

                    if (isSharePath || checkDrive.DriveType == DriveType.Network)
                    {
                        Pfade._Instance.IsHauptProjektOrdnerNetwork = true;
                    }
                    else
                    {
                        Pfade._Instance.IsHauptProjektOrdnerNetwork = false;
                    }
                    // Rebuilds the tree from the editor text set above, so that text must already
                    // hold the new folder when this runs.
                    mainProjectPathChanged();

                    // The old selection belongs to the previous folder, so both fields are cleared
                    // before the first node of the new folder is focused.
                    Projektverwaltung.Data._Instance._SelectedDirectory = null;
                    Projektverwaltung.Data._Instance._SelectedFile = null;

                    //erstes Gridviewelement selektieren
                    if (treeListMain.Nodes.Count > 0)
                    {
                        treeListMain.SetFocusedNode(treeListMain.GetNodeByVisibleIndex(0));
                        // The handler is called directly with a null old node so that the
                        // selection fields cleared above are filled again from the new first node
                        // and the info panel follows it.
                        treeListMain_FocusedNodeChanged(null, new FocusedNodeChangedEventArgs(null, treeListMain.FocusedNode));
                        
                    }
                  
                    MainForm._Instance.setHauptprojektordner();
                    MainForm._Instance.setRibbonBarButtons();
                    MainForm._Instance.showNetworkErrorMessage(false);
                    changeSuccess = true;

                    return changeSuccess;
                }

                return changeSuccess;



            }
            catch (Exception ex)
            {
                // Any failure while reading the drive or loading the chosen folder ends here and
                // is reported as an invalid path.
                DialogResult result = garvotorMessageBox.ShowMessage("Error: the path is invalid.\n" + ex.Message, "Projektmanager", IconTypes.Error);
                changeSuccess = false;
                return changeSuccess;
            }
        }

        public void buttonEditMainProjectPath_Click(object sender, EventArgs e)
        {

        }

        public void setStatusBarButtonItemReleaseProject()
        {
            try
            {
                if (treeListMain.FocusedNode == null)
                {
                    return;
                }
              
            }

            catch (Exception ex)
            {
                DialogResult result = garvotorMessageBox.ShowMessage(ex.Message, "Projektmanager", null);
            }
        }
        #endregion Events Treelist Help
        #region Events Treelist
        // Event Funktionen für Treenlist 
        private void mainProjectPathChanged()
        {
            // Clears, repaints and reloads the top level from the editor text, then lets MainForm
            // update its folder display and ribbon buttons; an empty text leaves the tree as it
            // is.
            if (!string.IsNullOrEmpty(buttonEditMainProjectPath.Text))
            {
                treeListMain.ClearNodes();
                treeListMain.Refresh();
                SetDirectoryNodes(buttonEditMainProjectPath.Text, null);
                MainForm._Instance.setHauptprojektordner();
                MainForm._Instance.setRibbonBarButtons();
            }
            setStatusBarButtonItemReleaseProject();
        }
        /// <summary>
        /// Wraps mainProjectPathChanged so that a failure while reloading is shown in a message box
        /// instead of leaving the handler.
        /// </summary>
        public void buttonEditMainProjectPath_TextChanged(object sender, EventArgs e)
        {
            try
            {
                mainProjectPathChanged();
            }
            catch (Exception ex)
            {
                garvotorMessageBox.ShowMessage(ex.Message, "Projektmanager", null);
            }
        }

        public void treeListMain_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            // This local hides the field of the same name. The info area is cleared first, so it
            // stays empty when a file is focused or loading fails.
            string infoText = "";
            Projektverwaltung.Functions._Instance.SetInformationText(infoText);
            try
            {
               
                // A null new node means focus was lost; focus is put back on the old node or,
                // without one, on the first visible row, so the tree keeps a focused row while it
                // has nodes.
                if (e.Node == null)
                {
                    if (e.OldNode != null)
                    {
                        treeListMain.SetFocusedNode(e.OldNode);
                    }
                    else
                    {
                        treeListMain.SetFocusedNode(treeListMain.GetNodeByVisibleIndex(0));

                    }
                }
                else
                {
                    // Both selection fields are cleared before the branches below, so a file or
                    // folder from the previous node never stays selected.
                    Projektverwaltung.Data._Instance._SelectedDirectory = null;
                    Projektverwaltung.Data._Instance._SelectedFile = null;
                    if (e.Node.Tag != null && e.Node.Tag is System.IO.DirectoryInfo)
                    {
                        // Folders may be renamed in place through the name cell, which
                        // treeListMain_CellValueChanged turns into a move on disk; the file branch
                        // switches editing off.
                        e.Node.TreeList.OptionsBehavior.Editable = true;


                        layoutControlGroupTeilplan.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

                        Projektverwaltung.Data._Instance._SelectedDirectory = e.Node.Tag as System.IO.DirectoryInfo;
                        currentSelectedString = Projektverwaltung.Data._Instance._SelectedDirectory.FullName;
                        WelvaNix.Projekt._Instance._Projektpfad = currentSelectedString;

                        // When project data is returned, the info text gets a "Projekt:" block and
                        // a "Baustelle:" block, each only when its value is not blank after Trim;
                        // both blank leave the text empty.
                        WelvaNix.Projekt data = Projektverwaltung.Data._Instance.LoadCurrentProjectData();

                        if (data != null)
                        {
                            if (data._Projektinformationen._Projektbezeichnung.Trim() !="")
                            {
                                infoText = infoText + @"<size=+2><b>Projekt:</b></size><br> " + data._Projektinformationen._Projektbezeichnung + @"<br><br>";
                            }
                            if (data._Projektinformationen._Baustelle.Trim() !="")
                            {
                                infoText = infoText + @"<size=+2><b>Baustelle:</b></size><br> " + data._Projektinformationen._Baustelle;
                            }

                        }
                        Projektverwaltung.Functions._Instance.SetInformationText(infoText);

                        //Sehr primitive Vorschau auf das Projekt/ den Ordner.
                        pictureEditThumbnail.Properties.SizeMode = PictureSizeMode.Zoom;
                        // A folder shows a fixed folder image as its preview.
                        pictureEditThumbnail.SvgImage = Resources.OrdnerGrau;
                    }
                    else if (e.Node.Tag != null && e.Node.Tag is System.IO.FileInfo)
                    {
                        e.Node.TreeList.OptionsBehavior.Editable = false;

                        // For a file, the selected directory is its parent node's folder when that
                        // parent is a folder node; a file at the top level leaves
                        // _SelectedDirectory null.
                        if (e.Node.ParentNode != null && e.Node.ParentNode.Tag != null && e.Node.ParentNode.Tag is System.IO.DirectoryInfo)
                        {
                            Projektverwaltung.Data._Instance._SelectedDirectory = e.Node.ParentNode.Tag as System.IO.DirectoryInfo;
                            currentSelectedString = Projektverwaltung.Data._Instance._SelectedDirectory.FullName;
                        }

                        Projektverwaltung.Data._Instance._SelectedFile = e.Node.Tag as System.IO.FileInfo;
                        infoText = "";

                        Projektverwaltung.Functions._Instance.SetInformationText(infoText);
                        //if project - file und parent - project - package - vorhanden 
                        if (e.Node.Tag.ToString().ToUpper().Contains(".DXF"))
                        {
                            //content control berarbeiten anpassen 
                            layoutControlGroupTeilplan.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

                            // The detail group is shown only for DXF files; here the parent folder
                            // is also kept in currentProjectString, as on a double click.
                            if (treeListMain.FocusedNode.ParentNode != null && treeListMain.FocusedNode.ParentNode.Tag != null && treeListMain.FocusedNode.ParentNode.Tag is System.IO.DirectoryInfo)
                            {
                                //setting ActiveParentPackage

                                Projektverwaltung.Data._Instance._SelectedDirectory = treeListMain.FocusedNode.ParentNode.Tag as System.IO.DirectoryInfo;
                                currentProjectString = Projektverwaltung.Data._Instance._SelectedDirectory.FullName;

                            }

                            //package - node:
                            Projektverwaltung.Data._Instance._SelectedFile = treeListMain.FocusedNode.Tag as System.IO.FileInfo;
                            // LoadCurrentProjectData is called after _SelectedFile is set, and its
                            // result replaces WelvaNix.Projekt._Instance, so merely focusing a DXF
                            // file swaps the current project object.
                            WelvaNix.Projekt._Instance = Projektverwaltung.Data._Instance.LoadCurrentProjectData();

                            WelvaNix.Projektverwaltung._Instance._IsNewFile = false;


                            // The labels accept HTML strings, so each value is wrapped in <b>
                            // tags; the size uses whole kilobytes, as in the tree.
                            labelControlTeilplanname.Text = "<b>" + Projektverwaltung.Data._Instance._SelectedFile.Name + "</b>";
                            labelControlDate.Text = "<b>" + Projektverwaltung.Data._Instance._SelectedFile.LastWriteTime.ToShortDateString() + "</b>";
                            labelControlGröße.Text = "<b>" + (Projektverwaltung.Data._Instance._SelectedFile.Length / 1024) + " KB</b>";


                            SerializationTool serializer = new SerializationTool();
                            // The version shown is read from the selected file itself through
                            // SerializationTool.
                            var versionNumber = serializer.GetVersionForDisplayFromFile(Projektverwaltung.Data._Instance._SelectedFile.FullName);
                            labelControlGRPVersion.Text = "<b>" + versionNumber + "</b>";



                            // The preview is a PNG with the same base name in the file's folder:
                            // "Plan1.dxf" looks for "Plan1.png".
                            string[] previewfile = Directory.GetFiles(Projektverwaltung.Data._Instance._SelectedFile.DirectoryName, Path.GetFileNameWithoutExtension(Projektverwaltung.Data._Instance._SelectedFile.Name) + ".png");

                            // Without a matching PNG a built-in plan image is shown zoomed; a
                            // found PNG is squeezed into the editor.
                            if (previewfile.Length == 0)
                            {
                                pictureEditThumbnail.Properties.SizeMode = PictureSizeMode.Zoom;
                                pictureEditThumbnail.SvgImage = Resources.GRP_Plan;
                            }
                            else
                            {
                                pictureEditThumbnail.Properties.SizeMode = PictureSizeMode.Squeeze;

                                // The PNG is opened with FileShare.ReadWrite so a file another
                                // process has open for writing can still be read. Image.FromStream
                                // needs its stream for the whole life of the image, so the image
                                // is copied into a new Bitmap before both are disposed.
                                using (System.IO.FileStream fs = new System.IO.FileStream(previewfile[0], System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite))
                                {
                                    using (Image streamImage = Image.FromStream(fs))
                                    {
                                        pictureEditThumbnail.Image = new Bitmap(streamImage);
                                    }
                                }
                            }
                        }
                        else
                        {
                            layoutControlGroupTeilplan.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                        }
                    }

                    // Ribbon buttons are updated for every non-null focused node, folders and
                    // files alike.
                    MainForm._Instance.setRibbonBarButtons();
                }
                setStatusBarButtonItemReleaseProject();
            }
            catch (Exception ex)
            {
                // Errors are shown with their stack trace and do not leave the handler.
                DialogResult result = garvotorMessageBox.ShowMessage(ex.Message + " \n" + ex.StackTrace, "Projektmanager", null);
            }
        }


        /// <summary>
        /// Renames the selected folder on disk when the name cell gets a non-empty value; the
        /// column is found by the same localized string setTreeList gave it as name. An empty
        /// value, another column or no selected folder puts the folder's current name back into the
        /// cell.
        /// </summary>
        private void treeListMain_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            try
            {

                if (e.Column == treeListMain.Columns[Language._Instance.StringManager.GetString("ProjektmanagementTreeMain.Cells")] && e.Value.ToString().Length > 0 && Projektverwaltung.Data._Instance._SelectedDirectory != null)
                {
                    // The new path is the parent folder plus the typed name: renaming "A" under
                    // "D:\Data" to "B" moves it to "D:\Data\B". MoveTo throws when that name
                    // already exists, and the catch shows the message.
                    Projektverwaltung.Data._Instance._SelectedDirectory.MoveTo(Projektverwaltung.Data._Instance._SelectedDirectory.Parent.FullName + @"\" + e.Value.ToString());

                    // The node's children are dropped and read again from the path text in its
                    // Tag.
                    e.Node.Nodes.Clear();
                    SetDirectoryNodes(e.Node.Tag.ToString(), e.Node);

                }
                else
                {
                    if (Projektverwaltung.Data._Instance._SelectedDirectory != null)
                    {
                        e.Node.SetValue(e.Column, Projektverwaltung.Data._Instance._SelectedDirectory.Name);
                    }
                }

            }
            catch (Exception ex)
            {
                DialogResult result = garvotorMessageBox.ShowMessage(ex.Message, "Projektmanager",IconTypes.Information);
            }
        }
        #endregion Events Treelist

        #region Drag & Drop
        /// <summary>
        /// Moves the dragged folder into the folder under the pointer, after turning the screen
        /// coordinates of the event into client coordinates for the hit test. Nothing moves when
        /// the target is not a folder, is the dragged folder itself or is already its parent:
        /// dragging "D:\Data\A" onto "D:\Data" leaves it in place.
        /// </summary>
        private void treeListMain_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Effect == DragDropEffects.Move)
            {
                TreeList tl = sender as TreeList;
                Point p = tl.PointToClient(new Point(e.X, e.Y));

                TreeListNode sourceNode = e.Data.GetData(typeof(TreeListNode)) as TreeListNode;
                TreeListNode dropNode = tl.CalcHitInfo(p).Node;

                DirectoryInfo _sourceNode = sourceNode.Tag as DirectoryInfo;
                DirectoryInfo _dropNode = dropNode.Tag as DirectoryInfo;
                if (_dropNode != null && _sourceNode.FullName != _dropNode.FullName && _sourceNode.Parent.FullName != _dropNode.FullName)
                {
                    _sourceNode.MoveTo(_dropNode.FullName + @"\" + _sourceNode.Name);

                }

            }
        }

        /// <summary>
        /// Knotenstruktur neu aufbauen
        /// </summary>
        private void treeListMain_AfterDragNode(object sender, NodeEventArgs e)
        {
            // refreshtree reloads from the main folder, so the tree shows the disk state after any
            // move made in treeListMain_DragDrop, with all levels collapsed.
            refreshtree();

        }

        /// <summary>
        /// Only folder nodes may be dragged; file nodes and untagged nodes are refused.
        /// </summary>
        private void treeListMain_BeforeDragNode(object sender, BeforeDragNodeEventArgs e)
        {
            if (e.Node.Tag != null && e.Node.Tag is System.IO.DirectoryInfo)
            {
                e.CanDrag = true;
            }
            else
            {
                e.CanDrag = false;
            }
        }

        /// <summary>
        /// Shows the move cursor only when the dragged data holds a folder node; other data, such
        /// as files dragged in from outside, gets None.
        /// </summary>
        private void treeListMain_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data != null)
            {

                TreeListNode sourceNode = e.Data.GetData(typeof(TreeListNode)) as TreeListNode;

                if (sourceNode != null && sourceNode.Tag is DirectoryInfo)
                {
                    e.Effect = DragDropEffects.Move;
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            }
        }

        /// <summary>
        /// The check compares DirectoryInfo references, and every node holds its own instance, so
        /// any other node allows Move, including file nodes whose dirDrop is null;
        /// treeListMain_DragDrop ignores drops that are not onto a folder. Over empty space
        /// dropNode is null, the dereference throws and the catch sets None.
        /// </summary>
        private void treeListMain_DragOver(object sender, DragEventArgs e)
        {
            try
            {

                Point p = treeListMain.PointToClient(new Point(e.X, e.Y));

                TreeListNode sourceNode = e.Data.GetData(typeof(TreeListNode)) as TreeListNode;
                TreeListNode dropNode = treeListMain.CalcHitInfo(p).Node;
                DirectoryInfo dirSource = sourceNode.Tag as DirectoryInfo;
                DirectoryInfo dirDrop = dropNode.Tag as DirectoryInfo;
                if (dirSource != dirDrop)
                {
                    e.Effect = DragDropEffects.Move;
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            }
            catch
            {
                e.Effect = DragDropEffects.None;
            }
        }
        #endregion Drag & Drop

        #region Events Treenlist File

        /// <summary>
        /// Colours DXF file rows as each cell is painted, so both checks touch the disk on every
        /// repaint. A file with the lowercase ".dxf" extension whose companion file exists (its
        /// path with _ProjectExtension replaced by _CompareFile) gets a salmon background;
        /// otherwise any DXF whose version check fails is painted red with white text.
        /// </summary>
        public void treeListMain_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            try
            {
                if (e.Node.Tag != null && e.Node.Tag is System.IO.FileInfo)
                {
                    FileInfo file = e.Node.Tag as System.IO.FileInfo;
                    // String.Equals is case-sensitive here, so an upper-case ".DXF" file skips the
                    // companion check and only gets the version check.
                    if (file.Extension.Equals(".dxf") && File.Exists(file.FullName.Replace(Projektverwaltung.Data._Instance._ProjectExtension, Projektverwaltung.Data._Instance._CompareFile)))
                    {
                        e.Appearance.BackColor = System.Drawing.Color.LightSalmon;
                    }
                    else if (file.Extension.ToUpper().Equals(".DXF"))
                    {
                        //Hier prüfen, ob GRP - Data von alter Version, die nicht genutzt werden kann (unter einer neuen garvotor GRP - Version)
                        string msg;
                        if (!Projektverwaltung.Functions.CheckFileVersionValidForProjectAndGRP(file.FullName, out msg))
                        {
                            e.Appearance.ForeColor = Color.White;
                            e.Appearance.BackColor = Color.Red;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                DialogResult result = garvotorMessageBox.ShowMessage(ex.Message + " \n" + ex.StackTrace, "Projektmanager", null);
            }

        }

        /// <summary>
        /// Clicking the logo reloads the whole tree from the main project folder.
        /// </summary>
        private void pictureEditFirmenlogo_Click(object sender, EventArgs e)
        {
            this.refreshtree();
        }

        /// <summary>
        /// Sorts the date column by parsed date. Both values go through ToString and
        /// Convert.ToDateTime with the current culture, so the round trip is consistent. When
        /// either value is blank, e.Result is not set and the default result stands; other columns
        /// are not touched.
        /// </summary>
        private void treeListMain_CompareNodeValues(object sender, CompareNodeValuesEventArgs e)
        {
            try
            {
                if (e.Column == treeListColumnDate && e.NodeValue1.ToString().Trim().Length != 0 && e.NodeValue2.ToString().Trim().Length != 0)
                {
                    DateTime one = Convert.ToDateTime(e.NodeValue1.ToString());
                    DateTime two = Convert.ToDateTime(e.NodeValue2.ToString());
                    e.Result = one.CompareTo(two);
                }
            }
            catch (Exception ex)
            {
                garvotorMessageBox.ShowMessage(ex.Message, "Projektmanager", null);
            }

        }

        private void simpleButtonRefreshTreeview_Click(object sender, EventArgs e)
        {
            this.refreshTreeView(WelvaNix.Pfade._Instance._HauptProjektordner, true);
        }

        /// <summary>
        /// Reloads node and its siblings from their parent folder: the current children are copied
        /// to a list, fresh nodes are appended from disk, and only then are the copied old nodes
        /// removed, so the parent never shows empty in between. A top-level node has no parent and
        /// triggers a full refreshTreeView instead, and any error also falls back to a full reload
        /// before the message is shown.
        /// </summary>
        public void refreshNode(TreeListNode node)
        {
            try
            {
                TreeListNode parentnode = node.ParentNode;
                if (parentnode != null)
                {

                    var tlist = parentnode.Nodes.ToList();
                    SetDirectoryNodes(parentnode.Tag.ToString() + @"\", parentnode);
                    foreach (var item in tlist)
                    {
                        parentnode.Nodes.Remove(item);
                    }
                }
                else
                {
                    refreshTreeView(WelvaNix.Pfade._Instance._HauptProjektordner, true);
                }

                treeListMain.FocusedNode = node;
            }
            catch (Exception ex)
            {
                refreshTreeView(WelvaNix.Pfade._Instance._HauptProjektordner, true);
                DialogResult result = garvotorMessageBox.ShowMessage(ex.Message, "Projektmanager", null);
            }
        }

        private void treeListMain_MouseDown(object sender, MouseEventArgs e)
        {
            TreeListHitInfo hitInfo = treeListMain.CalcHitInfo(new System.Drawing.Point(e.X, e.Y));
            TreeListNode hitNode = hitInfo.Node;

            //Test, ob Right MouseButton - dann auswählen des Nodes..für Kontextmenü

            try
            {


                if (hitNode == null)
                    return;
                if (e.Button == MouseButtons.Left)
                {
                    if (hitNode.Tag == null)
                        return;

                    if ((hitNode.Tag.ToString().Contains(Projektverwaltung.Data._Instance._ProjectExtension) ||
                        hitNode.Tag.ToString().Contains(Projektverwaltung.Data._Instance._ProjectExtension.ToUpper()) ||
                        hitNode.Tag.ToString().Contains(Projektverwaltung.Data._Instance._ProjectPreviewFilePng))
                        )
                        return;

                }

            }
            catch (Exception ex)
            {
                DialogResult result = garvotorMessageBox.ShowMessage(ex.Message + " \n" + ex.StackTrace, "Projektmanager", null);
            }
        }

        /// <summary>
        /// Both selection fields are cleared before the hit node is checked, so a double click on
        /// empty space leaves nothing selected.
        /// </summary>
        private void treeListMain_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            TreeListHitInfo hitInfo = treeListMain.CalcHitInfo(new System.Drawing.Point(e.X, e.Y));
            TreeListNode hitNode = hitInfo.Node;
            TreeListColumn column = hitInfo.Column;


            Projektverwaltung.Data._Instance._SelectedDirectory = null;
            Projektverwaltung.Data._Instance._SelectedFile = null;
            if (hitNode == null)
            {

            }
            else
            {

                try
                {

                    if (hitNode.Tag != null && hitNode.Tag is System.IO.DirectoryInfo)
                    {
                        hitNode.TreeList.OptionsBehavior.Editable = true;

                        // Folder branch: selects the folder, shows _Projektbezeichnung and
                        // _Baustelle joined by two spaces in the info area, and reloads its
                        // children.
                        Projektverwaltung.Data._Instance._SelectedDirectory = hitNode.Tag as System.IO.DirectoryInfo;
                        currentProjectString = Projektverwaltung.Data._Instance._SelectedDirectory.FullName;
                        infoText = "";
                        WelvaNix.Projekt data = Projektverwaltung.Data._Instance.LoadCurrentProjectData();

                        if (data != null)
                        {
                            infoText = data._Projektinformationen._Projektbezeichnung + "  " + data._Projektinformationen._Baustelle;

                        }

                        Projektverwaltung.Functions._Instance.SetInformationText(infoText);

                        //auf "update TreeContent" vorberitung. Refresh Tree:
                        if (hitNode.Expanded || !hitNode.Expanded && !hitNode.HasChildren)
                        {
                            // Children are reloaded when the node is expanded, or collapsed and
                            // without children; the condition reads as a || (!a && !b), so a
                            // collapsed folder that already has children keeps them.
                            hitNode.Nodes.Clear();
                            SetDirectoryNodes(hitNode.Tag.ToString(), hitNode);
                        }

                    }
                    else if (hitNode.Tag != null && hitNode.Tag is System.IO.FileInfo)
                    {
                        hitNode.TreeList.OptionsBehavior.Editable = false;
                        FileInfo file = hitNode.Tag as System.IO.FileInfo;

                        if (hitNode.ParentNode != null && hitNode.ParentNode.Tag != null && hitNode.ParentNode.Tag is System.IO.DirectoryInfo)
                        {
                            //selektion des package node 
                            Projektverwaltung.Data._Instance._SelectedDirectory = hitNode.ParentNode.Tag as System.IO.DirectoryInfo;
                            currentProjectString = Projektverwaltung.Data._Instance._SelectedDirectory.FullName;
                        }

                        // This flag blocks the start below. A path containing lowercase ".dxf"
                        // sets it directly; any other file, except one whose path contains the
                        // preview PNG name, must pass SerializationTool.CheckFileVersionValid, and
                        // a failure shows its message and sets the flag.
                        bool isProjectFileDamaged = false;

                        Projektverwaltung.Data._Instance._SelectedFile = hitNode.Tag as System.IO.FileInfo;

                        if (Projektverwaltung.Data._Instance._SelectedFile.FullName.Contains(".dxf"))
                        {
                            isProjectFileDamaged = true;
                        }
                        else if (!Projektverwaltung.Data._Instance._SelectedFile.FullName.Contains(Projektverwaltung.Data._Instance._ProjectPreviewFilePng))
                        {
                            string msg;
                            if (!SerializationTool.CheckFileVersionValid(Projektverwaltung.Data._Instance._SelectedFile.FullName, out msg))
                            {
                                DialogResult result = garvotorMessageBox.ShowMessage(msg, "Projektmanager", null);
                                isProjectFileDamaged = true;
                            }
                        }

                        // The application starts only for a double click in the name column on a
                        // file that passed these checks; before the start the project data is
                        // loaded into WelvaNix.Projekt._Instance and marked as neither a new
                        // project nor a new file.
                        if (column == treeListColumnName && !isProjectFileDamaged)
                        {
                            //on showing the Project/ GRP, automatically get data..

                            WelvaNix.Projekt._Instance = Projektverwaltung.Data._Instance.LoadCurrentProjectData();
                            WelvaNix.Projektverwaltung._Instance._IsNewProject = false;
                            WelvaNix.Projektverwaltung._Instance._IsNewFile = false;

                            MainForm._Instance.StartApplication();
                        }

                    }
                }
                catch (Exception ex)
                {
                    DialogResult result = garvotorMessageBox.ShowMessage(ex.Message + " \n" + ex.StackTrace, "Projektmanager", null);
                }
            }
        }

        private void buttonEditMainProjectPath_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Buttons[0] is the first editor button, which opens the folder dialog; the glyph
            // button added second reloads the tree from the stored main folder.
            if (e.Button == buttonEditMainProjectPath.Properties.Buttons[0])
            {
                 var b = changeMainProjectPath();
            }
            else
            {
                refreshTreeView(WelvaNix.Pfade._Instance._HauptProjektordner, true);
            }
        }

        #endregion Events Treenlist File
    }
}
#endregion
