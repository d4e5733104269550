/*
 * Holds a folder tree of OberbauDirectory nodes and a Guid-keyed dictionary of GARVOTOR_Oberbau
 * objects, serializes both, and writes the tree back to disk as folders and files. Folders refer
 * to entries only by Guid, so every file operation looks the object up in the dictionary. SaveData
 * reloads the structure already stored on disk through Fachkonzept and passes it to
 * SaveChangesRecursively. That method walks the disk tree and the in-memory tree side by side, one
 * folder level per call. At each level it deletes files and folders that are gone from memory,
 * rewrites entries that changed, writes new ones, and then recurses into the child folders. File
 * names are the cleaned entry Name plus EXPLORER_EXT.
 */
using talneRa;
using solsaBex;
using caldero;
using fennoNor;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;


namespace torviVik
{
    public class DirectoryStructure : SerializationInterface, garvotor_interface_node_iconname
    {
        /// <summary>
        /// Root of the in-memory tree; its folders hold Guid references in OberbauIdList, while the
        /// objects themselves live in _oberbauDictionary.
        /// </summary>
        private OberbauDirectory _mainDirectory;
        private Dictionary<Guid, GARVOTOR_Oberbau> _oberbauDictionary = new();
        /// <summary>
        /// Parent folder of the path this structure was built from; it stays empty with the default
        /// constructor and is read only by ReplaceCopies.
        /// </summary>
        private string _sourcePath = string.Empty;

        public DirectoryStructure()
        {
            _mainDirectory = new OberbauDirectory(fennoNor.UserConfiguration.EXPLORER_MAINFOLDER);
        }
        public DirectoryStructure(string path)
        {
            // For example, "C:\data\Struct" gives the root name "Struct" and a _sourcePath of
            // "C:\data". A path with no parent makes GetParent return null, and the next line then
            // throws.
            _mainDirectory = new OberbauDirectory(Path.GetFileName(path));
            _sourcePath = Directory.GetParent(path).FullName;
        }
        public OberbauDirectory MainDirectory { get => _mainDirectory; set => _mainDirectory = value; }
        public Dictionary<Guid, GARVOTOR_Oberbau> OberbauDictionary { get => _oberbauDictionary; set => _oberbauDictionary = value; }

        public string GetNodeIconName() => "fa.sitemap";

        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            // The dictionary is flattened to a list for the callback. In read mode that list is
            // filled and rebuilt into a dictionary keyed by ID, and duplicate IDs make
            // ToDictionary throw.
            var oberbauList = _oberbauDictionary.Values.ToList();

            // The result is assigned back so that read mode replaces the root with the loaded one.
            _mainDirectory = cb.AddObjectNullable(_mainDirectory);
            cb.AddGenericObjectList(oberbauList);

            if (cb.IsReadMode())
            {
                _oberbauDictionary = oberbauList.ToDictionary(o => o.ID);
            }
        }

        /// <summary>
        /// Unknown ids give null rather than an exception, and the save walk relies on that to spot
        /// entries deleted in memory.
        /// </summary>
        public GARVOTOR_Oberbau GetOberbauByGuid(Guid id)
        {
            if (!_oberbauDictionary.ContainsKey(id))
            {
                return null;
            }

            return _oberbauDictionary[id];
        }


        public IEnumerable<GARVOTOR_Oberbau> GetOberbautenByType(List<solsaBex.garvotor_interface_oberbauten3D_Definition.HB_ObjectType> typeList)
        => Fachkonzept._Instance.GetOberbautenByType(_oberbauDictionary.Values, typeList);


        /// <summary>
        /// The folder is created first so that LoadStructure has something to read even on a first
        /// save. The message is set only on failure.
        /// </summary>
        public bool SaveData(string savePath ,out string messgText)
        {
            messgText = string.Empty;

            if(!Directory.Exists(savePath))
            {
                Directory.CreateDirectory(savePath);
            }

            // The reloaded structure is the template that the recursive walk compares against; it
            // is treated as the current disk state.
            var reloadData = Fachkonzept._Instance.LoadStructure(savePath);

            if (reloadData == null)
            {
                messgText = "Die geladenen Daten sind nicht verfügbar.";
                return false;
            }

            // The disk side is addressed by the last segment of savePath, and this tree by the
            // configured main folder name. Files end up under _ConfigPath joined with that
            // segment, so this matches savePath only when savePath lies directly in _ConfigPath.
            SaveChangesRecursively(reloadData, Path.GetFileName(savePath), fennoNor.UserConfiguration.EXPLORER_MAINFOLDER);

            return true;
        }

        private void SaveChangesRecursively(DirectoryStructure vorlage, string saveVirtualPath, string virtualPath)
        {
            SerializationTool toolStructure = new SerializationTool();
            // Physical folder for this level; saveVirtualPath grows by one folder name per
            // recursion.
            var currPath = Path.Combine(Fachkonzept._Instance._ConfigPath, saveVirtualPath);
            var saveVirtualFolderPath = saveVirtualPath;
            var virtualFolderPath = virtualPath;

            //Check for changes in current folder and prepare for import
            var folderInStructure = Fachkonzept._Instance.getDirectoryInFolderStructure(vorlage.MainDirectory, saveVirtualPath);
            // A null folderInStructure means this folder does not exist on disk yet, and every
            // entry in it counts as new.
            var folderInMainStructure = Fachkonzept._Instance.getDirectoryInFolderStructure(this.MainDirectory, virtualPath);

            //Check oberbauten for changes
            if (folderInStructure != null)
            {
                // Only entries present on disk are checked here. One deleted in memory or moved to
                // another folder has its file removed.
                foreach (var oberbauItem in folderInStructure.OberbauIdList._InternalList)
                {
                    var vorlageData = vorlage.GetOberbauByGuid(oberbauItem._InternalGuid);
                    var dataObj = GetOberbauByGuid(oberbauItem._InternalGuid);

                    // Example: a Guid listed in this disk folder but missing from the matching
                    // memory folder was deleted or moved. Its old file is removed, and a moved
                    // entry is written again by the second loop of the folder it now sits in.
                    if (dataObj == null || !folderInMainStructure.OberbauIdList._InternalList.Any(o => o._InternalGuid == oberbauItem._InternalGuid))
                    {
                        //Oberbau wurde gelöscht oder verschoben: alte Datei entfernen
                        File.Delete(Path.Combine(currPath, dataFunctions.CleanFileName(vorlageData.Name) + UserConfiguration.EXPLORER_EXT));
                        continue;
                    }

                    // Only entries that Fachkonzept reports as changed are rewritten; unchanged
                    // files stay untouched.
                    var hasChanged = Fachkonzept._Instance.hasOberbauChanged(vorlageData, dataObj);

                    if (hasChanged)
                    {
                        // File names come from Name, so after a rename the file under the old name
                        // must be deleted or both files would remain.
                        if (vorlageData.Name != dataObj.Name)
                        {
                            //Name hat sich geändert: save und lösche alte Datei
                            var namedFile = Path.Combine(currPath, dataFunctions.CleanFileName(vorlageData.Name) + UserConfiguration.EXPLORER_EXT);
                            File.Delete(namedFile);
                        }
                        bool success = toolStructure.WriteToFile(dataObj, Path.Combine(currPath, dataFunctions.CleanFileName(dataObj.Name) + UserConfiguration.EXPLORER_EXT));
                    }
                }
            }

            // Entries missing from this folder on disk are new or moved here and written
            // unconditionally. The in-memory folder must exist here, or this throws.
            foreach (var oberbauItem in folderInMainStructure.OberbauIdList._InternalList)
            {
                var vorlageData = vorlage.GetOberbauByGuid(oberbauItem._InternalGuid);

                //neuer Oberbau wurde im Rootverzeichnis erstellt
                if (vorlageData == null || folderInStructure == null || !folderInStructure.OberbauIdList._InternalList.Any(o => o._InternalGuid == oberbauItem._InternalGuid))
                {
                    // The object is taken from this structure, not the template, because new
                    // entries exist only in memory.
                    var dataObj = GetOberbauByGuid(oberbauItem._InternalGuid);

                    bool success = toolStructure.WriteToFile(dataObj, Path.Combine(currPath, dataFunctions.CleanFileName(dataObj.Name) + UserConfiguration.EXPLORER_EXT));
                }
            }

            //Check for new Folders or deleted Folders

            //Delete non existing folders
            if (folderInStructure != null)
            {
                foreach (var childFolder in folderInStructure.SubDirectories)
                {
                    // Names are compared with Equals, which is ordinal and case-sensitive, so a
                    // folder renamed only in case is deleted and then recreated.
                    var childFolderExistsInMainStructure = folderInMainStructure.SubDirectories.Any(d => d.Name.Equals(childFolder.Name));

                    if (!childFolderExistsInMainStructure)
                    {
                        // Ordner wurde in der Hauptstruktur gelöscht

                        Directory.Delete(Path.Combine(currPath, childFolder.Name), true);
                    }
                }
            }

            // Only folders present in memory are visited. Disk-only folders were deleted above,
            // recursively with their contents.
            foreach (var childFolder in folderInMainStructure.SubDirectories)
            {
                var currentsaveVirtualFolderPath = Path.Combine(saveVirtualFolderPath, childFolder.Name);
                // Both virtual paths grow in parallel so that the next call finds the matching
                // folder in each tree.
                var currentvirtualFolderPath = Path.Combine(virtualFolderPath, childFolder.Name);

                //Create non existing folders
                bool folderExists = folderInStructure != null && folderInStructure.SubDirectories.Any(d => d.Name.Equals(childFolder.Name));

                if (!folderExists)
                {
                    //Ordner wurde in der Hauptstruktur hinzugefügt
                    Directory.CreateDirectory(Path.Combine(currPath, childFolder.Name));
                }

                //Create or delete folders in sub directory
                SaveChangesRecursively(vorlage, currentsaveVirtualFolderPath, currentvirtualFolderPath);
            }
        }

        /// <summary>
        /// Writes every entry of every folder without comparing, and creates child folders with
        /// cleaned names along the way.
        /// </summary>
        private void SaveDataRecursively(string path, OberbauDirectory parentFolder)
        {
            SerializationTool toolStructure = new SerializationTool();

            foreach (var oberbauItem in parentFolder.OberbauIdList._InternalList)
            {
                var currOberbau = GetOberbauByGuid(oberbauItem._InternalGuid);

                bool success = toolStructure.WriteToFile(currOberbau, Path.Combine(path, dataFunctions.CleanFileName(currOberbau.Name) + UserConfiguration.EXPLORER_EXT));
            }

            foreach (var childFolder in parentFolder.SubDirectories)
            {
                string childPath = Path.Combine(path, dataFunctions.CleanFileName(childFolder.Name));
                var childInfo = Directory.CreateDirectory(childPath);
                SaveDataRecursively(childPath, childFolder);
            }
        }

        /// <summary>
        /// For each entry, moves the backup file named after its Guid from the backup folder into
        /// path, renaming it to the cleaned Name taken from tempData. The backup folder is listed
        /// again for every entry, and only the first matching file is moved.
        /// </summary>
        private void SaveBackupDataRecursively(string path, OberbauDirectory parentFolder, DirectoryStructure tempData)
        {
            foreach (var oberbauItem in parentFolder.OberbauIdList._InternalList)
            {
                var oberbau = tempData.GetOberbauByGuid(oberbauItem._InternalGuid);

                var di = new DirectoryInfo(Path.Combine(Fachkonzept._Instance._ConfigPath, fennoNor.UserConfiguration.EXPLORER_BACKUP));

                foreach (var fileItem in di.GetFiles())
                {
                    if (fileItem.Extension == UserConfiguration.EXPLORER_EXT)
                    {
                        // The extension is stripped, so a file named as the Guid text plus
                        // EXPLORER_EXT matches oberbauItem._InternalGuid.ToString().
                        if (fileItem.Name.Replace(fileItem.Extension, "") == oberbauItem._InternalGuid.ToString())
                        {
                            System.IO.File.Move(Path.Combine(Fachkonzept._Instance._ConfigPath, fennoNor.UserConfiguration.EXPLORER_BACKUP, fileItem.Name), Path.Combine(path, dataFunctions.CleanFileName(oberbau.Name) + UserConfiguration.EXPLORER_EXT));
                            break;
                        }
                    }
                }
            }

            foreach (var childFolder in parentFolder.SubDirectories)
            {
                string childPath = Path.Combine(path, dataFunctions.CleanFileName(childFolder.Name));
                var childInfo = Directory.CreateDirectory(childPath);
                SaveBackupDataRecursively(childPath, childFolder, tempData);
            }
        }

        /// <summary>
        /// Passes the full original folder path, _sourcePath joined with the root name, to the root
        /// folder.
        /// </summary>
        public void ReplaceCopies()
        {
            _mainDirectory.ReplaceCopies(Path.Combine(_sourcePath, _mainDirectory.Name));
        }
    }
}
