/*
 * Resolves the application's folders from registry values and keeps most-recently-used lists of
 * main project folders and projects. The Pfade singleton reads the installation, data,
 * configuration and backup paths on every access. It also derives subfolders of the configuration
 * path and creates them on first use; most of these getters turn failures into an empty string.
 * The nested Recent singleton loads its lists in its constructor from a file under the per-user
 * configuration folder, which Pfade builds from the configuration path plus the user name.
 * AddRecentPath and ChangeFileWatcher write the lists back through Speichern, which first creates
 * that folder.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using caldero;
using fenreNo;

namespace WelvaNix
{
    public class Pfade
    {
        #region ConstConfigurations

        /// <summary>
        /// Holds both recent lists, newest first, and the file-watcher flag, and is stored as one
        /// record through SerializationInterface. Reading Recent._Instance for the first time
        /// triggers Laden, so Pfade's registry lookups must already work at that point.
        /// </summary>
        public class Recent : SerializationInterface
        {
            #region Members
            private static Recent instance = null;

            private List<RecentPath> _hauptprojektordner = new List<RecentPath>();
            private List<RecentPath> _projekte = new List<RecentPath>();
            public string _RecentFileName = "recent.ist";
            private bool _fileWatcherActive = false;
            public int _MaxHauptprojektordnerCount = 10;
            public int _MaxProjekteCount = 15;

            #endregion

            #region Constructor

            public Recent()
            {
                Laden();
            }
            #endregion

            #region SerializationInterface
            /// <summary>
            /// The Add calls run in a fixed order: the two limits, the main-folder list, the
            /// project list, then the flag. Passing _Projekte goes through its getter, so project
            /// entries whose file is gone are pruned at this point. Exceptions are shown in a
            /// message box and not rethrown.
            /// </summary>
            public void DefineSerializationData(SerializationCallback cb)
            {
                cb.SetVersionHandled();
                try
                {
                    int maxHauptprojektordnerCount = cb.AddInt(_MaxHauptprojektordnerCount);
                    int maxProjekteCount = cb.AddInt(_MaxProjekteCount);
                    cb.AddGenericObjectList(_Hauptprojektordner);
                    cb.AddGenericObjectList(_Projekte);
                    _fileWatcherActive = cb.AddBool(_fileWatcherActive);

                    cb.HandleVersion(1);
                }
                catch (Exception e)
                {
                    MessageInterface.Instance.ShowMessageBox(e.Message + "/n" + e.StackTrace, "Error", IconTypes.Error);
                }
            }
            #endregion

            #region Properties
            /// <summary>
            /// Created lazily on first read. The setter lets callers replace or reset the shared
            /// instance; setting null makes the next read construct a fresh one and load it from
            /// the file.
            /// </summary>
            public static Recent _Instance
            {
                get
                {
                    if (instance == null)
                        instance = new Recent();
                    return instance;
                }
                set { instance = value; }
            }

            public string _RecentFilePath
            {
                get
                {
                    return Pfade._Instance._Benutzerkonfigurationspfad + System.IO.Path.DirectorySeparatorChar + _RecentFileName;
                }
            }

            public List<RecentPath> _Hauptprojektordner
            {
                get
                {
                    return _hauptprojektordner;
                }
                set
                {
                    _hauptprojektordner = value;
                }
            }

            public bool _FileWatcherActive
            {
                get
                {
                    return _fileWatcherActive;
                }
                set
                {
                    _fileWatcherActive = value;
                }
            }

            /// <summary>
            /// Every read prunes entries whose path is not an existing file, which also drops
            /// entries that point to directories. It walks backwards so that RemoveAt does not
            /// shift entries not yet checked, and it changes the stored list in place. The pruned
            /// state reaches disk only on the next Speichern.
            /// </summary>
            public List<RecentPath> _Projekte
            {
                get
                {
                    for (int i = _projekte.Count - 1; i > -1; i--)
                    {
                        if (!File.Exists(_projekte[i]._Path))
                        {
                            _projekte.RemoveAt(i);
                        }
                    }
                    return _projekte;
                }
                set { _projekte = value; }
            }

            /// <summary>
            /// Returns the front entry, which AddRecentPath keeps as the newest; null when the list
            /// is empty.
            /// </summary>
            public RecentPath getLastUsedHauptprojektordner()
            {
                return getLastUsedRecentPath(_Hauptprojektordner);
            }

            /// <summary>
            /// Goes through the _Projekte getter, so the result is the newest project whose file
            /// still exists, or null.
            /// </summary>
            public RecentPath getLastUsedProjektordner()
            {
                return getLastUsedRecentPath(_Projekte);
            }
            #endregion

            #region Functions (public)

            /// <summary>
            /// Matching uses string ==, so it is ordinal and case-sensitive: "D:\Proj" and
            /// "d:\proj" count as different entries.
            /// </summary>
            public bool ContainsRecentPath(List<RecentPath> _Paths, string Path)
            {
                if (ContainRecentPath(_Paths, Path) == null)
                {
                    return false;
                }
                return true;
            }

            /// <summary>
            /// Returns the first entry with an equal path, or null when none matches or the list is
            /// empty.
            /// </summary>
            public RecentPath ContainRecentPath(List<RecentPath> _Paths, string Path)
            {
                foreach (RecentPath item in _Paths)
                {
                    if (item._Path == Path)
                    {
                        return item;
                    }
                }
                return null;
            }

            /// <summary>
            /// Saves right away, so the flag persists even if no list changes afterwards.
            /// </summary>
            public void ChangeFileWatcher(bool isFileWatcherActive)
            {
                _FileWatcherActive = isFileWatcherActive;
                Speichern();
            }

            #region AddRemoveFunctions
            /// <summary>
            /// Moves a path to the front of the list. An existing entry with the same path is
            /// removed first, so each path appears once. A new RecentPath is then inserted at index
            /// 0 with its file name as display name; for "D:\Proj\Alpha" the name is "Alpha". The
            /// trim is chosen by comparing list instances, since List&lt;T&gt; uses reference
            /// equality, so only the two lists of this object are capped and any other list grows
            /// unbounded. Any exception, including one from saving, yields false.
            /// </summary>
            public bool AddRecentPath(List<RecentPath> _Paths, string Path, string key)
            {
                try
                {
                    if (ContainsRecentPath(_Paths, Path))
                    {
                        RemoveRecentPathByPath(_Paths, Path);
                    }

                    RecentPath recentPath = new RecentPath(System.IO.Path.GetFileName(Path), Path, key);

                    _Paths.Insert(0, recentPath);

                    if (_Paths.Equals(_Hauptprojektordner))
                    {
                        if (_Paths.Count > _MaxHauptprojektordnerCount)
                        {
                            // Example: with the limit of 10 and 11 entries after the insert,
                            // RemoveRange(10, 1) drops the oldest entry at the end.
                            _Paths.RemoveRange(_MaxHauptprojektordnerCount, _Paths.Count - _MaxHauptprojektordnerCount);
                        }
                    }
                    else if (_Paths.Equals(_Projekte))
                    {
                        if (_Paths.Count > _MaxProjekteCount)
                        {
                            _Paths.RemoveRange(_MaxProjekteCount, _Paths.Count - _MaxProjekteCount);
                        }
                    }

                    Speichern();
                    return true;
                }
                catch
                {
                    return false;
                }
            }

            /// <summary>
            /// Scans from the back and stops at the first hit, so only the last matching entry is
            /// removed. It returns true even when nothing matched, and it does not save; callers
            /// must call Speichern to persist the change.
            /// </summary>
            public bool RemoveRecentPathByPath(List<RecentPath> _Paths, string path)
            {
                try
                {
                    for (int i = _Paths.Count - 1; i > -1; i--)
                    {
                        if (_Paths[i]._Path == path)
                        {
                            _Paths.RemoveAt(i);
                            break;
                        }
                    }
                    return true;
                }
                catch
                {
                    return false;
                }
            }

            /// <summary>
            /// Removes every entry carrying the key, again without saving. The backward loop keeps
            /// the indices of unvisited entries stable while removing.
            /// </summary>
            public bool RemoveRecentPathsByKey(List<RecentPath> _Paths, string key)
            {
                try
                {
                    for (int i = _Paths.Count - 1; i > -1; i--)
                    {
                        if (_Paths[i]._Key == key)
                        {
                            _Paths.RemoveAt(i);
                        }
                    }
                    return true;
                }
                catch
                {
                    return false;
                }
            }

            /// <summary>
            /// Builds a new list in the original order that shares the same RecentPath objects, so
            /// editing an item changes the stored entry too. An empty list results when no key
            /// matches.
            /// </summary>
            public List<RecentPath> getRecentPathsByKey(List<RecentPath> _Paths, string key)
            {
                List<RecentPath> keyPaths = new List<RecentPath>();
                _Paths.ForEach(delegate (RecentPath item)
                    {
                        if (item._Key == key)
                        {
                            keyPaths.Add(item);
                        }
                    }
                );
                return keyPaths;
            }
            #endregion AddRemoveFunctions
            #endregion Functions (public)

            #region Functions (private)

            /// <summary>
            /// Expects a non-null list and returns index 0, the newest entry, or null for an empty
            /// list.
            /// </summary>
            public RecentPath getLastUsedRecentPath(List<RecentPath> list)
            {
                if (list.Count > 0)
                {
                    return list[0];
                }
                return null;
            }

            /// <summary>
            /// Reading is skipped when the file does not exist, which leaves both lists empty and
            /// the limits at their defaults. The success flag from ReadFromFile is not acted on.
            /// </summary>
            private void Laden()
            {
                if (File.Exists(_RecentFilePath))
                {
                    bool suc = new SerializationTool().ReadFromFile(this, _RecentFilePath, true, false);
                }
            }

            /// <summary>
            /// The user folder is created before writing so that the target directory exists.
            /// Errors from creating it are not caught here and reach the caller, where
            /// AddRecentPath turns them into false.
            /// </summary>
            public void Speichern()
            {
                Pfade._Instance.createBenutzerkonfigurationspfad();
                bool suc = new SerializationTool().WriteToFile(this, _RecentFilePath);
            }
            #endregion

            /// <summary>
            /// One recent entry: a key for grouping, a display name, the full path, and whether the
            /// path was a file or a directory when the entry was created.
            /// </summary>
            public class RecentPath : SerializationInterface
            {
                #region Types

                /// <summary>
                /// Stored as its integer value through AddEnum, so the numbers 0 and 1 must stay as
                /// they are for saved entries to load with the same meaning.
                /// </summary>
                public enum Type
                {
                    Directory = 0,
                    File = 1,
                }
                #endregion Types

                #region Member

                private string _key = "";
                private string _name = "";
                private string _path = "";
                private System.IO.DirectoryInfo dirInfo = null;
                private System.IO.FileInfo fileInfo = null;

                /// <summary>
                /// Defaults to Directory, value 0, so an entry whose path was empty or did not
                /// exist when created is treated as a directory.
                /// </summary>
                public Type _Type;

                #endregion Member

                #region Constructor

                public RecentPath()
                { }

                /// <summary>
                /// A null key becomes an empty string, so entries built here never carry a null
                /// key. The file check runs first, and a path that exists as neither a file nor a
                /// directory keeps the default type.
                /// </summary>
                public RecentPath(string name, string path, string key)
                {
                    _Key = key ?? "";
                    _Name = name;
                    _Path = path;

                    if (!string.IsNullOrEmpty(path))
                    {
                        if (File.Exists(path))
                        {
                            _Type = Type.File;
                        }
                        else if (Directory.Exists(path))
                        {
                            _Type = Type.Directory;
                        }
                    }
                }
                #endregion Constructor

                #region SerializationInterface
                /// <summary>
                /// Same sequence on every call: key, name, path, then the type as an integer.
                /// </summary>
                public void DefineSerializationData(SerializationCallback cb)
                {
                    cb.SetVersionHandled();
                    try
                    {
                        _Key = cb.AddString(_Key);
                        _Name = cb.AddString(_Name);
                        _Path = cb.AddString(_Path);
                        _Type = (Type)cb.AddEnum((int)_Type);

                        cb.HandleVersion(1);
                    }
                    catch (Exception e)
                    {
                        MessageInterface.Instance.ShowMessageBox(e.Message + "/n" + e.StackTrace, "Error", IconTypes.Error);
                    }
                }
                #endregion

                #region Properties

                public string _Key
                {
                    get { return _key; }
                    set { _key = value; }
                }

                public string _Name
                {
                    get
                    {
                        return _name;
                    }
                    set
                    {
                        _name = value;
                    }
                }

                public string _Path
                {
                    get
                    {
                        return _path;
                    }
                    set
                    {
                        _path = value;
                    }
                }

                /// <summary>
                /// Builds the DirectoryInfo once and caches it, but only for Directory entries with
                /// a non-empty path; otherwise the result is null. Changing _Path later does not
                /// refresh the cached object.
                /// </summary>
                public System.IO.DirectoryInfo _Directory
                {
                    get
                    {
                        if ((dirInfo == null) && (_Type == Type.Directory))
                        {
                            if (!string.IsNullOrEmpty(_Path))
                            {
                                dirInfo = new DirectoryInfo(_Path);
                            }
                        }
                        return dirInfo;
                    }
                    set { dirInfo = value; }
                }

                /// <summary>
                /// Mirrors _Directory for File entries: created once from _Path, cached, and null
                /// for directory entries or an empty path.
                /// </summary>
                public System.IO.FileInfo _File
                {
                    get
                    {
                        if (fileInfo == null)
                        {
                            if (_Type == Type.File)
                            {
                                if (!string.IsNullOrEmpty(_Path))
                                {
                                    fileInfo = new FileInfo(_Path);
                                }
                            }
                        }
                        return fileInfo;
                    }
                    set { fileInfo = value; }
                }
                #endregion
            }
        }

        #endregion
        /// <summary>
        /// Single shared instance, created lazily by _Instance.
        /// </summary>
        private static Pfade instance = null;
        
        /// <summary>
        /// Registry helper that opens the software keys used by every registry-backed property
        /// below.
        /// </summary>
        private talteVik.RegistryTool regTool = new talteVik.RegistryTool();

        bool isHauptProjektOrdnerNetwork;
        /// <summary>
        /// Registry value names looked up under the software key.
        /// </summary>
        public const string InstallationName = "Installationspfad";
        public const string AnwendungsdatenName = "Anwendungsdatenpfad";
        public const string ConfigName = "Configpfad";
        public const string SicherungName = "SicherungspfadLokal";

        /// <summary>
        /// While this stays empty, _Konfigurationspfad asks the registry on every read instead of
        /// returning this field.
        /// </summary>
        string konfigurationspfad = "";
        /// <summary>
        /// Cache for _HauptProjektordner; null or empty triggers the fallback lookup on the next
        /// read.
        /// </summary>
        string hauptprojektordner = null;

        #region Constructor
        public Pfade()
        {
        }
        #endregion

        #region Properties
        public static Pfade _Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new Pfade();
                }
                return instance;
            }
        }

        /// <summary>
        /// Opens the key named by regPathAll plus the configured registry key name, and falls back
        /// to regPathAeDifPlus plus the setup version number. Without either key the result is
        /// empty. A missing value makes GetValue return null, so the ToString call throws and the
        /// catch shows the error and returns an empty string. Nothing is cached, so each read hits
        /// the registry.
        /// </summary>
        public string _InstallationsPfad
        {
            get
            {
                try
                {
                    Microsoft.Win32.RegistryKey key;
                    key = regTool.OpenSoftwareKeyForRead(regTool.regPathAll + ProgramSettings._Instance._RegistryKeyName);
                    if (key == null)
                    {
                        key = regTool.OpenSoftwareKeyForRead(regTool.regPathAeDifPlus + Version._Instance._SetupVersionNumber.ToString());
                    }

                    if (key != null)
                    {
                        return Path.GetFullPath(key.GetValue(InstallationName).ToString());
                    }
                    else
                    {
                        return "";
                    }
                }
                catch (Exception e)
                {
                    fenreNo.MessageInterface.Instance.ShowMessageBox(e.Message + "/n" + e.StackTrace, "Error", fenreNo.IconTypes.Error);
                    return "";
                }
            }
        }

        /// <summary>
        /// Same key lookup and error handling as _InstallationsPfad, reading the application data
        /// value instead; _HauptProjektordner builds its fallback from this.
        /// </summary>
        public string _DatenPfad
        {
            get
            {
                try
                {
                    Microsoft.Win32.RegistryKey key;
                    key = regTool.OpenSoftwareKeyForRead(regTool.regPathAll + ProgramSettings._Instance._RegistryKeyName);
                    if (key == null)
                    {
                        key = regTool.OpenSoftwareKeyForRead(regTool.regPathAeDifPlus + Version._Instance._SetupVersionNumber.ToString());
                    }

                    if (key != null)
                    {
                        return Path.GetFullPath(key.GetValue(AnwendungsdatenName).ToString());
                    }
                    else
                    {
                        return "";
                    }
                }
                catch (Exception e)
                {
                    fenreNo.MessageInterface.Instance.ShowMessageBox(e.Message + "/n" + e.StackTrace, "Error", fenreNo.IconTypes.Error);
                    return "";
                }
            }
        }

        /// <summary>
        /// Cached after the first read. When the cache is empty, it falls back first to the most
        /// recent main folder, then to DatenPfad\Projekte (joined with the platform's separator). If
        /// DatenPfad is empty, the result is "\Projekte", which GetFullPath resolves against the current drive.
        /// </summary>
        public string _HauptProjektordner
        {
            get
            {
                if (string.IsNullOrEmpty(hauptprojektordner))
                {
                    if (Recent._Instance._Hauptprojektordner.Count > 0)
                    {
                        hauptprojektordner = Recent._Instance.getLastUsedHauptprojektordner()._Path;
                    }
                    else
                    {
                        hauptprojektordner = _DatenPfad + Path.DirectorySeparatorChar + "Projekte";
                    }
                }
                // The setter stores the raw value and normalization happens here on every read, so
                // assigning null or an empty string makes the next read run the fallback again.
                return Path.GetFullPath(hauptprojektordner);
            }
            set { hauptprojektordner = value; }
        }

        /// <summary>
        /// Creates the Misc folder on demand and returns its full path, or an empty string when
        /// creation fails. If the configuration path is empty, the result is "\Misc", which
        /// GetFullPath resolves against the current drive's root.
        /// </summary>
        public string _KonfigurationspfadMisc
        {
            get
            {
                try
                {
                    if (!Directory.Exists(_Konfigurationspfad + @"\Misc"))
                    {
                        DirectoryInfo info;
                        info = Directory.CreateDirectory(_Konfigurationspfad + @"\Misc");
                    }
                }
                catch
                {
                    return "";
                }
                return Path.GetFullPath(_Konfigurationspfad + @"\Misc");
            }
        }

        /// <summary>
        /// The folders under Misc follow one pattern: each read computes Misc, which may itself
        /// create it, then creates the subfolder if missing. When Misc comes back empty, the
        /// subfolder resolves to the drive root, for example "\graphic_styles".
        /// </summary>
        public string _KonfigurationspfadStile
        {
            get
            {
                try
                {
                    if (!Directory.Exists(_KonfigurationspfadMisc + @"\graphic_styles"))
                    {
                        DirectoryInfo info;
                        info = Directory.CreateDirectory(_KonfigurationspfadMisc + @"\graphic_styles");
                    }
                }
                catch
                {
                    return "";
                }
                return Path.GetFullPath(_KonfigurationspfadMisc + @"\graphic_styles");
            }
        }
        public string _KonfigurationspfadStempel
        {
            get
            {
                try
                {
                    if (!Directory.Exists(_KonfigurationspfadMisc + @"\titleblock"))
                    {
                        Directory.CreateDirectory(_KonfigurationspfadMisc + @"\titleblock");
                    }
                }
                catch
                {
                    return "";
                }
                return Path.GetFullPath(_KonfigurationspfadMisc + @"\titleblock");
            }
        }

        /// <summary>
        /// Sits directly under the configuration path rather than under Misc.
        /// </summary>
        public string _KonfigurationspfadLog
        {
            get
            {
                try
                {
                    if (!Directory.Exists(_Konfigurationspfad + @"\Log"))
                    {
                        DirectoryInfo info;
                        info = Directory.CreateDirectory(_Konfigurationspfad + @"\Log");
                    }
                }
                catch
                {
                    return "";
                }
                return Path.GetFullPath(_Konfigurationspfad + @"\Log");
            }
        }

        public string _KonfigurationspfadSymbole
        {
            get
            {
                try
                {
                    if (!Directory.Exists(_KonfigurationspfadMisc + @"\Symbole"))
                    {
                        DirectoryInfo info;
                        info = Directory.CreateDirectory(_KonfigurationspfadMisc + @"\Symbole");
                    }
                }
                catch
                {
                    return "";
                }
                return Path.GetFullPath(_KonfigurationspfadMisc + @"\Symbole");
            }
        }

        public string _KonfigurationspfadSchraffuren
        {
            get
            {
                try
                {
                    if (!Directory.Exists(_KonfigurationspfadMisc + @"\Schraffuren"))
                    {
                        DirectoryInfo info;
                        info = Directory.CreateDirectory(_KonfigurationspfadMisc + @"\Schraffuren");
                    }
                }
                catch
                {
                    return "";
                }
                return Path.GetFullPath(_KonfigurationspfadMisc + @"\Schraffuren");
            }
        }

        /// <summary>
        /// Unlike most sibling folders, a creation failure here is shown in a message box before
        /// the empty string is returned; _KonfigurationspfadMakros does the same.
        /// </summary>
        public string _KonfigurationspfadMaterial
        {
            get
            {
                try
                {
                    if (!Directory.Exists(_KonfigurationspfadMisc + @"\Materialien"))
                    {
                        DirectoryInfo info;
                        info = Directory.CreateDirectory(_KonfigurationspfadMisc + @"\Materialien");
                    }
                }
                catch (Exception e)
                {
                    fenreNo.MessageInterface.Instance.ShowMessageBox(e.Message + "/n" + e.StackTrace, "Error", fenreNo.IconTypes.Error);
                    return "";
                }
                return Path.GetFullPath(_KonfigurationspfadMisc + @"\Materialien");
            }
        }

        public string _KonfigurationspfadLegenden
        {
            get
            {
                try
                {
                    if (!Directory.Exists(_KonfigurationspfadMisc + @"\Legenden"))
                    {
                        DirectoryInfo info;
                        info = Directory.CreateDirectory(_KonfigurationspfadMisc + @"\Legenden");
                    }
                }
                catch
                {
                    return "";
                }
                return Path.GetFullPath(_KonfigurationspfadMisc + @"\Legenden");
            }
        }

        public string _KonfigurationspfadSchichtenmakros
        {
            get
            {
                try
                {
                    if (!Directory.Exists(_KonfigurationspfadMisc + @"\Schichtenmakros"))
                    {
                        DirectoryInfo info;
                        info = Directory.CreateDirectory(_KonfigurationspfadMisc + @"\Schichtenmakros");
                    }
                }
                catch
                {
                    return "";
                }
                return Path.GetFullPath(_KonfigurationspfadMisc + @"\Schichtenmakros");
            }
        }

        public string _KonfigurationspfadMakros
        {
            get
            {
                try
                {
                    if (!Directory.Exists(_KonfigurationspfadMisc + @"\Makros"))
                    {
                        DirectoryInfo info;
                        info = Directory.CreateDirectory(_KonfigurationspfadMisc + @"\Makros");
                    }
                }
                catch (Exception e)
                {
                    fenreNo.MessageInterface.Instance.ShowMessageBox(e.Message + "/n" + e.StackTrace, "Error", fenreNo.IconTypes.Error);
                    return "";
                }
                return Path.GetFullPath(_KonfigurationspfadMisc + @"\Makros");
            }
        }

        /// <summary>
        /// Has no try block, so a failure to create the Temp folder throws to the caller, unlike
        /// the sibling folders that return an empty string.
        /// </summary>
        public string _DokumentenpfadTemp
        {
            get
            {
                string kpTemp = _Konfigurationspfad + @"\Temp";
                if (!Directory.Exists(kpTemp))
                {
                    DirectoryInfo info;
                    info = Directory.CreateDirectory(kpTemp);
                }
                return Path.GetFullPath(kpTemp) ;
            }
        }

        /// <summary>
        /// Only composes the path and does not check that the logo file exists. Reading it still
        /// creates the Misc folder as a side effect.
        /// </summary>
        public string CompanyLogoPath
        {
            get
            { return _KonfigurationspfadMisc + @"\logo.jpg"; }
        }

        // Originalpfade (nur lesen)
        public string _Konfigurationspfad
        {
            // While konfigurationspfad is empty, each read queries the registry for the current
            // setup version. An empty result then carries into every derived folder.
            get
            {
                if (konfigurationspfad == "")
                {
                    return GetRegistryPathByName(ConfigName);
                }
                else
                {
                    return konfigurationspfad;
                }
            }
        }

        /// <summary>
        /// Backup path for the current setup version; empty when the key or value is missing.
        /// </summary>
        public string _SicherungspfadLokal
        {
            get
            {
                return GetRegistryPathByName(SicherungName);
            }
        }

        public string _Lizenztyp
        {
            get
            {
                try
                {
                    // Returns only the first line, and an empty file gives null from ReadLine, so
                    // callers can receive null rather than an empty string. A missing file shows
                    // an error and yields an empty string.
                    StreamReader sR = new System.IO.StreamReader(_Konfigurationspfad + @"\Lizenztyp.txt");
                    string line = sR.ReadLine();
                    sR.Close();
                    return line;
                }
                catch (Exception e)
                {
                    fenreNo.MessageInterface.Instance.ShowMessageBox(e.Message + "/n" + e.StackTrace, "Error", fenreNo.IconTypes.Error);
                    return "";
                }
            }
            set
            {
                try
                {
                    // The old file is deleted before the new one is written. If writing then
                    // fails, for example because value is null and ToString throws, no
                    // license-type file remains.
                    if (File.Exists(_Konfigurationspfad + @"\Lizenztyp.txt"))
                    {
                        File.Delete(_Konfigurationspfad + @"\Lizenztyp.txt");
                    }

                    StreamWriter sW = new StreamWriter(_Konfigurationspfad + @"\Lizenztyp.txt");
                    sW.WriteLine(value.ToString());
                    sW.Flush();
                    sW.Close();
                }
                catch (Exception e)
                {
                    fenreNo.MessageInterface.Instance.ShowMessageBox(e.Message + "/n" + e.StackTrace, "Error", fenreNo.IconTypes.Error);
                }
            }
        }

        public string _Benutzerkonfigurationspfad
        {
            get
            {
                return _Konfigurationspfad + System.Environment.UserName;
            }
        }

        public bool IsHauptProjektOrdnerNetwork
        {
            get { return isHauptProjektOrdnerNetwork; }
            set { isHauptProjektOrdnerNetwork = value; }
        }
        #endregion

        #region functions
        /// <summary>
        /// A true argument takes the persistent folder from the Projekt singleton; false returns
        /// the Temp folder, creating it if needed.
        /// </summary>
        public string GetDocumentPath(bool isPersistant)
        {
            string path;
            if (isPersistant)
            {
                path = Projekt._Instance._DokumentenpfadPersistent;
            }
            else
            {
                path = _DokumentenpfadTemp;
            }
            return path;
        }

        /// <summary>
        /// Lets callers read the configuration path of a setup version other than the current one.
        /// </summary>
        public string GetRegistryConfigPath(int version)
        {
            return GetRegistryPathByName(ConfigName, version);
        }

        /// <summary>
        /// Uses the current setup version number.
        /// </summary>
        public string GetRegistryPathByName(string regName)
        {
            return GetRegistryPathByName(regName, Version._Instance._SetupVersionNumber);
        }

        /// <summary>
        /// Only opens regPathAeDifPlus plus the version, with no regPathAll fallback. The value
        /// name is checked first, so a missing value returns an empty string instead of throwing.
        /// Any other error, such as an invalid path, is swallowed and also yields an empty string.
        /// </summary>
        public string GetRegistryPathByName(string regName, int version)
        {
            try
            {
                Microsoft.Win32.RegistryKey key;
                key = regTool.OpenSoftwareKeyForRead(regTool.regPathAeDifPlus + version.ToString());

                if (key != null)
                {
                    if (key.GetValueNames().ToList().Contains(regName))
                    {
                        return Path.GetFullPath(key.GetValue(regName).ToString());
                    }
                    else
                    {
                        return "";
                    }
                }
                else
                {
                    return "";
                }
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Deletes only files with a .dwg extension, in any casing, at the top level of the Temp
        /// folder. Other files and subfolders stay, and a file that cannot be deleted, such as one
        /// still open, is skipped silently.
        /// </summary>
        public void clearTempDocPath()
        {
            foreach (var file in Directory.GetFiles(_DokumentenpfadTemp))
            {
                if (Path.GetExtension(file).ToUpper() == ".DWG")
                {
                    try
                    {
                        File.Delete(file);
                    }
                    catch
                    {

                    }
                }
            }
        }

        /// <summary>
        /// Directory.CreateDirectory also creates missing parent folders; exceptions are not caught
        /// here.
        /// </summary>
        public void createBenutzerkonfigurationspfad()
        {
            if (!Directory.Exists(_Benutzerkonfigurationspfad))
            {
                Directory.CreateDirectory(_Benutzerkonfigurationspfad);
            }
        }
        #endregion
    }
}
