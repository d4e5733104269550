/*
 * Provides a base class for modules: each instance builds its own graphic data module when
 * constructed and registers it with the shared graphic connection of
 * projectManagermentInterface._Instance. Projects joined through ConnectWithProject get a
 * back-reference to the module, and their graphic interface is registered with that same
 * connection. Most members are virtual hooks with neutral defaults (false, true, null, empty
 * sequences or no action) that subclasses override for export, import, clash detection, property
 * grids and allocation data. The non-virtual helpers send refresh, point number and current-module
 * queries to the singleton's current master project, so they depend on that project being set. The
 * PDF, IFC, OBJ and round-trip writers forward to WriteToCPIXML. The nested ModuleOptions passes
 * option calls on to the selected objects of its property groups.
 */
using System;
using HelixToolkit.Wpf.SharpDX;
using torvaRel;
using prirozo;
using solsaBex;
using lorlaZa;
using static selbeLor.objectIdentityFramework;
using bridaVo;
using fennoNor.Extensions.Generic;
using CalleVia;
using BralaVel;
using System.Collections.Generic;
using sytaTec;
using zendeRa;
using selneVo;
using zalroRia;
using System.Linq;
using GeometrieManager;
namespace caltaBex
{
    /// <summary>
    /// Implements the DWG/DXF import, module-base, graphic-source and allocation interfaces; the
    /// virtual members below are the points where subclasses plug in their behaviour.
    /// </summary>
    public class ModuleBase : ObjectWithLongID_BaseClass, garvotor_interface_dwgdxf_tomodule,
                            solsaBex.garvotor_interface_moduleBase,
                            IGraphicDataSourceConnectedObject, IAllocationDataProvider
    {
        #region private members
        /// <summary>
        /// Graphic data module owned by this instance; it is created and registered in the
        /// constructor, and both graphicConnection and GC return it.
        /// </summary>
        graphicDataSourceModule graphicConnectionModule;
        /// <summary>
        /// Starts true and is a plain public field; it is separate from IsModuleVisible, which
        /// returns true in this class regardless.
        /// </summary>
        public bool IsVisibleByNode = true;
        /// <summary>
        /// All three name strings start empty, so ToString and the title chain return an empty
        /// string until a subclass fills them in.
        /// </summary>
        ModuleInfo moduleInformation = new ModuleInfo();
        /// <summary>
        /// Projects added by ConnectWithProject, kept in call order; no duplicate check is made.
        /// </summary>
        List<ProjectBase> ConnectedProjectList = new List<ProjectBase>();
        /// <summary>
        /// Both flags start false and are only stored and returned by their properties, with no
        /// side effects.
        /// </summary>
        bool isSelectableForFunctionPerforming = false;
        bool isSelectedForFunctionPerforming = false;
        #endregion private members
        #region  construction
        public ModuleBase()
        {
            // MainDataSource and OwnerModule are set before the module is handed to AddDataModule,
            // so the registered module is already linked to the shared source and to this owner.
            graphicConnectionModule = new graphicDataSourceModule();
            graphicConnectionModule.MainDataSource = projectManagermentInterface._Instance.GraphicConnection;
            graphicConnectionModule.OwnerModule = this;
            projectManagermentInterface._Instance.GraphicConnection.AddDataModule(this.graphicConnectionModule);
        }
        #endregion construction
        #region public members
        /// <summary>
        /// These are get-only and have no initializer, so each returns the default value of its
        /// type; only RearrangePriority is virtual and can be changed by a subclass.
        /// </summary>
        public virtual DrawOrderPriorities RearrangePriority { get; }
        public lorlaZa.DrawOrderNodeDisplayTypes NodeDisplayType { get; }
        public DrawOrderGroupTypes DrawOrderGroupKey { get; }

        /// <summary>
        /// The base answer is false; a subclass decides otherwise by overriding.
        /// </summary>
        public virtual bool IF_IsBaseModule()
        {
            return false;
        }

        public bool IsSelectableForFunctionPerforming
        {
            get
            {
                return this.isSelectableForFunctionPerforming;
            }
            set
            {
                this.isSelectableForFunctionPerforming = value;
            }
        }
        public bool IsSelectedForFunctionPerforming
        {
            get
            {
                return this.isSelectedForFunctionPerforming;
            }
            set
            {
                this.isSelectedForFunctionPerforming = value;
            }
        }

        #region Responsibility
        /// <summary>
        /// Überprüft, ob das Modul überhaupt Daten hat, für die der Benutzer
        /// Verantwortung übernehmen soll.
        /// </summary>
        /// <returns>
        /// <c>true</c>, wenn das Modul Daten enthält, zu dessen Schreibschutz der Anwender Daten setzen/entfernen kann.
        /// <c>false</c>, sonst.
        /// </returns>
        public virtual bool HasData()
        {
            // Default says there is no data, so modules that do not override this offer nothing to
            // take responsibility for.
            return false;
        }

        /// <summary>
        /// Gibt alle möglichen Verantwortlichkeiten für ein Modul zurück.
        /// </summary>
        /// <returns>Alle möglichen <see cref="ModuleResponsibility"/> oder <c>null</c>.</returns>
        public virtual ModuleResponsibility[] ModuleResponsibilities => Array.Empty<ModuleResponsibility>();

        /// <summary>
        /// Gibt alle möglichen Verantwortlichkeiten für ein Modul zurück,
        /// die einem <see cref="ResponsibilityType"/> entsprechen.
        /// </summary>
        /// <param name="type">
        /// Ein logisches ODER von Typen, <see cref="ResponsibilityType"/>.
        /// </param>
        /// <returns>Alle möglichen <see cref="ModuleResponsibility"/>.</returns>
        public IEnumerable<ModuleResponsibility> MatchResonsibilities(ResponsibilityType type)
        {
            // Keeps each responsibility whose Type shares at least one flag with type. For
            // example, with type A|B a responsibility of type B is returned and one of type C is
            // not. With the default empty array the result is empty; an override must return a
            // non-null array, because Where throws on a null source.
            return ModuleResponsibilities.Where(r => r.MatchAny(type));
        }

        #endregion Responsibility

        /// <summary>
        /// Always true here, whatever IsVisibleByNode holds.
        /// </summary>
        public virtual bool IsModuleVisible() { return true; }
        #region  test functions

        public void IF_CallDummyFunction() { }
        #endregion test functions
        #endregion public members
        #region print Module Name
        public override string ToString()
        {
            // Returns ModuleDisplayName; IF_GetFullName and therefore GetTitle end here too unless
            // a subclass overrides one of them.
            return this.moduleInformation.ModuleDisplayName;

        }

        #endregion print Module Name

        #region information
        public ModuleInfo ModuleInformation
        {
            get { return this.moduleInformation; }
        }
        public graphicDataSourceModule graphicConnection
        {
            get { return this.graphicConnectionModule; }
        }
        /// <summary>
        /// Same object as graphicConnection, under a shorter name.
        /// </summary>
        public graphicDataSourceModule GC
        {
            get { return this.graphicConnectionModule; }
        }
        public graphicInteractiveContext CreateInteractiveContext()
        {
            // Uses this module's own graphic data module, not the shared connection.
            return graphicConnection.CreateInteractiveContext();
        }
        public void ConnectWithProject(ProjectBase project)
        {
            // Sets the project's back-reference first, then records the project and registers its
            // graphicInterface with the shared graphic connection. Connecting the same project
            // twice adds it to the list twice and repeats the registration call.
            project.ConnectedModule = this;
            this.ConnectedProjectList.Add(project);
            projectManagermentInterface._Instance.GraphicConnection.AddDataModule(project.graphicInterface);
        }
        #endregion information
        #region common functions (override possible

        /// <summary>
        /// Empty default. The PDF, IFC, OBJ and round-trip writers below forward here, so
        /// overriding this one method covers those formats too unless they are overridden
        /// themselves.
        /// </summary>
        public virtual void WriteToCPIXML(CpixmlExportTool tool, bool ignoreVisibility, ICPIXMLExportOptions options, ModuleResponsibility responsibility = null, CpixmlExportTool.Part usePart = null)
        { }
        public virtual void ExportObmenoXChange(RootContainer root)
        { }
        public virtual void WriteTo3DPDF(CpixmlExportTool tool, bool ignoreVisibility, IPDF3DExportOptions options, ModuleResponsibility responsibility = null)
        {
            // usePart is not passed on, so the forwarded call always gets its default of null; the
            // options object is accepted here as ICPIXMLExportOptions.
            WriteToCPIXML(tool, ignoreVisibility, options, responsibility);
        }
        public virtual void WriteToIFC(CpixmlExportTool tool, bool ignoreVisibility, IIFCExportOptions options, ModuleResponsibility responsibility = null)
        {
            WriteToCPIXML(tool, ignoreVisibility, options, responsibility);
        }
        public virtual void WriteToOBJ(CpixmlExportTool tool, bool ignoreVisibility, IOBJExportOptions options, ModuleResponsibility responsibility = null)
        {
            WriteToCPIXML(tool, ignoreVisibility, options, responsibility);
        }
        public virtual void WriteToRoundTrip(CpixmlExportTool tool, bool ignoreVisibility, IInternalExportOptions options, ModuleResponsibility responsibility = null)
        {
            WriteToCPIXML(tool, ignoreVisibility, options, responsibility);
        }

        public virtual IEnumerable<VolumeObject3DStorageItem> ExtractVolumeObjects(VolumeObjectDirectoryStorage directoryStorage, ICPIXMLExportOptions options)
        {
            // Returns an empty sequence; nothing runs until the sequence is enumerated, and then
            // it yields no items.
            yield break;
        }      

        /// <summary>
        /// These defaults return false and do nothing; subclasses supply the actual deletion,
        /// export check and CAD handling.
        /// </summary>
        public virtual bool DeleteObjectByID(Guid objectID) { return false; } //delete object by ID for functions
        public virtual bool PerformHasDataForExportDA11() { return false; }
        public virtual bool PerformDeleteLinkByPeriodID(Guid periodID) { return false; }  //Funktion zum Löschen von Daten, Flächen bzw Objekten die mit einer PeriodenID verknüpft sind.
        public virtual bool PerformConnectionCAD(params object[] values) { return false; } //for CAD functions
        public virtual void PerformAddVolumePlaneCut(TriangulationToolCutAtPlane3D cutdef) { }
        #region property grid
        public virtual bool PerformPropertyDefinition(PropertyDataManager pm) { return false; } //functional base class for property grid
        public virtual void RefreshCurrentPropertygrid() { } //aktualisiert den Propertygrid falls vorhanden
        #endregion property grid
        #region clashdetection
        public virtual bool PerformClashDetection2D(GeoToolClashDetection tool, double saftyDist)
        {
            // Default returns true without looking at any geometry; saftyDist is ignored.
            return true;
        }/// <summary>
         ///  <see cref="garvotor_DataExchange.KA_API.Funktionen.ZeitraeumeVergeben_02_OZ_Liste" />
         /// </summary>
         /// <param name="usedOZ">Die Liste der in diesem Modul verwendeten Ordnungszahlen</param>
        public virtual void getUsedOZ(ref List<string> usedOZ)
        {
        }
        public virtual bool TestDA11_Export(out string mssg)
        {
            // Default reports success with an empty message; the DA11 prepare and perform steps
            // below also default to true.
            mssg = "";
            return true;
        }
        public virtual bool PrepareDA11_Export() { return true; }
        public virtual bool PerformDA11_Export() { return true; }
        /// <summary>
        /// Liefert beim1. Aufruf der Funktion <b>ZeitraeumeVergeben_01_Gruppe</b> den ersten Berechnungszeitraum zurück (12.00 Uhr Mittags). Bei weiteren
        /// Aufrufen der Funktion wird das Datum während der 
        /// Iteration weitergeschoben.
        /// <br/> Durch die Funktion <see cref="finshExport()">finshExport()</see> wird wieder der erste Ziutruam gesetzt.
        /// </summary>
        /// <param name="start"> Datum als DateTime-Objekt des Startzeitpunkt des Berechnungzeitraums</param>
        /// <param name="end"> Datum als DateTime-Objekt des Endzeitpunktes des Berechnungzeitraums</param>
        public virtual void SetPeriodDates(ref DateTime start, ref DateTime end)
        {
            // Default leaves start and end as the caller passed them, even though both are ref
            // parameters.
            return;
        }
        /// <summary>
        /// Default reports success without doing anything.
        /// </summary>
        public virtual bool finshExport() { return true; }////wird nach dem Export und vor dem speichern aufgerufen
        public virtual bool RefreshMaterialLinks() { return false; }
        public virtual bool RefreshLayerDefinitionLinks() { return false; }
        public virtual void PerformDA11_Export_SecondVersion() { return; }
        #endregion
        #region survey import and allocation data
        /// <summary>
        /// Readiness defaults to false, and the two import methods below do nothing unless
        /// overridden.
        /// </summary>
        public virtual bool IsSurveyImportReady() { return false; }
        public virtual void SurveyImport(ISurveyContainer importData) { return; }
        public virtual void ConsiderSurveyImport(ISurveyContainer importData) { return; }
        #endregion
        #region specific for FNLIB
        public virtual void PerformKT_DrawByID(Guid id) { }  //KantenlisteDraw
        public virtual void PerformAZ_DeleteByID(int id) { } //arbeitszone (Modul Gleismassnahme) delete if ID == ID
        public virtual void PerformAZ_DeleteAll() { }        //arbeitszone (Modul Gleismassnahme) delete all
        public virtual void PerformAZ_DrawByID(int id) { }   //arbeitszone (Modul Gleismassnahme) drawing
        public virtual void PerformAZ_ClearDrawing() { }     //arbeitszone (Modul Gleismassnahme) clear drawing
        #endregion specific for FNLIB

        #endregion common functions
        #region obsolete

        public virtual void PerformSetCurrentSelectedObject(Object selobj) { }
        #endregion obsolete
        #region  GraphicInteractiveControllInterface

        public virtual void PerformBaseModulePropertyGrid(graphicInteractivePropertyModuleCallbackData cb) { }

        #endregion IislGraphicInteractiveControllInterface
        #region import dwg/dxf
        public virtual void CheckImportDwgDxfToModule(garvotor_interface_dwgdxf_databaseServices importdata)
        {
        }
        public virtual void ImportDwgDxfToModule(garvotor_interface_dwgdxf_databaseServices importdata)
        {
        }
        #endregion import dwg/dxf
        #region functions
        public void CancelCurrentFunction()
        {
            // Cancels through this module's own graphic data module.
            graphicConnectionModule.CancelCurrentFunction();
        }
        public bool IsCurrentModule()
        {
            bool isCurrent = false;
            // Compares the singleton's current module with this instance; IF_IsCurrentModule below
            // gives the same answer.
            if (projectManagermentInterface._Instance.CurrentModule == ((ModuleBase)this))
            {
                isCurrent = true;
            }

            return isCurrent;
        }
        #endregion functions
        public virtual ProjectBase CreateNewProject() { return null; }                           //create base project for this module
        public virtual void PerformRegistration() { }   //directly after creation
        public virtual void PerformSaveProject() { }
        public virtual void RefreshModelThroughPointChanges(Dictionary<Guid, CommonDataNamedPoint> changedPoints) { }
        public virtual void PerformRefreshAfterLoading() { } //after loading
        public virtual void RefreshLVLinks() { } //Leistungsverzeichnispositionen aktualisieren (falls der LV sich geändert hat) 
        public virtual bool PerformRefreshPointLinks(CommonDataPointGroupBase group) { return false; } //specific for Layer or PointGroup
        public virtual ModuleOptions GetModuleOptions() { return null; }
        public virtual bool GetHeighestPointnumber(object filterObject, out int heighestNumber)
        {
            // Any filter that is not a point group, null included, falls through to the ungrouped
            // query, so the highest number is taken over the whole point source; a group narrows
            // the query to that group. Both branches return true, with the result in
            // heighestNumber.
            if (filterObject is CommonDataPointGroupBase)
            {
                CommonDataPointGroupBase group = (CommonDataPointGroupBase)filterObject;
                heighestNumber = projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.GetHeighestPointnumber(group);
            }
            else
            {
                heighestNumber = projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.GetHeighestPointnumber();
            }
            return true;
        }
        public virtual bool IsPointnumberUsed(string number) {
            // Checks the number against the current master project's point source, not against
            // data held by this module.
            return projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.IsPointnumberUsed(number);
        }

        #region export
        public virtual bool PerformDxfExport(garvotor_interface_dwgdxf_toolExport exporttool) { return false; }  //export functionality
        public virtual bool PerformExportDA11() { return false; }
        #endregion export
        #region visibility functions
        public virtual void PerformEventVisibilityChange(CommonDataObjectNode node) { }
        #endregion visibility functions
        #region common functions
        public virtual void PerformSetAsCurrentModule() { }
        public virtual void PerformRefreshLocalGraphic() { }
        #endregion common functions
        #region refresh functions
        public void RefreshCompleteGraphic()
        {
            // Refreshes the graphics of the whole master project, not just this module.
            projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteGrafic();
        }
        public void RefreshCompleteNodes()
        {
            projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteNodes();
        }
        public void RefreshModuleGraphic()
        {
            // Same call as RefreshCompleteGraphic, so a module-level refresh still refreshes the
            // whole master project.
            projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteGrafic();
        }
        public void RefreshModuleNodes()
        {
            // Same call as RefreshCompleteNodes, so every node of the master project is refreshed.
            projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteNodes();
        }
        public void AddNewNodeToBaseTree(CommonDataObjectNode parentNode, CommonDataObjectNode newNode)
        {
            // Goes through the UI singleton, unlike the refresh helpers, which use the interface
            // singleton's master project.
            projectManagermentUI._Instance.AddNewNodeToBaseTree(parentNode, newNode);
        }
        public void RefreshBufferedNodes()
        {
            projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();
        }
        #endregion refresh functions

        public MasterProject GetMasterProject()
        {
            // Returns whatever master project the singleton currently holds, not a project stored
            // on this module.
            return projectManagermentInterface._Instance.CurrentMasterProject;
        }

        #region import functions specific
        public virtual void CallForPointImport(CommonDataNamedPointGroupInternal group) { }
        public virtual bool CallForLayerImport(CAD_ObjectLayer layer) { return false; }
        #endregion import functions specific
        #region implementation 
        public virtual void IF_RegisterModule() { }
        public virtual string GetTitle()
        { 
            // The chain GetTitle, then IF_GetFullName, then ToString ends in ModuleDisplayName
            // unless a level is overridden.
            return this.IF_GetFullName();
        }

        /// <summary>
        /// Default caption is empty, and there is no layer root node (null).
        /// </summary>
        public virtual string GetCaption() { return string.Empty; }
        public virtual isl_interface_commonData_ObjectNode GetLayerRootNode() { return null; }

        public virtual string IF_GetFullName()
        {
            return this.ToString();
        }

        public bool IF_IsCurrentModule()
        {
            if (projectManagermentInterface._Instance.CurrentModule == ((ModuleBase)this))
            {
                return true;
            }

            return false;
        }

        public string IF_GetCraftName()
        {
            throw new NotImplementedException();
        }

        public bool IF_RefreshMaterialLinks()
        {
            // Interface entry point that forwards to the virtual RefreshMaterialLinks, which
            // defaults to false.
            return RefreshMaterialLinks();
        }

        /// <summary>
        /// Wird aufgerufen, wenn sich der zugewiesene Masterabwicklung in den Projekteigenschaften ändert.
        /// </summary>
        /// <param name="macro">Altes oder neues Profil.</param>
        public virtual void NotifyMacroChanged(garvotorProfileMacro macro) { }

        /// <summary>
        /// Wird aufgerufen, wenn sich das Leistungsverzeichnis änderts ändert.
        /// </summary>
        /// <param name="oldToNew">Dictionary: Key: Alte Position, Value: Neue Position</param>
        public virtual void NotifyLvChanged(IReadOnlyDictionary<string, PositionStufe> oldToNew) { }

        /// <summary>
        /// Gibt alle Abwicklungs-IDs der noch verwendeten Masterabwicklungen zurück.
        /// </summary>
        public virtual IEnumerable<Guid> GetAllInUseMacros()
        {
            // Default reports no macros in use.
            return Enumerable.Empty<Guid>();
        }

        /// <summary>
        /// Prüft, ob das Modul Freigaben enthält, temporäre Freigabe gilt nicht. Die Idee ist einen Bereich zu sperren, solange sich derauf ändert.
        /// </summary>
        public virtual bool HasAllocationData()
        {
            // Default reports no allocation data.
            return false;
        }

        public virtual IEnumerable<AllocationType> AllocationTypeBacking()
        {
            throw new NotImplementedException();
        }

        public virtual string AllocationDescription()
        {
            // Default description is empty.
            return string.Empty;
        }

        public virtual IAllocationDataGuid GetAllocationDataByGuid(Guid guid, AllocationType type)
        {
            throw new NotImplementedException();
        }

        public virtual IList<IAllocationData> GetAllocationData(AllocationType type)
        {
            throw new NotImplementedException();
        }

        public virtual IEnumerable<ICuttable> GetCuttables(bool ignoreVisibility, bool onlyLeafs)
        {
            // Returns an empty sequence whatever the two flags are.
            yield break;
        }
        #endregion implementation 
        /// <summary>
        /// Plain holder with public fields. ModuleInformation returns this same instance, so
        /// callers change the name strings in place.
        /// </summary>
        public class ModuleInfo
        {
            public string ModuleName = string.Empty;
            public string ModuleDisplayName = string.Empty;
            public string CraftName = string.Empty;
        }
        /// <summary>
        /// OptionsPropData must be assigned before either method is called, because both start by
        /// reading its group list.
        /// </summary>
        public class ModuleOptions
        {
            public graphicInteractivePropertyData OptionsPropData;

            public void RefreshModuleData()
            {
                List<graphicInteractivePropertyGroup> groups = OptionsPropData.GetPropertyGroupList();
                // Only selected objects that implement IModuleOptions are called; other
                // selections, and null ones, are dropped by OfType.
                groups.Select(g => g.SelectedObject).OfType<IModuleOptions>().ForEach(o => o.RefreshModuleData());
            }

            public void SaveAsDefault()
            {
                List<graphicInteractivePropertyGroup> groups = OptionsPropData.GetPropertyGroupList();
                // Works the same way as RefreshModuleData, but calls SaveAsDefault on each option
                // object.
                groups.Select(g => g.SelectedObject).OfType<IModuleOptions>().ForEach(o => o.SaveAsDefault());
            }

        }
    }
}
