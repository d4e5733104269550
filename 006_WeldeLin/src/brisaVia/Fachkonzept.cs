/*
 * Coordinates the supply-pipe module around a single current selection, which is a group, a pipe
 * or an installation part, and three editable catalogs: supply pipe types, installation part types
 * and materials. The UI methods are virtual and empty here. RefreshAll, SetCurrentObject and
 * AddCurrentObject call them in a fixed order, then raise DataRefreshed and redraw, so a derived
 * class can plug in a tree, buttons and a property grid. Each catalog is read from project XML
 * into a dictionary, copied into a DataTable wrapped by a DataView for editing, and written back
 * to XML on every save or delete. The project XML paths stay empty until the master project raises
 * ProjectPathChanged, and the Write methods throw while a path is blank. The class also runs shape
 * export and the filtered quantity and part PDFs, using the same pipe collection.
 */
using valtenia.VectorGeometry;
using DevExpress.XtraEditors;
using GeometrieManager;
using WelvaNix;
using ObreDex;
using RalleVia;
using shapeExport;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security.Permissions;
using System.Windows.Forms;
using ixderen;
using prirozo;
using sytaTec;
using ixderen.LineDataFunctions;
using torvaRel;
using solvino;
using solvino.talneRa;
using zendaZa;
using talneRa;
using solsaBex;
using lorlaZa;
using fennoNor;
using fennoNor.Extensions.Generic;
using fennoNor.garvotor_Extensions.Generic;
using pelriDor;


namespace brisaVia
{
    public class Fachkonzept
    {
        private const string LINE_NAME_COLUMN = "NameLeitung";
        private const string TYPE_COLUMN = "Typ";
        private const string DIVISION_COLUMN = "Sparte";
        private const string GROUP_COLUMN = "Gruppe";
        private const string COMMENT_COLUMN = "Kommentar";
        private const string INNER_DIAM_COLUMN = "I-Durchm";
        private const string OUTER_DIAM_COLUMN = "A-Durchm";
        private const string WALL_THICKNESS_COLUMN = "Wandst";
        private const string MATERIAL_COLUMN = "Material";
        private const string YEAR_COLUMN = "Baujahr";
        private const string LENGTH_COLUMN = "Laenge3D";
        private const string COLOR_COLUMN = "Farbe";
        private const string TRENCH_WIDTH_COLUMN = "Grabenbr.";
        private const string COST_BEARER_COLUMN = "Kostentr.";
        private const string LOCATION_COLUMN = "Ort";
        /// <summary>
        /// Folder under the project path that SetupDataFile moves older catalog files out of.
        /// </summary>
        private const string OLD_LAYOUTDIRECTORY = "Stammdaten";
        /// <summary>
        /// Used as the DataTable name for the supply pipe type grid, as set in
        /// SetupSupplyPipeTypeTable.
        /// </summary>
        private const string SUPPLYPIPETYPE_TABLENAME = "Versorgungsleitungen";
        private const string INSTALLATIONPARTTYPE_TABLENAME = "Einbauteile";
        /// <summary>
        /// Only GetSelectedObject reads this and actInstallationPart. The Current* properties read
        /// _currentSupplyObject instead.
        /// </summary>
        protected SupplyPipe actSupplyPipe;
        private InstallationPart actInstallationPart;
        /// <summary>
        /// The single selection behind CurrentSupplyObject. CurrentGroup, CurrentSupplyPipe and
        /// CurrentInstallationPart are all derived from it.
        /// </summary>
        private ISupplyObject _currentSupplyObject;

        /// <summary>
        /// In-memory catalogs keyed by GUID string. The Read methods replace their dictionaries,
        /// and the Save and Write methods serialize their values.
        /// </summary>
        private SupplyPipeTypes spt = new SupplyPipeTypes();
        private InstallationPartTypes ipt = new InstallationPartTypes();
        private Materials materials = new Materials();

        /// <summary>
        /// Rebuilt by the Load*Rows methods. The new* methods add rows to their underlying Table,
        /// so the matching Load method must have run before a new* method is called.
        /// </summary>
        private DataView dvSupplyPipeTypes;
        private DataView dvInstallationPartTypes;
        private DataView dvMaterials;

        /// <summary>
        /// Empty until CurrentMasterProject_ProjectPathChanged fills them. Until then the Read
        /// methods find no file and return, and the Write methods throw ArgumentException.
        /// </summary>
        private string _localPathSupplyPipes = string.Empty;
        private string _localPathInstallationParts = string.Empty;
        private string _localPathMaterials = string.Empty;
        /// <summary>
        /// Static, so the invisible-colour warning in GetColorByID is shown once for every instance
        /// together. Nothing in this class resets it.
        /// </summary>
        private static int colorMessageCounter;
        private const string MODUL_DIRECTORY = "easyVL";
        private const string MATERIAL = "leitungsmaterial";
        private const string INSTALLATIONTYPE = "einbauteile";
        private const string SUPPLYPIPE = "versorgungsleitungen";
        private const string XML_FILEEXTENTION = ".xml";
        private const string MATERIAL_TABLENAME = "Materialien";
        /// <summary>
        /// Filled once when the object is created, from CommonDataSymbolCatalogSelectionTool with
        /// argument true. It is later replaced only through the _CatalogSelection setter.
        /// </summary>
        private List<CommonDataSymbolCatalogSelection> catalogSelection = CommonDataSymbolCatalogSelectionTool._Instance.GetCatalogList(true);
        /// <summary>
        /// Overwritten by the symbol lookups that take a catalog, so getSymbolSelectionByName
        /// searches whichever catalog was looked up last.
        /// </summary>
        private List<CommonDataSymbolSelection> symbolSelection = new List<CommonDataSymbolSelection>();
        /// <summary>
        /// Counter per installation part type ID. printParts fills it fresh for each parts list,
        /// and it stays readable afterwards because it is public.
        /// </summary>
        public Dictionary<string, InstallationPartCounter> bauteilStueckLexikon = new Dictionary<string, InstallationPartCounter>();
        /// <summary>
        /// Resolved from the implementation container when the instance is created, and used by
        /// EditProfilePipe.
        /// </summary>
        private ProfilePipeEditTool _profileLineTool = fennoNor.fenreNo.ImplementationContainer<ProfilePipeEditTool>.Instance.Implementation;
        /// <summary>
        /// Only subscribes to the path event. The config paths are not computed here, so they stay
        /// empty until the project path changes after construction.
        /// </summary>
        public Fachkonzept()
        {
            caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.ProjectPathChanged += CurrentMasterProject_ProjectPathChanged;
        }

        /// <summary>
        /// Returns the implementation registered in the container, which may be a derived type
        /// overriding the UI hooks. This is not necessarily the same object as this.
        /// ShapeExportLines and testAndAddBauteil go through _Instance, so they read the registered
        /// instance's catalogs. If nothing is registered, it throws NullReferenceException.
        /// </summary>
        public static Fachkonzept _Instance
        {
            get
            {
                var result = fennoNor.fenreNo.ImplementationContainer<Fachkonzept>.Instance.Implementation;

                if (result is null)
                    throw new NullReferenceException();
                else
                    return result;
            }
        }
        /// <summary>
        /// Raised by RefreshData and AddCurrentObject after the node and button hooks have run.
        /// </summary>
        public event EventHandler DataRefreshed;
        /// <summary>
        /// Falls back through the chain. With a part selected, CurrentInstallationPart is the part,
        /// CurrentSupplyPipe is part.GetParentPipe(), and CurrentGroup is that pipe's
        /// GetParentGroup(). With nothing selected, all three are null.
        /// </summary>
        public SupplyGroupData CurrentGroup => (_currentSupplyObject as SupplyGroupData) ?? CurrentSupplyPipe?.GetParentGroup();

        public SupplyPipe CurrentSupplyPipe => (_currentSupplyObject as SupplyPipe) ?? CurrentInstallationPart?.GetParentPipe();

        public InstallationPart CurrentInstallationPart => _currentSupplyObject as InstallationPart;

        /// <summary>
        /// Setting this changes only the field. Unlike SetCurrentObject, it touches neither the
        /// property grid nor any refresh.
        /// </summary>
        public ISupplyObject CurrentSupplyObject
        {
            get { return _currentSupplyObject; }
            set { _currentSupplyObject = value; }
        }
        public SupplyPipeTypes _SPT { get { return spt; } }
        public InstallationPartTypes _IPT { get { return ipt; } }
        public Materials _Materials { get { return materials; } }
        public List<CommonDataSymbolCatalogSelection> _CatalogSelection { get { return catalogSelection; } set { catalogSelection = value; } }
        public List<CommonDataSymbolSelection> _SymbolSelection { get { return symbolSelection; } set { symbolSelection = value; } }
        public DataView _dvSupplyPipeTypes { get { return dvSupplyPipeTypes; } set { dvSupplyPipeTypes = value; } }
        public DataView _dvInstallationPartTypes { get { return dvInstallationPartTypes; } set { dvInstallationPartTypes = value; } }
        public DataView _dvMaterials { get { return dvMaterials; } set { dvMaterials = value; } }
        public string ConfigPathSupplyPipes { get { return _localPathSupplyPipes; } }
        public string ConfigPathInstallationParts { get { return _localPathInstallationParts; } }
        public string ConfigPathMaterials { get { return _localPathMaterials; } }
        /// <summary>
        /// These and the hooks below are empty here, so calling them on a plain instance has no
        /// effect. A derived class overrides them to show forms or update the UI.
        /// </summary>
        public virtual void ShowNewSupplyPipe()
        { }

        public virtual void ShowNewInstallationPart()
        { }
        public virtual void ShowObjektDefinition()
        { }
        public virtual void ShowChangeObjectData()
        { }

        public virtual void ShowHeightFromDGMControl()
        { }

        public virtual void ShowStationierung()
        { }

        public virtual bool ShowPrintOptions(out PrintOptions options)
        { return ShowPrintOptions(new PrintVisibilityOptions(), out options); }

        /// <summary>
        /// This base version returns false with default options. SetFilterOptions and
        /// Mengenberechnung therefore stop here unless an override returns true.
        /// </summary>
        public virtual bool ShowPrintOptions(PrintVisibilityOptions visibility, out PrintOptions options)
        {
            options = new PrintOptions();
            return false;
        }

        public virtual void ShowPositionLinks()
        { }
        public virtual void ShowBillingCriteriaAssignment()
        { }
        public virtual void ShowPlanausschnittAuswahl()
        { }
        public virtual void ShowOberbautenForm()
        { }
        public virtual void ShowGroupAssignment(SupplyGroupData group) { }
        public virtual void RefreshNodes()
        { }
        public virtual void AddNewNode(ISupplyObject supplyObject)
        { }
        public virtual void SetNodeVisibility(object nodeObject, bool isVisible)
        { }

        public virtual void SetPropertyGrid(isl_interface_property currentPropertyObject)
        { }
        public virtual void ClearPropertyGrid()
        { }

        public virtual void setButtonsEnabled()
        { }
        public virtual void setButtonsDisabled()
        { }

        /// <summary>
        /// Each path is ProjectPath, then the module subfolder, then the project file name without
        /// extension with the catalog file name glued on, with no separator. A project file
        /// "Plan.prj" gives ".../&lt;module folder&gt;/Planversorgungsleitungen.xml".
        /// </summary>
        private void CurrentMasterProject_ProjectPathChanged()
        {    _localPathSupplyPipes = Path.Combine(caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.ProjectPath,"easyVL",
              caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.ProjectFileNameWithoutExtension + "versorgungsleitungen.xml");
            _localPathInstallationParts=  Path.Combine(caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.ProjectPath, "easyVL",
                 caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.ProjectFileNameWithoutExtension + "einbauteile.xml");
             _localPathMaterials =  Path.Combine(caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.ProjectPath, "easyVL",
                 caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.ProjectFileNameWithoutExtension + "leitungsmaterial.xml");
        }

        /// <summary>
        /// Lowercases the whole formula first, so every name in it changes case, not only the
        /// length token. It then replaces each "laenge" substring with the length formatted by
        /// formatTool.formatedStr to 3 places. "LAENGE*2" becomes "laenge*2", then "&lt;formatted
        /// length&gt;*2". The result goes back through the ref parameter.
        /// </summary>
        public void replaceLengthString(ref string formula, double originLength)
        {
            var result = formula.ToLower(); // Lower ist erforderlich, wenn Name mit grossen Buchstaben geschrieben ist
            var ls = formatTool.formatedStr(originLength, 3); // formatierte Laenge in Meter
            formula= result.Replace("laenge", ls); // Das von aussen uebergebene Fromula-Objekt manipulieren.
        }

        /// <summary>
        /// Order matters: tree and buttons first, then every pipe is recalculated through
        /// SupplyPipes.CalculateData(false), then a full redraw, so the redraw shows the
        /// recalculated data.
        /// </summary>
        public void RefreshAll(bool refreshTree = true)
        {
            RefreshData(refreshTree);
            SupplyPipes._Instance.CalculateData(false);
            RefreshGraphics();
        }

        public void RefreshGraphics()
        {
            SupplyPipeModuleInterface._Instance.GC.RedrawAll();
        }

        /// <summary>
        /// Temporary graphics are cleared only when nothing is selected. A current object keeps its
        /// temporary display.
        /// </summary>
        public void RefreshDataAndSelection(bool refreshTree = true)
        {
            RefreshData(refreshTree);
            if (_currentSupplyObject != null) return;
            ClearTemp();
        }

        /// <summary>
        /// Runs the node hook, then the button hooks, then notifies DataRefreshed listeners. No
        /// pipe is recalculated and nothing is redrawn here.
        /// </summary>
        public void RefreshData(bool refreshTree = true, bool refreshSeletionRanges = false)
        {
            RefreshNodes();
            RefreshButtons();
            DataRefreshed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Disabling first and enabling second lets an override of setButtonsEnabled decide the
        /// final state from a fully disabled start.
        /// </summary>
        public void RefreshButtons()
        {
            setButtonsDisabled();
            setButtonsEnabled();
        }

        public void ClearTemp()
        {
            SupplyPipeModuleInterface.GI.TGL.Clear();
            SupplyPipeModuleInterface.GI.RedrawTemp();
        }

        /// <summary>
        /// Each object is cast to IGeoExtentable, so an object without that interface throws
        /// InvalidCastException. When the merged extent is not valid, no zoom happens. Otherwise
        /// the view zooms to the extent grown by an offset of 1.0.
        /// </summary>
        public void ZoomToObjects(IEnumerable<ISupplyObject> vlObjects)
        {
            GeoExtents ext = new GeoExtents();
            vlObjects.ForEach(o => ext.ExtendByExtent(((IGeoExtentable)o).GetExtents()));
            if (!ext.IsValid()) return;
            ext.ExtendByOffset(1.0);
            SupplyPipeModuleInterface.GI.ZoomToExtents(ext);
        }

        /// <summary>
        /// Draws the given objects highlighted into the module's temporary display list and then
        /// redraws only the temporary layer.
        /// </summary>
        public void HighlightObjects(IEnumerable<ISupplyObject> vlObjects)
        {
            localDisplayList TGL = SupplyPipeModuleInterface.GI.CreateTemporaryDisplayList();
            DrawHighlightedObjects(SupplyPipeModuleInterface.GI.TGL, vlObjects);
            SupplyPipeModuleInterface.GI.RedrawTemp();

        }

        /// <summary>
        /// The mode calls nest like brackets: overlay wraps highlight, and each is stopped in
        /// reverse order of starting. OfType skips any object that cannot be drawn.
        /// </summary>
        private void DrawHighlightedObjects(localDisplayList GL, IEnumerable<ISupplyObject> vlObjects)
        {
            GL.AddAdaptiveModesOff();
            GL.StartOverlayMode();
            GL.StartHighlightModeWithBlur(false);
            vlObjects.OfType<garvotor_interface_drawable>().ForEach(i => graphicToolFunctions.DrawObjectToDisplaylist(i, GL));
            GL.StopHighlightMode();
            GL.StopOverlayMode();
        }
        /// <summary>
        /// A null collection is ignored. Otherwise the station collection is handed to the module's
        /// HighlightObject with fixed flags.
        /// </summary>
        public void HighlightStations(SupplyPipe.StationCollection stations)
        {
            if (stations == null) return;
            SupplyPipeModuleInterface.GI.HighlightObject(stations, false, false, true);
        }

        /// <summary>
        /// The part is drawn relative to CurrentSupplyPipe, so the current selection must hold the
        /// pipe that the part belongs to.
        /// </summary>
        public void DrawTempInstallationPart(InstallationPart part)
        {
            localDisplayList TGL = SupplyPipeModuleInterface.GI.CreateTemporaryDisplayList();
            part.drawMe(SupplyPipeModuleInterface.GI.TGL, true, CurrentSupplyPipe);
            SupplyPipeModuleInterface.GI.RedrawTemp();
        }

        public SupplyPipe getPipeByID(System.Guid id)
        {
            return SupplyPipes._Instance.GetPipeByID(id);
        }

        /// <summary>
        /// Linear scan that returns the first catalog whose CatalogName equals name, or null. A
        /// null name throws, because Equals is called on it.
        /// </summary>
        public CommonDataSymbolCatalogSelection getCatalogSelectionByName(string name)
        {
            foreach (var c in catalogSelection)
            {
                if (name.Equals(c.CatalogName))
                    return c;
            }
            return null;
        }

        public CommonDataSymbolSelection getSymbolSelectionByName(string name)
        {
            foreach (var c in symbolSelection)
            {
                if (name.Equals(c.SymbolName))
                    return c;
            }
            return null;
        }

        /// <summary>
        /// Side effect: symbolSelection is replaced with the catalog's symbol list before the
        /// search. A null catalog leaves the field unchanged and gives null.
        /// </summary>
        public CommonDataSymbolSelection getSymbolSelectionByNameAndCatalog(string name, CommonDataSymbolCatalogSelection catalog)
        {
            if (catalog != null)
            {
                symbolSelection = catalog.GetSymbolNames();
                foreach (var c in symbolSelection)
                {
                    if (name.Equals(c.SymbolName))
                        return c;
                }
            }
            return null;
        }

        /// <summary>
        /// Same side effect as the method above. Returns the list position of the first symbol with
        /// a matching name, or -1 when there is no match or the catalog is null.
        /// </summary>
        public int getSymbolIndexByNameAndCatalog(string name, CommonDataSymbolCatalogSelection catalog)
        {
            if (catalog != null)
            {
                symbolSelection = catalog.GetSymbolNames();
                int i = 0;
                while (i < symbolSelection.Count)
                {
                    var c = symbolSelection[i];
                    if (name.Equals(c.SymbolName))
                        return i;
                    i++;
                }
            }
            return -1;
        }

        /// <summary>
        /// Lookup by dictionary key, giving null for an unknown ID.
        /// </summary>
        public InstallationPartType getInstallationPartTypeByGuiD(string typID)
        {
            if (ipt.InstallationPartTypeList.ContainsKey(typID))
                return ipt.InstallationPartTypeList[typID];
            return null;
        }

        /// <summary>
        /// Linear search by display name. When two types share a name, the first one in dictionary
        /// order wins.
        /// </summary>
        public InstallationPartType getInstallationPartTypeByName(string name)
        {
            foreach (InstallationPartType ipt_obj in ipt.InstallationPartTypeList.Values)
            {
                if (name.Equals(ipt_obj._Name))
                    return ipt_obj;
            }
            return null;
        }

        /// <summary>
        /// Unknown type IDs and colours that colorTools.testColorVisible does not report as visible
        /// both give Color.Blue. Only the first invisible colour ever met writes its warning to the
        /// progress bar, because colorMessageCounter is set to 1 and never cleared.
        /// </summary>
        public Color GetColorByID(string typID)
        {
            if (spt.SupplyPipeTypeList.ContainsKey(typID))
            {
                var color = spt.SupplyPipeTypeList[typID].MyColor;
                if (colorTools.testColorVisible(color) != colorState.visible)
                {
                    if (colorMessageCounter == 0)
                    {
                        colorMessageCounter = 1;
                        ((caltaBex.ModuleBase)ixderen.baseModuleInterface._Instance)?.GC?.ChangeTextProgressBar("Die Farbe der Leitungsart " + spt.SupplyPipeTypeList[typID]._Name + " ist nicht weiß oder schwarz und muss geändert werden",
                          Color.Red);
                    }
                    return Color.Blue;
                }
                else
                    return color;
            }
            else
                return Color.Blue;
        }

        /// <summary>
        /// Resolves the type's _LinestyleID through StyleManagement and casts the result. An
        /// unknown type ID gives null.
        /// </summary>
        public GARVOTORStyleLine getLineStyleByID(string typID)
        {
            if (spt.SupplyPipeTypeList.ContainsKey(typID))
                return (GARVOTORStyleLine)StyleManagement._Instance.GetLineStyleByID(spt.SupplyPipeTypeList[typID]._LinestyleID);
            else
                return null;
        }

        /// <summary>
        /// TryGetValue leaves result null for an unknown key, so a missing type gives null rather
        /// than an exception. A null typID still throws ArgumentNullException.
        /// </summary>
        public SupplyPipeType GetSupplyPipeTypeByID(string typID)
        {
            SupplyPipeType result;
            bool found = spt.SupplyPipeTypeList.TryGetValue(typID, out result);
            return result;
        }

        /// <summary>
        /// First type whose _Name equals name, or null. A type with a null _Name throws when it is
        /// compared.
        /// </summary>
        public SupplyPipeType GetSupplyPipeTypeByName(string name)
        {
            return spt.SupplyPipeTypeList.Values.FirstOrDefault(t => t._Name.Equals(name));
        }


        /// <summary>
        /// Inactive pipes are skipped together with everything attached to them. For each active
        /// pipe the order is the pipe, its user gap ranges, its pits, then only its visible
        /// installation parts. Each gap range is cast to userGapRange, so any other range type
        /// throws.
        /// </summary>
        public List<ISupplyObject> GetActiveObjectList()
        {
            List<ISupplyObject> result = new List<ISupplyObject>();

            foreach (var pipe in SupplyPipes._Instance.DictOfPipes.Values)
                if (pipe.IsActive)
                {
                    result.Add(pipe);
                    foreach (var gapRange in pipe.UserDefGaps.rangeList)
                    {
                        userGapRange gap = (userGapRange)gapRange;
                        result.Add(gap);
                    }

                    foreach (var pit in pipe.PitContainer.PitList)
                        result.Add(pit);
                    foreach (var part in pipe.DictOfInstallationParts.Values)
                        if (part.IsVisible)
                            result.Add(part);
                }
            return result;
        }

        /// <summary>
        /// A cancelled or rejected name prompt returns without change. IsGroupNameValid rejects
        /// existing names, so the group returned here is normally new, and it becomes the current
        /// object with a full refresh.
        /// </summary>
        public void CreateGroup()
        {
            string groupName;
            if (!fenreNo.InputInterface.Instance.InputName("Gruppe", string.Empty, "in Grp löschen", IsGroupNameValid, out groupName))
                return;
            SupplyGroupData newGroup = GetOrCreateGroup(groupName);
            SetCurrentObject(newGroup, true);


        }

        /// <summary>
        /// Returns the existing group for an exact key match. Otherwise it creates the group and
        /// registers it through Data.AddGroup.
        /// </summary>
        public SupplyGroupData GetOrCreateGroup(string name)
        {
            if (SupplyPipes._Instance.DictOfGroups.ContainsKey(name))
                return SupplyPipes._Instance.DictOfGroups[name];
            SupplyGroupData result = new SupplyGroupData(name);
            SupplyPipes._Instance.Data.AddGroup(result);
            return result;
        }

        /// <summary>
        /// The prompt starts with the current name, but the validator rejects any name already in
        /// DictOfGroups, including the unchanged one. The user must therefore type a different name
        /// to get past the prompt.
        /// </summary>
        public void ChangeGroupName(SupplyGroupData group)
        {
            if (group == null)
                return;
            string newName;
            if (!fenreNo.InputInterface.Instance.InputName("Gruppenname ändern", group.Name, "in Grp löschen", IsGroupNameValid, out newName))
                return;
            SupplyPipes._Instance.Data.ChangeGroupName(group, newName);
            SetCurrentObject(group, false);
        }

        /// <summary>
        /// Checks run in this order: the reserved "&lt;Keine&gt;" name, then
        /// dataFunctions.CheckName, then blank input, then a duplicate. The first failing check
        /// supplies the message, so blank input may be reported by CheckName before the blank check
        /// is reached.
        /// </summary>
        public (bool Valid, string ErrorMessage) IsGroupNameValid(string input, bool askOverrideQuery)
        {
            var dict = SupplyPipes._Instance.DictOfGroups;

            if (input.Equals("<Keine>"))
                return (false, "Der Gruppenname '<Keine>' wird für nicht verteilte Versorgungsleitungen verwendet!");
            if (dataFunctions.CheckName(input, out var errorMessage) == false)
                return (false, errorMessage);
            if (string.IsNullOrWhiteSpace(input))
                return (false, "Arbeitsgruppe darf nicht leer sein.");
            if (dict.ContainsKey(input))
                return (false, "Gruppe ist schon vorhanden!");

            return (true, string.Empty);
        }

        /// <summary>
        /// Without a point list, the pipe is digitized interactively, and a cancel returns before
        /// the pipe is stored. Grouping follows: a valid new name creates the group, and an
        /// existing name is reused. The default "&lt;Keine&gt;" fails validation, so it is used
        /// only if such a group already exists. A name that is neither valid nor existing leaves
        /// the pipe ungrouped.
        /// </summary>
        public void CreatePipe(string name, string typID, double defaultDepth, string groupName = "<Keine>", List<CommonDataNamedPoint> pointList = null)
        {
            SupplyPipe newPipe = new SupplyPipe(name, typID);
            // Default Depth überschreiben, da wir diese am Anfang definieren!
            newPipe.standardTiefe = defaultDepth;
            if (pointList == null)
            {
                if (!baseModuleLineEdit._Instance.CreateNewLineLocal(false, false, false, false, false, false,
                               false, true, false, false, false, false, newPipe))
                    return;
            }
            else
            {
                baseModuleLineEdit._Instance.CreateNewLineByPointlist(name, null, pointList, newPipe, true, false);
            }

            var result = IsGroupNameValid(groupName, true);
            if (result.Valid || SupplyPipes._Instance.DictOfGroups.ContainsKey(groupName))
            {
                var group = GetOrCreateGroup(groupName);
                SupplyPipes._Instance.MovePipeToGroup(groupName, newPipe);
            }
            CreatePipe(newPipe);
        }

        /// <summary>
        /// The pipe is stored and given a buffered drawing first. Soil elevations must be set
        /// before CalculateData runs, because the calculation reads the adjusted vertex heights.
        /// AddCurrentObject then selects the pipe without recalculating the other pipes.
        /// </summary>
        private void CreatePipe(SupplyPipe newPipe)
        {
            SupplyPipes._Instance.Data.AddPipe(newPipe);
            displayBufferedObject gl = SupplyPipeModuleInterface._Instance.GC.AddBufferedObject((garvotor_interface_bufferedDrawable)newPipe);
            calculateSoilElevation(newPipe);
            newPipe.CalculateData(false);
            AddCurrentObject(newPipe);
        }

        /// <summary>
        /// Resets the text block position and then rebuilds the text block, for every pipe in the
        /// data.
        /// </summary>
        public void ResetSupplyPipesTextBlock()
        {
            foreach (SupplyPipe item in SupplyPipes._Instance.Data.DictOfPipes.Values)
            {
                item.ResetTextBlockPostion();
                item.setTextBlock();
            }
        }
        /// <summary>
        /// With measure type 0, the digitized Z values are ground heights. Each vertex keeps Z as
        /// _SoilElevation and moves down by the depth: Z 100.0 with depth 1.2 gives soil 100.0 and
        /// pipe 98.8. With any other type, Z is the pipe height and the soil is computed above it:
        /// Z 98.8 with depth 1.2 gives soil 100.0.
        /// </summary>
        private void calculateSoilElevation(SupplyPipe newPipe)
        {
            if (newPipe == null)
                return;
            if (SupplyPipes._Instance.myMeasureType == 0)
            {
                newPipe.standardTiefe = baseModuleLineEdit._Instance.getDefaultDepth();
                foreach (pipeKink point in newPipe.VertexList)
                {
                    // erst eine penderhoehe speichern und dann ueberschreiben
                    point._SoilElevation = point.Z;
                    point.Z = point.Z - newPipe.standardTiefe;
                }
            }
            else
            {
                foreach (pipeKink point in newPipe.VertexList)
                {
                    point._SoilElevation = point.Z + newPipe.standardTiefe;
                }
            }

        }

        /// <summary>
        /// The zero assignments are overwritten by the out parameters of
        /// SupplyPipes._Instance.PickInstallationPart, which also supplies rotation.
        /// </summary>
        public void pickInstallationPart(InstallationPart newPart, out double X, out double Y, out double rotation)
        {
            X = 0;
            Y = 0;
            bool test = SupplyPipes._Instance.PickInstallationPart(newPart, out X, out Y, out rotation);
        }

        /// <summary>
        /// Station, distance and rotation are set before FormulaManager.DefineProperties runs. The
        /// part is added to CurrentSupplyPipe, so a pipe must be current, or this throws
        /// NullReferenceException.
        /// </summary>
        public void createInstallationPart(InstallationPart newPart, SupplyPipe.Station station, double abstand, double rotation)
        {
            newPart._Station = station;
            newPart._Abstand = abstand;
            newPart._Rotation = rotation;
            var answer = newPart.FormulaManager.DefineProperties();
            CurrentSupplyPipe.AddInstallationPart(newPart);
            SetCurrentObject(newPart, true);
        }

        /// <summary>
        /// Null is accepted: it clears the property grid. On the data-only path it also clears the
        /// temporary graphics, because RefreshDataAndSelection then finds no selection.
        /// </summary>
        public void SetCurrentObject(ISupplyObject supplyObj, bool refreshAll, bool refreshTree = true)
        {
            _currentSupplyObject = supplyObj;
            if (_currentSupplyObject is isl_interface_property currentPropertyObject)
                SetPropertyGrid(currentPropertyObject);
            else
                ClearPropertyGrid();

            if (refreshAll)
                RefreshAll(refreshTree);
            else
                RefreshDataAndSelection(refreshTree);
        }

        /// <summary>
        /// A lighter refresh for a freshly created object. It adds one tree node instead of
        /// RefreshNodes and skips the recalculation of all pipes, but still updates the buttons,
        /// raises DataRefreshed, clears the temporary graphics and redraws.
        /// </summary>
        public void AddCurrentObject(ISupplyObject supplyObj)
        {
            _currentSupplyObject = supplyObj;
            if (_currentSupplyObject is isl_interface_property currentPropertyObject)
                SetPropertyGrid(currentPropertyObject);
            else
                ClearPropertyGrid();
            AddNewNode(supplyObj);
            RefreshButtons();
            DataRefreshed?.Invoke(this, EventArgs.Empty);
            ClearTemp();
            RefreshGraphics();
        }

        /// <summary>
        /// The installation part has priority over the pipe.
        /// </summary>
        public isl_interface_property GetSelectedObject()
        {
            if (actInstallationPart != null)
                return actInstallationPart;
            else if (actSupplyPipe != null)
                return actSupplyPipe;
            else
                return null;
        }

        /// <summary>
        /// Anything the interactive pick returns that is not an ISupplyObject, or null, leaves the
        /// selection unchanged.
        /// </summary>
        public void SelectObject()
        {
            var result = SupplyPipes._Instance.SelectObject() as ISupplyObject;
            if (result == null)
                return;
            SetCurrentObject(result, false);
        }

        /// <summary>
        /// Returns null when the polygon pick is cancelled. Otherwise the polyline is closed and
        /// wrapped in a GeoToolInside. The interactive context is closed in both cases.
        /// </summary>
        public GeoToolInside SelectPolygon(string message)
        {
            GeoToolInside gIn = null;
            graphicInteractiveContext pp = SupplyPipeModuleInterface._Instance.graphicConnection.CreateInteractiveContext();
            //Punkte Wählen 
            GeoObjectPolyline gop = new GeoObjectPolyline();
            pp.DisplayText(message);
            if(pp.PickPolygon(gop, false, 0d))
            {
                bool fl = gop.Close();
                gIn = new GeoToolInside();
                bool flag = gIn.AddLine(gop);
            }
            pp.CloseContext();
            return gIn;
        }

        public bool createpit3D()
        {
            return true;
        }

        public void EditProfilePipe()
        {
            // The current pipe is passed as it is, which may be null when nothing is selected.
            _profileLineTool.EditProfileLine(CurrentSupplyPipe);
        }

        /// <summary>
        /// Loops until the split tool reports no further split, so several pipes can be split in
        /// one run. Both positions are taken before the original is removed, so the pieces go in
        /// where it was. A pipe at index 3 with link index 1, split in two, gives inserts at (3,1)
        /// and (4,2). Outside any group the link index starts at 0.
        /// </summary>
        public void PerformSplitPipe()
        {
            while (true)
            {
                PipeSplitTool tool = new PipeSplitTool();
                if (!tool.Perform())
                    break;
                // This position is taken from the enumeration order of DictOfPipes.Values at this
                // moment.
                int pipeIndex = SupplyPipes._Instance.DictOfPipes.Values.ToList().IndexOf(
                    tool.SelectedLine);
                int linkIndex = 0;
                if (SupplyPipes._Instance.DictOfGroups.ContainsKey(tool.SelectedLine.GroupName))
                {
                    var gr = SupplyPipes._Instance.DictOfGroups[tool.SelectedLine.GroupName];
                    if (gr.PipeLinks.ContainsKey(tool.SelectedLine.ID))
                    {
                        var link = gr.PipeLinks[tool.SelectedLine.ID];
                        linkIndex = gr.PipeLinks.Values.ToList().IndexOf(link);
                    }
                }
                SupplyPipes._Instance.Data.RemovePipe(tool.SelectedLine);
                tool.SelectedLine.RemoveBufferedDrawing();
                foreach (SupplyPipe item in tool.SplitLines)
                {
                    SupplyPipes._Instance.Data.InsertPipe(pipeIndex, item, linkIndex);
                    pipeIndex++;
                    linkIndex++;
                }
                // UpdateData runs after the inserts, and each piece is recalculated only after
                // that, before the local redraw.
                tool.UpdateData();
                foreach (SupplyPipe splitPipe in tool.SplitLines)
                {
                    splitPipe.CalculateData(false);
                }
                SupplyPipeModuleInterface._Instance.PerformRefreshLocalGraphic();
                SetCurrentObject(tool.FirstSplitLine, refreshAll: true);
            }
        }

        /// <summary>
        /// This and the following form commands do nothing but show the "no pipe" message when
        /// CurrentSupplyPipe is null.
        /// </summary>
        public void ShowMultiSectorDitchForm()
        {
            if (!TestSelectedPipe())
                return;
            frmMehrsparten form = new frmMehrsparten(CurrentSupplyPipe);
            form.Show();
        }
        public void ShowWeldJointForm()
        {
            if (!TestSelectedPipe())
                return;
            garvotorForm s = new garvotorForm("Schweißpunkte", false, false, true);
            s.AddControl(new xCtrlWeldingPoints(CurrentSupplyPipe));
            s.Show();
        }
        public void CalculateCurrentPipe()
        {
            if (!TestSelectedPipe())
                return;
            // Builds the pit planum for the current pipe, passing true and 0 to createPitPlanum.
            GeometrieManager.pitBreakLineContainer blc = CurrentSupplyPipe.createPitPlanum(true, 0d);
        }
        public void ShowCreateAccessPitForm()
        {
            if (!TestSelectedPipe())
                return;
            frmAccessPit ap = new frmAccessPit((CurrentSupplyPipe));
            ap.Show();
        }
        /// <summary>
        /// CPI export runs only when a file name was chosen in the dialog. The outcome of SaveCPI
        /// is not reported back to the caller.
        /// </summary>
        public void startCpiExport()
        {
            string filePath = string.Empty;
            if (CpixmlExportTool.GetCpiFileName("VL", out filePath, null))
            {
                bool result = SupplyPipes._Instance.SaveCPI(filePath);
            }
        }

        /// <summary>
        /// DateTime.MinValue marks a pipe without a construction year, the same marker
        /// SetMissingConstructionYear fills in.
        /// </summary>
        public bool HasAnyMissingYear()
        {
            foreach (var item in SupplyPipes._Instance.DictOfPipes.Values)
            {
                if (item.ConstructionYear == DateTime.MinValue)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Belegt alle nicht belegten Baujhre mit einem uebergbegenen Datum.
        /// </summary>
        /// <param name="date">Baujhre.</param>
        public void SetMissingConstructionYear(DateTime date)
        {
            // Only pipes still at DateTime.MinValue are changed. Years already set are kept.
            foreach (var item in SupplyPipes._Instance.DictOfPipes.Values)
            {
                if (item.ConstructionYear == DateTime.MinValue)
                    item.ConstructionYear = date;
            }
        }

        //Die Shapdedateien exportiert 
        public void ShapeExport(string filePath)
        {
            // Both exports run even when the line export fails. Messages are capped at 10: with 12
            // line errors only the first 10 line errors show. With 3 line errors and 9 part
            // errors, the 3 are followed by the first 7 part errors. The error dialog depends only
            // on the two return values, which come from WriteAllShapes. Per-object failures that
            // are only collected still lead to the success message.
            bool errors = false;
            List<string> lineErrors;
            if (!ShapeExportLines(filePath, out lineErrors))
                errors = true;
            List<string> partErors;
            if (!ShapeExportParts(filePath, out partErors))
                errors = true;
            IEnumerable<string> errMssg = lineErrors;
            if (lineErrors.Count < 10)
                errMssg = Enumerable.Concat(lineErrors, partErors);
            if (errors)
            {
                DialogResult result = garvotorMessageBox.ShowMessage(String.Join(Environment.NewLine, errMssg.Take(10)), "Fehler", null);
            }
            else
            {
                DialogResult result = garvotorMessageBox.ShowMessage( "STRUKTUR wurde unter den Namen " +  filePath + " als Shapedateien exportiert!" , "Information", null);
            }
          }

        /// <summary>
        /// The file name is the current date in the culture's short format, a space and the project
        /// designation. When a coordinate system code is known, "_EPSG" and that code are appended.
        /// Callers add a further suffix for parts or lines.
        /// </summary>
        private string GetShapeFileName()
        {
            // Benennung der Shape
            string fileName = "";
            DateTime now = DateTime.Now;
            fileName = now.ToShortDateString() + " " + WelvaNix.Projekt._Instance._Projektinformationen._Projektbezeichnung;
            // Koordinatensystem 
            int EPSG;
            string OGCWKT;
            if (zendaZa.Garvotor_coordSysAssistent.HasEpsg(out EPSG, out OGCWKT))
                fileName += string.Format("_EPSG{0}", EPSG);
            return fileName;
        }

        /// <summary>
        /// Writes one point per installation part of every pipe, not only the filtered or active
        /// ones. Each point sits at the part's center, with Z replaced by the soil elevation at the
        /// part's station. A point that cannot be added is recorded by SupplyName and the loop goes
        /// on. The return value comes from WriteAllShapes.
        /// </summary>
        public bool ShapeExportParts(string filePath, out List<string> errMssg)
        {
            errMssg = new List<string>();
            List<string> header = new List<string>();
            header.Add("Bauteil");
            header.Add("Leitung");
            header.Add("Sparte");
            header.Add("Bj_Leit");
            garvotorPointShape shape = clsShapeExportTools.CreatePointShape(GetShapeFileName() + "_Bauteil_EPSG", header);
            string message = null;
            foreach (var pipe in SupplyPipes._Instance.DictOfPipes.Values)
            {
                foreach (var part in pipe.DictOfInstallationParts.Values.ToList())
                {
                    List<shapeAttribute> rowAttributes = new List<shapeAttribute>();
                    rowAttributes.Add(new shapeAttribute("Bauteil", part._TypName));
                    rowAttributes.Add(new shapeAttribute("Leitung", pipe.Name));
                    rowAttributes.Add(new shapeAttribute("Sparte", pipe.Branch));
                    rowAttributes.Add(new shapeAttribute("Bj_Leit", pipe.ConstructionYear.ToShortDateString()));
                    GeometrieManager.GeoPoint3D middle;
                    GeometrieManager.GeoPoint3D temp;
                    // GetCenterPointAndStationPoint also returns the station point in temp. Only
                    // the center is exported.
                    middle = part.GetCenterPointAndStationPoint(pipe, out temp);
                    middle.Z = pipe.GetSoilElevationAtStation(part._Station);
                    if (!shape.AddPoint(new shapeVertex(middle.X, middle.Y, middle.Z, part.SupplyName), rowAttributes))
                    {
                        errMssg.Add("Bauteil " + part.SupplyName + " konnte nicht exportiert werden");
                    }
                }
            }
            bool ok = clsShapeExportTools.WriteAllShapes(filePath, out message);
            if (!String.IsNullOrEmpty(message))
                errMssg.Add(message);
            return ok;
        }

        /// <summary>
        /// Writes one polyline per pipe, with 14 attributes. Null diameters and wall thickness
        /// become empty strings. Length and trench width use "F2" in the current culture. The
        /// colour goes through GetColorByID, so invisible type colours are exported as blue. Cost
        /// bearer and location are looked up only when their IDs are not Guid.Empty.
        /// </summary>
        public bool ShapeExportLines(string filePath, out List<string> errMssg)
        {
            errMssg = new List<string>();
            List<string> header = new List<string>();
            header.Add("Bauteil");
            header.Add("Sparte");
            header.Add("Gruppe");
            header.Add("Betriebsmittel");
            header.Add("Material");
            header.Add("InnenD");
            header.Add("AA_Durchm");
            header.Add("Wandstaerke");
            header.Add("Laenge");
            header.Add("Bj_Leit");
            header.Add("Farbe");
            header.Add("Grabenbr");
            header.Add("Kostentr");
            header.Add("Ort");
            garvotorPolygonShape shape = clsShapeExportTools.CreatePolyLineShape(
                GetShapeFileName() + "_Leitungen_EPSG", header);
            string message = null;
            foreach (SupplyPipe pipe in SupplyPipes._Instance.DictOfPipes.Values)
            {
                string inner = "";
                string outher = "";
                string wall = "";
                string kostentr = "";
                string ort = "";
                var row = new List<shapeAttribute>();
                row.Add(new shapeAttribute("Bauteil", pipe.TypeName));
                row.Add(new shapeAttribute("Sparte", pipe.Branch));
                row.Add(new shapeAttribute("Gruppe", pipe.GroupName));
                row.Add(new shapeAttribute("Betriebsmittel", pipe.FreeComment));
                row.Add(new shapeAttribute("Material", pipe.Material));
                if (pipe.InnerDiameter != null)
                    inner = pipe.InnerDiameter.ToString();
                row.Add(new shapeAttribute("InnenD", inner));
                if (pipe.OuterDiameter != null)
                    outher = pipe.OuterDiameter.ToString();
                row.Add(new shapeAttribute("AA_Durchm", outher));
                if (pipe.WallThickness != null)
                    wall = pipe.WallThickness.ToString();
                row.Add(new shapeAttribute("Wandstaerke", wall));
                row.Add(new shapeAttribute("Laenge", pipe.CalculateLength().ToString("F2")));
                row.Add(new shapeAttribute("Bj_Leit", pipe.ConstructionYear.ToShortDateString()));
                row.Add(new shapeAttribute("Farbe", _Instance.GetColorByID(pipe.TypeKey).ToHexString()));
                row.Add(new shapeAttribute("Grabenbr", pipe._GrabenbreiteE.ToString("F2")));
                if (pipe.KostentraegerID != Guid.Empty)
                    kostentr = Kostentraeger._Instance.FindKostentraeger(pipe.KostentraegerID).ToString();
                row.Add(new shapeAttribute("Kostentr", kostentr));
                if (pipe.OrtID != Guid.Empty)
                    ort = Garvotor_Locations.Instance.GetLocationByID(pipe.OrtID).ToString();  
                row.Add(new shapeAttribute("Ort", ort));

                // die Methode AddPolyLine(garvotorPolyLine newLine, List<shapeAttribute> rowAttributes) benutzt die Property SupplyName;
                // deswala setzen wir sie :
                pipe.Name = pipe.SupplyName;
                CommonDataNamedLine result = pipe;
                // A pipe with any rounded vertex is exported as a copy rebuilt with arc segments,
                // so the stored pipe geometry is not altered.
                if (pipe.VertexList.Where(v => v.Radius != 0).Any())
                {
                    // die Umwandlung der Polylinie gemacht damit der Shape Export Methode das Attribut Kruemmungradius bekommt!
                    result = pipe.CreateCopy();
                    result.CreateLineNewWithArcSegments();
                }
                bool ok = shape.AddPolygon(result, row);
            }
            bool oke = clsShapeExportTools.WriteAllShapes(filePath, out message);
            if (!String.IsNullOrEmpty(message))
                errMssg.Add(message);
            return oke;
        }
        public void startFormFertigstellung()
        {
            frmFinalizationRanges ff = new frmFinalizationRanges();
            ff.Show();
        }

        /// <summary>
        /// Uses CurrentSupplyPipe, so a selected installation part counts as a selected pipe
        /// through its parent.
        /// </summary>
        public bool TestSelectedPipe()
        {
            if (CurrentSupplyPipe == null)
            {
                DialogResult result = garvotorMessageBox.ShowMessage( "Keine Versorgungsleitung ausgewählt!","Information", null);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Edits the current pipe with line styles hidden and arc functions and height input
        /// enabled. The pipe's axis is then rebuilt to match the changed vertices.
        /// </summary>
        public void startPipeGraphicEdit()
        {
            if (!TestSelectedPipe())
                return;
            EditLineSettings settings = new EditLineSettings(CurrentSupplyPipe)
            {
                StyleSettings = new EditLineStyleSettings() { ShowLineStyle = false },
                ShowArcFunctions = true,
                ShowExtendedFunctions = false,
                AllowHeightInput = true
            };
            baseModuleLineEdit._Instance.EditLineCustom(settings, false, null);
            CurrentSupplyPipe.InitializeAxis();
        }
        /// <summary>
        /// The deleted object supplies the successor selection through its out parameter, and that
        /// object is selected with a full refresh.
        /// </summary>
        public void DeleteSupplyObject(ISupplyObject supplyObj)
        {
            supplyObj.DeleteYourself(out var newObject);
            SetCurrentObject(newObject, true);
        }


        /// <summary>
        /// False comes with a message when there are no pipes or nothing passes the filter. A
        /// cancelled options dialog also gives false, with an empty message. The parts list and the
        /// quantity output are produced independently, depending on the flags.
        /// </summary>
        public bool Mengenberechnung(out string mssg)
        {
            PrintOptions options;
            string filterKriterium;
            if (!SetFilterOptions(out options, out filterKriterium, out mssg))
                return false;
            if (options.isPart) printParts(options.printDate, filterKriterium);
            if (options.isQuantity || options.isMeasurement) printQuantity(options, filterKriterium);
            return true;
        }
        /// <summary>
        /// This and the overloads below fill in default visibility options or discard outputs, and
        /// all end in the four-argument version.
        /// </summary>
        public bool SetFilterOptions()
        {
            return SetFilterOptions(new PrintVisibilityOptions());
        }
        public bool SetFilterOptions(PrintVisibilityOptions visibility)
        {
            PrintOptions options;
            string fk;
            string msssg;
            return SetFilterOptions(visibility, out options, out fk, out msssg);
        }

        public bool SetFilterOptions(out PrintOptions options, out string filterKriterium, out string mssg)
        {
            return SetFilterOptions(new PrintVisibilityOptions(), out options, out filterKriterium, out mssg);
        }
        /// <summary>
        /// Checks run in this order: no pipes at all, then the options dialog, then filtering.
        /// createAllwaysVolumes is copied into SupplyPipes before FilterPipes runs. The string
        /// FilterPipes returns describes the criteria and is printed into the PDF headers.
        /// </summary>
        public bool SetFilterOptions(PrintVisibilityOptions visibility, out PrintOptions options, out string filterKriterium, out string mssg)
        {
            options = new PrintOptions();
            filterKriterium = "";
            mssg = "";
            if (SupplyPipes._Instance.DictOfPipes.Values.Count() < 1)
            {
                mssg = "Keine Objekte in den Versorgungsubessystem";
                return false;
            }

            if (!ShowPrintOptions(visibility, out options))
                return false;
            SupplyPipes._Instance.createAllwaysVolumes = options.createAllwaysVolumes; 
            filterKriterium = SupplyPipes._Instance.FilterPipes(options.Period, options.Branch, options.CostBearer, options.Location, options.Filter);
            if (SupplyPipes._Instance.FilteredPipes.Count == 0)
            {
                mssg = "Kein Objekt entsprecht der ausgewählten Filterkriterien!";
                return false;
            }
            return true;
        }


        /// <summary>
        /// Stops without output when CalcMasses(true) fails. An empty quantity catalog result
        /// produces only an error message. After that, each PDF is created according to its own
        /// flag.
        /// </summary>
        private void printQuantity(PrintOptions options, string filterKriterium)
        {
            if (!SupplyPipes._Instance.CalcMasses(true))
            {
                return;
            }
            if (SupplyPipes._Instance.mengenCollection.mengenDict.Count < 1)
            {
                garvotorMessageBox.ShowMessage( "Zu den ausgewählten Leitungen gibt es keine Einträge im Mengenkosntenkatalog! Deswegen wird keine Mengenermittlung erzeugt.", "Fehler", null);
                return;
            }

            if (options.isQuantity)
            {
                string fileName = pdfTools.createPDF(new printQuantityList(options.printDate.ToShortDateString(), filterKriterium), "Mengenliste von Versorgungsleitungen",
                        false, true);
            }
            if (options.isMeasurement)
            {
                pdfTools.createPDF(new printMeasurementList(options.printDate.ToShortDateString(), filterKriterium), "Netto-Massen der Leitungen",
                      false, true);
            }
        }
        /// <summary>
        /// The counters are rebuilt from scratch for the filtered pipes, then sorted with
        /// CounterNameComparer before the parts PDF is created together with the filtered pipe
        /// list.
        /// </summary>
        private void printParts(DateTime datum, string filterKriterium)
        {
                bauteilStueckLexikon.Clear();
                foreach (SupplyPipe vl in SupplyPipes._Instance.FilteredPipes)
                {
                    foreach (var bauteil in vl.DictOfInstallationParts.Values)
                        testAndAddBauteil(bauteil);
                }
                List<InstallationPartCounter> stueckList = new List<InstallationPartCounter>();
                stueckList.AddRange(bauteilStueckLexikon.Values);
                stueckList.Sort(new CounterNameComparer());
            pdfTools.createPDF(new printPartList(SupplyPipes._Instance.FilteredPipes.ToList(), stueckList, datum.ToShortDateString(), filterKriterium),
                  "Bauteilliste von Versorgungsleitungen",
                  false, true);
         
    }
        /// <summary>
        /// Parts whose type ID is missing from the catalog are not counted. The first part of a
        /// type creates a counter with 1 and the type name, and later parts add 1. Three parts of
        /// type A and one of type B give A:3 and B:1.
        /// </summary>
        private void testAndAddBauteil(InstallationPart part)
        {
            InstallationPartType partType = _Instance.getInstallationPartTypeByGuiD(part._TypID);
            if (partType == null)
                return;
            InstallationPartCounter currentCounter;
            if (bauteilStueckLexikon.ContainsKey(part._TypID))
            {
                currentCounter = bauteilStueckLexikon[part._TypID];
                currentCounter.summe = currentCounter.summe + 1;
                return;
                
            }
            currentCounter = new InstallationPartCounter();
            currentCounter.summe = 1;
            currentCounter.bauteilname = partType._Name;
            bauteilStueckLexikon.Add(part._TypID, currentCounter);
        }


        /// <summary>
        /// The member names become DataTable column names through ToString, so renaming a member
        /// renames the column that every row access relies on.
        /// </summary>
        public enum Leitungsspalte { GuiD, Name, SparteBezeichnung, MaterialID, MaterialBezeichnung, Innendurchmesser, Wandstaerke, Farbe, LinienstilID, LinienstilBezeichnung }
        public enum Materialspalte { GuiD, Kürzel, Bezeichnung, Sparte, SparteBezeichnung}
        public enum Bauteilspalte { GuiD, Name, LeitungID, LeitungName, SymbolCatalog, Symbol }

        private delegate void RefreshDataDelegate(bool refreshTree);

        /// <summary>
        /// Writes the current in-memory catalogs to the project-independent configuration folder,
        /// materials first.
        /// </summary>
        public void SaveBasicData()
        {
            SaveBasicMaterial();
            SaveBasicSupplyPipe();
            SaveBasicInstallationPartType();
        }

        /// <summary>
        /// Each basic load ends by refilling the Table behind its DataView, so LoadMaterials,
        /// LoadSupplyPipeTypes and LoadInstallationPartTypes must have run first, or the call
        /// throws NullReferenceException.
        /// </summary>
        public void LoadBasicData()
        {
            LoadBasicMaterial();
            LoadBasicSupplyPipe();
            LoadBasicInstallationPartType();
        }

        /// <summary>
        /// Needs ConfigPathMaterials set, since Directory.GetParent cannot work on the empty
        /// default. First, plain-named files in the old project folder are moved into the module
        /// folder. Next they are copied to the project-prefixed config names if those are missing.
        /// Then the folder is created and the base configuration fills any gap. With project
        /// "Plan", the old folder's leitungsmaterial.xml ends up copied as
        /// Planleitungsmaterial.xml.
        /// </summary>
        public void SetupDataFile()
        {
            //Datename im alten ordner
            string newfolder = Directory.GetParent(ConfigPathMaterials).FullName;
            string oldPathMaterials = Path.Combine(newfolder, "leitungsmaterial.xml");
            string oldPathInstallationParts = Path.Combine(newfolder, "einbauteile.xml");
            string oldPathSupplyPipes = Path.Combine(newfolder, "versorgungsleitungen.xml");

            string oldProjectFolder = Path.Combine(caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.ProjectPath, OLD_LAYOUTDIRECTORY);

            string oldPathMaterialsProject = Path.Combine(oldProjectFolder, "leitungsmaterial.xml");
            string oldPathInstallationPatsProject = Path.Combine(oldProjectFolder, "einbauteile.xml");
            string oldPathSupplyPipesProject = Path.Combine(oldProjectFolder, "versorgungsleitungen.xml");


            HandleOldDirectoryStructure(oldPathMaterialsProject, oldPathMaterials);
            HandleOldDirectoryStructure(oldPathInstallationPatsProject, oldPathInstallationParts);
            HandleOldDirectoryStructure(oldPathSupplyPipesProject, oldPathSupplyPipes);


            // Each copy happens only when the target is missing, so older project files take
            // precedence over the base configuration, and an existing project file is never
            // overwritten.
            if (File.Exists(oldPathMaterials))
            {
                if (!File.Exists(ConfigPathMaterials))
                    File.Copy(oldPathMaterials, ConfigPathMaterials);
            }

            if (File.Exists(oldPathInstallationParts))
            {
                if (!File.Exists(ConfigPathInstallationParts))
                    File.Copy(oldPathInstallationParts, ConfigPathInstallationParts);
            }

            if (File.Exists(oldPathSupplyPipes))
            {
                if (!File.Exists(ConfigPathSupplyPipes))
                    File.Copy(oldPathSupplyPipes, ConfigPathSupplyPipes);
            }

            // erstellen wenn nicht vorhanden
            DirectoryInfo newDirectory = Directory.CreateDirectory(newfolder);

            CopyBasicData();
        }
        /// <summary>
        /// The last fallback copies the catalog files from the base configuration folder, and only
        /// to config paths that do not exist yet.
        /// </summary>
        private void CopyBasicData()
        {

            string oldBasicFolder = WelvaNix.Pfade._Instance._Konfigurationspfad;
            string oldBasicPathMaterials = Path.Combine(oldBasicFolder, "easyVL", "leitungsmaterial.xml");
            string oldBasicPathInstallationPats = Path.Combine(oldBasicFolder, "easyVL", "einbauteile.xml");
            string oldBasicPathSupplyPipes = Path.Combine(oldBasicFolder, "easyVL", "versorgungsleitungen.xml");
            if (File.Exists(oldBasicPathMaterials))
            {
                if (!File.Exists(ConfigPathMaterials))
                    File.Copy(oldBasicPathMaterials,ConfigPathMaterials);
            }

            if (File.Exists(oldBasicPathInstallationPats))
                if (!File.Exists(ConfigPathInstallationParts))
                    File.Copy(oldBasicPathInstallationPats, ConfigPathInstallationParts);

            if (File.Exists(oldBasicPathSupplyPipes))
            {
                if (!File.Exists(ConfigPathSupplyPipes))
                    File.Copy(oldBasicPathSupplyPipes, ConfigPathSupplyPipes);

            }
        }

        //######### LEITUNG #########
        public void ReadXMLSupplyPipeType(string path)
        {
            // A missing file keeps the current dictionary. A successful read replaces it entirely,
            // keyed by _GuiD. A read failure raised as InvalidOperationException only adds a
            // warning and keeps the old dictionary. Duplicate _GuiD values make ToDictionary throw
            // ArgumentException, which this catch does not handle.
            if (!File.Exists(path))
                return;
            try
            {
                spt.SupplyPipeTypeList = XMLSerializationTool.Deserialize<List<SupplyPipeType>>(path)
                    .ToDictionary(sP => sP._GuiD, sP =>
                    {
                        //Umwandeln des Farbe String in eine Farbe
                        int colorCode;
                        // colorAsARGB holds a signed ARGB integer, for example "-16776961" is
                        // 0xFF0000FF, opaque blue. Text that does not parse leaves MyColor as it
                        // was deserialized.
                        if (int.TryParse(sP.colorAsARGB, out colorCode))
                            sP.MyColor = Color.FromArgb(colorCode);
                        return sP;
                    });
            }
            catch (InvalidOperationException)
            {
                GARVOTOR_errorList._Instance.addWarning("ModuleVersorgungsleitungen ---> Leitungsart konnte nicht richtig gelesen werden!");
            }

        }
        public void ReadXMLSupplyPipeType()
        {
            ReadXMLSupplyPipeType(ConfigPathSupplyPipes);
        }
        /// <summary>
        /// Each call builds a new table and DataView, so controls bound to the previous view must
        /// be rebound.
        /// </summary>
        public void LoadSupplyPipeTypes()
        {
            ReadXMLSupplyPipeType();

            DataTable dtSupplyPipeTypes = SetupSupplyPipeTypeTable();
            LoadSupplyPipeTypeRows(dtSupplyPipeTypes);
        }

        /// <summary>
        /// The diameter and wall thickness columns are typed int and the colour column Color, so
        /// saveSupplyPipeType can cast the colour cell directly.
        /// </summary>
        private static DataTable SetupSupplyPipeTypeTable()
        {
            void SetSupplyPipeTypeColumns(DataTable table)
            {
                table.Columns.Add(Leitungsspalte.GuiD.ToString(), typeof(string));
                var name = table.Columns.Add(Leitungsspalte.Name.ToString(), typeof(string));
                table.Columns.Add(Leitungsspalte.Innendurchmesser.ToString(), typeof(int));
                var wall = table.Columns.Add(Leitungsspalte.Wandstaerke.ToString(), typeof(int));
                var branch = table.Columns.Add(Leitungsspalte.SparteBezeichnung.ToString(), typeof(string));
                var matID = table.Columns.Add(Leitungsspalte.MaterialID.ToString(), typeof(string));
                table.Columns.Add(Leitungsspalte.MaterialBezeichnung.ToString(), typeof(string));
                var col = table.Columns.Add(Leitungsspalte.Farbe.ToString(), typeof(Color));
                var linestyle = table.Columns.Add(Leitungsspalte.LinienstilID.ToString(), typeof(string));
                var linestyleBez = table.Columns.Add(Leitungsspalte.LinienstilBezeichnung.ToString(), typeof(string));

            }

            // Umwandeln der Dictionary Liste mit allen gespeicherten Einbauteilen in eine DataView
            DataTable dtSupplyPipeTypes = new DataTable();
            dtSupplyPipeTypes.TableName = SUPPLYPIPETYPE_TABLENAME;
            SetSupplyPipeTypeColumns(dtSupplyPipeTypes);
            return dtSupplyPipeTypes;
        }

        /// <summary>
        /// The table is emptied and refilled from the dictionary, and a new DataView replaces the
        /// stored one even when the same table is passed in.
        /// </summary>
        public void LoadSupplyPipeTypeRows(DataTable dtSupplyPipeTypes)
        {
            dtSupplyPipeTypes.Rows.Clear();

            foreach (SupplyPipeType t in spt.SupplyPipeTypeList.Values)
            {
                DataRow tempRow = dtSupplyPipeTypes.NewRow();
                tempRow[Leitungsspalte.GuiD.ToString()] = t._GuiD;
                tempRow[Leitungsspalte.Name.ToString()] = t._Name;
                tempRow[Leitungsspalte.SparteBezeichnung.ToString()] = t.BranchName;
                tempRow[Leitungsspalte.MaterialID.ToString()] = t._MaterialID;
                tempRow[Leitungsspalte.MaterialBezeichnung.ToString()] = t.MaterialName;
                tempRow[Leitungsspalte.Innendurchmesser.ToString()] = t._Innendurchmesser;
                tempRow[Leitungsspalte.Wandstaerke.ToString()] = t._Wandstaerke;
                tempRow[Leitungsspalte.Farbe.ToString()] = t.MyColor;
                tempRow[Leitungsspalte.LinienstilID.ToString()] = t._LinestyleID;
                tempRow[Leitungsspalte.LinienstilBezeichnung.ToString()] = t._LinestyleName;
                dtSupplyPipeTypes.Rows.Add(tempRow);
            }
            _dvSupplyPipeTypes = new DataView(dtSupplyPipeTypes);
        }

        /// <summary>
        /// The new row with a fresh GUID exists only in the table. It reaches the dictionary and
        /// the XML file only when saveSupplyPipeType is called with editMode false.
        /// </summary>
        public void newSupplyPipeType()
        {
            DataRow dr = dvSupplyPipeTypes.Table.NewRow();
            dr[Leitungsspalte.GuiD.ToString()] = Guid.NewGuid();
            dvSupplyPipeTypes.Table.Rows.Add(dr);
        }

        /// <summary>
        /// Any exception gives false, including an empty or non-numeric size cell, a bad line style
        /// GUID or a duplicate GUID on insert. In edit mode, fields are assigned one by one, so
        /// some may already be updated when a later conversion fails. An unknown GUID in edit mode
        /// changes nothing yet still writes the XML and returns true.
        /// </summary>
        public bool saveSupplyPipeType(DataRow dr, bool editMode)
        {
            try
            {
                //Umwandeln der Farbe in weiß oder blau
                Color newColor = (Color)dr[Leitungsspalte.Farbe.ToString()];
                // Alpha below 10 is raised to fully opaque while keeping RGB, so (5,10,20,30)
                // becomes (255,10,20,30).
                if (newColor.A < 10)
                {
                    DialogResult result = garvotorMessageBox.ShowMessage(
                        "Die Farbe der Leitungsart" + Environment.NewLine + "ist intransparent und wird in voll-transparent umgewandet", "Fehler", null);

                    newColor = Color.FromArgb(255, newColor.R, newColor.G, newColor.B);
                }

                if (editMode)    // bereits vorhandenen Datensatz bearbeiten
                {

                    if (spt.SupplyPipeTypeList.ContainsKey(dr[Leitungsspalte.GuiD.ToString()].ToString()))
                    {
                        spt.SupplyPipeTypeList[dr[Leitungsspalte.GuiD.ToString()].ToString()]._Name = dr[Leitungsspalte.Name.ToString()].ToString();
                        spt.SupplyPipeTypeList[dr[Leitungsspalte.GuiD.ToString()].ToString()]._MaterialID = dr[Leitungsspalte.MaterialID.ToString()].ToString();
                        spt.SupplyPipeTypeList[dr[Leitungsspalte.GuiD.ToString()].ToString()]._Innendurchmesser = Convert.ToInt32(dr[Leitungsspalte.Innendurchmesser.ToString()].ToString());
                        spt.SupplyPipeTypeList[dr[Leitungsspalte.GuiD.ToString()].ToString()]._Wandstaerke = Convert.ToInt32(dr[Leitungsspalte.Wandstaerke.ToString()].ToString());
                        spt.SupplyPipeTypeList[dr[Leitungsspalte.GuiD.ToString()].ToString()]._LinestyleID = new System.Guid(dr[Leitungsspalte.LinienstilID.ToString()].ToString());
                        spt.SupplyPipeTypeList[dr[Leitungsspalte.GuiD.ToString()].ToString()].MyColor = newColor;
                        spt.SupplyPipeTypeList[dr[Leitungsspalte.GuiD.ToString()].ToString()].colorAsARGB = newColor.ToArgb().ToString();

                    }
                }      // neuen Datensatz hinzufügen
                else
                {
                    SupplyPipeType sp_temp =
                        new SupplyPipeType(dr[Leitungsspalte.GuiD.ToString()].ToString(), dr["Name"].ToString(), dr[Leitungsspalte.MaterialID.ToString()].ToString(),
                        Convert.ToInt32(dr[Leitungsspalte.Innendurchmesser.ToString()].ToString()), Convert.ToInt32(dr[Leitungsspalte.Wandstaerke.ToString()].ToString()), newColor,
                        new Guid(dr[Leitungsspalte.LinienstilID.ToString()].ToString()));
                    spt.SupplyPipeTypeList.Add(sp_temp._GuiD, sp_temp);
                }
                WriteXMLSupplyPipeType();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// A material counts as deletable only when no supply pipe type references it through
        /// _MaterialID.
        /// </summary>
        public bool IsMaterialDeletable(string typeID)
        {
            return !spt.SupplyPipeTypeList.Any(x => x.Value._MaterialID == typeID);
        }

        /// <summary>
        /// A supply pipe type is blocked by an installation part type or by any existing pipe that
        /// uses it. The delete methods do not call these checks themselves.
        /// </summary>
        public bool IsSupplyPipeDeletable(string typeID)
        {
            return !ipt.InstallationPartTypeList.Values.Any(t => t._LeitungID.Equals(typeID)) &&
                !SupplyPipes._Instance.DictOfPipes.Values.Any(p => p.TypeKey.Equals(typeID));
        }

        /// <summary>
        /// Searches the installation parts of every pipe, not only the filtered ones.
        /// </summary>
        public bool IsInstallationPartDeletable(string typeID)
        {
            return !SupplyPipes._Instance.DictOfPipes.Values.SelectMany(p => p.DictOfInstallationParts.Values).Any(ip => ip._TypID.Equals(typeID));
        }

        /// <summary>
        /// An unknown key removes nothing, but the XML file is rewritten in every case.
        /// </summary>
        public void deleteSupplyPipeType(string key)
        {
            if (spt.SupplyPipeTypeList.ContainsKey(key))
            {
                bool br = spt.SupplyPipeTypeList.Remove(key);
            }
            WriteXMLSupplyPipeType();
        }

        internal void WriteXMLSupplyPipeType()
        {
            WriteXMLSupplyPipeType(ConfigPathSupplyPipes);
        }
        /// <summary>
        /// Throws ArgumentException for a blank path, which includes the project path before
        /// ProjectPathChanged has fired.
        /// </summary>
        internal void WriteXMLSupplyPipeType(string fileName)
        {
            if (string.IsNullOrWhiteSpace(fileName))
                /*werfe Fehlermeldung*/
                throw new ArgumentException();
            XMLSerializationTool.Serialize(spt.SupplyPipeTypeList.Values.ToList(), fileName);
        }

        //Leitung Datei im Basisordner speichern - Projektunabhaengig
        internal void SaveBasicSupplyPipe()
        {
            // Writes the catalog to the shared configuration folder, not to the project, so other
            // projects pick it up through LoadBasicSupplyPipe or CopyBasicData.
            string oldBasicFolder = WelvaNix.Pfade._Instance._Konfigurationspfad;
            string folder = "easyVL";
            string path = Path.Combine(oldBasicFolder, folder, "versorgungsleitungen.xml");
            WriteXMLSupplyPipeType(path);
        }

        /// <summary>
        /// Merges instead of replacing: only types whose GUID is not already loaded are added, each
        /// with its colour parsed, so project entries win over the base file. A read failure shows
        /// a dialog, and the rows are refilled in both cases.
        /// </summary>
        internal void LoadBasicSupplyPipe()
        {
            string oldBasicFolder = WelvaNix.Pfade._Instance._Konfigurationspfad;
            string basicPathSupplyPipe = Path.Combine(oldBasicFolder, "easyVL", "versorgungsleitungen.xml");
            if (!File.Exists(basicPathSupplyPipe))
                return;
            try
            {
                XMLSerializationTool.Deserialize<List<SupplyPipeType>>(basicPathSupplyPipe)
                    .Where(sP => !spt.SupplyPipeTypeList.ContainsKey(sP._GuiD))
                    .ForEach(AddSupplyPipeTypeWithColor);
            }
            catch (InvalidOperationException)
            {
                DialogResult result = garvotorMessageBox.ShowMessage("Die Leitungsarten konnten nicht richtig gelesen werden", "Fehler", null);
            }
            LoadSupplyPipeTypeRows(_dvSupplyPipeTypes.Table);
        }

        //######### BAUTEIL #########
        public void ReadXMLInstallationPartType(string path)
        {
            // Same replace-or-keep behaviour as ReadXMLSupplyPipeType, but without colour parsing.
            if (!File.Exists(path))
                return;
            try
            {
                ipt.InstallationPartTypeList = XMLSerializationTool.Deserialize<List<InstallationPartType>>(path)
                    .ToDictionary(iP => iP._GuiD, iP => iP);
            }
            catch (InvalidOperationException)
            {
                GARVOTOR_errorList._Instance.addWarning("ModuleVersorgungsleitungen ---> Bauteilart konnte nicht richtig gelesen werden!");
            }

        }
        public void ReadXMLInstallationPartType()
        {
            ReadXMLInstallationPartType(ConfigPathInstallationParts);
        }
        /// <summary>
        /// Each call builds a new table and DataView, just as LoadSupplyPipeTypes does.
        /// </summary>
        public void LoadInstallationPartTypes()
        {
            ReadXMLInstallationPartType();

            DataTable dtInstallationPartTypes = SetupInstallationPartTypeTable();
            LoadInstallationPartTypeRows(dtInstallationPartTypes);
        }

        private static DataTable SetupInstallationPartTypeTable()
        {
            void SetInstallationPartTypeColumns(DataTable table)
            {
                table.Columns.Add(Bauteilspalte.GuiD.ToString(), typeof(string));
                table.Columns.Add(Bauteilspalte.Name.ToString(), typeof(string));
                table.Columns.Add(Bauteilspalte.LeitungID.ToString(), typeof(string));
                table.Columns.Add(Bauteilspalte.LeitungName.ToString(), typeof(string));
                var catalog = table.Columns.Add(Bauteilspalte.SymbolCatalog.ToString(), typeof(string));
                var sym = table.Columns.Add(Bauteilspalte.Symbol.ToString(), typeof(string));
            }

            // Umwandeln der Dictionary Liste mit allen gespeicherten Einbauteilen in eine DataView
            DataTable dtInstallationPartTypes = new DataTable();
            dtInstallationPartTypes.TableName = INSTALLATIONPARTTYPE_TABLENAME;
            SetInstallationPartTypeColumns(dtInstallationPartTypes);
            return dtInstallationPartTypes;
        }

        /// <summary>
        /// Installation part rows also carry the pipe name from getLeitungName, next to the stored
        /// pipe type ID.
        /// </summary>
        public void LoadInstallationPartTypeRows(DataTable dtInstallationPartTypes)
        {
            dtInstallationPartTypes.Rows.Clear();

            foreach (InstallationPartType t in ipt.InstallationPartTypeList.Values)
            {
                DataRow tempRow = dtInstallationPartTypes.NewRow();
                tempRow[Bauteilspalte.GuiD.ToString()] = t._GuiD;
                tempRow[Bauteilspalte.Name.ToString()] = t._Name;
                tempRow[Bauteilspalte.LeitungID.ToString()] = t._LeitungID;
                tempRow[Bauteilspalte.LeitungName.ToString()] = t.getLeitungName();
                tempRow[Bauteilspalte.SymbolCatalog.ToString()] = t._SymbolCatalog;
                tempRow[Bauteilspalte.Symbol.ToString()] = t._Symbol;

                dtInstallationPartTypes.Rows.Add(tempRow);
            }

            _dvInstallationPartTypes = new DataView(dtInstallationPartTypes);
        }

        /// <summary>
        /// The row reaches the catalog only through saveInstallationPartType with editMode false.
        /// </summary>
        public void newInstallationPartType()
        {
            DataRow dr = dvInstallationPartTypes.Table.NewRow();
            dr[Bauteilspalte.GuiD.ToString()] = Guid.NewGuid();
            dvInstallationPartTypes.Table.Rows.Add(dr);
        }

        /// <summary>
        /// All cells are read as text, so only a duplicate GUID on insert or a failed write returns
        /// false. An unknown GUID in edit mode still writes the file and returns true.
        /// </summary>
        public bool saveInstallationPartType(DataRow dr, bool editMode)
        {
            try
            {

                if (editMode)    // bereits vorhandenen Datensatz bearbeiten
                {
                    if (ipt.InstallationPartTypeList.ContainsKey(dr[Bauteilspalte.GuiD.ToString()].ToString()))
                    {
                        ipt.InstallationPartTypeList[dr[Bauteilspalte.GuiD.ToString()].ToString()]._Name = dr[Bauteilspalte.Name.ToString()].ToString();
                        ipt.InstallationPartTypeList[dr[Bauteilspalte.GuiD.ToString()].ToString()]._LeitungID = dr[Bauteilspalte.LeitungID.ToString()].ToString();
                        ipt.InstallationPartTypeList[dr[Bauteilspalte.GuiD.ToString()].ToString()]._SymbolCatalog = dr[Bauteilspalte.SymbolCatalog.ToString()].ToString();
                        ipt.InstallationPartTypeList[dr[Bauteilspalte.GuiD.ToString()].ToString()]._Symbol = dr[Bauteilspalte.Symbol.ToString()].ToString();
                    }
                }      // neuen Datensatz hinzufügen
                else
                {
                    InstallationPartType ip_temp =
                        new InstallationPartType(dr[Bauteilspalte.GuiD.ToString()].ToString(), dr[Bauteilspalte.Name.ToString()].ToString(), dr[Bauteilspalte.LeitungID.ToString()].ToString(),
                        dr[Bauteilspalte.SymbolCatalog.ToString()].ToString(), dr[Bauteilspalte.Symbol.ToString()].ToString());
                    ipt.InstallationPartTypeList.Add(ip_temp._GuiD, ip_temp);
                }
                WriteXMLInstallationPartType();
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Rewrites the file even when the key was not present. IsInstallationPartDeletable is not
        /// consulted here.
        /// </summary>
        public void deleteInstallationPartType(string key)
        {
            if (ipt.InstallationPartTypeList.ContainsKey(key))
            {
                bool br = ipt.InstallationPartTypeList.Remove(key);
            }
            WriteXMLInstallationPartType();
        }
        internal void WriteXMLInstallationPartType()
        {
            WriteXMLInstallationPartType(ConfigPathInstallationParts);
        }
        /// <summary>
        /// Throws ArgumentException on a blank path, just as the other Write methods do.
        /// </summary>
        public void WriteXMLInstallationPartType(string fileName)
        {
            if (string.IsNullOrWhiteSpace(fileName))
                /*werfe Fehlermeldung*/
                throw new ArgumentException();
            XMLSerializationTool.Serialize(ipt.InstallationPartTypeList.Values.ToList(), fileName);
        }

        internal void SaveBasicInstallationPartType()
        {
            string oldBasicFolder = WelvaNix.Pfade._Instance._Konfigurationspfad;
            string Folder = "easyVL";
            string path = Path.Combine(oldBasicFolder, Folder, "einbauteile.xml");
            WriteXMLInstallationPartType(path);
        }
        //Einbauteile Datei aus dem Basisordner laden - Projektunabhaengig
        internal void LoadBasicInstallationPartType()
        {
            // Adds only base entries whose GUID is not loaded yet, then refills the rows, so the
            // installation part DataView must already exist.
            string oldBasicFolder = WelvaNix.Pfade._Instance._Konfigurationspfad;
            string Folder = "easyVL";
            string basicPathInstallationPart = Path.Combine(oldBasicFolder, Folder, "einbauteile.xml");
            if (!File.Exists(basicPathInstallationPart))
                return;
            try
            {
                XMLSerializationTool.Deserialize<List<InstallationPartType>>(basicPathInstallationPart)
                    .Where(iP => !ipt.InstallationPartTypeList.ContainsKey(iP._GuiD))
                    .ForEach(iP => ipt.InstallationPartTypeList.Add(iP._GuiD, iP));
            }
            catch (InvalidOperationException)
            {
                DialogResult result = garvotorMessageBox.ShowMessage("Die Leitungsarten konnten nicht richtig gelesen werden", "Fehler", null);
            }
            LoadInstallationPartTypeRows(_dvInstallationPartTypes.Table);

        }
        //######### MATERIAL #########
        public void ReadXMLMaterial(string path)
        {
            // A missing file or a failed read keeps the current materials. A successful read
            // replaces the dictionary keyed by _GuiD.
            if (!File.Exists(path))
                return;
            try
            {
                materials.MaterialList = XMLSerializationTool.Deserialize<List<Material>>(path)
                    .ToDictionary(m => m._GuiD, m => m);
            }
            catch (InvalidOperationException)
            {
                GARVOTOR_errorList._Instance.addWarning("ModuleVersorgungsleitungen ---> Materialien konnten nicht richtig gelesen werden!");
            }

        }
        public void ReadXMLMaterial()
        {
            ReadXMLMaterial(ConfigPathMaterials);
        }
        public void LoadMaterials()
        {
            ReadXMLMaterial();

            DataTable dtMaterials = SetupMaterialTable();
            LoadMaterialRows(dtMaterials);
        }

        /// <summary>
        /// The Sparte column holds the SupplyPipes.Sparte enum value itself, and SparteBezeichnung
        /// holds its name as text for display.
        /// </summary>
        private DataTable SetupMaterialTable()
        {
            void SetMaterialColumns(DataTable table)
            {
                table.Columns.Add(Materialspalte.GuiD.ToString(), typeof(string));
                var col = table.Columns.Add(Materialspalte.Sparte.ToString(), typeof(SupplyPipes.Sparte));
                var branch = table.Columns.Add(Materialspalte.SparteBezeichnung.ToString(), typeof(string));
                table.Columns.Add(Materialspalte.Kürzel.ToString(), typeof(string));
                table.Columns.Add(Materialspalte.Bezeichnung.ToString(), typeof(string));
            }

            // Umwandeln der Dictionary Liste mit allen gespeicherten Einbauteilen in eine DataView
            DataTable dtMaterials = new DataTable();
            dtMaterials.TableName = "Materialien";
            SetMaterialColumns(dtMaterials);
            return dtMaterials;
        }

        //Diese Methode ist fuer das Umzug der Datei aus der alten in die neue Ordnerstruktur zustaendig.
        private void HandleOldDirectoryStructure(string oldFileName, string newFileName)
        {
            // Both paths must be non-blank. A missing old file is a no-op. Otherwise the target
            // directory is created and the file is moved, so the old location no longer holds it.
            if (string.IsNullOrWhiteSpace(oldFileName))
                /*werfe Fehlermeldung*/
                throw new ArgumentException();

            if (string.IsNullOrWhiteSpace(newFileName))
                /*werfe Fehlermeldung*/
                throw new ArgumentException();
            if (!File.Exists(oldFileName))
                return;
            var newDirectory = Directory.CreateDirectory(Directory.GetParent(newFileName).FullName);
            File.Move(oldFileName, newFileName);
        }

        /// <summary>
        /// SparteBezeichnung is the enum member name from ToString, not a separate label.
        /// </summary>
        public void LoadMaterialRows(DataTable dtMaterials)
        {
            dtMaterials.Rows.Clear();
            foreach (Material m in materials.MaterialList.Values)
            {
                DataRow tempRow = dtMaterials.NewRow();
                tempRow[Materialspalte.GuiD.ToString()] = m._GuiD;
                tempRow[Materialspalte.Sparte.ToString()] = m._Sparte;
                tempRow[Materialspalte.SparteBezeichnung.ToString()] = m._Sparte.ToString();
                tempRow[Materialspalte.Kürzel.ToString()] = m._Kuerzel;
                tempRow[Materialspalte.Bezeichnung.ToString()] = m._Bezeichnung;
                dtMaterials.Rows.Add(tempRow);
            }
            _dvMaterials = new DataView(dtMaterials);
        }

        /// <summary>
        /// A fresh row keeps DBNull in Sparte until it is edited, and saveMaterial then fails on
        /// the Sparte cast.
        /// </summary>
        public void newMaterial()
        {
            DataRow dr = dvMaterials.Table.NewRow();
            dr[Materialspalte.GuiD.ToString()] = Guid.NewGuid();
            dvMaterials.Table.Rows.Add(dr);
        }

        /// <summary>
        /// The Sparte cell is unboxed to SupplyPipes.Sparte, so a DBNull or a differently typed
        /// value throws and gives false. In edit mode, Kuerzel and Bezeichnung are assigned before
        /// that cast, so they may already be changed.
        /// </summary>
        public bool saveMaterial(DataRow dr, bool editMode)
        {
            try
            {

                if (editMode)    // bereits vorhandenen Datensatz bearbeiten
                {
                    if (materials.MaterialList.ContainsKey(dr[Materialspalte.GuiD.ToString()].ToString()))
                    {
                        materials.MaterialList[dr[Materialspalte.GuiD.ToString()].ToString()]._Kuerzel = dr[Materialspalte.Kürzel.ToString()].ToString();
                        materials.MaterialList[dr[Materialspalte.GuiD.ToString()].ToString()]._Bezeichnung = dr[Materialspalte.Bezeichnung.ToString()].ToString();
                        materials.MaterialList[dr[Materialspalte.GuiD.ToString()].ToString()]._Sparte = (SupplyPipes.Sparte)dr[Materialspalte.Sparte.ToString()];
                    }
                }      // neuen Datensatz hinzufügen
                else
                {
                    Material m_temp = new Material(
                        dr[Materialspalte.GuiD.ToString()].ToString(), dr[Materialspalte.Kürzel.ToString()].ToString(), dr[Materialspalte.Bezeichnung.ToString()].ToString(), (SupplyPipes.Sparte)dr[Materialspalte.Sparte.ToString()]);
                    materials.MaterialList.Add(m_temp._GuiD, m_temp);
                }
                WriteXMLMaterial();
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Removes the material if present, and the file is always rewritten. IsMaterialDeletable
        /// is left to the caller.
        /// </summary>
        public void deleteMaterial(string key)
        {
            if (materials.MaterialList.ContainsKey(key))
            {
                materials.MaterialList.Remove(key);
            }
            WriteXMLMaterial();
        }

        /// <summary>
        /// Writes all three catalogs to the project config paths. Each write throws if its path is
        /// still blank.
        /// </summary>
        public void WriteXML()
        {
            WriteXMLMaterial();
            WriteXMLSupplyPipeType();
            WriteXMLInstallationPartType();
        }

        internal void WriteXMLMaterial()
        {
            WriteXMLMaterial(ConfigPathMaterials);
        }
        internal void WriteXMLMaterial(string fileName)
        {
            if (string.IsNullOrWhiteSpace(fileName))
                /*werfe Fehlermeldung*/
                throw new ArgumentException();
            XMLSerializationTool.Serialize(materials.MaterialList.Values.ToList(), fileName);
        }


        //Leitungsmaterial Datei im Basisordner speichern - Projektunabhaengig
        internal void SaveBasicMaterial()
        {
            // Writes the materials to the shared configuration folder under the plain catalog file
            // name.
            string oldBasicFolder = WelvaNix.Pfade._Instance._Konfigurationspfad;
            string folder = "easyVL";
            string fileLeitungsmaterial = "leitungsmaterial.xml";
            string path = Path.Combine(oldBasicFolder, folder, fileLeitungsmaterial);
            WriteXMLMaterial(path);
        }

        /// <summary>
        /// Merges base materials by GUID without overwriting loaded ones, then refills the Table
        /// behind _dvMaterials.
        /// </summary>
        internal void LoadBasicMaterial()
        {
            string oldBasicFolder = WelvaNix.Pfade._Instance._Konfigurationspfad;
            string basicPathMaterial = Path.Combine(oldBasicFolder, "easyVL", "leitungsmaterial.xml");
            if (!File.Exists(basicPathMaterial))
                return;
            try
            {
                XMLSerializationTool.Deserialize<List<Material>>(basicPathMaterial)
                    .Where(m => !materials.MaterialList.ContainsKey(m._GuiD))
                    .ForEach(m => materials.MaterialList.Add(m._GuiD, m));
            }
            catch (InvalidOperationException)
            {
                DialogResult result = garvotorMessageBox.ShowMessage("Die Leitungsarten konnten nicht richtig gelesen werden", "Fehler", null);
            }
            LoadMaterialRows(_dvMaterials.Table);
        }
        /// <summary>
        /// Parses colorAsARGB the same way ReadXMLSupplyPipeType does. Dictionary.Add throws when
        /// the GUID is already present, so callers filter out known GUIDs first.
        /// </summary>
        private void AddSupplyPipeTypeWithColor(SupplyPipeType sP)
        {
            int colorCode;
            if (int.TryParse(sP.colorAsARGB, out colorCode))
                sP.MyColor = Color.FromArgb(colorCode);

            spt.SupplyPipeTypeList.Add(sP._GuiD, sP);
        }
    }
}
