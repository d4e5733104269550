/*
 * Models a folder tree of superstructures (Oberbauten) in which each OberbauDirectory holds
 * subfolders and a list of Oberbau ids; the ids are resolved to objects through the
 * GARVOTOR_Oberbauten singleton on each access rather than held as references. Saving and loading
 * go through SerializationCallback in nested steps: a directory writes its name, its subfolders
 * and its GARVOTOR_GuidList, and that list writes each GARVOTOR_Guid wrapper. Oberbauten queued
 * with AddToReplaceCopyDict are written to files by ReplaceCopies, under paths that follow the
 * folder tree. The static Properties class builds a PropertyDataManager for one HB object type and
 * fills it with numbers parsed from a PropertyList, such as one made by
 * CreatePropertyListByValues.
 */
using callator;
using solsaBex;
using solvino;
using selneVo;
using caldero;
using fennoNor;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using static solsaBex.garvotor_interface_oberbauten3D_Definition;
using SingleFormula = callator.UserDefinedFormulaContainer.SingleFormula;
using System.ComponentModel;

namespace torviVik
{
    /// <summary>
    /// Abbildung eines Verzeichnisses mit Unterverzeichnissen und den Guids der enthaltenen Oberbauten.
    /// </summary>
    public class OberbauDirectory : SerializationInterface, garvotor_interface_node_iconname
    {
        /// <summary>
        /// Erstellung einer Instanz der Klasse OberbauDirectory.
        /// </summary>
        /// <param name="ordnername">Name des Ordners</param>
        public OberbauDirectory(string ordnername)
        {
            // Assigns the field directly rather than through Name, so construction skips the
            // main-directory check and does not touch GARVOTOR_Oberbauten._Instance.
            _name = ordnername;
        }
        /// <summary>
        /// Eigenschaften der Klasse OberbauDirectory mit ihrer jeweiligen Initialisierung und Kategorie:
        /// </summary>
        private string _name = "";
        [Category("Identifikation")]
        [Description("Ordnername")]
        [Browsable(true)]
        [ReadOnly(false)]
        [DisplayName("Name")]
        public string Name
        {
            get { return _name; }
            set
            {
                // The main directory's name can never be changed through this setter; assignments
                // to it are silently ignored. This requires GARVOTOR_Oberbauten._Instance.Data to
                // exist when the setter runs.
                if (this != GARVOTOR_Oberbauten._Instance.Data.MainDirectory)
                    _name = value;
            }
        }
        /// <summary>
        /// Not part of DefineSerializationData, so the value does not survive a save and load,
        /// although CreateCopy carries it over.
        /// </summary>
        private string _hiddenName = "";
        [ReadOnly(true)]
        [Browsable(false)]
        [Category("Objektdaten")]
        public string HiddenName
        {
            get { return _hiddenName; }
            set { _hiddenName = value; }
        }
        /// <summary>
        /// CreateCopy copies this list recursively, so a copy never shares subfolder objects with
        /// its source.
        /// </summary>
        private List<OberbauDirectory> _subDirectories = new List<OberbauDirectory>();
        [Category("Objektdaten")]
        [ReadOnly(true)]
        [Browsable(false)]
        public List<OberbauDirectory> SubDirectories
        {
            get { return _subDirectories; }
            set { _subDirectories = value; }
        }
        /// <summary>
        /// The order of the ids is the order used by GetOberbauten and getNextOberbau, and the list
        /// may hold the same id more than once.
        /// </summary>
        private GARVOTOR_GuidList _oberbauIdList = new GARVOTOR_GuidList();
        #region Eigenschaften Definitionen

        [Browsable(false)]
        [Category("Objektdaten")]
        [ReadOnly(true)]

        public GARVOTOR_GuidList OberbauIdList
        {
            get { return _oberbauIdList; }
            set { _oberbauIdList = value; }
        }

        /// <summary>
        /// Diese Methode gibt den Namen des Icons "obergruppe.gif" aus der zugehörigen Ressourcendatei zurück.
        /// </summary>
        public string GetNodeIconName()
        {
            return "obergruppe.gif";
        }
        #endregion
        #region Verarbeitung
        /// <summary>
        /// Diese Methode führt die Datenserialisierung und -deserialisierung durch und ermöglicht das Speichern und Laden von Objekten in der Klasse OberbauDirectory.
        /// </summary>
        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            // The order of the Add calls sets the layout of the stored data, so reading and
            // writing must keep the same sequence and version number.
            cb.HandleVersion(1);
            cb.AddString(ref _name);
            cb.AddGenericObjectList(_subDirectories);
            // The returned object is assigned back so that loading replaces the field with the
            // list that was read; the subfolder list above is passed without reassigning the
            // field.
            _oberbauIdList = cb.AddObjectNullable<GARVOTOR_GuidList>(_oberbauIdList);

        }

        /// <summary>
        /// Keys are file names without extension. The dictionary is neither serialized nor copied
        /// by CreateCopy, and Dictionary.Add throws on a second entry with the same file name.
        /// </summary>
        private Dictionary<string, GARVOTOR_Oberbau> _replaceCopyDict = new Dictionary<string, GARVOTOR_Oberbau>();
        public void AddToReplaceCopyDict(string fileName, GARVOTOR_Oberbau oberbau)
        {
            _replaceCopyDict.Add(fileName, oberbau);
        }

        /// <summary>
        /// ermittelt alle Oberbautentypen im Directory
        /// </summary>
        public IEnumerable<GARVOTOR_Oberbau> GetOberbautenByType(List<HB_ObjectType> typeList)
        {
            // Only this folder's own Oberbauten are passed to the filter; Oberbauten in subfolders
            // are not included.
            return Fachkonzept._Instance.GetOberbautenByType(GetOberbauten(),typeList);
        }

        /// <summary>
        /// gibt einen Iterator auf die Oberbauten des Directories über die Guids zurück
        /// </summary>
        public IEnumerable<GARVOTOR_Oberbau> GetOberbauten()
        {
            // The query is deferred, so each enumeration looks every id up again and reflects the
            // id list at the time it is enumerated.
            return _oberbauIdList._InternalList.Select(id => GARVOTOR_Oberbauten._Instance.getOberbauByGuid(id._InternalGuid));
        }

        /// <summary>
        /// Methode zum Abrufen des nächsten Ordners in der Schichtverzeichnisinstanz OberbauDirectory basierend auf einem aktuellen Ordner.
        /// </summary>
        public OberbauDirectory getNextFolder(OberbauDirectory currentOrdner)
        {
            // Chooses a folder to select in place of currentOrdner, which is matched by reference
            // among the direct subfolders only. With subfolders [A, B, C]: A gives B, C gives B,
            // and a lone A gives this folder. Null means currentOrdner is not a direct child.
            for (int i = 0; i < _subDirectories.Count; i++)
            {
                if (_subDirectories[i] == currentOrdner)
                {
                    if (i + 1 < _subDirectories.Count)
                        return _subDirectories[i + 1];
                    else if (i - 1 >= 0)
                        return _subDirectories[i - 1];
                    else
                        return this;
                }
            }
            return null;
        }
        /// <summary>
        /// Methode zum Abrufen des nächsten Oberbaus im Schichtverzeichnis OberbauDirectory basierend auf einem aktuellen Oberbau.
        /// </summary>
        public GARVOTOR_Oberbau getNextOberbau(GARVOTOR_Oberbau currentOberbau)
        {
            // Same choice as getNextFolder, but the ids are resolved on each pass and a lone
            // Oberbau gives null instead of this folder. With ids [x, y]: x gives y, and y gives
            // x.
            for (int i = 0; i < _oberbauIdList.Count; i++)
            {
                if (GARVOTOR_Oberbauten._Instance.getOberbauByGuid(_oberbauIdList._InternalList[i]._InternalGuid) == currentOberbau)
                {
                    if (i + 1 < _oberbauIdList.Count)
                        return GARVOTOR_Oberbauten._Instance.getOberbauByGuid(_oberbauIdList._InternalList[i + 1]._InternalGuid);
                    else if (i - 1 >= 0)
                        return GARVOTOR_Oberbauten._Instance.getOberbauByGuid(_oberbauIdList._InternalList[i - 1]._InternalGuid);
                    else
                        return null;
                }
            }
            return null;
        }
        /// <summary>
        /// Methode zum Überprüfen, ob ein Ordner existiert.
        /// </summary>
        public bool ExistFolder(string folderName)
        {
            // Only direct subfolders are searched, with an exact, case-sensitive comparison of
            // Name.
            foreach (var subFolder in _subDirectories)
            {
                if (subFolder.Name == folderName)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// überprüft rekursiv ob der Ordner Schichten besitzt
        /// </summary>
        public bool HasLayers()
        {
            // Searches depth-first through the subfolders before this folder's own Oberbauten, and
            // Any stops at the first match.
            if (_subDirectories.Any(d => d.HasLayers()))
                return true;
            return GetOberbauten().Any(o => o.HasLayers());
        }


        /// <summary>
        /// Diese Methode erstellt eine Kopie des Schichtverzeichnis OberbauDirectory-Objekts und gibt die neue Instanz zurück.
        /// </summary>
        public OberbauDirectory CreateCopy()
        {
            // The copy holds the same ids, so it refers to the same Oberbau objects instead of
            // duplicates. Queued replacements are not copied.
            OberbauDirectory copy = new OberbauDirectory(_name);
            copy._hiddenName = _hiddenName;
            foreach (GARVOTOR_Guid id in _oberbauIdList._InternalList)
                copy._oberbauIdList.AddGuid(id._InternalGuid);
            foreach (var subDir in _subDirectories)
                copy._subDirectories.Add(subDir.CreateCopy());
            return copy;
        }

        /// <summary>
        /// Diese Methode ersetzt die Kopien der Datenstrukturen im Schichtverzeichnis OberbauDirectory.
        /// </summary>
        public void ReplaceCopies(string path)
        {
            // Each queued Oberbau is written to path/key plus FILE_EXTENSION. The queue is then
            // cleared whatever the write results were.
            SerializationTool serTool = new SerializationTool();
            foreach (var item in _replaceCopyDict)
            {
                string newFile = item.Key + Fachkonzept.FILE_EXTENSION;
                bool success = serTool.WriteToFile(item.Value, System.IO.Path.Combine(path, newFile));
            }
            _replaceCopyDict.Clear();
            // Recursing with path/Name makes the folders on disk follow Name, not HiddenName. For
            // example, ReplaceCopies("db") with a subfolder "Gleis" that has key "A" queued writes
            // "db/Gleis/A" plus the extension.
            foreach (var subDir in _subDirectories)
                subDir.ReplaceCopies(System.IO.Path.Combine(path, subDir.Name));
        }
        #endregion
    }



    /// <summary>
    /// Führt eine interne Liste der im Datenbankbaum getroffenen Oberbauten (Guids).
    /// </summary>
    public class GARVOTOR_GuidList : SerializationInterface
    {
        /// <summary>
        /// AddGuid adds ids without checking for duplicates.
        /// </summary>
        private List<GARVOTOR_Guid> internalList = new List<GARVOTOR_Guid>();

        public List<GARVOTOR_Guid> _InternalList
        {
            get { return internalList; }
            set { internalList = value; }
        }
        /// <summary>
        /// Zählt die Anzahl der Elemente in der internen Liste.
        /// </summary>
        public int Count
        {

            get
            {

                return internalList.Count();
            }
        }

        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            // Each element is stored through its own GARVOTOR_Guid.DefineSerializationData.
            cb.AddGenericObjectList(internalList);
        }

        /// <summary>
        /// Fügt die Guid der internen Liste hinzu.
        /// </summary>
        public void AddGuid(Guid id)
        {
            GARVOTOR_Guid guid = new GARVOTOR_Guid(id);
            internalList.Add(guid);
        }

        /// <summary>
        /// Entfernt das entsprechende Element aus der internen Liste.
        /// </summary>
        public bool RemoveGuid(Guid id)
        {
            // A linear search picks the first wrapper with this id. Only that one is removed, so
            // duplicates of the id stay in the list, and the result is true whenever a match was
            // found.
            GARVOTOR_Guid idToRemove = null;
            foreach (GARVOTOR_Guid guid in internalList)
                if (guid._InternalGuid == id)
                { idToRemove = guid; break; }
            if (idToRemove != null)
            {
                bool removed = internalList.Remove(idToRemove);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Löscht die interne Liste.
        /// </summary>
        public void Clear()
        {
            internalList.Clear();
        }
    }
    /// <summary>
    /// Internes Speicherobjekt der Guid
    /// </summary>
    public class GARVOTOR_Guid : SerializationInterface
    {
        public GARVOTOR_Guid()
        {
        }

        public GARVOTOR_Guid(Guid id)
        {
            internalGuid = id;
        }
        private Guid internalGuid;

        public Guid _InternalGuid
        {
            get { return internalGuid; }
            set { internalGuid = value; }
        }

        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            // The returned value is assigned back so that loading overwrites the field with the
            // stored Guid.
            internalGuid = cb.AddGUID(internalGuid);
        }

    }

    /// <summary>
    /// Definiert die Eigenschaften der Oberbauten 3D im PropertyManger
    /// </summary>
    public static class Properties
    {
        /// <summary>
        /// Module name under which the building module (027) keeps its property definitions.
        /// </summary>
        public const string _modulStr = "easyRB";

        /// <summary>
        /// The manager passed in is always replaced by a new one with the module already defined.
        /// An unsupported hbType therefore still leaves the caller with this new manager, and the
        /// method returns false.
        /// </summary>
        public static bool PerformPropertyDefinition(ref PropertyDataManager propertyManager, HB_ObjectType hbType, PropertyList propertylist = null, string modulename = "easyRB")
        {
            propertyManager = new PropertyDataManager();

            // The module is keyed by modulename, and each object type gets its own id, from
            // modulename_HB_0 for Schotterbett to modulename_HB_4 for Standard.
            PropertyDataManager.ModuleDefinition md1 = propertyManager.DefineModuleByName(modulename, modulename + "_HB");
            PropertyDataManager.ModuleDefinition.ObjectDefinition od1;
            string objectname = string.Empty;
            switch (hbType)
            {
                // Schotterbett is the only type that defines all five values, Volumen included.
                case HB_ObjectType.Schotterbett:
                    objectname = HB_ObjectType.Schotterbett.GetDescription();
                    od1 = md1.DefineObjectByName(objectname, modulename + "_HB_0", typeof(string));
                    od1.DefinePropertyDouble(UserDefinedFormulaVariable.Laenge.GetDescription());
                    od1.DefinePropertyDouble(UserDefinedFormulaVariable.Breite.GetDescription());
                    od1.DefinePropertyDouble(UserDefinedFormulaVariable.Dicke.GetDescription());
                    od1.DefinePropertyDouble(UserDefinedFormulaVariable.Flaeche.GetDescription());
                    od1.DefinePropertyDouble(UserDefinedFormulaVariable.Volumen.GetDescription());
                    break;
                case HB_ObjectType.Feste_Fahrbahn:
                    objectname = HB_ObjectType.Feste_Fahrbahn.GetDescription();
                    PropertyDataManager.ModuleDefinition.ObjectDefinition od2 = md1.DefineObjectByName(objectname, modulename + "_HB_1", typeof(string));
                    od2.DefinePropertyDouble(UserDefinedFormulaVariable.Dicke.GetDescription());
                    od2.DefinePropertyDouble(UserDefinedFormulaVariable.Flaeche.GetDescription());
                    break;
                case HB_ObjectType.Schotteroberbau:
                    objectname = HB_ObjectType.Schotteroberbau.GetDescription();
                    PropertyDataManager.ModuleDefinition.ObjectDefinition od3 = md1.DefineObjectByName(objectname, modulename + "_HB_2", typeof(string));
                    od3.DefinePropertyDouble(UserDefinedFormulaVariable.Dicke.GetDescription());
                    od3.DefinePropertyDouble(UserDefinedFormulaVariable.Flaeche.GetDescription());
                    break;
                case HB_ObjectType.Trapez:
                    objectname = HB_ObjectType.Trapez.GetDescription();
                    PropertyDataManager.ModuleDefinition.ObjectDefinition od4 = md1.DefineObjectByName(objectname, modulename + "_HB_3", typeof(string));
                    od4.DefinePropertyDouble(UserDefinedFormulaVariable.Laenge.GetDescription());
                    od4.DefinePropertyDouble(UserDefinedFormulaVariable.Breite.GetDescription());
                    od4.DefinePropertyDouble(UserDefinedFormulaVariable.Dicke.GetDescription());
                    od4.DefinePropertyDouble(UserDefinedFormulaVariable.Flaeche.GetDescription());
                    break;
                case HB_ObjectType.Standard:
                    objectname = HB_ObjectType.Standard.GetDescription();
                    PropertyDataManager.ModuleDefinition.ObjectDefinition od5 = md1.DefineObjectByName(objectname, modulename + "_HB_4", typeof(string));
                    od5.DefinePropertyDouble(UserDefinedFormulaVariable.Dicke.GetDescription());
                    od5.DefinePropertyDouble(UserDefinedFormulaVariable.Flaeche.GetDescription());
                    break;
                default:
                    return false;
            }
            // dw is reused for every key. Double.TryParse sets it to 0 when parsing fails, so an
            // unparsable value such as "abc" is stored as 0.
            double dw = 0.0f;
            string key = string.Empty;

            key = UserDefinedFormulaVariable.Laenge.GetDescription();
            // Precondition: propertylist must be non-null and must hold a SingleFormula for each
            // of the five names, as CreatePropertyListByValues produces; otherwise the .Value
            // access throws. Parsing uses the current culture, which matches the ToString calls in
            // CreatePropertyListByValues.
            bool garvotorB = Double.TryParse((propertylist.GetByName(key) as SingleFormula).Value, out dw);
            // Only properties defined in the switch above are set, so Feste_Fahrbahn,
            // Schotteroberbau and Standard receive only Dicke and Flaeche, and Trapez receives Laenge, Breite, Dicke and
            // Flaeche.
            if (propertyManager.ListOfModules[modulename].ListOfObjects[objectname].PropertyDefinitionList.GetByName(key) != null)
                propertyManager.ListOfModules[modulename].ListOfObjects[objectname].PropertyDefinitionList.SetProperty(key, dw, "");

            // Breite is parsed for every type; the value is simply not stored when the object has
            // no such property.
            key = UserDefinedFormulaVariable.Breite.GetDescription();
            Double.TryParse((propertylist.GetByName(key) as SingleFormula).Value, out dw);
            if (propertyManager.ListOfModules[modulename].ListOfObjects[objectname].PropertyDefinitionList.GetByName(key) != null)
                propertyManager.ListOfModules[modulename].ListOfObjects[objectname].PropertyDefinitionList.SetProperty(key, dw, "");

            key = UserDefinedFormulaVariable.Dicke.GetDescription();
            bool garvotorD = Double.TryParse((propertylist.GetByName(key) as SingleFormula).Value, out dw);
            if (propertyManager.ListOfModules[modulename].ListOfObjects[objectname].PropertyDefinitionList.GetByName(key) != null)
                propertyManager.ListOfModules[modulename].ListOfObjects[objectname].PropertyDefinitionList.SetProperty(key, dw, "");

            key = UserDefinedFormulaVariable.Flaeche.GetDescription();
            bool garvotorA = Double.TryParse((propertylist.GetByName(key) as SingleFormula).Value, out dw);
            if (propertyManager.ListOfModules[modulename].ListOfObjects[objectname].PropertyDefinitionList.GetByName(key) != null)
                propertyManager.ListOfModules[modulename].ListOfObjects[objectname].PropertyDefinitionList.SetProperty(key, dw, "");

            key = UserDefinedFormulaVariable.Volumen.GetDescription();
            bool garvotorV = Double.TryParse((propertylist.GetByName(key) as SingleFormula).Value, out dw);
            if (propertyManager.ListOfModules[modulename].ListOfObjects[objectname].PropertyDefinitionList.GetByName(key) != null)
                propertyManager.ListOfModules[modulename].ListOfObjects[objectname].PropertyDefinitionList.SetProperty(key, dw, "");
            // True means only that hbType was one of the five supported types; the parse results
            // do not affect it.
            return true;
        }

        /// <summary>
        /// Erstellt PropertyList.
        /// </summary>
        public static PropertyList CreatePropertyListByValues(double length, double width, double thickness,
            double area, double volume)
        {
            // Builds the five entries in the order Laenge, Breite, Dicke, Flaeche, Volumen, in the
            // form PerformPropertyDefinition reads. Values are formatted with the current culture,
            // so 12.5 becomes "12.5" or "12,5", and the parse in PerformPropertyDefinition reads
            // it back under the same culture.
            PropertyList pl = new PropertyList();
            SingleFormula formula = new SingleFormula();

            formula.Name = UserDefinedFormulaVariable.Laenge.GetDescription();
            formula.Value = length.ToString();
            bool blVerBL = pl.ListOfProperties.Add(formula);

            // A new instance is needed for each entry; reusing one object would add the same
            // formula several times, each ending with the last name and value.
            formula = new SingleFormula();
            formula.Name = UserDefinedFormulaVariable.Breite.GetDescription();
            formula.Value = width.ToString();
            bool blVerB = pl.ListOfProperties.Add(formula);

            formula = new SingleFormula();
            formula.Name = UserDefinedFormulaVariable.Dicke.GetDescription();
            formula.Value = thickness.ToString();
            bool blVerD = pl.ListOfProperties.Add(formula);

            formula = new SingleFormula();
            formula.Name = UserDefinedFormulaVariable.Flaeche.GetDescription();
            formula.Value = area.ToString();
            bool blVerA = pl.ListOfProperties.Add(formula);

            formula = new SingleFormula();
            formula.Name = UserDefinedFormulaVariable.Volumen.GetDescription();
            formula.Value = volume.ToString();
            bool blVerV = pl.ListOfProperties.Add(formula);
            return pl;
        }
    }
}
