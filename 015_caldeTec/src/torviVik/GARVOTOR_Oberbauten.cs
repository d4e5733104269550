/*
 * Keeps an in-memory catalogue of Oberbau objects in a DirectoryStructure and exposes it through a
 * lazily created singleton, which also registers itself as InterfaceModuleOBERBAUTEN3D._Instance.
 * Most changing operations run in a fixed order through Fachkonzept._Instance: LoadData first,
 * then edits to both _data.MainDirectory.OberbauIdList and _data.OberbauDictionary, then SaveData.
 * If loading or saving fails, they show an error and return null. Lookups filter the dictionary
 * values directly or hand the filtering to Fachkonzept. CreateModuleConnection assigns the
 * Fachkonzept._Instance that all of these calls go through. The IF_ methods adapt interface-typed
 * arguments and results to the concrete GARVOTOR types by casting, then forward to the matching
 * concrete method.
 */
using callator;
using solsaBex;
using solvino;
using sytaTec;
using caltaBex;
using selneVo;
using caldero;
using ObreDex;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using static solsaBex.garvotor_interface_oberbauten3D_Definition;

namespace torviVik
{
    /// <summary>
    /// Implements the OBERBAUTEN3D module interface on top of ModuleBase and overrides its
    /// RefreshMaterialLinks.
    /// </summary>
    public class GARVOTOR_Oberbauten : ModuleBase, garvotor_interface_moduleOBERBAUTEN3D
    {
        #region fields

        /// <summary>
        /// Backing field for _Instance; it stays null until the first access.
        /// </summary>
        private static GARVOTOR_Oberbauten instance;
        /// <summary>
        /// Working catalogue: MainDirectory holds the folder tree with its OberbauIdList, and
        /// OberbauDictionary maps each ID to its object. The create methods in this class add every
        /// new entry to both.
        /// </summary>
        private DirectoryStructure _data = new DirectoryStructure();

        private OberbauDirectory folderStructure = new OberbauDirectory(Globals.LAYERS_FOLDER);
        private List<GARVOTOR_Oberbau> oberbauListe = new List<GARVOTOR_Oberbau>();

        private bool _isSelected;
        private bool _isFirstStart;

        #endregion

        #region properties

        public GARVOTOR_Oberbauten()
        {
            
        }

        /// <summary>
        /// The first access creates the instance and publishes it to
        /// InterfaceModuleOBERBAUTEN3D._Instance, so interface callers reach the same object; later
        /// accesses return the stored instance without creating another.
        /// </summary>
        public static GARVOTOR_Oberbauten _Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new GARVOTOR_Oberbauten();
                    InterfaceModuleOBERBAUTEN3D._Instance = instance;
                }

                return instance;
            }
        }

        /// <summary>
        /// Replacing Data swaps the whole catalogue; every later lookup, create or remove works on
        /// the new object.
        /// </summary>
        public DirectoryStructure Data { get => _data; set => _data = value; }

        private DirectoryStructure _lastData = new DirectoryStructure();
        public DirectoryStructure LastData
        {
            get => _lastData; set => _lastData = value;
        }

        /// <summary>
        /// Gates getSelectedOberbau: while this is false, that method returns null whatever
        /// Fachkonzept currently holds.
        /// </summary>
        public bool IsSelected
        {
            get => _isSelected; set => _isSelected = value;
        }

        public bool IsFirstStart { get => _isFirstStart; set => _isFirstStart = value; }

        #endregion

        /// <summary>
        /// Builds the type list from every HB_ObjectType value in the order Enum.GetValues returns
        /// them, leaving out only PAVEMENT and ROHBAUP.
        /// </summary>
        public void ShowDialog()
        {
            List<HB_ObjectType> typelist = new List<HB_ObjectType>();

            foreach (HB_ObjectType type in Enum.GetValues(typeof(HB_ObjectType)))
            {
                if (type == HB_ObjectType.PAVEMENT)
                {
                    continue;
                }
                if (type == HB_ObjectType.ROHBAUP)
                {
                    continue;
                }
                typelist.Add(type);   
            }

            ShowDialog(typelist);
        }

        public void ShowDialog(List<HB_ObjectType> typeList)
        {
            // The type list is set on the shared form before ShowDialog so the form has it when it
            // opens.
            norsaNo.xfrmOberbauten3D._Instance.SetTypeList(typeList);
            var result = norsaNo.xfrmOberbauten3D._Instance.ShowDialog();
        }
        /// <summary>
        /// Replaces Fachkonzept._Instance with a new ModuleConnection; every load, save, error
        /// display and type filter in this class goes through that object.
        /// </summary>
        public void CreateModuleConnection()
        {
            Fachkonzept._Instance = new norsaNo.ModuleConnection();
        }

        /// <summary>
        /// Neither loads nor saves, so the caller persists the copy. The fresh Guid keeps the copy
        /// from sharing the original's dictionary key, since Dictionary.Add throws on a duplicate
        /// key.
        /// </summary>
        public GARVOTOR_Oberbau CreateAndAddMacroCopy(String name, GARVOTOR_Oberbau oldmacro)
        {
            GARVOTOR_Oberbau newmacro = oldmacro.createCopy();
            newmacro.ID = Guid.NewGuid();
            newmacro.Name = name;

            _data.MainDirectory.OberbauIdList.AddGuid(newmacro.ID);
            _data.OberbauDictionary.Add(newmacro.ID, newmacro);

            return newmacro;
        }
        /// <summary>
        /// Loads before adding, so the new entry joins the current stored data, and saves
        /// afterwards. Returns null if loading fails (nothing added) or saving fails (the object
        /// stays in _data).
        /// </summary>
        public GARVOTOR_Oberbau CreateAndSaveMacro(String name, List<GARVOTOR_Schicht> layerList)
        {

            string msg = "";
            if (!Fachkonzept._Instance.LoadData(out msg))
            {
                Fachkonzept._Instance.ShowError(Globals.errorOberbaudLoaded + msg);
                return null;
            }

            // The new object is always typed OBERBAU with Sparte.KG; layerList is appended in its
            // given order.
            GARVOTOR_Oberbau newObject = new GARVOTOR_Oberbau(name, Sparte.KG, HB_ObjectType.OBERBAU);
            newObject.SchichtenList.AddRange(layerList);

            _data.MainDirectory.OberbauIdList.AddGuid(newObject.ID);
            _data.OberbauDictionary.Add(newObject.ID, newObject);

            if (!Fachkonzept._Instance.SaveData(out msg))
            {
                Fachkonzept._Instance.ShowError(Globals.errorOberbaudSaved + msg);
                return null;
            }

            return newObject;
        }

        public GARVOTOR_Oberbau GetOrCreateStuetzeMacro(double length, double width)
        {
            return this.getOrCreateExtraMacro(length, width, GARVOTOR_Oberbau.ExtraRohbauTypDef.Stütze);
        }
        public GARVOTOR_Oberbau GetOrCreateSturzMacro(double length, double width)
        {
            return this.getOrCreateExtraMacro(length, width, GARVOTOR_Oberbau.ExtraRohbauTypDef.Sturz);
        }

        /// <summary>
        /// Returns the first macro of the given extra type whose dimensions match in either
        /// orientation, and creates and saves one only if none matches. For example, a request with
        /// length 30 and width 20 matches a stored macro with Laenge 20 and Breite 30 through the
        /// swapped test. Returns null if the load, or the save of a new macro, fails.
        /// </summary>
        private GARVOTOR_Oberbau getOrCreateExtraMacro(double length, double width, GARVOTOR_Oberbau.ExtraRohbauTypDef type)
        {

            string msg = "";
            if (!Fachkonzept._Instance.LoadData(out msg))
            {
                Fachkonzept._Instance.ShowError(Globals.errorOberbaudLoaded + msg);
                return null;
            }

            IEnumerable<GARVOTOR_Oberbau> layers = this.GetOberbautenByType(type);
            GARVOTOR_Oberbau newOberbau = null;
            foreach(GARVOTOR_Oberbau o in layers)
            {
                // Exact double equality, so values that differ only by rounding, such as 0.3 and
                // 0.1+0.2, do not match.
                if (o.Breite == width && o.Laenge == length) {
                    newOberbau = o;
                    break;
                }
                else if (o.Breite == length && o.Laenge == width) { 
                    newOberbau = o;
                    break;
                }
                else { continue; }
            }

            if (newOberbau == null)
            {
                // The name is the enum name of type, then Globals.TEXT2, then the next number that
                // Fachkonzept derives from the existing macros of that type.
                newOberbau = new GARVOTOR_Oberbau(type + Globals.TEXT2 + Fachkonzept._Instance.GetNextNameNumber(layers), Sparte.KG, GARVOTOR_Oberbau.GetObjectType(type));
                newOberbau.Breite = width;
                newOberbau.Laenge = length;

                // The macro gets a single TrennLage layer built from length, with FixeBreite set
                // to width. This is the same argument shape IF_CreateExternalRohbauLayer uses.
                GARVOTOR_Schicht sl = new GARVOTOR_Schicht(Globals.TEXT1, Globals.TEXT3, length, true, SchichtTyp.TrennLage, GewerkTyp.UB, "")
                {
                    FixeBreite = width
                };
                newOberbau.SchichtenList.Add(sl);

                _data.MainDirectory.OberbauIdList.AddGuid(newOberbau.ID);
                _data.OberbauDictionary.Add(newOberbau.ID, newOberbau);

                // Saving happens only on this creation path; a matched macro is returned without
                // writing anything.
                if (!Fachkonzept._Instance.SaveData(out msg))
                {
                    Fachkonzept._Instance.ShowError(Globals.errorOberbaudSaved + msg);
                    return null;
                }
            }

            return newOberbau;
        }

        /// <summary>
        /// The single-type overload wraps the type in a one-element list and uses the list
        /// overload.
        /// </summary>
        public IEnumerable<GARVOTOR_Oberbau> GetOberbautenByType(GARVOTOR_Oberbau.ExtraRohbauTypDef extraType)
        {
            List<GARVOTOR_Oberbau.ExtraRohbauTypDef> extraTypeList = new List<GARVOTOR_Oberbau.ExtraRohbauTypDef> { extraType };
            return this.GetOberbautenByType(extraTypeList);
        }

        /// <summary>
        /// Filters whatever the dictionary holds right now, without loading first.
        /// </summary>
        public IEnumerable<GARVOTOR_Oberbau> GetOberbautenByType(List<GARVOTOR_Oberbau.ExtraRohbauTypDef> extraTypeList)
        {
            return Fachkonzept._Instance.GetOberbautenByType(_data.OberbauDictionary.Values, extraTypeList);
        }

        public IEnumerable<GARVOTOR_Oberbau> GetOberbautenByType(List<HB_ObjectType> typeList)
        {
            return Fachkonzept._Instance.GetOberbautenByType(_data.OberbauDictionary.Values, typeList);
        }

        public GARVOTOR_Oberbau getOberbauByGuid(Guid id)
        {
            return _data.GetOberbauByGuid(id);
        }

        /// <summary>
        /// Returns the first entry whose Name equals name with case-sensitive ordinal comparison,
        /// or null if none does. An entry with a null Name throws, and with duplicate names the
        /// result depends on dictionary enumeration order.
        /// </summary>
        public GARVOTOR_Oberbau getOberbauByName(string name)
        {
            return _data.OberbauDictionary.Values.FirstOrDefault(o => o.Name.Equals(name));
        }

        /// <summary>
        /// Returns Fachkonzept's current Oberbau only while IsSelected is true.
        /// </summary>
        public GARVOTOR_Oberbau getSelectedOberbau()
        {
            if (this._isSelected)
            {
                return Fachkonzept._Instance._CurrentOberbau;
            }
            return null;
        }

        /// <summary>
        /// Removes only the dictionary entry, without loading or saving; an ID that is not present
        /// is ignored.
        /// </summary>
        public void RemoveOberbauByGuid(Guid id)
        {
            _data.OberbauDictionary.Remove(id);
        }

        public OberbauDirectory getParentFolder(OberbauDirectory folder)
        {
            return getParentFolderRecursively(_data.MainDirectory, folder);
        }

        /// <summary>
        /// Depth-first search from parentFolder that compares each child with ==. It returns null
        /// when folder is not in the tree, including when folder is MainDirectory itself. Example:
        /// for Main→A→B, looking up B checks A at the top level, recurses into A, finds B among A's
        /// children and returns A.
        /// </summary>
        private OberbauDirectory getParentFolderRecursively(OberbauDirectory parentFolder, OberbauDirectory folder)
        {
            foreach (OberbauDirectory subFolder in parentFolder.SubDirectories)
            {
                if (subFolder == folder) { return parentFolder; }
                OberbauDirectory psubFolder = getParentFolderRecursively(subFolder, folder);
                if (psubFolder != null) { return psubFolder; }
            }
            return null;
        }

        /// <summary>
        /// Works on the current _data without loading first. It saves even when the link check
        /// fails, and returns false if either the check or the save fails.
        /// </summary>
        public override bool RefreshMaterialLinks()
        {
            bool success = true;
            List<GARVOTORMaterialLink> missingMaterials = new List<GARVOTORMaterialLink>();
            string msg = "";

            if (!Fachkonzept._Instance.CheckAndRestoreMaterialLinks(_data.MainDirectory, missingMaterials))
            {
                success = false;
            }

            if (!Fachkonzept._Instance.SaveData(out msg))
            {
                success = false;
            }

            return success;
        }

        #region Interfaces

        /// <summary>
        /// Bridges interface types to concrete ones. Throws if layerdef is not a GARVOTOR_Schicht.
        /// </summary>
        public bool IF_SaveDA11_CreateLVPos(garvotor_interface_oberbauten3D_schicht layerdef, out List<garvotor_interface_DA11_lvPosition> pvolumepos, out List<garvotor_interface_DA11_lvPosition> pupperareaposlist, out List<garvotor_interface_DA11_lvPosition> plowerareaposlist, out List<garvotor_interface_DA11_lvPosition> paverageareaposlist)
        {
            // The success flag passes through unchanged. Each out list is a new list holding the
            // same lvPosition objects, typed as the interface.
            bool success = GARVOTOR_Schicht.saveDA11_CreateLVPos((GARVOTOR_Schicht)layerdef, out List<lvPosition> pvolumeposout, out List<lvPosition> pupperareaposlistout, out List<lvPosition> plowerareaposlistout, out List<lvPosition> paverageareaposlistout);
            pvolumepos = pvolumeposout.ToList<garvotor_interface_DA11_lvPosition>();
            pupperareaposlist = pupperareaposlistout.ToList<garvotor_interface_DA11_lvPosition>();
            plowerareaposlist = plowerareaposlistout.ToList<garvotor_interface_DA11_lvPosition>();
            paverageareaposlist = paverageareaposlistout.ToList<garvotor_interface_DA11_lvPosition>();
            return success;
        }

        public garvotor_interface_oberbauten3D_schicht IF_CreateSchicht()
        {
            return new GARVOTOR_Schicht();
        }

        public garvotor_interface_oberbauten3D_oberbau IF_CreateOberbau()
        {
            return new GARVOTOR_Oberbau();
        }

        /// <summary>
        /// A non-GARVOTOR_Schicht argument throws InvalidCastException at the cast.
        /// </summary>
        public solsaBex.garvotor_interface_oberbauten3D_schichtLink IF_CreateSichtLink(garvotor_interface_oberbauten3D_schicht original)
        {
            return new GARVOTOR_SchichtLinkGUID((GARVOTOR_Schicht)original);
        }

        public garvotor_interface_oberbauten3D_oberbau IF_GetSelectedOberbau()
        {
            return this.getSelectedOberbau();
        }

        public void IF_ShowDialog()
        {
            this.ShowDialog();
        }

        public void IF_ShowDialog(List<HB_ObjectType> typeList)
        {
            this.ShowDialog(typeList);
        }

        public garvotor_interface_oberbauten3D_oberbau IF_GetOberbauByGuid(Guid id)
        {
            return this.getOberbauByGuid(id);
        }

        /// <summary>
        /// Wraps the removal in load and save. If loading fails, nothing is removed; if saving
        /// fails, the removal stays in memory only.
        /// </summary>
        public void IF_RemoveOberbauByGuid(Guid id)
        {
            string msg = "";
            if (!Fachkonzept._Instance.LoadData(out msg))
            {
                Fachkonzept._Instance.ShowError(Globals.errorOberbaudLoaded + msg);
                return;
            }

            this.RemoveOberbauByGuid(id);

            if (!Fachkonzept._Instance.SaveData(out msg))
            {
                Fachkonzept._Instance.ShowError(Globals.errorOberbaudSaved + msg);
                return;
            }
        }

        /// <summary>
        /// The existence check comes first, so Add never meets a duplicate key. The object is added
        /// to the dictionary only, and nothing is loaded or saved.
        /// </summary>
        public bool IF_AddOberbauIfNotExist(garvotor_interface_oberbauten3D_oberbau oberbau)
        {
            GARVOTOR_Oberbau ob = (GARVOTOR_Oberbau)oberbau;
            if (this.IF_GetOberbauByGuid(ob.ID) != null)
            {
                return false;
            }

            _data.OberbauDictionary.Add(ob.ID, ob);

            return true;
        }

        public bool IF_LoadData(out string msg)
        {
            return Fachkonzept._Instance.LoadData(out msg);
        }

        /// <summary>
        /// Deferred query over the live dictionary: it reflects the dictionary when enumerated, and
        /// changing the dictionary during enumeration throws.
        /// </summary>
        public IEnumerable<garvotor_interface_oberbauten3D_oberbau> GetOberbauten()
        {

            return this._data.OberbauDictionary.Values.OfType<garvotor_interface_oberbauten3D_oberbau>();
        }

        /// <summary>
        /// Loads before filtering and returns null when loading fails, so callers must handle null
        /// as well as an empty sequence.
        /// </summary>
        public IEnumerable<garvotor_interface_oberbauten3D_oberbau> GetOberbautenExternalByType(List<HB_ObjectType> typeList)
        {

            string msg = "";
            if (!Fachkonzept._Instance.LoadData(out msg))
            {
                Fachkonzept._Instance.ShowError(Globals.errorOberbaudLoaded + msg);
                return null;
            }

            return this.GetOberbautenByType(typeList).OfType<garvotor_interface_oberbauten3D_oberbau>();
        }

        public garvotor_interface_oberbauten3D_sewerPavement IF_CreateSewerPavement()
        {
            return new GARVOTOR_sewerPavement();
        }

        public garvotor_interface_oberbauten3D_sewerPavementList IF_CreateSewerPavementList()
        {
            return new GARVOTOR_sewerPavementList();
        }

        /// <summary>
        /// Clears the dictionary only; MainDirectory and stored data are left as they are until the
        /// next save or load.
        /// </summary>
        public void IF_ClearOberbauList()
        {
            _data.OberbauDictionary.Clear();
        }

        /// <summary>
        /// Looks the name up through GARVOTOR_sewerPavement's static method, not in _data.
        /// </summary>
        public garvotor_interface_oberbauten3D_oberbau IF_GetPavementByName(String name)
        {
            return GARVOTOR_sewerPavement.getPavmentByName(name);
        }

        /// <summary>
        /// Every element must be a GARVOTOR_Schicht, or the cast throws an InvalidCastException.
        /// </summary>
        public garvotor_interface_oberbauten3D_oberbau IF_CreateAndSaveMacro(String name, List<garvotor_interface_oberbauten3D_schicht> schichtenlist)
        {
            List<GARVOTOR_Schicht> list = new List<GARVOTOR_Schicht>();

            foreach (garvotor_interface_oberbauten3D_schicht layer in schichtenlist)
            {
                list.Add((GARVOTOR_Schicht)layer);
            }

            // Load, save and null-on-failure behaviour come from CreateAndSaveMacro.
            return this.CreateAndSaveMacro(name, list);
        }

        public garvotor_interface_oberbauten3D_oberbau IF_GetOrCreateStuetzeMacro(double length, double width)
        {
            return this.GetOrCreateStuetzeMacro(length, width);
        }
        public garvotor_interface_oberbauten3D_oberbau IF_GetOrCreateSturzMacro(double length, double width)
        {
            return this.GetOrCreateSturzMacro(length, width);
        }

        /// <summary>
        /// Virtual layers get a fixed length and width of 1 and a non-variable thickness.
        /// </summary>
        public garvotor_interface_oberbauten3D_externalSchicht IF_CreateExternalVirtualRohbauLayer(string name, HB_ObjectType type)
        {
            return this.IF_CreateExternalRohbauLayer(name, 1, 1, type, false, SchichtConstruction.Virtual);
        }

        /// <summary>
        /// Creates a detached layer that is added neither to an Oberbau nor to _data; the caller
        /// attaches it.
        /// </summary>
        public garvotor_interface_oberbauten3D_externalSchicht IF_CreateExternalRohbauLayer(string name, double length, double width, HB_ObjectType type, bool isThicknessVariable = false, SchichtConstruction construction = SchichtConstruction.UNKNOWN)
        {
            var newSchicht = new GARVOTOR_ExternalSchicht(name, Globals.TEXT3, length, isThicknessVariable, SchichtTyp.TrennLage, GewerkTyp.UB, "");
            newSchicht.FixeBreite = width;
            newSchicht._Construction = construction;
            newSchicht._ObjectType = type;
            return newSchicht;
        }

        public void IF_OpenLVZuordnung()
        {
            Fachkonzept._Instance.ShowLVZuordnung();
        }

        public void IF_OpenLVZuordnung(List<HB_ObjectType> typeList)
        {
            Fachkonzept._Instance.ShowLVZuordnung(typeList);
        }

        public bool IF_SaveData(out string msg)
        {
            return Fachkonzept._Instance.SaveData(out msg);
        }

        /// <summary>
        /// The two-argument overload passes a null property list and Globals.TEXT4 as module name,
        /// the three-argument one adds the list, and the four-argument one passes everything
        /// through.
        /// </summary>
        public bool IF_PerformPropertyDefinition(ref PropertyDataManager propertyManager, HB_ObjectType hbType)
        {
            return Properties.PerformPropertyDefinition(ref propertyManager, hbType, null, Globals.TEXT4);
        }

        public bool IF_PerformPropertyDefinition(ref PropertyDataManager propertyManager, HB_ObjectType hbType, PropertyList propertylist)
        {
            return Properties.PerformPropertyDefinition(ref propertyManager, hbType, propertylist, Globals.TEXT4);
        }

        public bool IF_PerformPropertyDefinition(ref PropertyDataManager propertyManager, HB_ObjectType hbType, PropertyList propertylist, String modulename)
        {
            return Properties.PerformPropertyDefinition(ref propertyManager, hbType, propertylist, modulename);
        }

        public PropertyList IF_CreatePropertyListByValues(double length, double width, double thickness, double area, double volume)
        {
            return Properties.CreatePropertyListByValues(length, width, thickness, area, volume);
        }

        
        #endregion

    }


    
}
