using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using zalroRia;
using solvino.zalroRia;
using fenreNo;
using ICSharpCode.SharpZipLib.Zip;
using System.IO;
using caldero;

namespace solvino
{
    public class garvotor_ComponentTypes : caldero.SerializationInterface
    {
        /// <summary>
        /// The system path is fixed when the class is first touched; filePathProject follows the
        /// current project.
        /// </summary>
        public static readonly string systemPath = WelvaNix.Pfade._Instance._KonfigurationspfadMisc + @"ComponentTypes.ctys";
        public static string filePathProject => WelvaNix.Projekt._Instance._Projektpfad + @"ComponentTypes.ctys";



        /// <summary>
        /// Lazily created singleton. The getter has no locking, so it assumes single-threaded
        /// access.
        /// </summary>
        private static garvotor_ComponentTypes       _instance = null;
        List<garvotor_ComponentType>                 componentTypeList = new List<garvotor_ComponentType>();
        Dictionary<Guid, garvotor_ComponentType>     componentTypeListClone;
        List<ComponentTypeForBackup>            componentTypeListDeletedAndNew;

        public event Action<garvotor_ComponentType> ComponentTypeAdded;
        public event Action<garvotor_ComponentType> ComponentTypeRemoving;

        //Propertys

        public List<garvotor_ComponentType> ComponentTypeList
        {
            get { return componentTypeList; }
            set { componentTypeList = value; }
        }

        /// <summary>
        /// Instanz
        /// </summary>
        public static garvotor_ComponentTypes _Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new garvotor_ComponentTypes();
                }

                return _instance;
            }
        }

        /// <summary>
        /// Findet ein Component-Type
        /// </summary>
        /// <param name="guid"></param>
        /// <returns></returns>
        public garvotor_ComponentType FindComponentType(Guid guid)
        {
            if (guid == Guid.Empty)
            {
                return null;
            }

            // Compares by GUID rather than by reference; an empty GUID is turned away above and
            // never matches anything.
            return componentTypeList.FirstOrDefault(ct => ct.GetID().GetGUID() ==guid);
        }

        /// <summary>
        /// Sendet eine Datatable zurück, welche die Typenbezeichnung und die Typen-Objekte enthält
        /// </summary>
        /// <returns></returns>
        public DataTable GetDataTableOfTypes()
        {
            DataTable dt = new DataTable();

            //spalten hinzufügen
            dt.Columns.Add("qtoTypeObject", typeof(object));        //enthält später das ComponentType-Object
            dt.Columns.Add("qtoTypeName", typeof(string));          //enthält später die Strings für das DevExpressRepositoryItemComboBox
            dt.Columns.Add("qtoEquipment", typeof(string));
            DataColumn dc3 = dt.Columns.Add("qtoTypeQTORuleName", typeof(string));     

            foreach (garvotor_ComponentType qt in componentTypeList)
            {
                DataRow dr = dt.NewRow();

                // Cells are filled by the RepostitoryTableCols index, so the enum order has to
                // match the column order added above.
                dr[(int)RepostitoryTableCols.nameit] = qt;
                dr[(int)RepostitoryTableCols.typeName] = qt.Name;
                dr[(int)RepostitoryTableCols.qtoEquipment] = qt.Category.ToString();
                if (qt.QTORule != null)
                {
                    // The rule-name cell stays DBNull when a type has no rule.
                    dr[(int)RepostitoryTableCols.QTORuleName] = qt.QTORule.Name;
                }
                dt.Rows.Add(dr);

            }

            return dt;
        }

        public void ClearAllData()
        {
            componentTypeList.Clear();
        }

        /// <summary>
        /// erzeugt eine Kopie aller Qtotypen zwecks wiederherstellung
        /// </summary>
        public void CreateBackup()
        {
            // A new backup starts an empty log of adds and deletes. The log is created again on
            // the first RegisterNewOrDeleted call.
            componentTypeListDeletedAndNew = null;
            componentTypeListClone = new Dictionary<Guid, garvotor_ComponentType>();

            foreach (garvotor_ComponentType ct in componentTypeList)
            {
                // Add throws if two types share a GUID, so GUIDs have to be unique within the
                // list.
                componentTypeListClone.Add(ct.GetID().GetGUID(), ct.CreateCopy());
            }

            //sicherung der  Regeln
            ComponentQtoRules._Instance.CreateBackup();
        }

        internal void ClearAndUnRegister()
        {
            foreach (garvotor_ComponentType ct in componentTypeList)
            {
                // Unregisters every type from the global reference tool before the list is
                // cleared, so no entries are left pointing at types that are gone.
                _ = telsaLor.GlobalGUIDReferenceTool._Instance.DeleteOriginalByKey(ct.GetID().GetGUID());
            }

            componentTypeList.Clear();
        }

        /// <summary>
        /// Wiederherstelung aller Qtotypen
        /// </summary>
        /// <returns></returns>
        public bool RestoreBackup()
        {
            //zuerst die Regeln
            ComponentQtoRules._Instance.RestoreBackup();


            if (componentTypeListClone == null)
            {
                return false;
            }

            //wenn es im backup neue gibt 
            if (componentTypeListDeletedAndNew != null)
            {
                // Undo step 1: remove types that were added after the backup.
                foreach (ComponentTypeForBackup bt in componentTypeListDeletedAndNew)
                {
                    if (bt.Backupstate == Backupstates.newObject)
                    {
                        //der wurde zwischenzeitlich hinzugefügt

                        _ = componentTypeList.Remove(bt.originalObject);
                    }
                }
            }

            //wenn es im Backup andere qtotypen gibt ...
            if (componentTypeListClone.Values.Count > 0)
            {
                //alle Qtyos durchlaufen 
                foreach (garvotor_ComponentType qt in componentTypeList)
                {
                    if (!componentTypeListClone.ContainsKey(qt.GetID().GetGUID()))
                    {
                        //bleibt stehen, wird aktuell nicht restored
                        continue;
                    }

                    componentTypeListClone[qt.GetID().GetGUID()].CopyData(qt);
                }
            }


            //wenn einige gelöcht oder hinzugefügt wurden, dann wieder hinzufügen
            if (componentTypeListDeletedAndNew != null)
            {
                // Undo step 3: add deleted types back as their original objects, with their
                // backed-up data.
                foreach (ComponentTypeForBackup bt in componentTypeListDeletedAndNew)
                {
                    if (bt.Backupstate == Backupstates.deleted && componentTypeListClone.ContainsKey(bt.originalObject.GetID().GetGUID()))
                    {
                        componentTypeListClone[bt.originalObject.GetID().GetGUID()].CopyData(bt.originalObject);
                        componentTypeList.Add(bt.originalObject);
                        telsaLor.GlobalGUIDReferenceTool._Instance.AddOriginalObject(bt.originalObject);
                    }
                }
            }

            //und jetzt die gelinkten Regeln Reaktivieren für Equiptypen und Gewerke
            foreach (var ct in componentTypeList)
            {
                // Cached GUID links may point at objects that have since been replaced or
                // restored, so they are cleared to force a fresh lookup.
                ct.ClearGuidLinkCaches();
            }

            // Sort depends on garvotor_ComponentType's own comparison; without one it throws at
            // runtime.
            componentTypeList.Sort();
            return true;
        }

        /// <summary>
        /// registriert den Type in der Liste
        /// </summary>
        /// <param name="editedType"></param>
        /// <param name="isNew"></param>
        private void RegisterNewOrDeleted(garvotor_ComponentType editedType, bool isNew)
        {
            if (componentTypeListDeletedAndNew == null)
            {
                componentTypeListDeletedAndNew = new List<ComponentTypeForBackup>();
            }

            Backupstates state = Backupstates.deleted;

            if (isNew)
            {
                state = Backupstates.newObject;
            }

            ComponentTypeForBackup backupType = new ComponentTypeForBackup()
            {
                originalObject = editedType,
                Backupstate = state
            };

            // Every call adds a new entry with no duplicate check; deleting and re-adding a type
            // records two entries.
            componentTypeListDeletedAndNew.Add(backupType);

        }


        /// <summary>
        /// Definition der zu serialisierenden Objekte
        /// </summary>
        /// <param name="cb"></param>
        public void DefineSerializationData(caldero.SerializationCallback cb)
        {


            cb.HandleVersion(2);

            // Materials and categories exist only in version 2 files, and they must be read before
            // the rules and types that may refer to them.
            if (cb.SerializationVersion == 2)
            {
                _ = cb.AddObject(ConstructionMaterials.Instance);
                _ = cb.AddObject(garvotorPropertyCategoriesTool.RootCategory);
            }


            _ = cb.AddObject(ComponentQtoRules._Instance);

            cb.AddGenericObjectList(componentTypeList);

        }

        /// <summary>
        /// prüft, ob die Regel verwendet wird
        /// </summary>
        /// <param name="ruleToDelete"></param>
        /// <returns></returns>
        public bool IsRuleInUse(ComponentQtoRule ruleToDelete)
        {
            foreach (garvotor_ComponentType ctype in componentTypeList)
            {
                if (ctype.QTORule != null)
                {
                    Guid templateGUID = ctype.QTORule.GetID().GetGUID();
                    if (templateGUID.Equals(ruleToDelete.GetID().GetGUID()))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Testet, ob die Qtotypen schon geladen wurden und ggf lädt er sie neu
        /// </summary>
        /// <returns></returns>
        public bool TestLoadOldVersion()
        {
            // An empty list is treated as not loaded yet, so a registry that is empty on purpose
            // is looked up on disk again on every call.
            if (componentTypeList.Count == 0)
            {
                if (!LoadDataFormerVersions())
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// gibt den Component-Type passend zum Typ-Namen zurück
        /// </summary>
        /// <param name="typeName"></param>
        /// <returns></returns>
        public garvotor_ComponentType GetTypeByName(string typeName)
        {
            // Matches on Description, not on Name, using case-sensitive ordinal Equals.
            if (typeName == string.Empty)
            {
                return null;
            }

            if (!TestLoadOldVersion())
                return null;

            foreach (garvotor_ComponentType type in componentTypeList)
            {
                if (type != null)
                {
                    if (type.Description.Equals(typeName))
                    {
                        return type;
                    }
                }
            }

            return null; ;
        }


        /// <summary>
        /// Hasdata
        /// wird ausgelesen ob am Component Types Daten bekannt sind
        /// </summary>
        /// <returns></returns>
        public bool Hasdata()
        {
            if (componentTypeList.Count > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// laden von zusätzlichen Daten bei der xpt-version 5 bis 7
        /// </summary>
        /// <returns></returns>
        private bool LoadDataFormerVersions()
        {


            caldero.SerializationTool serTool = new caldero.SerializationTool();
            string currentPath = filePathProject;

            // The project file takes priority, then the system file. With neither present the
            // method still returns true, with the list left empty.
            if (!File.Exists(currentPath))
            {
                if (File.Exists(systemPath))
                {
                    currentPath = systemPath;             //nur wenn im Projekt nichts defniert ist, wird das System-Zeug geladen
                }
                else
                {
                    return true;
                }
            }

            // Deserializes into the singleton field itself, so _Instance has to exist already.
            if (!serTool.ReadFromFile(_instance, currentPath, true, false))      //hier wird einmal der aktuelle filePath probiert 
            {
                MessageInterface.Instance.ShowMessageBox("Could not find any data...", "Select a position catalog (LV) to overrule the missing data.", IconTypes.Information);
                return false;
            }

            foreach (garvotor_ComponentType ct in componentTypeList)
            {
                // Types loaded from the file have to be registered by GUID, just as
                // AddComponentType does for new ones.
                telsaLor.GlobalGUIDReferenceTool._Instance.AddOriginalObject(ct);
            }


            return true;
        }

        /// <summary>
        /// fügt den Component Type hinzu ohne krims krams zu prüfen....
        /// </summary>
        /// <param name="newType"></param>
        internal void AddComponentType(garvotor_ComponentType newType)
        {
            telsaLor.GlobalGUIDReferenceTool._Instance.AddOriginalObject(newType);

            componentTypeList.Add(newType);


            // The ComponentTypeAdded event fires here.
            ComponentTypeAdded?.Invoke(newType);
        }


        /// <summary>
        /// fügt einen Typen hinzu, gibt eine message bei falscher Benutzung
        /// </summary>
        /// <param name="newType"></param>
        /// <param name="mssg"></param>
        /// <returns></returns>
        public bool AddComponentTypeByUI(garvotor_ComponentType newType, out string mssg)
        {
            mssg = "";

            foreach (garvotor_ComponentType qt in componentTypeList)
            {
                // Names are compared case-sensitively with ==, and uniqueness is checked only on
                // this UI path.
                if (qt.Name == newType.Name)
                {
                    mssg = "Can not add Type. an equipment type with the name already exists. Please change the name.";
                    return false;
                }
            }

            AddComponentType(newType);
            RegisterNewOrDeleted(newType, isNew: true);

            return true;
        }

        /// <summary>
        /// editiert einen Type
        /// </summary>
        /// <param name="editType"></param>
        /// <param name="mssg"></param>
        /// <returns></returns>
        public bool EditComponentType(garvotor_ComponentType editType, out string mssg)
        {
            mssg = "";


            foreach (garvotor_ComponentType qt in componentTypeList)
            {
                // Equals decides which instance gets updated. The stored instance is changed in
                // place rather than replaced, so references to it stay valid.
                if (qt.Equals(editType))   //referenzen, muss gleich bleiben
                {
                    qt.Name = editType.Name;
                    qt.Description = editType.Description;
                    qt.Gewerk = editType.Gewerk;
                    return true;
                }
            }

            mssg = "Can not edit Type. The provided type is not registered";
            return false;
        }

        /// <summary>
        /// löscht einen Typen
        /// </summary>
        /// <param name="delType"></param>
        /// <param name="mssg"></param>
        /// <returns></returns>
        public bool DeleteComponentType(garvotor_ComponentType delType, out string mssg)
        {
            int index = componentTypeList.IndexOf(delType);

            if (index == -1)
            {
                mssg = "Can not remove type, the provided type is not registered.";
                return false;
            }

            // The deletion is logged before anything else so RestoreBackup can re-add the original
            // object.
            RegisterNewOrDeleted(delType, isNew: false);

            // Handlers run while the type is still in the list and still registered.
            ComponentTypeRemoving?.Invoke(delType);


            componentTypeList.RemoveAt(index);

            // Unregisters by GUID only after the type has been removed from the list.
            _ = telsaLor.GlobalGUIDReferenceTool._Instance.DeleteOriginalByKey(delType.GetID().GetGUID());


            mssg = String.Empty;
            return true;
        }


    }
}
