/*
 * Keeps the project that is currently open, with its folder path and descriptive information, and
 * saves or loads that information to and from a file named "project" inside the project folder. A
 * static `_Instance` holds the current Projekt, and most static helpers act on it, so it must
 * point at the right object with `_Projektpfad` set before those helpers are called. Saving wraps
 * the Projekt in a SerializationContainer. Loading reads that container back and copies only its
 * `_Projektinformationen` into the current instance. The nested Functions class finds the
 * elevation and plan files in a folder and lists the companion files that belong to one of them.
 * The nested data classes define, field by field and version by version, what gets serialized.
 */
#pragma warning disable IDE1006 // Naming Styles
#pragma warning disable CS0659, CS0618, CS1692, CS0280, CS0693, CS0168, CS0252, CS0219, CS1717, CS0659
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Collections;
using System.IO;
using System.Data;

using zendaZa.garvotor_wms;
using caldero;
using fenreNo;
using solvino;

namespace WelvaNix{
    #region class Projekt
    /// <summary>
    /// Through `DefineSerializationData`, a Projekt serializes only `_Projektinformationen`. The
    /// folder path, `_Planname` and the static flags are not part of the stored data, so a loaded
    /// Projekt carries only the information block.
    /// </summary>
    public class Projekt : SerializationInterface
    {
        #region constructors
        /// <summary>
        /// The path is written to the object being built, so this new object keeps its own path.
        /// </summary>
        public Projekt(string Projektpfad) 
        {
            this.projektPfad = Projektpfad;
        }

        public Projekt() { }
        #endregion

        public string _Planname = "";
        /// <summary>
        /// Backing field for the static `_Instance` property. It stays null until the first get, or
        /// until a caller sets it.
        /// </summary>
        private static Projekt _instance = null;
        private string projektPfad = "";

        /// <summary>
        /// These flags are static, so they are shared by every Projekt in the process, and Projekt
        /// does not serialize them. `AktivesProjekt.SetActiveModules` copies four of them into its
        /// Grundriss so that they are stored there.
        /// </summary>
        public static bool _isEasyQPActive = false;
        public static bool _isEasyGMActive = false;
        public static bool _isEasyDGMActive = false;
        public static bool _isEasyAMActive = false;
        public static bool _isEasyKMActive = false;
        public static bool _isCoordAssistant = false;
        public static bool _isHardwareAcceleration = true;

      
        public Projektinformationen _Projektinformationen = new Projektinformationen();
        /// <summary>
        /// Marks the data as version 1 and hands the information block to the callback. Assigning
        /// the returned object back lets a load replace the block with the one read from the file.
        /// </summary>
        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            this._Projektinformationen = (Projektinformationen)cb.AddObject(this._Projektinformationen);
        }

        /// <summary>
        /// The getter creates an empty Projekt on first access, so it never returns null. The
        /// static helpers act on whichever instance is current here.
        /// </summary>
        public static Projekt _Instance
        {
            get {
                if (_instance == null)
                {
                    _instance = new Projekt();
                }

                coordSystem cs = _instance._Projektinformationen._ProjektBaustelleInformationen._CoordinateSystemEnum;
                return _instance; 
            }
            // Setting null is allowed; the next get then creates a fresh empty Projekt with an
            // empty path.
            set { _instance = value; }
        }

        #region StartOfConstructionDate
        public bool HasStartOfConstructionDate
        {
            get {
                // Any date before the year 2000, including a year-1 default value, counts as no
                // start date; for example, a year of 1 returns false.
                if (_Projektinformationen._ProjektBaustelleInformationen.StartOfConstruction.Year < 2000)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }
        #endregion

        public string _ProjectInformationFilePath
        {
            get
            {
                // The project file is always named "project" and sits directly in the folder; with
                // `projektPfad` "C:\P" this gives "C:\P\project". With an empty path, the result
                // is just "\project".
                return projektPfad + @"\project";

            }
        }

        public string _DokumentenpfadPersistent
        {
            get
            {
                // The folder comes from the static current instance's path, not from this object's
                // own path. It is created on first access, so callers always get a folder that
                // exists.
                string strFilename = _Instance.projektPfad + @"\Hilfsdateien\Dokumente";
                if(!System.IO.Directory.Exists(strFilename))
                {
                    System.IO.DirectoryInfo DirInfo = System.IO.Directory.CreateDirectory(strFilename);
                }
                return strFilename;
            }
        }

        #region Projektpfad setzen
        public string _Projektpfad
        {
            get {
                return this.projektPfad;
            }
            set {
                this.projektPfad = value;
            }
        }

        /// <summary>
        /// Suggests a suffix for the next file from the number of existing .gil files. It returns
        /// an empty string when the current instance's folder is missing or holds no .gil file.
        /// </summary>
        public string GetNextFileName()
        {
            if (!System.IO.Directory.Exists(_Instance._Projektpfad))
            {
                return "";
            }

            string[] Files = System.IO.Directory.GetFiles(_Instance._Projektpfad, "*.gil");
            if (Files.Length == 0)
            {
                return "";
            }

            // With two .gil files present this returns "_3". Only the count matters, so a gap in
            // existing numbers can give a suffix that is already in use.
            return "_" + (Files.Length + 1).ToString();
        }

        /// <summary>
        /// Returns the files of the "Backup" subfolder sorted newest first by creation time. It
        /// returns null when that subfolder does not exist, and an empty array when the subfolder
        /// is empty.
        /// </summary>
        public System.IO.FileInfo[] getBackupFiles()
        {
            System.IO.FileInfo[] Files = null;
            string strPath = "";

            if (System.IO.Directory.Exists(projektPfad + @"\Backup"))
            {
                strPath = projektPfad + @"\Backup";
            }

            if (strPath != "")
            {
                System.IO.DirectoryInfo directory = new System.IO.DirectoryInfo(strPath);
                // `GetFiles` lists every file regardless of extension, so the Extension column is
                // filled but plays no part in the sort.
                System.Collections.ArrayList files = new System.Collections.ArrayList(System.IO.Directory.GetFiles(strPath));
                Files = new System.IO.FileInfo[files.Count];

                // A DataTable with a DataView does the sorting: one row per file holds the path
                // and creation time, and the view sorts those rows.
                System.Data.DataView dv = new DataView();
                DataTable dt = new DataTable();
                DataColumn FileName = dt.Columns.Add("FileName");
                DataColumn Extension = dt.Columns.Add("Extension");
                DataColumn Time = dt.Columns.Add("Time", typeof(DateTime));

                for (int i = 0; i < files.Count; i++)
                {
                    Files[i] = new System.IO.FileInfo(files[i].ToString());
                    DataRow dr = dt.NewRow();
                    dr["FileName"] = Files[i].ToString();
                    dr["Extension"] = System.IO.Path.GetExtension(Files[i].ToString());
                    // The column holds DateTime values, so "Time DESC" sorts by the time value
                    // itself.
                    dr["Time"] = Files[i].CreationTime;
                    dt.Rows.Add(dr);
                }

                dv = dt.DefaultView;
                dv.Sort = "Time DESC";

                // Rebuilt so that the same array size is refilled in the view's sorted order,
                // which replaces the unsorted FileInfo objects from the first loop.
                Files = new System.IO.FileInfo[files.Count];

                for (int i = 0; i < dv.Table.Rows.Count; i++)
                {
                    // Indexing the DataView itself (`dv[i]`) yields rows in sorted order. Indexing
                    // `dv.Table.Rows` would give insertion order, which is why only the row count
                    // is taken from the table.
                    Files[i] = new System.IO.FileInfo(dv[i]["FileName"].ToString());
                }
            }
            return Files;
        }
        #endregion

        #region Projektinformationen speichern
        /// <summary>
        /// Writes the current instance to the "project" file in its folder. It produces the same
        /// path as `_ProjectInformationFilePath`, but built from `_Instance` rather than from this
        /// object.
        /// </summary>
        public static void SaveCurrentProject()
        {
            string strPath = _Instance.projektPfad + @"\project";
            SaveProject(_Instance, strPath);
        }

        /// <summary>
        /// Gives the current project an ID if it has none. The result is true when an ID already
        /// existed and false when a new one was just created.
        /// </summary>
        public static bool TestAndSetID()
        {
            return _Instance._Projektinformationen.TestAndSetProjektID();
        }

        /// <summary>
        /// A fresh container holds just this one Projekt, so the file read back by `Laden` holds it
        /// at index 0. The write result is not passed on to callers.
        /// </summary>
        private static void SaveProject(Projekt currentProjekt, string path)
        {
            SerializationContainer container = new SerializationContainer();
            container.AddObject(currentProjekt);
            bool DidWrite = container.WriteToFile(path);
        }
        #endregion

        #region Projektinformationen laden
        public static bool LoadCurrentProjektInformations()
        {
            Projekt p;
            // Reading `Projekt._Instance` here creates the current instance if needed, so
            // `_instance` is non-null by the time it is assigned below.
            if (!Projekt.Laden(Projekt._Instance.projektPfad + @"\project", out p))
            {
                return false;
            }

            // Only the information block is taken over. The current instance keeps its own path,
            // its `_Planname` and the static flags, and the rest of the loaded object is dropped.
            _instance._Projektinformationen = p._Projektinformationen;

            return true;
        }

        /// <summary>
        /// Reads the file into a container and returns its first object cast to Projekt. The out
        /// value stays null and the result is false when the container is empty or when reading or
        /// casting throws, because the catch swallows every exception.
        /// </summary>
        public static bool Laden(string Pfad, out Projekt projekt)
        {
            projekt = null;
            try
            {
                SerializationContainer loadingContainer = new SerializationContainer();
                bool DidRead = loadingContainer.ReadFromFile(Pfad);
                // The result of `ReadFromFile` is ignored; only the object count decides success.
                if (loadingContainer.GetCount() > 0)
                {
                    projekt = (Projekt)loadingContainer.GetObject(0);
                    return true;
                }
            }
            catch
            {

            }
            return false;
        }
        #endregion

        #region Neues Projekt anlegen
        /// <summary>
        /// Creates the project folder if needed and writes a new "project" file for the given
        /// Projekt. It returns false on an empty path, with a message box, and also returns false
        /// on any exception, including one thrown while reading the start-bar settings.
        /// </summary>
        public static bool CreateNewProject(Projekt currentProjekt)
        {
            try 
            {
                bool isNetworkDrive = JsonSerialisationStartBar.DeserializeProjectSettings()._NetworkAsNormalDrive;

                if (string.IsNullOrEmpty(currentProjekt.projektPfad))
                {
                    MessageInterface.Instance.ShowMessageBox("Bitte wählen Sie einen Ordnernamen für das Projekt aus!", "Projektfehler", IconTypes.Error);
                    return false;
                }
                else
                {
                    // A new folder is created when it is missing. When the folder already exists,
                    // an old "project" file is deleted first, so the save below starts from a new
                    // file rather than an existing one.
                    if (!System.IO.Directory.Exists(currentProjekt.projektPfad))
                    {
                        System.IO.Directory.CreateDirectory(currentProjekt.projektPfad);
                    }
                    else
                    {
                        if (System.IO.File.Exists(currentProjekt._ProjectInformationFilePath))
                        {
                            System.IO.File.Delete(currentProjekt._ProjectInformationFilePath);
                        }
                    }

                    SaveProject(currentProjekt, currentProjekt._ProjectInformationFilePath);
                }
            }
            catch
            {
                return false;
            }
            return true;
        }
        #endregion



        /// <summary>
        /// The out value is always set to the site's coordinate system. True is returned only for a
        /// system that is neither `NotAssigned` nor `Lokales_System`, so a caller gets the value
        /// even when the result is false.
        /// </summary>
        public bool HasGeoCoord(out coordSystem coordSystem)
        {
            coordSystem = _Projektinformationen._ProjektBaustelleInformationen._CoordinateSystemEnum;
            if (coordSystem == coordSystem.NotAssigned)
            {
                return false;
            }

            if (coordSystem == coordSystem.Lokales_System)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// A folder counts as a project folder when it exists and directly contains a file named
        /// "project", the same name that `SaveProject` writes. A null argument gives false.
        /// </summary>
        public static bool isGARVOTOR_ProjectFolder(System.IO.DirectoryInfo di)
        {
            if (di != null)
            {
                if (!System.IO.Directory.Exists(di.FullName))
                {
                    return false;
                }
                return System.IO.File.Exists(di.FullName + @"\project");
            }
            return false;
        }

        /// <summary>
        /// True only for an existing folder with at least one .sgl file directly inside it;
        /// subfolders are not searched.
        /// </summary>
        public static bool hasQP_Data(System.IO.DirectoryInfo di)
        {
            if (di != null)
            {
                if (!System.IO.Directory.Exists(di.FullName))
                {
                    return false;
                }
                if (di.GetFiles("*.sgl").Length == 0)
                {
                    return false;
                }
                return true;
            }
            return false;
        }

        #region class Functions
        /// <summary>
        /// Lists and classifies the project files of a folder. Its extension lists are built lazily
        /// and shared through the static instance.
        /// </summary>
        public class Functions
        {
            /// <summary>
            /// Created on the first read of `_Instance` and kept for the rest of the process. The
            /// public constructor still allows separate instances, each with its own lazily built
            /// lists.
            /// </summary>
            private static Functions instance;

            private List<string> _aufrissExtensions;
            private List<string> _grundrissExtensions;

            public Functions()
            {
            }

            public static Functions _Instance
            {
                get
                {
                    if (instance == null)
                    {
                        instance = new Functions();
                    }
                    return instance;
                }
            }

            /// <summary>
            /// Elevation files are recognised by ".vhgl" and ".sgl". The list is built once per
            /// instance and returned by reference, so a caller that adds to it changes the filter
            /// for all later calls.
            /// </summary>
            public List<string> _AufrissExtensions
            {
                get
                {
                    if (_aufrissExtensions == null)
                    {
                        _aufrissExtensions = new List<string>();
                        _aufrissExtensions.Add(".vhgl");
                        _aufrissExtensions.Add(".sgl");
                    }
                    return _aufrissExtensions;
                }
            }

            public List<string> _GrundrissExtensions
            {
                get
                {
                    if (_grundrissExtensions == null)
                    {
                        _grundrissExtensions = new List<string>();
                        _grundrissExtensions.Add(".grp");
                    }
                    return _grundrissExtensions;
                }
            }

            /// <summary>
            /// Returns the full paths of files in the folder whose extension is in
            /// `_AufrissExtensions`. A missing folder gives an empty list, never null.
            /// </summary>
            public List<string> getAufrissProjectFiles(string DirectoryPath)
            {
                List<string> list = new List<string>();

                if (Directory.Exists(DirectoryPath))
                {
                    list = System.Linq.Enumerable.ToList<string>(Directory.GetFiles(DirectoryPath)); //aktuell werden schon hier alle Dateiendungen erfasst 28.08.2012

                    if (list.Count > 0)
                    {
                        // Walking backwards lets `RemoveAt` drop entries without shifting the ones
                        // not yet checked. A forward loop would skip the element after each
                        // removal.
                        for (int i = list.Count - 1; i > -1; i--)
                        {
                            // `List.Contains` compares strings by exact case, so "plan.SGL" is
                            // dropped while "plan.sgl" is kept.
                            if (!_AufrissExtensions.Contains(Path.GetExtension(list[i])))
                            {
                                list.RemoveAt(i);
                            }
                        }
                    }
                }

                return list;
            }

            /// <summary>
            /// Works the same way as `getAufrissProjectFiles`, but keeps only files with the plan
            /// extension ".grp", with the same exact-case comparison and an empty list for a
            /// missing folder.
            /// </summary>
            public List<string> getGrundrissProjectFiles(string DirectoryPath)
            {
                List<string> list = new List<string>();

                if (Directory.Exists(DirectoryPath))
                {

                    int maxList = (list = System.Linq.Enumerable.ToList<string>(Directory.GetFiles(DirectoryPath))).Count; //aktuell werden schon hier alle Dateiendungen erfasst 28.08.2012
                    if (maxList > 0)
                    {
                        for (int i = list.Count - 1; i > -1; i--)
                        {
                            if (!_GrundrissExtensions.Contains(Path.GetExtension(list[i])))
                            {
                                list.RemoveAt(i);
                            }
                        }
                    }
                }

                return list;
            }

            /// <summary>
            /// Collects the paths of the files belonging to one elevation file. It returns null for
            /// an empty path or a missing file. When `isDelete` is false, the folder's "param" file
            /// is included if present.
            /// </summary>
            public string[] getOldAufrissProjectFiles(string AufrissFilePath, bool isDelete)
            {
                if (!string.IsNullOrEmpty(AufrissFilePath))
                {
                    if (File.Exists(AufrissFilePath))
                    {
                        System.Collections.ArrayList deleteFiles = new System.Collections.ArrayList();
                        string directoryPath = Path.GetDirectoryName(AufrissFilePath);
                        string filename = Path.GetFileNameWithoutExtension(AufrissFilePath);
                        if (!isDelete)
                        {
                            if (File.Exists(directoryPath + @"\param"))
                            {
                                deleteFiles.Add(directoryPath + @"\param");
                            }
                        }


                        // The extension is lower-cased before comparing, so ".SGL" is treated like
                        // ".sgl". Any other extension adds nothing beyond the optional "param"
                        // entry, which may leave an empty array.
                        string strExtension = Path.GetExtension(AufrissFilePath).ToLower();
                        if (strExtension == ".vhgl")
                        {
                            deleteFiles.Add(AufrissFilePath);
                        }
                        else if (strExtension == ".sgl")
                        {
                            // For "C:\P\plan.sgl", the list can hold that file plus "plan.pp",
                            // "plan.ml", "plan.im" and "plan_0.im" from the same folder, each only
                            // if it exists.
                            deleteFiles.Add(AufrissFilePath);
                            if (File.Exists(directoryPath + @"\" + filename + @".pp"))
                            {
                                deleteFiles.Add(directoryPath + @"\" + filename + @".pp");
                            }

                            if (File.Exists(directoryPath + @"\" + filename + @".ml"))
                            {
                                deleteFiles.Add(directoryPath + @"\" + filename + @".ml");
                            }

                            if (File.Exists(directoryPath + @"\" + filename + @".im"))
                            {
                                deleteFiles.Add(directoryPath + @"\" + filename + @".im");
                            }

                            if (File.Exists(directoryPath + @"\" + filename + @"_0.im"))
                            {
                                deleteFiles.Add(directoryPath + @"\" + filename + @"_0.im");
                            }
                        }

                        // `ToArray(typeof(string))` produces a typed string array, so the cast
                        // with `as` succeeds.
                        return (deleteFiles.ToArray(typeof(string)) as string[]);
                    }
                }
                return null;
            }


            /// <summary>
            /// Collects the files belonging to one plan file: the plan itself, the optional "param"
            /// file, its ".f*" files, and the data and surface files named in the plan's
            /// "Vermessungsplan" table. A null or empty path, or one not ending in ".grp" (an
            /// exact-case check), returns null without a message.
            /// </summary>
            public string[] getOldGRPProjectFiles(string GRPFilePath, bool isDelete)
            {
                string[] arrstrSurfaceExtensions = new string[] { ".ptl" };


                if (!string.IsNullOrEmpty(GRPFilePath) && GRPFilePath.EndsWith(".grp"))
                {
                    ArrayList deleteFiles = new ArrayList();
                    string fileName = "";
                    string ext = "";

                    if (File.Exists(GRPFilePath))
                    {
                        string DeleteFilePath = Path.GetDirectoryName(GRPFilePath);

                        System.Data.DataSet ds = new System.Data.DataSet();

                        // The plan file is read as XML into a DataSet, and the rows of its
                        // "Vermessungsplan" table then drive which data files are looked up.
                        System.Data.XmlReadMode mode = ds.ReadXml(GRPFilePath);

                        int xmlIndex = deleteFiles.Add(GRPFilePath);

                        if (!isDelete)
                        {
                            if (File.Exists(DeleteFilePath + @"\param"))
                            {
                                int paramIndex = deleteFiles.Add(DeleteFilePath + @"\param");
                            }
                        }

                        // The ".f*" search only runs when the exact "<name>.grp.f" file exists.
                        if (File.Exists(GRPFilePath + ".f"))
                        {
                            int fileIndex = deleteFiles.Add(GRPFilePath + ".f");
                            // This pattern matches the plan's own ".f*" files, including the
                            // .grp.f file that was already added, so the list can contain
                            // duplicates.
                            string[] ai = Directory.GetFiles(DeleteFilePath, Path.GetFileName(GRPFilePath) + ".f*");
                            deleteFiles.AddRange(ai);
                        }

                        // Rows with an empty `ObjDef_DMP` value are skipped entirely, so they add
                        // neither a data file nor a surface file.
                        for (int index = 0; index < ds.Tables[@"Vermessungsplan"].Rows.Count; index++)
                        {
                            if (!string.IsNullOrEmpty(ds.Tables[@"Vermessungsplan"].Rows[index]["ObjDef_DMP"].ToString()))
                            {
                                // `ext` is declared outside the loop. When `ObjDef_Key` matches
                                // none of the cases, it keeps the value from an earlier row, or
                                // stays empty if no row has matched yet. For example, a row with
                                // `ObjDef_DMP` "A1" and key "VP_PUNKT" in plan.grp looks for
                                // "A1.trp".
                                switch (ds.Tables[@"Vermessungsplan"].Rows[index]["ObjDef_Key"].ToString())
                                {
                                    case "VP_PUNKT":
                                        ext = @".trp"; break;
                                    case "VP_LEITUNGSTOPPEL":
                                        ext = @".tlp"; break;
                                    case "VP_LEITUNGSPUNKT":
                                        ext = @".tlp"; break;
                                    case "VP_BAUWERKSTOPPEL":
                                        ext = @".twp"; break;
                                }

                                //zuerst Daten
                                fileName = DeleteFilePath + @"\" + ds.Tables[@"Vermessungsplan"].Rows[index]["ObjDef_DMP"].ToString() + ext;
                                if (File.Exists(fileName))
                                {
                                    int fileIndex = deleteFiles.Add(fileName);
                                }

                                //danach Surfaces
                                foreach (string ext2 in arrstrSurfaceExtensions)
                                {
                                    fileName = DeleteFilePath + @"\" + ds.Tables[@"Vermessungsplan"].Rows[index]["ObjDef_DMP"].ToString() + ext2;
                                    if (File.Exists(fileName))
                                    {
                                        deleteFiles.Add(fileName);
                                    }

                                    // The plan-wide surface file, such as "plan.ptl" for
                                    // "plan.grp", is checked once per qualifying row. The Contains
                                    // check keeps it from being listed more than once.
                                    fileName = DeleteFilePath + @"\" + Path.GetFileNameWithoutExtension(GRPFilePath) + ext2;
                                    if (File.Exists(fileName))
                                    {
                                        if (!deleteFiles.Contains(fileName))
                                        {
                                            int contains = deleteFiles.Add(fileName);
                                        }
                                    }
                                }
                            }
                        }
                        return (deleteFiles.ToArray(typeof(string)) as string[]);
                    }
                    else
                    {
                        // When the plan file is missing, a modal message box is shown before null
                        // is returned, so this path needs a UI thread.
                        DialogResult result = System.Windows.Forms.MessageBox.Show("Die dazugehörige .grp konnte nicht gefunden werden und wird gelöscht", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return null;
                    }
                }
                return null;
            }
        }
        #endregion

        #region class AnouriProject
        /// <summary>
        /// Identifies a linked project by display name and GUID, together with the name and GUID of
        /// its current LV. An empty project GUID marks the link as unset.
        /// </summary>
        public sealed class AnouriProject : SerializationInterface
        {
            public AnouriProject()
            {
            }

            public string DisplayName { get; set; }
            public Guid Guid { get; set; }

            public string CurrentLVName { get; set; }
            public Guid CurrentLVGuid { get; set; }

            /// <summary>
            /// Only the project GUID is tested, so an object with names set but no GUID still
            /// counts as empty.
            /// </summary>
            public bool Empty { get { return (Guid == Guid.Empty); } }

            /// <summary>
            /// The two strings are handled first and the two GUIDs after them. Each assignment
            /// takes the returned value, so on a load the fields receive what was read.
            /// </summary>
            public void DefineSerializationData(SerializationCallback cb)
            {
                cb.HandleVersion(1);
                DisplayName = cb.AddString(DisplayName);
                CurrentLVName = cb.AddString(CurrentLVName);
                Guid = cb.AddGUID(Guid);
                CurrentLVGuid = cb.AddGUID(CurrentLVGuid);
            }

            /// <summary>
            /// Returns the object to the state that `Empty` reports as true, with both names null
            /// and both GUIDs empty.
            /// </summary>
            public void Clear()
            {
                DisplayName = null;
                CurrentLVName = null;
                Guid = Guid.Empty;
                CurrentLVGuid = Guid.Empty;
            }
        }
        #endregion

        #region class Projektinformationen
        /// <summary>
        /// Descriptive data of a project, such as its ID, names, address, site data, calculation
        /// type, map service and linked projects. It is stored inside Projekt's serialized data,
        /// and its layout depends on the serialization version.
        /// </summary>
        public class Projektinformationen : SerializationInterface
        {
            /// <summary>
            /// This static instance is separate from `Projekt._Instance._Projektinformationen`.
            /// Changes made through one are not seen through the other.
            /// </summary>
            private static Projektinformationen instance;
            /// <summary>
            /// The same name that Projekt uses for the information file inside the project folder.
            /// </summary>
            public const string _ProjectInformationFileName = "project";
            public enum RebCalculationType
            {
                REB2009,
                REB1979,
                GAEBx31,
                GAEB2004
            }
            private RebCalculationType isRebCalculation = RebCalculationType.REB2009;
            private string projektBearbeiter = string.Empty;
            private System.Guid projectID = Guid.Empty;
            private string projektbezeichnung = string.Empty;
            private string projectBRZNr = string.Empty;
            public List<string> easyGisProjekt = new List<string>();
            private string projektbezeichnungDirectory = string.Empty;
            private string baustelle = string.Empty;
            private string auftraggeber = string.Empty;
            private string namenszusatz = string.Empty;
            private string strasse = string.Empty;
            private string plz = string.Empty;
            private string ort = string.Empty;
            private ProjectSiteData _projektBaustelleInformationen = new ProjectSiteData();
            /// <summary>
            /// Get-only and set once in the constructor, so the same AnouriProject object is kept
            /// for the life of this instance.
            /// </summary>
            public AnouriProject AnouriProject { get; }
            private MapService mapService = new MapService();

            public Projektinformationen()
            {
                this.AnouriProject = new AnouriProject();
            }

            public void DefineSerializationData(SerializationCallback cb)
            {
                // Declares version 9 and then branches on `cb.SerializationVersion`, with one
                // branch per version listing the fields that version holds, in their order. A
                // version with no branch, such as 1, handles only the common fields after the
                // chain.
                cb.HandleVersion(9);
                if (cb.SerializationVersion == 9)
                {
      
                    // Version 9 differs from version 8 only by this leading AnouriProject entry.
                    // The returned object is not assigned back to the get-only property.
                    var storedAnouriProject = cb.AddObject(this.AnouriProject);



                    cb.AddObjectNullable<MapService>(mapService);

                    this.projectID = cb.AddGUID(this.projectID);

                    cb.AddGenericValueListString(ref this.easyGisProjekt);

                    this._ProjectBRZNr = cb.AddString(this._ProjectBRZNr);

                    this._ProjektBearbeiter = cb.AddString(this._ProjektBearbeiter);

                    var projektBaustelleInformationen = cb.AddObject(this._projektBaustelleInformationen);

                    // The enum is carried as its int value and cast back, so reordering the
                    // RebCalculationType members would change how stored numbers map to
                    // calculation types.
                    this._IsRebCalculation = (RebCalculationType)cb.AddEnum((int)this._IsRebCalculation);
                }
                else if (cb.SerializationVersion == 8)
                {
                    cb.AddObjectNullable<MapService>(mapService);
                    this.projectID = cb.AddGUID(this.projectID);
                    cb.AddGenericValueListString(ref this.easyGisProjekt);

                    this._ProjectBRZNr = cb.AddString(this._ProjectBRZNr);

                    this._ProjektBearbeiter = cb.AddString(this._ProjektBearbeiter);

                    var projektBaustelleInformationen = cb.AddObject(this._projektBaustelleInformationen);

                    this._IsRebCalculation = (RebCalculationType)cb.AddEnum((int)this._IsRebCalculation);
                }
                else if (cb.SerializationVersion == 7)
                {
                    this.projectID = cb.AddGUID(this.projectID);
                    cb.AddGenericValueListString(ref this.easyGisProjekt);

                    this._ProjectBRZNr = cb.AddString(this._ProjectBRZNr);

                    this._ProjektBearbeiter = cb.AddString(this._ProjektBearbeiter);

                    var projektBaustelleInformationen = cb.AddObject(this._projektBaustelleInformationen);

                    this._IsRebCalculation = (RebCalculationType)cb.AddEnum((int)this._IsRebCalculation);
                }
                else if (cb.SerializationVersion == 6)
                {
                    cb.AddGenericValueListString(ref this.easyGisProjekt);

                    this._ProjectBRZNr = cb.AddString(this._ProjectBRZNr);

                    this._ProjektBearbeiter = cb.AddString(this._ProjektBearbeiter);

                    var projektBaustelleInformationen = cb.AddObject(this._projektBaustelleInformationen);

                    this._IsRebCalculation = (RebCalculationType)cb.AddEnum((int)this._IsRebCalculation);
                }
                else if (cb.SerializationVersion == 5)
                {
                    // Version 5 stores only the easyGis list, without BRZ number, editor, site
                    // data or calculation type.
                    cb.AddGenericValueListString(ref this.easyGisProjekt);
                }
                else if (cb.SerializationVersion == 4)
                {
                    this._ProjectBRZNr = cb.AddString(this._ProjectBRZNr);

                    this._ProjektBearbeiter = cb.AddString(this._ProjektBearbeiter);

                    var projektBaustelleInformationen = cb.AddObject(this._projektBaustelleInformationen);

                    this._IsRebCalculation = (RebCalculationType)cb.AddEnum((int)this._IsRebCalculation);
                }
                else if (cb.SerializationVersion == 3)
                {
                    this._ProjectBRZNr = cb.AddString(this._ProjectBRZNr);
                    this._ProjektBearbeiter = cb.AddString(this._ProjektBearbeiter);

                }
                else if (cb.SerializationVersion == 2)
                {
                    this._ProjektBearbeiter = cb.AddString(this._ProjektBearbeiter);
                }


                // These seven strings are handled for every version, after the version-specific
                // block, in this order, with `_Ort` before `_PLZ`.
                this._Projektbezeichnung = cb.AddString(this._Projektbezeichnung);
                this._Baustelle = cb.AddString(this._Baustelle);
                this._Auftraggeber = cb.AddString(this._Auftraggeber);
                this._Namenszusatz = cb.AddString(this._Namenszusatz);
                this._Strasse = cb.AddString(this._Strasse);
                this._Ort = cb.AddString(this._Ort);
                this._PLZ = cb.AddString(this._PLZ);
            }

            public static Projektinformationen _Instance
            {
                get
                {
                    if (instance == null)
                    {
                        instance = new Projektinformationen();
                    }
                    return instance;
                }
            }


            public Guid ProjectID => this.projectID;

            /// <summary>
            /// Creates a new GUID only while the ID is still empty. The first call on a new project
            /// returns false and sets an ID, and later calls return true without changing it.
            /// </summary>
            public bool TestAndSetProjektID()
            {
                if (this.projectID == Guid.Empty)
                {
                    this.projectID = Guid.NewGuid();
                    return false;
                }
                return true;
            }
       

            public string _ProjektBearbeiter
            {
                get { return this.projektBearbeiter; }
                set { this.projektBearbeiter = value; }
            }

            public string _Projektbezeichnung
            {
                get { return this.projektbezeichnung; }
                set { this.projektbezeichnung = value; }
            }

            public string _ProjectBRZNr
            {
                get { return this.projectBRZNr; }
                set { this.projectBRZNr = value; }
            }

            public List<string> EasyGisProjekt {
                get {return this.easyGisProjekt; }
                set {this.easyGisProjekt = value; }
            }

            /// <summary>
            /// The getter recomputes the value from `_Projektbezeichnung` on every read and
            /// overwrites the stored field, so a value given to the setter is replaced at the next
            /// get.
            /// </summary>
            public string _ProjektbezeichnungDirectory
            {
                get
                {
                    // Only the characters from `GetInvalidPathChars` are removed, placed in one
                    // escaped regex character class. Characters outside that set, such as the
                    // backslash, stay in the result.
                    string invalidChars = new string(System.IO.Path.GetInvalidPathChars());
                    Regex reg = new Regex(String.Format("[{0}]", Regex.Escape(invalidChars)));

                    this.projektbezeichnungDirectory = reg.Replace(this._Projektbezeichnung, "");

                    return this.projektbezeichnungDirectory;
                }
                set
                {
                    this.projektbezeichnungDirectory = value;
                }
            }

            public string _Baustelle
            {
                get { return this.baustelle; }
                set { this.baustelle = value; }
            }

            public string _Auftraggeber
            {
                get { return this.auftraggeber; }
                set { this.auftraggeber = value; }
            }

            public string _Namenszusatz
            {
                get { return this.namenszusatz; }
                set { this.namenszusatz = value; }
            }

            public string _Strasse
            {
                get { return this.strasse; }
                set { this.strasse = value; }
            }

            public string _PLZ
            {
                get { return this.plz; }
                set { this.plz = value; }
            }

            public string _Ort
            {
                get { return this.ort; }
                set { this.ort = value; }
            }

            /// <summary>
            /// Read-only: callers change the site data through the returned object, and the object
            /// itself is replaced only by deserialization.
            /// </summary>
            public ProjectSiteData _ProjektBaustelleInformationen
            {
                get
                {
                    return this._projektBaustelleInformationen;
                }
            }

            public RebCalculationType _IsRebCalculation {
                get { return this.isRebCalculation;}
                set { this.isRebCalculation = value;}
            }

            public MapService _MapServiceWMS
            {
                get { return this.mapService; }
                set { this.mapService = value; }
            }
        }
        #endregion

        #region class AktivesProjekt
        /// <summary>
        /// A Projekt subclass that also stores its path string and the elevation and plan state,
        /// ahead of the base class data.
        /// </summary>
        [Obsolete]
        public class AktivesProjekt : Projekt, SerializationInterface
        {
            /// <summary>
            /// Holds the elevation plan name and its module flag in serialized form;
            /// `SetActiveModules` does not touch it.
            /// </summary>
            private Aufriss _Aufriss = new Aufriss();
            public Grundriss _Grundriss = new Grundriss();

            #region class Aufriss
            public class Aufriss : SerializationInterface
            {
                private bool _isEasyQPActive;
                private string _Planname = "";

                public Aufriss()
                {

                }

                public void DefineSerializationData(SerializationCallback cb)
                {
                    // The elevation and plan classes use `SetVersionHandled` and the ref overloads
                    // instead of `HandleVersion` with returned values, so their fields are filled
                    // in place.
                    cb.SetVersionHandled();
                    cb.AddString(ref this._Planname);

                    cb.AddBool(ref this._isEasyQPActive);
                }
            }
            #endregion

            #region class Grundriss
            public class Grundriss : SerializationInterface
            {
                private string _Planname = "";
                public bool _isEasyGMActive = false;
                public bool _isEasyAMActive = false;
                public bool _isEasyDGMActive = false;
                public bool _isEasyKMActive = false;
                public Grundriss()
                {
                }

                /// <summary>
                /// Serializes the plan name and then four module flags in fixed order: GM, AM, DGM,
                /// KM.
                /// </summary>
                public void DefineSerializationData(SerializationCallback cb)
                {
                    cb.SetVersionHandled();
                    cb.AddString(ref this._Planname);

                    cb.AddBool(ref this._isEasyGMActive);
                    cb.AddBool(ref this._isEasyAMActive);
                    cb.AddBool(ref this._isEasyDGMActive);
                    cb.AddBool(ref this._isEasyKMActive);
                }
            }
            #endregion

            #region constructors
            public AktivesProjekt()
            {
            
            }
            #endregion

            /// <summary>
            /// Its own entries come first (path string, elevation, plan), and then the base Projekt
            /// data, so a reader sees that order.
            /// </summary>
            public override void DefineSerializationData(SerializationCallback cb)
            {
                cb.HandleVersion(1);
                string strProjektpfad = cb.AddString(this.projektPfad);

                this._Aufriss = (AktivesProjekt.Aufriss)cb.AddObject(this._Aufriss);
                this._Grundriss = (AktivesProjekt.Grundriss)cb.AddObject(this._Grundriss);

                // The base call adds the Projekt version marker and the `_Projektinformationen`
                // block after the entries of this class.
                base.DefineSerializationData(cb);
            }

            /// <summary>
            /// Copies the static Projekt module flags into the Grundriss instance fields. Call it
            /// before serializing, because those fields, not the static flags, are what gets
            /// stored.
            /// </summary>
            public void SetActiveModules()
            {
                this._Grundriss._isEasyAMActive = _isEasyAMActive;
                this._Grundriss._isEasyGMActive = _isEasyGMActive;
                this._Grundriss._isEasyDGMActive = _isEasyDGMActive;
                this._Grundriss._isEasyKMActive = _isEasyKMActive;
            }
        }
        #endregion
    }

    #endregion
}
