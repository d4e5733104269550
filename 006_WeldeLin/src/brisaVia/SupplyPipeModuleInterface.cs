/*
 * Connects supply pipes to the host's module framework. It keeps a project root node of type
 * "supplypipe_pipes", whose internal SupplyPipeProject holds the module options, and hands pipe
 * work to the SupplyPipes._Instance and Fachkonzept._Instance singletons. Most members that read
 * the root node call LoadRootNode first; GetTitle, GetCaption and GetLayerRootNode do not, so they
 * see null until it has run. Export, clash, plane-cut and renumbering hooks walk
 * SupplyPipes._Instance.DictOfPipes. Survey import turns CAD lines into pipes when their first
 * point's code maps to a Leitungstyp allocation. The allocation members expose the supply pipe
 * types, matched by Guid.
 */
using GeometrieManager;
using ixderen.LineDataFunctions;
using torvaRel;
using prirozo;
using callator;
using solsaBex;
using lorlaZa;
using sytaTec;
using caltaBex;
using bridaVo;
using zalroRia;
using System;
using System.Collections.Generic;
using System.Linq;
using static caltaBex.ModuleBase;

namespace brisaVia
{
    public class SupplyPipeModuleInterface : ModuleBase, garvotor_interface_moduleVL, garvotor_interface_planrahmen_assignedModule, IAllocationDataProvider
    {
        /// <summary>
        /// Static slot filled by the constructor, so the most recently constructed instance wins;
        /// GI, LoadRootNode and IF_RegisterModule read this slot rather than this.
        /// </summary>
        private static SupplyPipeModuleInterface _instance;
        public CommonDataObjectNode ProjectRootNode;

        public SupplyPipeModuleInterface()
        {
            _instance = this;
            // The same object is also published as the InterfaceModuleVL instance, so a second
            // construction replaces it in both places.
            InterfaceModuleVL._Instance = this;
        }

        public static SupplyPipeModuleInterface _Instance
        {
            get { return _instance; }
            set { _instance = value; }
        }

        public bool ReloadSupplyNodesComplete { get;  set; }

        /// <summary>
        /// Options live on the SupplyPipeProject inside the root node. The getter returns null and
        /// the setter does nothing while the root node is unloaded or holds another object type.
        /// </summary>
        public SupplyPipeModuleOptions _InternalOptions
        {
            get
            {
                if (ProjectRootNode?.InternalObject is SupplyPipeProject project)
                {
                    return project._InternalOptions;
                }
                return null;
            }
            set
            {
                if (ProjectRootNode?.InternalObject is SupplyPipeProject project)
                {
                    project._InternalOptions = value;
                }
            }
        }

        public override bool HasData() =>
            SupplyPipes._Instance.HasPipes();

        public override bool IsModuleVisible()
        {
            // LoadRootNode must run first, because ProjectRootNode is null until it does.
            LoadRootNode();
            return (ProjectRootNode.IsVisible);
        }

        public override void PerformRefreshAfterLoading()
        {
            // Additional data is linked before CalculateData runs, and this order is kept after
            // every load.
            SupplyPipes._Instance.LinkAdditionalData();

            SupplyPipes._Instance.CalculateData(true);
        }

        public override bool PerformDeleteLinkByPeriodID(Guid periodID)
        {
            return SupplyPipes._Instance.Periods.deleteLinkByPeriodID(periodID);
        }

        public override ModuleOptions GetModuleOptions()
        {
            LoadRootNode();
            ModuleOptions result = new ModuleOptions();
            // LoadRootNode has ensured the project has options, so this wraps a non-null options
            // object under the name "Options".
            result.OptionsPropData = graphicInteractivePropertyData.Create(_InternalOptions, "Options");
            return result;
        }

        /// <summary>
        /// This only works once: as soon as ProjectRootNode is set, later calls return at once. A
        /// fresh node gets a new project with default options. A loaded node gets
        /// UpdateAfterLoading, plus options if none were saved. In both cases the project is linked
        /// back to the module.
        /// </summary>
        public void LoadRootNode()
        {
            if (ProjectRootNode != null)
            {
                return;
            }
            CreateRootNode();
            if (ProjectRootNode.InternalObject == null)
            {
                var newProject = new SupplyPipeProject();
                ProjectRootNode.InternalObject = newProject;
                newProject.CreateModuleOptions();

            }
            else
            {
                if (ProjectRootNode.InternalObject is SupplyPipeProject project)
                {
                    project.UpdateAfterLoading();
                    if (project._InternalOptions == null)
                    {
                        project.CreateModuleOptions();
                    }
                }
            }
            ((CommonDataExternalProject)ProjectRootNode.InternalObject).ConnectedModule = _Instance;
        }
        public void CreateRootNode()
        {
            // Reuses the node of this type under the current master project's root if one exists,
            // otherwise creates it; display type and name are reset to the same key on each call.
            ProjectRootNode = projectManagermentInterface._Instance.CurrentMasterProject.ProjectNodeData.ProjectRootNode.GetOrCreateNodeByTypeName("supplypipe_pipes");
            ProjectRootNode.DisplayType = "supplypipe_pipes";
            ProjectRootNode.DisplayName = "supplypipe_pipes";
        }
        public CommonDataObjectNode GetRootNode()
        {
            LoadRootNode();
            return ProjectRootNode;
        }

        public override bool PerformHasDataForExportDA11()
        {
            return (HasData());
        }

        public override bool PerformClashDetection2D(GeometrieManager.GeoToolClashDetection tool, double saftyDist)
        {
            return true;
        }

        public override bool PrepareDA11_Export()
        {
            // Print, cost bearer and location filters are hidden for the export, and the result of
            // SetFilterOptions becomes the result of the preparation.
            var filterOptions = new PrintVisibilityOptions { ShowPrintOptions = false, ShowCostBearerFilter = false, ShowLocationFilter = false };
            return Fachkonzept._Instance.SetFilterOptions(filterOptions);
        }

        public override bool PerformDA11_Export()
        {
            // If mass calculation fails, the export stops before anything is added to the shared
            // export list.
            if (!SupplyPipes._Instance.CalcMasses(false))
            {
                return false;
            }
            // Every entry of the masses dictionary is appended, not only those of visible pipes.
            exportD11._Instance._ListOfObj.AddRange(SupplyPipes._Instance.mengenCollection.mengenDict.Values);
            return true;
        }

        public List<IPlanFrameAssignedObject> IF_GetAssignedObjectList()
        {
            List<IPlanFrameAssignedObject> result = new List<IPlanFrameAssignedObject>();
            // Each element is cast to ISupplyObject by the foreach, and each non-null one must
            // also implement IPlanFrameAssignedObject, or the cast below throws.
            foreach (ISupplyObject obj in Fachkonzept._Instance.GetActiveObjectList())
            {
                if (obj != null)
                {
                    result.Add((IPlanFrameAssignedObject)obj);
                }
            }
            return result;
        }

        public override void PerformRefreshLocalGraphic()
        {
            SupplyPipes._Instance.DrawVersorgungsleitungen(GI.GL);
        }
       
        /// <summary>
        /// Resolved through the static instance, so it reflects the last constructed module.
        /// </summary>
        public static graphicDataSourceModule GI => _Instance.graphicConnection;

        public override ModuleResponsibility[] ModuleResponsibilities
        {
            // A new one-element array is built on every read.
            get => new ModuleResponsibility[] { new ModuleResponsibility(ResponsibilityType.SupplyPipes) { Description = "Versorgungsleitungen" } };
        }

        public override void WriteTo3DPDF(CpixmlExportTool tool,bool ignoreVisibility, IPDF3DExportOptions options, ModuleResponsibility responsibility = null)
        {
            base.WriteTo3DPDF(tool,ignoreVisibility, options, responsibility);
        }

        public override void WriteToCPIXML(CpixmlExportTool tool, bool ignoreVisibility, ICPIXMLExportOptions options, ModuleResponsibility responsibility = null, CpixmlExportTool.Part usePart = null)
        {
            if (!SupplyPipes._Instance.HasPipes())
            {
                return;
            }
            // responsibility is dereferenced here, so callers must pass one despite the null
            // default. Without usePart the pipes go under a new root part, otherwise under a child
            // of usePart.
            var part = usePart == null ? tool.NewRoot(responsibility.Description) : usePart.NewChild(responsibility.Description);

            foreach (SupplyPipe pipe in SupplyPipes._Instance.DictOfPipes.Values)
            {
                // Inactive pipes are skipped unless ignoreVisibility is set.
                if (pipe.IsActive || ignoreVisibility)
                {
                    pipe.PerformExportCPIXML(tool, part, options);
                }
            }
        }

        public override void ExportObmenoXChange(CalleVia.RootContainer root)
        {
            // The base export always runs. The "Versorgungsleitungen" group is only added when
            // pipes exist, and every pipe is then written regardless of IsActive.
            base.ExportObmenoXChange(root);
            if (!SupplyPipes._Instance.HasPipes())
            {
                return;
            }

            var myEntityGroupType = new CalleVia.EntityGroupType("Versorgungsleitungen");
            myEntityGroupType.Composite = new List<CalleVia.CompositeType>();
            root.Entities.Group.Add(myEntityGroupType);
            foreach (SupplyPipe pipe in SupplyPipes._Instance.DictOfPipes.Values)
            {
                pipe.ExportObmenoXChange(myEntityGroupType, root);
            }
        }

        public override void PerformAddVolumePlaneCut(TriangulationToolCutAtPlane3D cutdef)
        {
            // The group takes the root node's display name, or "Versorgungsleitungen" when no root
            // node is loaded. Only active pipes add cut volumes.
            cutdef.AddNewGroup(ProjectRootNode?.GetDisplayName() ?? "Versorgungsleitungen", _Instance.ModuleInformation.ModuleName);
            foreach (SupplyPipe pipe in SupplyPipes._Instance.DictOfPipes.Values)
            {
                if (pipe.IsActive)
                { 
                    pipe.AddVolumePlaneCut(cutdef, true);
                }
            }
        }

        public override void IF_RegisterModule()
        {
            // Name and display name are set on the static instance before it is registered with
            // the project manager.
            var module = _Instance;
            module.ModuleInformation.ModuleName = "Versorgungsleitungen";
            module.ModuleInformation.ModuleDisplayName = "Versorgungsleitungen";
            projectManagermentInterface._Instance.RegisterModule(module);
        }

        public override isl_interface_commonData_ObjectNode GetLayerRootNode()
        {
            return ProjectRootNode;
        }

        public override string GetTitle()
        {
            // Returns an empty string instead of loading the root node.
            return ProjectRootNode == null ? string.Empty : ProjectRootNode.GetDisplayName();
        }

        public override string GetCaption()
        {
            return ProjectRootNode == null ? string.Empty : ProjectRootNode.GetDisplayDescription();
        }

        public override string IF_GetFullName()
        {
            if (ProjectRootNode != null)
            {
                // With title "A" and caption "B" this gives "A - B"; with an empty caption it
                // gives just "A".
                return !string.IsNullOrEmpty(GetCaption()) ? GetTitle() + " - " + GetCaption() : GetTitle();
            }
            return base.IF_GetFullName();
        }

        public garvotor_interface_SupplyPipe IF_CreateSupplyPipe()
        {
            return new SupplyPipe();
        }

        public garvotor_interface_InstallationPart IF_CreateInstallationPart()
        {
            return new InstallationPart();
        }

        public isl_interface_ProfileSupplyPipe IF_CreateProfileSupplyPipe(garvotor_interface_SupplyPipe originalPipe)
        {
            // The interface argument must be a concrete SupplyPipe, or the cast throws.
            return new ProfileSupplyPipe((SupplyPipe)originalPipe);
        }

        public isl_interface_ProfileSupplyPipeStation IF_CreateProfileSupplyPipeStation()
        {
            return new ProfileSupplyPipeStation();
        }

        public isl_interface_ProfileSupplyPipeCulvert IF_CreateProfileSupplyPipeCulvert()
        {
            return new ProfileSupplyPipeCulvert();
        }

        public garvotor_interface_SupplyPipe IF_SelectPipe()
        {
            return SupplyPipes._Instance.SelectPipe();
        }

        public override bool IsSurveyImportReady()
        {
            return true;
        }

        public override void NotifyLvChanged(IReadOnlyDictionary<string, PositionStufe> oldToNew)
        {
            base.NotifyLvChanged(oldToNew);

            // Each position whose OZ appears in the old-to-new map is rewritten to the new
            // normalized OZ; unmapped positions keep theirs.
            foreach (var p in SupplyPipes._Instance.DictOfPipes.Values)
            {
                foreach(var posContainer in p.PositionListContainer.PosList)
                {
                    if (oldToNew.TryGetValue(posContainer.OZ, out var value))
                    {
                        posContainer.OZ = value.NormalizedValueOZ;
                    }
                }
            }
        }

        public override void SurveyImport(ISurveyContainer importData)
        {
            // Lines are imported only when the ImportCadLines flag is set in the import options.
            if ((importData.IF_ImportOptions.ImportOnlyOptions & ImportOnlyOptions.ImportCadLines) != ImportOnlyOptions.ImportCadLines)
            {
                return;
            }

            int pipeCnt = 0;
            // Keyed through AllocationDataComparer, so two type objects with the same Guid share
            // one entry.
            Dictionary<IAllocationDataGuid, (double, isl_interface_VL_Definition.MeasureType)> heightModes = new Dictionary<IAllocationDataGuid, (double, isl_interface_VL_Definition.MeasureType)>(new AllocationDataComparer());

            // Wörterbuch aus dem Feld „Code“ und der importierten Liste der surveyCodes erstellen
            Dictionary<string, surveyCode> importCodeList = new Dictionary<string, surveyCode>();
            for (int i = 0; i < importData.IF_CodeQuantity; i++)
            {
                var code = (surveyCode)importData.IF_GetCodeAtIndex(i);
                // When several codes share a PointCode, the first one wins and later ones are
                // ignored.
                if (!importCodeList.ContainsKey(code.PointCode))
                {
                    importCodeList[code.PointCode] = code;
                }
            }

            // Zeilen (Linien) importieren
            for (int i = 0; i < importData.IF_LineQuantity; i++)
            {
                var importLine = (surveyLine)importData.IF_GetLineAtIndex(i);
              
                double offsetDepth;
                // The pipe type is chosen from the first point's code alone, so every line needs
                // at least one point.
                string pCode = importLine.PointList[0].Code;

                //serach for code in imoort data
                IAllocationDataGuid supplyPipeType = null;
                if (importCodeList.ContainsKey(pCode))
                {
                    var code = importCodeList[pCode];
                    // Finds the matching code in the container's CodeList (importData must be a
                    // dataContainer), keeps only Leitungstyp allocations, resolves them by Guid
                    // and takes the first that resolves; otherwise the type stays null and the
                    // line is skipped.
                    supplyPipeType = (importData as dataContainer).CodeList.Find(item => item.Equals(code))._Allocation.Where(tuple =>AllocationTypeBacking().Contains(tuple.type)).Select(x => GetAllocationDataByGuid(x.guid)).FirstOrDefault(x => x != null);
                }

                if (supplyPipeType != null)
                {
                    var resPos = importLine.PointList.Select(point => new CommonDataNamedPoint(point.X, point.Y, point.Z, point.Name, point.Code)).ToList();

                    
                    // The shared height mode is set to "all nodes same height" once, before the
                    // first pipe is created.
                    if(pipeCnt == 0)
                    {
                        // Höhen-Modus setzen (alle Punkte haben die gleiche Höhe)
                        baseModuleLineEdit._Instance.HeightMode = baseModuleLineEdit.ZModeDef.allNodesSameHeight;
                    }


                    // The first line of a type stores depth 1.20 with measure type Ende, and later
                    // lines of that type reuse the stored pair. The shown code only ever stores
                    // this pair, so every imported pipe gets it.
                    if (heightModes.ContainsKey(supplyPipeType))
                    {
                        offsetDepth = heightModes[supplyPipeType].Item1;
                        SupplyPipes._Instance.myMeasureType = heightModes[supplyPipeType].Item2;
                    }
                    else
                    {
                        // myMeasureType is shared state on SupplyPipes and has to be set before
                        // CreatePipe is called.
                        SupplyPipes._Instance.myMeasureType = isl_interface_VL_Definition.MeasureType.Ende;
                        offsetDepth = 1.20;
                        setHeight(supplyPipeType, offsetDepth, SupplyPipes._Instance.myMeasureType);
                    }
                    // The pipe is named by GetNextPipeName and linked to its type by the Guid
                    // string. The literal "EwgNormal" is passed through unchanged.
                    Fachkonzept._Instance.CreatePipe(SupplyPipes._Instance.GetNextPipeName(), supplyPipeType.GetGuid().ToString(), offsetDepth, "EwgNormal", resPos);
                    pipeCnt++;
                }


            }


            // Erfolgsmeldung im Fehlerprotokoll
            if (pipeCnt == 1)
            {
                // No message is logged when no pipe was created; one pipe gets the singular
                // wording and more get the plural.
                importData.IF_ImportOptions.ErrorList.addInfo(string.Format("{0} Versorgungsleitung erstellt", pipeCnt));
            }
            else if (pipeCnt > 1)
            {
                importData.IF_ImportOptions.ErrorList.addInfo(string.Format("{0} Versorgungsleitungen erstellt", pipeCnt));
            }

            // Local helper that records the depth and measure type for a pipe type, so later lines
            // of the same type reuse them.
            void setHeight(IAllocationDataGuid supplyPipeType, double offsetDepth, isl_interface_VL_Definition.MeasureType measureType)
            {
                heightModes[supplyPipeType] = (offsetDepth, measureType);
            }
        }

        public override void ConsiderSurveyImport(ISurveyContainer importData)
        {
            // Both points and lines are needed; if either count is zero, the module reports
            // nothing to import.
            if (importData.IF_PointsQuantity == 0 || importData.IF_LineQuantity == 0)
            {
                importData.IF_ImportOptions.ModulHasDataToImport = false;
                return;
            }

            importData.IF_ImportOptions.ModulHasDataToImport = true;
        }

        public override bool HasAllocationData()
        {
            // True as soon as at least one supply pipe type exists.
            return Fachkonzept._Instance._SPT.SupplyPipeTypeList.Any();
        }

        public override IEnumerable<AllocationType> AllocationTypeBacking()
        {
            yield return AllocationType.Leitungstyp;
        }

        public override string AllocationDescription()
        {
            return "Versorgungsleitungen";
        }

        /// <summary>
        /// Returns null for any allocation type other than those listed in AllocationTypeBacking,
        /// currently only Leitungstyp.
        /// </summary>
        public override IAllocationDataGuid GetAllocationDataByGuid(Guid guid, AllocationType type)
        {
            if (AllocationTypeBacking().Contains(type) == false)
            {
                return null;
            }
            return GetAllocationDataByGuid(guid);
        }

        /// <summary>
        /// Looks the type up by the Guid's string form and does not check the allocation type, so
        /// survey import must filter by AllocationTypeBacking first.
        /// </summary>
        internal IAllocationDataGuid GetAllocationDataByGuid(Guid guid)
        {
            return Fachkonzept._Instance.GetSupplyPipeTypeByID(guid.ToString());
        }

        public override IList<IAllocationData> GetAllocationData(AllocationType type)
        {
            // Copies the type list into a new list on every call; any other allocation type gets
            // an empty list.
            return AllocationTypeBacking().Contains(type) ? new List<IAllocationData>(Fachkonzept._Instance._SPT.SupplyPipeTypeList.Values) : new List<IAllocationData>();
        }

        /// <summary>
        /// Treats allocation objects as equal when their Guids match, and hashes the Guid so
        /// hashing agrees with equality. The IAllocationData overloads require each object to also
        /// implement IAllocationDataGuid.
        /// </summary>
        private class AllocationDataComparer : IEqualityComparer<IAllocationDataGuid>, IEqualityComparer<IAllocationData>
        {
            public AllocationDataComparer()
            {

            }

            public bool Equals(IAllocationDataGuid x, IAllocationDataGuid y)
            {
                return x.GetGuid().Equals(y.GetGuid());
            }

            public bool Equals(IAllocationData x, IAllocationData y)
            {
                return ((IAllocationDataGuid)x).GetGuid().Equals(((IAllocationDataGuid)y).GetGuid());
            }

            public int GetHashCode(IAllocationDataGuid obj)
            {
                return obj.GetGuid().GetHashCode();
            }

            public int GetHashCode(IAllocationData obj)
            {
                return ((IAllocationDataGuid)obj).GetGuid().GetHashCode();
            }
        }
    }
}
