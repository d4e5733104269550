/*
 * Coordinates one set of registered modules and master projects for the whole program, reached
 * through the static _Instance that EstablishConnection creates. Most calls fan out over
 * moduleList, where a base module is kept at index 0 and the others follow in registration order.
 * The shared state is that list, currentModule, currentMasterProject and masterProjectList, along
 * with the global GARVOTOR_errorList and exportD11 singletons. Every export follows the same path:
 * a Get…Data method clears errors and lets each module write into one CpixmlExportTool, then the
 * matching Create… method checks for data, asks handleGARVOTORErrors, post-processes and writes
 * the file. Saving and loading run fixed sequences over the projects first and then the modules.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using zalroRia;
using solsaBex;
using solvino;
using lorlaZa;
using WelvaNix;
using selneVo;
using System.Windows.Forms;
using fenreNo;
using zendaZa;
using torvaRel;
using prirozo;
using callator;
using talbeNia;
using static talbeNia.filterFramework;
using mitaZo;
using sytaTec;
using zendeRa;
using caldero;
using fennoNor;
using talneRa;
using GeometrieManager;
using elleRix;
using ixderen;
using zendaZa.zalroliaPublish;

namespace caltaBex
{

    public partial class projectManagermentInterface : isl_interface_projectManagement
    {

        #region Interface Definitions

        /// <summary>
        /// Static and starting true, so every instance shares it;
        /// IF_GetMainApplicationStartupPhaseActive reads it through the interface, and nothing in
        /// this class clears it.
        /// </summary>
        public static bool MainApplicationStartupPhaseActive = true;

        /// <summary>
        /// Static flag that starts true and is shared by all instances.
        /// </summary>
        public static bool RefreshNodesCompleteDepth = true;

        /// <summary>
        /// Forwards to the current master project, so CreateNewMasterproject (or the
        /// CurrentMasterProject setter) must have run first; with no master project the getter
        /// throws NullReferenceException.
        /// </summary>
        public LocalSiteData LocalSiteData
        {
            get
            {
                return this.currentMasterProject.LocalSiteData;
            }
        }

        /// <summary>
        /// Explicit interface implementation that returns the same LocalSiteData object, typed as
        /// the interface's ILocalSiteData.
        /// </summary>
        solvino.solsaBex.ILocalSiteData isl_interface_projectManagement.LocalSite => this.LocalSiteData;

        /// <summary>
        /// CallLoadCompleteProjects sets this to true when it starts and back to false once
        /// modules, link conversion and survey-log import are done.
        /// </summary>
        public bool IsCurrentlyLoading
        {
            get;
            set;
        }

        /// <summary>
        /// Returns false when no module is current; otherwise the current module's own result is
        /// passed through unchanged.
        /// </summary>
        public bool CallPerformConnectionCAD(params object[] values)
        {
            if (currentModule != null) return currentModule.PerformConnectionCAD(values);
            else return false;
        }

        /// <summary>
        /// Installs the nested GARVOTOR_AbrechnungszeitraumeLocal as the static implementation, so
        /// that billing-period deletes and temporary drawings requested through that interface
        /// reach every registered module.
        /// </summary>
        public void PerformAdditionalInitialization()
        {
            GARVOTOR_Abrechnungszeitraume.IF._Instance = new GARVOTOR_AbrechnungszeitraumeLocal();
        }

        /// <summary>
        /// Empty virtual hook; a derived class can override it to run a coordinate check.
        /// </summary>
        public virtual void IF_StartCoordCheck()
        {
        }


        /// <summary>
        /// The selection methods below add no logic here and hand the call straight to the
        /// projectManagermentUI singleton.
        /// </summary>
        public void ObjectSelectionEnable(bool isactive)
        {
            projectManagermentUI._Instance.ObjectSelectionEnable(isactive);
        }
        public void ObjectSelectionDisable()
        {
            projectManagermentUI._Instance.ObjectSelectionDisable();
        }
        public void ObjectSelectionSetState(bool isactive)
        {
            projectManagermentUI._Instance.ObjectSelectionSetState(isactive);
        }

        public void ShowPrintingDialog(graphicDataSource.PrintingTaskBase task)
        {
            projectManagermentUI._Instance.ShowPrintingDialog(task);
        }

        /// <summary>
        /// Notification handler that does nothing in this class.
        /// </summary>
        public void ObjectSelectionStateChanged(bool isactive)
        {
            
        }

        /// <summary>
        /// Modal error box with only an OK button; its result is stored but not used.
        /// </summary>
        public void ShowWarningCpi_NoData(IWin32Window owner)
        {
            var res = garvotorMessageBox.ShowMessage(BaseModuleText.NoData, BaseModuleText.Message, new[] { DialogResult.OK }, IconTypes.Error, owner);
        }

        /// <summary>
        /// Gathers the data first, and an empty result shows the no-data warning and returns
        /// without a file. With data present, the export goes on only if handleGARVOTORErrors
        /// allows it. The options object is then cast to ICpixmlExportPostProcessor, so it must
        /// implement that interface as well or the cast throws InvalidCastException, and finally
        /// PdfFile writes the document.
        /// </summary>
        public void Create3DPDF(IEnumerable<(ModuleBase module, bool irrelevant, ModuleResponsibility moduleResponsibility)> moduleOptions, IPDF3DExportOptions options, IWin32Window uiOwner)
        {
            var expPdf = GetPDFData(moduleOptions, options);

            if (!expPdf.HasData())
            {
                ShowWarningCpi_NoData(uiOwner);
                return;
            }

            if (handleGARVOTORErrors())
            {
                ((ICpixmlExportPostProcessor)options).PostProcess(expPdf);
                zendaZa.zalroliaPublish.PdfFile._Instance.CreatePDF(expPdf, uiOwner);
            }
        }

        /// <summary>
        /// Every module in moduleOptions writes, in enumeration order, into one shared
        /// CpixmlExportTool built with the current OZ mask. Each tuple carries the module, its
        /// irrelevant flag and its responsibility, which are passed straight on to WriteTo3DPDF. A
        /// progress bar on the graphic connection's current module runs while the modules write.
        /// </summary>
        CpixmlExportTool GetPDFData(IEnumerable<(ModuleBase module, bool irrelevant, ModuleResponsibility moduleResponsibility)> moduleOptions, IPDF3DExportOptions options)
        {
            this.graphicConnection.CurrentModule.StartProgressBar("Erstelle Exportdaten", null, null);

            var expPdf = new CpixmlExportTool(sytaTec.Leistungsverzeichnis.Instance.OZMask);

            // Clearing errors and the DA11 cancel flag before the modules write means that only
            // errors from this export reach handleGARVOTORErrors.
            resetErrors();

            // This static collection is emptied before the modules write, so the line groups it
            // holds afterwards come only from this export.
            zendaZa.zalroliaPublish.PdfModuleNodes.LineGroups.Clear();

            foreach (var module in moduleOptions)
            {
                module.module.WriteTo3DPDF(expPdf, module.irrelevant, options, module.moduleResponsibility);
            }

            this.graphicConnection.CurrentModule.StopProgressBar();

            return expPdf;
        }

        /// <summary>
        /// resultDwgPath is set to null first and stays null if the PDF is missing. In that case
        /// err holds a message and no conversion is tried.
        /// </summary>
        public bool TryConvertPdfToDwg(string path, out string resultDwgPath, out string err)
        {
            resultDwgPath = null;

            if (!System.IO.File.Exists(path))
            {
                err = "Keine PDF gefunden am '" + path + "'!";
                return false;
            }

            // The output sits next to the input and keeps its full name, extension included. For
            // example "plan.pdf" becomes "plan.pdf_Ergebnis_{new guid}.dwg", and the fresh guid
            // keeps repeated conversions from overwriting each other.
            resultDwgPath = string.Format("{0}_Ergebnis_{1}.dwg", path, Guid.NewGuid());
            // The converter's result and err are returned unchanged, with the DWG save type and
            // version passed as shown.
            return PdfToDwgConverter.Default.TryConvertPdfToDwg(path, resultDwgPath, out err, Teigha.TD.SaveType.kDwg, Teigha.Core.DwgVersion.vAC15);
        }
   

        /// <summary>
        /// Unlike the OBJ and internal exports, an empty result here returns false with a message
        /// and shows no dialog. It also returns false when the error dialog stops the export.
        /// Otherwise the post-processed data goes to IfcProxyExport, whose return value and message
        /// are passed back.
        /// </summary>
        public bool CreateExportIFC(IEnumerable<(ModuleBase, bool, ModuleResponsibility)> moduleOptions, IIFCExportOptions options, string projectName, string filePath, IWin32Window uiOwner, out string errorMssg)
        {
            var res = GetIFCData(moduleOptions, options);

            if (!res.HasData())
            {
                errorMssg = "Keine Daten f#MINUSerzeugen";
                return false;
            }

            if (handleGARVOTORErrors())
            {
                ((ICpixmlExportPostProcessor)options).PostProcess(res);

                return zendaZa.IfcProxyExport.WriteExportFile(res, projectName, filePath, out errorMssg, (IIFCExportOptions)options);
            }
            else
            {
                errorMssg = "Fehler während des exports";
                return false;
            }
        }

        /// <summary>
        /// Uses the application wait cursor instead of a progress bar. DoEvents runs before the
        /// loop and before each module, so the UI can repaint between module writes.
        /// </summary>
        CpixmlExportTool GetIFCData(IEnumerable<(ModuleBase module, bool irrelevant, ModuleResponsibility moduleResponsibility)> moduleOptions, IIFCExportOptions options)
        {
            System.Windows.Forms.Application.UseWaitCursor = true;
            System.Windows.Forms.Application.DoEvents();

            var expPdf = new CpixmlExportTool(sytaTec.Leistungsverzeichnis.Instance.OZMask);

            // Errors left over from earlier work are cleared here, so handleGARVOTORErrors only
            // judges what WriteToIFC adds.
            resetErrors();

            foreach (var module in moduleOptions)
            {
                System.Windows.Forms.Application.DoEvents();

                module.module.WriteToIFC(expPdf, module.irrelevant, options, module.moduleResponsibility);
               
            }

            System.Windows.Forms.Application.UseWaitCursor = false;
            return expPdf;
        }

        /// <summary>
        /// An empty result shows the warning dialog and still returns true, with errorMssg filled
        /// in, so a caller testing only the bool sees no failure.
        /// </summary>
        public bool CreateExportOBJ(IEnumerable<(ModuleBase module, bool irrelevant, ModuleResponsibility moduleResponsibility)> moduleOptions, IOBJExportOptions options, string file, IWin32Window uiOwner, out string errorMssg)
        {
            var expOBJ = GetOBJData(moduleOptions, options);

            if (!expOBJ.HasData())
            {
                ShowWarningCpi_NoData(uiOwner);
                errorMssg = "Keine Daten f#MINUSerzeugen";
                return true;
            }

            if (handleGARVOTORErrors())
            {
                ((ICpixmlExportPostProcessor)options).PostProcess(expOBJ);

                // Translation origins are set after post-processing and before the tool is handed
                // to the OBJ writer.
                expOBJ.SetTranslationOrigins();

                // The OBJ writer is a singleton that holds the data between setData and
                // writeExportFile, so these two calls must stay together and in this order. The
                // offset comes from casting the options to ICPIXMLExportOptions.
                TC_OBJ_Export._Instance.setData(expOBJ);

                return TC_OBJ_Export._Instance.writeExportFile(file, ((ICPIXMLExportOptions)options).Offset, out errorMssg);
            }
            else
            {
                errorMssg = "Fehler w#MINUShrend des exports!";
                return false;
            }
        }

        CpixmlExportTool GetOBJData(IEnumerable<(ModuleBase module, bool irrelevant, ModuleResponsibility moduleResponsibility)> moduleOptions, IOBJExportOptions options)
        {
            this.graphicConnection.CurrentModule.StartProgressBar("Erstelle Export Daten #MINUS OBJ", null, null);

            var expPdf = new CpixmlExportTool(sytaTec.Leistungsverzeichnis.Instance.OZMask);

            resetErrors();

            foreach (var module in moduleOptions)
            {
                module.module.WriteToOBJ(expPdf, module.irrelevant, options, module.moduleResponsibility);
            }

            this.graphicConnection.CurrentModule.StopProgressBar();

            return expPdf;
        }

        /// <summary>
        /// Works like CreateExportOBJ: an empty result warns and returns true. A successful export
        /// sets errorMssg to an empty string and returns true, and false is returned only when the
        /// error dialog stops the export.
        /// </summary>
        public bool CreateInternalExport(IEnumerable<(ModuleBase module, bool irrelevant, ModuleResponsibility moduleResponsibility)> moduleOptions, IInternalExportOptions options, IWin32Window uiOwner, out string errorMssg)
        {
            var cpix = GetInternalExportData(moduleOptions, options);

            if (!cpix.HasData())
            {
                ShowWarningCpi_NoData(uiOwner);
                errorMssg = "Keine Daten f#MINUSerzeugen";
                return true;
            }

            if (handleGARVOTORErrors())
            {
                ((ICpixmlExportPostProcessor)options).PostProcess(cpix);

                TC_InternalExport.Export(cpix, options);

                errorMssg = string.Empty;
                return true;
            }
            else
            {
                errorMssg = "Fehler beim Cpix RoundTripExport!";
                return false;
            }
        }

        /// <summary>
        /// Same collection pattern as the other exports, but each module is called through
        /// WriteToRoundTrip.
        /// </summary>
        CpixmlExportTool GetInternalExportData(IEnumerable<(ModuleBase module, bool irrelevant, ModuleResponsibility moduleResponsibility)> moduleOptions, IInternalExportOptions options)
        {
            this.graphicConnection.CurrentModule.StartProgressBar("Erstelle Export Daten #MINUS internal", null, null);

            var expPdf = new CpixmlExportTool(sytaTec.Leistungsverzeichnis.Instance.OZMask);

            resetErrors();

            foreach (var module in moduleOptions)
            {
                module.module.WriteToRoundTrip(expPdf, module.irrelevant, options, module.moduleResponsibility);
            }

            graphicConnection.CurrentModule.StopProgressBar();

            return expPdf;
        }

        /// <summary>
        /// An iterator, so no module is called until the result is enumerated. Modules are visited
        /// in moduleList order (base module first), and each one's volume objects are yielded as
        /// they come. The parent argument is not passed on to the modules.
        /// </summary>
        public IEnumerable<VolumeObject3DStorageItem> ExtractVolumeObjects(IVolumeObjectItemGroup parent, VolumeObjectDirectoryStorage directoryStorage, ICPIXMLExportOptions options)
        {
            foreach (var module in this.moduleList)
            {
                foreach (var volumeObject in module.ExtractVolumeObjects(directoryStorage, options))
                    yield return volumeObject;
            }
        }

        /// <summary>
        /// Merges the volume objects the modules extract into a temporary storage with everything
        /// already held in VolumeObjectStorage.Default. Only the first point of each triangulation
        /// is passed to ExtendByPoint, so a triangulation with 300 points adds one point to the
        /// extents. Triangulations with empty point lists are skipped, and with no items the
        /// extents stay as newly constructed.
        /// </summary>
        public GeoExtents3D GetFuzzyVolumeObjectExtents()
        {
            var storage = new VolumeObjectStorage();
            // The temporary storage only supplies the directory groupings for extraction; options
            // are built from the current OZ mask.
            var items = ExtractVolumeObjects(storage.Groupings.DefaultRoot, storage.Groupings, new SimpleCPIXMLExportOptions(sytaTec.Leistungsverzeichnis.Instance.OZMask))
                .Concat(VolumeObjectStorage.Default.FetchItemsOfAllTypes());

            var extents = new GeoExtents3D();

            foreach (var item in items.Select(i => i.Triangulation))
            {
                if (item.PointList.Count > 0)
                {
                    var init = extents.ExtendByPoint(item.PointList[0]);
                }
            }

            return extents;
        }

        /// <summary>
        /// Lazy like ExtractVolumeObjects: each module's cuttables are yielded in moduleList order,
        /// using the given visibility and leaf settings.
        /// </summary>
        public IEnumerable<ICuttable> GetCuttables(bool ignoreVisibility, bool onlyLeafs)
        {
            foreach(var module in this.moduleList)
            {
                foreach (var cuttable in module.GetCuttables(ignoreVisibility, onlyLeafs))
                    yield return cuttable;
            }
        }

        /// <summary>
        /// Each Get…Data method calls this before its modules write. It clears the global error
        /// list and the DA11 cancel flag.
        /// </summary>
        public void resetErrors()
        {
            GARVOTOR_errorList._Instance.clearErrors();
            exportD11._Instance.userHasCanceled = false;
        }

        public bool handleGARVOTORErrors()
        {
            bool retValue = false;
            // If no errors were collected, no dialog opens. Otherwise a modal error form is shown
            // without an owner, and its DialogResult decides the outcome.
            if (GARVOTOR_errorList._Instance.hasErrors)
            {
                var frmError = new talneRa.frmErrorMessg("Export wird nicht durchgef#MINUShrt!", "Andere Laesung", true);
                frmError.ShowDialog();

                if (frmError.DialogResult == DialogResult.Cancel)
                {
                    retValue = true;
                }
            }

            // handleGARVOTORErrors returns true when the error list is empty, or when the error
            // dialog is closed with Cancel; any other dialog result stops the export. So Cancel on
            // that dialog means "export anyway", not "abort".
            return !retValue;
        }

        /// <summary>
        /// Asks every module to refresh its current property grid.
        /// </summary>
        public void RefreshAllModules()
        {
            foreach (var module in ModuleList)
                module.RefreshCurrentPropertygrid();
        }

        /// <summary>
        /// Every module is asked, because the loop never stops early and each module gets the
        /// chance to update its links. If at least one reports a change, the node tree and the
        /// graphics are each refreshed once, not once per module.
        /// </summary>
        public void RefreshLayerDefinitionLinks()
        {
            bool needsRefresh = false;

            foreach (var mod in _Instance.ModuleList)
            {
                if (mod.RefreshLayerDefinitionLinks())
                    needsRefresh = true;
            }

            if (needsRefresh)
            {
                CurrentMasterProject.CallRefreshCompleteNodes();
                CurrentMasterProject.CallRefreshCompleteGrafic();
            }
        }

        public bool IF_GetMainApplicationStartupPhaseActive()
        {
            return MainApplicationStartupPhaseActive;
        }

        #endregion

        /// <summary>
        /// Sets the static ForceCompleteRefresh flag only for the length of the refresh call and
        /// clears it again afterwards.
        /// </summary>
        public static void PerformGraphicRefresh()
        {
            graphicDataSource.ForceCompleteRefresh = true;
            _Instance.CurrentMasterProject.CallRefreshCompleteGrafic();
            graphicDataSource.ForceCompleteRefresh = false;
        }

        /// <summary>
        /// Same refresh as PerformGraphicRefresh, but ForceCompleteRefresh is left unchanged.
        /// </summary>
        public static void PerformGraphicRefreshWithoutCalculation()
        {
            _Instance.CurrentMasterProject.CallRefreshCompleteGrafic();
        }

        /// <summary>
        /// Each module gets the id and decides for itself whether it draws something for it.
        /// </summary>
        public static void PerformKT_DrawByID(Guid id)
        {
            foreach (var module in _Instance.ModuleList)
            {
                module.PerformKT_DrawByID(id);
            }
        }

        public void PerformAddVolumePlaneCut(TriangulationToolCutAtPlane3D cutdef)
        {
            foreach (var module in _Instance.ModuleList)
            {
                module.PerformAddVolumePlaneCut(cutdef);
            }
        }

        /// <summary>
        /// Modules form the outer loop and ids the inner one, so 3 modules and 2 ids make 6 delete
        /// calls. An exception from one call is logged as info in the global error list and the
        /// loop goes on. The bool each module returns is not used.
        /// </summary>
        public void DeleteObjectsByID(List<Guid> listToDel)
        {
            foreach (var module in _Instance.ModuleList)
            {
                foreach (var id in listToDel)
                {
                    try
                    {
                        bool retVal = module.DeleteObjectByID(id);
                    }
                    catch
                    {
                        GARVOTOR_errorList._Instance.addInfo("Löschfehler Modul: " + module.IF_GetFullName() + " Objekt konnte nicht gefunden werden!, startet interne Suche");
                    }
                }
            }
        }

        public bool HasData()
        {
            // True as soon as any module reports data; an empty module list gives false.
            return _Instance.ModuleList.Any(m => m.HasData());
        }

        /// <summary>
        /// Shortcut: isBRZ picks BRZ mode, otherwise FILE mode, and no options callback is passed.
        /// </summary>
        public void StartGlobalExportDA11(bool isBRZ, bool onlyOrte = false)
        {
            var generalMode = isBRZ ? generalExportMode.BRZ : generalExportMode.FILE;
            StartGlobalExportDA11(generalMode, onlyOrte, null);
        }

        /// <summary>
        /// Each pass of the loop replaces cont, so it ends up holding the Properties of the last
        /// fetched item; with no items it stays null and an empty list comes back. The properties
        /// are then grouped by name with their distinct value strings. For example A=1, A=2, A=1,
        /// B=x gives A with [1, 2] and B with [x].
        /// </summary>
        public List<propertyDefinitionDisplay> getVolumePropertys()
        {

            Dictionary<String, propertyDefinitionDisplay> dictProps = new Dictionary<string, propertyDefinitionDisplay>();
            PropertyContainer? cont = null;
            propertyDefinitionDisplay? entry = null;
            String test;
            foreach (var v3d in VolumeObjectStorage.Default.FetchItemsOfAllTypes())
            {
                cont = v3d.VolumeObject3D.Properties;
            }
            
            test = "";
            if (cont != null)
            {
                foreach (var prop in cont.Get().ListOfProperties)
                {
                    if (!dictProps.ContainsKey(prop.Name))
                    {
                        entry = new propertyDefinitionDisplay();
                        entry.Name = prop.Name;
                        entry.ValueList.Add(prop.GetValueString());
                        dictProps.Add(prop.Name, entry);
                    }
                    else
                    {
                        test = prop.GetValueString();
                        if (!dictProps[prop.Name].ValueList.Contains(test))
                        {
                            dictProps[prop.Name].ValueList.Add(test);
                        }
                    }
                }
            }

            return dictProps.Values.ToList();
        }

        /// <summary>
        /// Export of all modules in the given mode: the export is prepared (withOptions is applied
        /// to the export options before they are shown) and then performed.
        /// </summary>
        public void StartGlobalExportDA11(generalExportMode generalMode, bool onlyOrte, Action<xCtrlExportOptions> withOptions)
        {
            // The mode must be stored before preparing, because PreparePartExportDA11 reads
            // exportD11.GeneralMode to choose the BRZ setting.
            exportD11._Instance.GeneralMode = generalMode;
            if (!PreparePartExportDA11(onlyOrte, withOptions))
                return;
            PerformPartExportDA11(onlyOrte);
        }

        /// <summary>
        /// In onlyOrte mode only the location export is initialised and no module is asked.
        /// Otherwise the main export is initialised first, and then each module that has DA11 data
        /// prepares in turn. The first module that fails makes this return false, and the modules
        /// after it are not prepared. The filtered list is copied with ToList before the loop.
        /// </summary>
        public bool PreparePartExportDA11(bool onlyOrte, Action<xCtrlExportOptions> withOptions = null)
        {
            if (onlyOrte)
            {
                if (!exportD11._Instance.iniExportOrte()) return false;
            }
            else
            {
                // In BRZ mode the export is initialised with isNotBRZ false; every
                // other mode counts as not BRZ.
                bool isNotBRZ = true;
                if (exportD11._Instance.GeneralMode == generalExportMode.BRZ)
                    isNotBRZ = false;

                if (!exportD11._Instance.iniExport(isNotBRZ,withOptions,true))
                {
                    return false;
                }
                // Each module with data prepares its part of the export (its filter options).
                foreach (var module in ModuleList.Where(m => m.PerformHasDataForExportDA11()).ToList())
                {
                    if (!module.PrepareDA11_Export()) return false;
                }
            }

            return true;
        }

        /// <summary>
        /// The modules with data add their quantities, the DA11 lines are built, the locations are exported only in onlyOrte mode, and
        /// then the billing period is closed. All projects are saved afterwards, so this method
        /// always returns true whatever the step results are.
        /// </summary>
        public bool PerformPartExportDA11(bool onlyOrte)
        {
            // The modules with data hand their quantities to the export first.
            foreach (var module in ModuleList.Where(m => !onlyOrte && m.PerformHasDataForExportDA11()).ToList())
            {
                // The loop's filter includes !onlyOrte, so in onlyOrte mode no module adds
                // quantities.
                module.PerformDA11_Export();
            }
            // The DA11 lines are built in both modes, after any module quantities have been added.
            exportD11._Instance.createGM_DA11Lines();
            
            if (onlyOrte)
            {
                // The location database export runs only in onlyOrte mode, and its result is not
                // checked.
                bool res = clsBRZ._Instance.startDB_ExportOrte();
            }

            exportD11._Instance.ExportAndCloseAZ(null);

            // Saving goes through _Instance, which is the same object only when this method runs
            // on the singleton.
            _Instance.CallSaveCompleteProjects();

            return true;
        }

        #region Singleton

        /// <summary>
        /// Each call builds a new instance; its constructor also sets
        /// InterfaceProjectManagement.Instance. A second call replaces both, together with the
        /// earlier module and project lists.
        /// </summary>
        public static void EstablishConnection()
        {
            _instance = new projectManagermentInterface();
        }

        /// <summary>
        /// Null until EstablishConnection runs, so every member that goes through _Instance needs
        /// that call first.
        /// </summary>
        private static projectManagermentInterface _instance = null;

        public static projectManagermentInterface _Instance
        {
            get { return _instance; }
        }

        #endregion

        #region attributes

        /// <summary>
        /// Each instance creates its own graphic data source. The export collectors use its
        /// CurrentModule for the progress bar, and RegisterModule sets its CurrentBaseModule.
        /// </summary>
        graphicDataSource graphicConnection = new graphicDataSource();
        public graphicDataSource GraphicConnection
        {
            get { return graphicConnection; }
            set { graphicConnection = value; }
        }

        /// <summary>
        /// RegisterModule keeps the base module at index 0. The property below hands out the list
        /// itself, so callers can change it directly.
        /// </summary>
        List<ModuleBase> moduleList = new List<ModuleBase>();
        public List<ModuleBase> ModuleList
        {
            get { return moduleList; }
        }

        /// <summary>
        /// May be null until UpdateModuleRuntimeState, SetCurrentModuleWithoutLicense or the setter
        /// assigns it, and several IF_ methods check for that.
        /// </summary>
        ModuleBase currentModule;
        public ModuleBase CurrentModule
        {
            get { return currentModule; }
            set { currentModule = value; }
        }

        /// <summary>
        /// Only the first five members have explicit values (0 to 4), so by C# numbering
        /// STATE_MOD_NORMAL is 5, STATE_MOD_BAUGRUBEN_ZOOM 6, STATE_MOD_EASY_GRPKT 7 and
        /// IsActivated 8.
        /// </summary>
        public enum CurrentModuleStateDefinition
        {
            Undefined = 0,
            CurrentModule = 1,
            BaseModule = 2,
            PointModule = 3,
            LineModule = 4,
            // states of the main window's pages
            STATE_MOD_NORMAL,
            STATE_MOD_BAUGRUBEN_ZOOM,
            STATE_MOD_EASY_GRPKT,
            IsActivated
        }
        /// <summary>
        /// Starts as Undefined (0); UpdateModuleRuntimeState sets it to CurrentModule for every
        /// module except "Texte".
        /// </summary>
        CurrentModuleStateDefinition currentModuleState;
        public CurrentModuleStateDefinition CurrentModuleState
        {
            get { return currentModuleState; }
            set { currentModuleState = value; }
        }

        #endregion

        #region constructor 

        /// <summary>
        /// Registers the new object as the global InterfaceProjectManagement instance as soon as it
        /// is built.
        /// </summary>
        public projectManagermentInterface()
        {
            InterfaceProjectManagement.Instance = this;
        }


        #endregion

        #region project management



        /// <summary>
        /// A null module returns false and changes nothing. Any other module becomes currentModule
        /// before the name check. A module named exactly "Texte" (case-sensitive) returns true
        /// without changing the graphic data source, running PerformSetAsCurrentModule, redrawing
        /// or updating CurrentModuleState.
        /// </summary>
        public bool UpdateModuleRuntimeState(ModuleBase module)
        {
            if (module == null)
                return false;

            bool retValue = false;

            currentModule = module;

            if (module.ModuleInformation.ModuleName == "Texte")
            {
                retValue = true;
            }
            else
            {
                // The static current data source, the module's own activation and the main
                // connection's data source are switched in this order. After that, highlights in
                // every module are cleared and everything is redrawn.
                graphicDataSourceModule.CurrentGraphicDataSourceModule = currentModule.graphicConnection;

                currentModule.PerformSetAsCurrentModule();

                _Instance.GraphicConnection.SetCurrentDataSourceModule(currentModule.graphicConnection);
                currentModule.GC.UnhightlightAllModules(false);

                _Instance.GraphicConnection.RedrawAll();

                CurrentModuleState = CurrentModuleStateDefinition.CurrentModule;

                retValue = true;
            }

            return retValue;
        }

        /// <summary>
        /// The module must not be null: currentModule is assigned first, and the next call would
        /// then throw NullReferenceException. Unlike UpdateModuleRuntimeState, this leaves the
        /// graphic data source and CurrentModuleState alone, refreshes through the master project,
        /// and always returns true.
        /// </summary>
        public bool SetCurrentModuleWithoutLicense(ModuleBase module)
        {
            bool retValue = true;

            currentModule = module;

            currentModule.PerformSetAsCurrentModule();

            _Instance.CurrentMasterProject.CallRefreshCompleteGrafic();

            return retValue;
        }

        /// <summary>
        /// A base module is placed at the front, so every loop over moduleList reaches it first,
        /// and its GC becomes the graphic connection's CurrentBaseModule. Nothing checks for
        /// duplicates, so a module registered twice appears twice and is called twice.
        /// </summary>
        public void RegisterModule(ModuleBase module)
        {
            if (module.IF_IsBaseModule())
            {
                moduleList.Insert(0, module);
                module.PerformRegistration();
                GraphicConnection.CurrentBaseModule = module.GC;
            }

            else
            {
                moduleList.Add(module);
                module.PerformRegistration();
            }
        }
        #endregion

        #region managing Projects
        /// <summary>
        /// Null until CreateNewMasterproject or the setter assigns it. LocalSiteData,
        /// IF_GetProjectBasePath, GetVolumeNode and the load routine all dereference it.
        /// </summary>
        MasterProject currentMasterProject;
        public MasterProject CurrentMasterProject
        {
            get { return currentMasterProject; }
            set { currentMasterProject = value; }
        }

        /// <summary>
        /// Every project created by CreateNewMasterproject is appended here; nothing in this class
        /// removes entries, and save, load and check-and-repair loop over all of them.
        /// </summary>
        List<MasterProject> masterProjectList = new List<MasterProject>();

        /// <summary>
        /// The new project becomes current and is added to the list, and the CAD layer tool is
        /// reset for it.
        /// </summary>
        public MasterProject CreateNewMasterproject()
        {
            currentMasterProject = new MasterProject();
            masterProjectList.Add(currentMasterProject);

            projectCadLayerTool._Instance.InitForNewProject();

            return currentMasterProject;
        }

        /// <summary>
        /// Adds up each project's result and shows the "valid" message only when the total is zero.
        /// For example, results 0 and 2 give 2, and no message appears.
        /// </summary>
        public void CallPerformProjectCheckAndRepair()
        {
            int res = 0;
            foreach (var mp in masterProjectList)
            {
                res += mp.CallPerformProjectCheckAndRepair();
            }

            if (res == 0)
            {
                var dr = MessageBox.Show(BaseModuleText.ProjectDataIsValid);
                return;
            }
        }

        #endregion

        #region LineSpaces
        /// <summary>
        /// Builds line rows from the sorted OZ list that getUsedOZList collects.
        /// </summary>
        public List<ozLineRows> getLineSpaces()
        {
            return ozLineRowTools.getLineList(getUsedOZList());
        }
        /// <summary>
        /// Every module adds into one list passed by ref, so whether duplicates are removed is up
        /// to the modules. An exception from one module shows its message and the loop goes on with
        /// the next.
        /// </summary>
        public List<string> getUsedOZList()
        {
            List<string> ozList = new List<string>();

            foreach (var mod in ModuleList)
            {
                try
                {
                    mod.getUsedOZ(ref ozList);
                }
                catch (Exception e)
                {
                    var dr = garvotorMessageBox.ShowMessage(e.Message, BaseModuleText.Error);
                }
            }

            // Sorted with the default string comparer, so OZ values order as text: "01.10" comes
            // before "01.9".
            ozList.Sort();

            return ozList;
        }

        #endregion

        #region LineSpaces
        /// <summary>
        /// Each used OZ is looked up in the Leistungsverzeichnis, and OZ values with no matching
        /// PositionStufe are skipped. The result keeps the sorted order and any duplicates from
        /// getUsedOZList.
        /// </summary>
        public List<PositionStufe> getUsedPosList()
        {
            List<string> ozList = getUsedOZList();

            List<PositionStufe> posList = new List<PositionStufe>();

            PositionStufe pos;

            foreach (var oz in ozList)
            {
                pos = Leistungsverzeichnis.Instance.GetStufe(oz);
                if (pos != null)
                    posList.Add(pos);

            }

            return posList;
        }


        #endregion




        /// <summary>
        /// Saves without the final confirmation dialog.
        /// </summary>
        public void CallSaveCompleteProjects()
        {
            CallSaveCompleteProjects(false);
        }

        /// <summary>
        /// Steps in order: garbage collection, save each master project, save each module, export
        /// the survey log, back up each project, one combined error box, a JPEG snapshot of the
        /// main view, and a closing message. A failure in one step is collected in sbError and the
        /// later steps still run.
        /// </summary>
        public void CallSaveCompleteProjects(bool displaymessage)
        {
            string projectName = "No projects found";            
            StringBuilder sbError = new StringBuilder();

            MemoryTool.PerformGarbageCollectionComplete();

            foreach (var mp in masterProjectList)
            {
                try
                {
                    bool res = mp.PerformSaveProject();
                    // Updated only after a save that does not throw, so the name comes from the
                    // last project that saved; the save's bool result is not checked. If no
                    // project saves, the name stays "No projects found".
                    projectName = mp.ProjectFileNameWithoutExtension;
                }
                catch
                {
                    sbError.AppendLine("Fehler beim Speichern des Masterprojekt " + mp.ProjectFileNameWithoutExtension);
                }
            }

            foreach (var mod in ModuleList)
            {
                try
                {
                    mod.PerformSaveProject();
                    
                }
                catch
                {
                    sbError.AppendLine("Fehler beim Speichern des Moduls " + mod.IF_GetFullName());
                }
               

            }

            // The survey log is written after all projects and modules are saved, and its result
            // is not used.
            var res2 = zendaZa.bridaVo.surveyLog._Instance.ExportDataJson();

            foreach (var mp in masterProjectList)
            {
                try
                {
                    mp.CreateCompleteBackup();
                }
                catch
                {
                    sbError.AppendLine("Backup Masterprojekt fehlerhaft " + mp.ProjectFileNameWithoutExtension);
                }
            }

            if (sbError.Length != 0)
            {
                fenreNo.MessageInterface.Instance.ShowMessageBox("Imposible speichern:" + System.Environment.NewLine + sbError.ToString(),
                            BaseModuleText.Error, IconTypes.Error);
            }

            try
            {

                // Any exception while taking or writing the snapshot, including a missing master
                // project in IF_GetProjectBasePath, only shows a message. The file is written to
                // the project base path as projectName plus ".jpg".
                Bitmap bmp = graphicConnection.GetMainViewBitmap();

                string path = System.IO.Path.Combine(IF_GetProjectBasePath(), projectName + ".jpg");

                bmp.Save(path, System.Drawing.Imaging.ImageFormat.Jpeg);
            }
            catch
            {
                MessageInterface.Instance.ShowMessageBox("Kein Projektbild", BaseModuleText.Error, IconTypes.Error);
            }

            string txt = "Save finished:  " + projectName + ".tin";

            // The dialog appears only when there were no errors and displaymessage is true. In
            // every other case the status text is cleared and then set to the save message.
            if (sbError.Length == 0 && displaymessage)
                MessageInterface.Instance.ShowMessageBox(txt, BaseModuleText.Information, IconTypes.Information);
            else
            {
               baseModuleInterface.GI.DisplayText("");
               baseModuleInterface.GI.DisplayText(txt);
            }
        }


        /// <summary>
        /// Every module is asked, with no early exit; the result is true if at least one module
        /// reports a refresh.
        /// </summary>
        public bool CallRefreshPointLinks(CommonDataPointGroupBase group)
        {
            bool retvalue = false;

            foreach (var mod in ModuleList)
            {
                if (mod.PerformRefreshPointLinks(group))
                {
                    retvalue = true;
                }
            }

            return retvalue;
        }

        /// <summary>
        /// Asks every module of the singleton to refresh its LV links.
        /// </summary>
        public void RefreshLVLinks()
        {
            foreach (var mod in _Instance.ModuleList)
            {
                mod.RefreshLVLinks();
            }
        }

        /// <summary>
        /// The caller is skipped by reference, so the module that raised the change is not told
        /// about it again; a null caller means every module is notified.
        /// </summary>
        public void CallEventVisibilityChange(CommonDataObjectNode node, ModuleBase caller)
        {
            foreach (var mod in ModuleList)
            {
                if (caller != mod)
                    mod.PerformEventVisibilityChange(node);
            }
        }

        #region LoadProject



        /// <summary>
        /// Order matters: errors and property data are cleared, each project is loaded, external
        /// project nodes are activated, and then each module refreshes and defines its properties.
        /// After that, pending calculation links are converted, the survey log is imported and the
        /// layer tool is reset. Load results are not checked.
        /// </summary>
        public void CallLoadCompleteProjects()
        {
          IsCurrentlyLoading = true;

          GARVOTOR_errorList._Instance.clearErrors();
          selneVo.PropertyDataManager._Instance.Clear();
          foreach (var mp in masterProjectList)
          {
            bool loadSuccess = mp.PerformLoadProject();
          }

          // Needs CurrentMasterProject to be set. Only external projects that sit directly under
          // the root node are activated, and an exception from any of them is ignored.
          foreach (var obj in CurrentMasterProject.ProjectNodeData.ProjectRootNode.SubObjectList.Select(n => n.InternalObject).OfType<CommonDataExternalProject>())
          {
            try
            {
              obj.ProjectNodeActivated();
            } catch (Exception)
            { }
          }

          foreach (var mod in ModuleList)
          {
            mod.PerformRefreshAfterLoading();
            // Properties are defined only after PropertyDataManager was cleared, so after this
            // loop the manager holds only what the modules of this load define.
            mod.PerformPropertyDefinition(PropertyDataManager._Instance);
          }

          // LinksToConvert may be null, in which case nothing is converted.
          if(CalculationLinkConverter.LinksToConvert != null)      
              foreach(var link in CalculationLinkConverter.LinksToConvert)        
                  link.ConvertToNew();

          var res2 = zendaZa.bridaVo.surveyLog._Instance.ImportDataJson();
          
          projectCadLayerTool._Instance.InitForNewProject();

          IsCurrentlyLoading = false;

          // Any collected message, not only errors, opens the informational dialog without a
          // Cancel button. The list is cleared once the dialog is closed.
          if (GARVOTOR_errorList._Instance.hasMessages)
          {
            baseModuleInterface._Instance.GC.ChangeTextProgressBar("Laden des Projekts mit Fehlern abgeschlossen.", Color.Magenta);
            frmErrorMessg frm = new frmErrorMessg("Das Projekt wurde mit folgenden Meldungen geladen.", "Informationen zum Laden", false);
            frm.SetCancelButtonInvisible();
            DialogResult drres = frm.ShowDialog();
            GARVOTOR_errorList._Instance.clearErrors();
          }

          baseModuleInterface._Instance.GC.ChangeTextProgressBar("Loading project finished");
        }

        /// <summary>
        /// The printing methods pass straight through to the graphic connection.
        /// </summary>
        public void PerformPrintingStandard()
        {
            graphicConnection.PrintingStandard();
        }

        public void PerformPrintingFrame(isl_interface_planrahmen_plotframe frame)
        {
            graphicConnection.PrintingFrame(frame);
        }

        public void PerformPrintingFrames(List<isl_interface_planrahmen_plotframe> frames)
        {
            graphicConnection.PrintingFrames(frames);
        }

        #endregion

        #region ModuleSlots

        /// <summary>
        /// Every module becomes not selectable, and its selected state is set to value.
        /// </summary>
        public void InitSelectionForFunctionPerforming(bool value)
        {
            foreach (var mod in moduleList)
            {
                mod.IsSelectableForFunctionPerforming = false;
                mod.IsSelectedForFunctionPerforming = value;
            }
        }

        /// <summary>
        /// Counts the modules currently marked as selected; returns 0 for an empty list.
        /// </summary>
        public int GetSelectionCountForFunctionPerforming()
        {
            int retvalue = 0;
            foreach (var mod in moduleList)
            {
                if (mod.IsSelectedForFunctionPerforming)
                {
                    retvalue++;
                }
            }
            return retvalue;
        }

        /// <summary>
        /// Compares upper-cased names, so "texte" finds "Texte", and the first match wins. It
        /// returns null when nothing matches, and a null searchname throws NullReferenceException.
        /// </summary>
        public ModuleBase GetModuleByName(string searchname)
        {
            ModuleBase retModule = null;
            string sn = searchname.ToUpper();
            foreach (var mod in moduleList)
            {
                if (mod.ModuleInformation.ModuleName.ToUpper().CompareTo(sn) == 0)
                {
                    retModule = mod;
                    break;
                }
            }

            return retModule;
        }
        #endregion


        #region interface graphicscontrol



        /// <summary>
        /// Reads the path from the singleton's current master project, so one must exist.
        /// </summary>
        public string IF_GetProjectBasePath()
        {
            return _Instance.CurrentMasterProject.ProjectPath;
        }

        /// <summary>
        /// Appends these three types to the caller's list, which must not be null.
        /// </summary>
        public virtual void IF_GetGrippointSelectionTypes(List<Type> typelist)
        {
            typelist.Add(typeof(CommonDataNamedPoint));
            typelist.Add(typeof(CommonDataPointLink));
            typelist.Add(typeof(InterfacePointBase));
        }

        public string GetProjectName()
        {
            return WelvaNix.Projekt._Instance._Projektinformationen._Projektbezeichnung;
        }

        /// <summary>
        /// A name shorter than maxLength is returned unchanged. Otherwise it is cut to maxLength -
        /// 2 characters and ".." is appended, so the result is exactly maxLength long. With
        /// maxLength 10, "Baugrube Nord" becomes "Baugrube..", and a name of exactly 10 characters
        /// is also shortened. A maxLength below 2 makes Substring throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public string GetProjectNameForLabel(int maxLength)
        {
            if (WelvaNix.Projekt._Instance._Projektinformationen._Projektbezeichnung.Length < maxLength)
                return WelvaNix.Projekt._Instance._Projektinformationen._Projektbezeichnung;

            else
                return (WelvaNix.Projekt._Instance._Projektinformationen._Projektbezeichnung.Substring(0, maxLength - 2) + "..");
        }

        public Guid IF_GetProjectID()
        {
            return WelvaNix.Projekt._Instance._Projektinformationen.ProjectID;
        }

        public WelvaNix.Projekt.Projektinformationen.RebCalculationType GetIsRebCalculation()
        {
            return (WelvaNix.Projekt._Instance._Projektinformationen._IsRebCalculation);
        }

        public string GetCompanyName()
        {
            return WelvaNix.Firma._Instance._Adresse._Name;
        }

        /// <summary>
        /// Same shortening rule as GetProjectNameForLabel, applied to the company name.
        /// </summary>
        public string GetCompanyNameForLabel(int maxLength)
        {
            if (WelvaNix.Firma._Instance._Adresse._Name.Length < maxLength)
                return WelvaNix.Firma._Instance._Adresse._Name;

            else
                return (WelvaNix.Firma._Instance._Adresse._Name.Substring(0, maxLength - 2) + "..");
        }

        public void IF_PerformDrawCoordText(double xc, double yc, double xsc, double ysc)
        {
            _instance.graphicConnection.GraphicToUserInterface.DrawCoordText(xc, yc, xsc, ysc);
        }

        public void IF_PerformDisplayOnsapState(bool isPointSelectionOsnapActive)
        {
            projectManagermentUI._Instance.PerformDisplayOnsapState(isPointSelectionOsnapActive);
        }

        public void IF_PerformCallOnInformationEvent(object lastObject)
        {
            projectManagermentUI._Instance.PerformCallOnInformationEvent(lastObject);
        }

        public void IF_PerformUpdateOnInformationEvent(object lastObject)
        {
            projectManagermentUI._Instance.PerformUpdateOnInformationEvent(lastObject);
        }

        #endregion

        #region interface connection

        public graphicDataSource IF_GetGlobalGraphicDataSource()
        {
            return _Instance.GraphicConnection;
        }

        public void IF_CallSetPropertyObject(isl_interface_property propobj)
        {
            projectManagermentUI._Instance.CallSetPropertyObject(propobj);
        }

        /// <summary>
        /// An object that implements isl_interface_objectSelection handles its own selection,
        /// called with a null argument, and the current module is not involved. Any other object
        /// goes to the current module, and the call is ignored when there is none.
        /// </summary>
        public void IF_CallSetCurrentSelectedObject(object selobj)
        {
            if (selobj is isl_interface_objectSelection isec)
            {
                isec.IF_ObjectSelectionPerform(null!);
                return;
            }

            if (CurrentModule == null) return;

            CurrentModule.PerformSetCurrentSelectedObject(selobj);
        }

        public void IF_ManageComponentTypes()
        {
            projectManagermentUI._Instance.IF_ManageComponentTypes();
        }

        /// <summary>
        /// Ignored when no module is current.
        /// </summary>
        public void IF_PerformBaseModulePropertyGrid(graphicInteractivePropertyModuleCallbackData cb)
        {
            if (CurrentModule == null) return;

            CurrentModule.PerformBaseModulePropertyGrid(cb);
        }

        public void IF_CallRedrawByObject(object drawobj)
        {
            _Instance.CurrentMasterProject.CallRedrawByObject(drawobj);
        }

        public void IF_PerformGraphicRefresh()
        {
            PerformGraphicRefresh();
        }

        /// <summary>
        /// Does the same forced complete refresh as IF_PerformGraphicRefresh; it is not limited to
        /// the current module.
        /// </summary>
        public void IF_PerformGraphicRefreshCurrentModule()
        {
            PerformGraphicRefresh();
        }

        public List<garvotor_interface_moduleBase> GetModuleList()
        {
            // ToList builds a new list, so adding to or removing from the result does not change
            // moduleList.
            return moduleList.ToList<garvotor_interface_moduleBase>();
        }

        public garvotor_interface_moduleBase GetCurrentModule()
        {
            return CurrentModule;
        }

        public void IF_ForceRefreshCompleteGraficWithCalculation()
        {
            CurrentMasterProject.ForceRefreshCompleteGraficWithCalculation();
        }

        public void IF_DisplayExternal3D(IF_ViewerDataContainer viewerdata, bool modal)
        {
            projectManagermentUI._Instance.PerformDisplayExternal3D((ViewerDataContainer)viewerdata, modal);
        }

        public isl_interface_commonData_ObjectNode GetVolumeNode()
        {
            // Looks up the node with type name "ModuleVolume" under the current master project's
            // root node.
            return currentMasterProject.ProjectNodeData.ProjectRootNode.GetNodeByTypeName("ModuleVolume");
        }

        /// <summary>
        /// The notification methods below pass their argument to every module in list order.
        /// </summary>
        public void NotifyModulesMacroChanged(garvotorProfileMacro macro)
        {
            foreach (var m in moduleList)
                m.NotifyMacroChanged(macro);
        }

        public void NotifyModulesLvChanged(IReadOnlyDictionary<string, PositionStufe> oldToNew)
        {
            foreach (var m in moduleList)
                m.NotifyLvChanged(oldToNew);
        }

        /// <summary>
        /// Every module writes into the same root container, in moduleList order.
        /// </summary>
        public void ExportObmenoXChange(CalleVia.RootContainer root)
        {
            foreach (var mod in ModuleList)
                mod.ExportObmenoXChange(root);
        }

        public isl_interface_commonDataNamedLine GetLine(Guid guid)
        {
            // Looks up the line by guid in the current master project's line source.
            return CurrentMasterProject.LineSource.GetLineByGuid(guid);
        }

        /// <summary>
        /// Virtual so a derived class can supply a different link editor; by default the UI
        /// singleton shows it.
        /// </summary>
        public virtual void ShowLinkEditor(ICollection<object> mainObjects, graphicInteractiveContext GC = null)
        {
            projectManagermentUI._Instance.ShowLinkEditor(mainObjects, GC);
        }

        public virtual void ShowLinkEditor(graphicInteractiveLinkedObjects linkedObjects, graphicInteractiveContext GC = null)
        {
            projectManagermentUI._Instance.ShowLinkEditor(linkedObjects, GC);
        }

        public virtual void CloseLinkEditor()
        {
            projectManagermentUI._Instance.CloseLinkEditor();
        }
        #endregion

        #region Tools

        /// <summary>
        /// Filter that lists modules: each time it is activated it clears its entries and creates
        /// one entry per registered module, with the module object attached to the entry.
        /// </summary>
        public class ModuleFilterClass : filterDefinitionBaseClass
        {
            public ModuleFilterClass()
            {
            }

            public override void PerformActiveFilter()
            {
                Clear();

                foreach (var v in projectManagermentInterface._Instance.ModuleList)
                {
                    var newentry = createNewEntry("Relevant f#MINUSModul:" + v.ToString(), "", v);
                }
            }
        }

        #endregion

        /// <summary>
        /// Installed by PerformAdditionalInitialization. Each override sends the billing-period
        /// request to every module of the singleton, in moduleList order.
        /// </summary>
        class GARVOTOR_AbrechnungszeitraumeLocal : GARVOTOR_Abrechnungszeitraume.IF
        {

            /// <summary>
            /// Each module deletes its data for the given billing-period id.
            /// </summary>
            public override void DeleteLastAZ(int id)
            {
                foreach (var mod in projectManagermentInterface._Instance.ModuleList)
                {
                    mod.PerformAZ_DeleteByID(id);
                }
            }
            /// <summary>
            /// Each module deletes data for all billing periods.
            /// </summary>
            public override void DeleteAllAZ()
            {
                foreach (var mod in projectManagermentInterface._Instance.ModuleList)
                {
                    mod.PerformAZ_DeleteAll();
                }
            }

            /// <summary>
            /// Each module draws its temporary display for the given billing-period id.
            /// </summary>
            public override void drawTemp(int id)
            {
                foreach (var mod in projectManagermentInterface._Instance.ModuleList)
                {
                    mod.PerformAZ_DrawByID(id);
                }
            }

            /// <summary>
            /// Each module clears the temporary billing-period drawing.
            /// </summary>
            public override void clearTemp()
            {
                foreach (var mod in projectManagermentInterface._Instance.ModuleList)
                {
                    mod.PerformAZ_ClearDrawing();
                }
            }
        }
    }
}
