/*
 * Keeps 3D volume objects in step with the curves and profile macros they are built from, and
 * supplies the macro-file and line-picking helpers that feed them. ToolVolumeContainerUpdate walks
 * the project's Volume node tree to find construction containers tied to a changed curve or macro,
 * then rebuilds each one through ToolVolumeObjectOutOfMakroCreate. ToolMacroGatherer finds, copies
 * and loads .makro files from the project macro folder and runs the interactive selection of
 * macros and lines. ProjectMacroProvider is a static GUID-to-macro cache that ToolMacroUpdate
 * fills from the gatherer on first use and then reads to swap newer macro definitions into a
 * construction. The cache stays filled until ResetData or EmptyProjectMacroProvider replaces it,
 * so macro files changed afterwards are not seen until then.
 */
namespace ixderen.Koerper3DFunctions
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;

    using WelvaNix;


    using zendaZa;
    using zendaZa.torvaRel;

    using torvaRel;

    using solsaBex;

    using lorlaZa;

    using zendeRa;

    using caltaBex;

    using talneRa;

    /// <summary>
    /// Finds the volume objects that depend on a given curve or macro and rebuilds them; the two
    /// lists hold the results of the most recent gather.
    /// </summary>
    public class ToolVolumeContainerUpdate
    {
        /// <summary>
        /// Top-level VolumeObjectContainer matches from the last gather; only entries directly
        /// under the Volume node are checked, never ones inside groups.
        /// </summary>
        private List<VolumeObjectContainer> internalContainerList = new List<VolumeObjectContainer>();
        /// <summary>
        /// Construction containers matched by the last gather, at any depth of group nesting; these
        /// are the entries the ApplyChanged methods rebuild, and being public they can be read
        /// after a direct GatherAllContainer call.
        /// </summary>
        public List<VolumeObjectConstructionContainer> InternalLeadingContainerList = new List<VolumeObjectConstructionContainer>();

        public ToolVolumeContainerUpdate()
        {
        }

        /// <summary>
        /// Gathers first, then rebuilds every construction whose curve GUID matched the changed
        /// curve.
        /// </summary>
        public void ApplyChangedLinie(IFGeometricCurveComplex geometricCurve)
        {
            this.GatherAllContainer(geometricCurve);
            foreach (VolumeObjectConstructionContainer vRow in this.InternalLeadingContainerList)
            {
                // The new curve is stored before the volume is recreated, so the rebuild uses the
                // changed geometry rather than what the container held before.
                vRow.SetUpdatedCurve(geometricCurve);
                ToolVolumeObjectOutOfMakroCreate toolVolume = new ToolVolumeObjectOutOfMakroCreate();
                toolVolume.createVolumeFromGeometricCurve(vRow);
            }
        }

        /// <summary>
        /// Rebuilds the constructions whose CompareMakroGuid matched the macro; unlike
        /// ApplyChangedLinie nothing is written into the container before
        /// createVolumeFromGeometricCurve runs.
        /// </summary>
        public void ApplyChangedMacro(garvotorProfileMacro macro)
        {
            this.GatherAllContainer(macro);
            foreach (VolumeObjectConstructionContainer vRow in this.InternalLeadingContainerList)
            {
                ToolVolumeObjectOutOfMakroCreate volume = new ToolVolumeObjectOutOfMakroCreate();
                volume.createVolumeFromGeometricCurve(vRow);
            }
        }

        /// <summary>
        /// Resets both result lists, then scans the children of the project's Volume node. Matching
        /// needs the curve to implement telsaLor.InterfaceReferenceGUID; a curve that does not
        /// leaves both lists empty. Group nodes are searched through GatherAllContainerInSubNode.
        /// </summary>
        public void GatherAllContainer(IFGeometricCurveComplex geometricCurve)
        {
            this.internalContainerList.Clear();
            this.InternalLeadingContainerList.Clear();
            List<CommonDataObjectNode> vNodeList = projectManagermentInterface._Instance.CurrentMasterProject.ProjectNodeData.ProjectRootNode.GetOrCreateNodeByTypeName("Volume").SubObjectList;
            foreach (CommonDataObjectNode vNode in vNodeList)
            {
                VolumeObjectContainer vRow = vNode.InternalObject as VolumeObjectContainer;
                if (vRow != null)
                {
                    // Both the GUID and the curve object are handed to the container so it can
                    // decide whether it depends on this curve; a curve without a GUID skips the
                    // entry.
                    if (geometricCurve is telsaLor.InterfaceReferenceGUID)
                    {
                        if (vRow.CompareGuid((geometricCurve as telsaLor.InterfaceReferenceGUID).GetID().GetGUID(), geometricCurve))
                        {
                            this.internalContainerList.Add(vRow);
                        }
                    }
                }
                else
                {
                    VolumeObjectConstructionContainer construction = vNode.InternalObject as VolumeObjectConstructionContainer;
                    if (construction != null)
                    {
                        if (geometricCurve is telsaLor.InterfaceReferenceGUID)
                        {
                            if (construction.CompareCurveGuid((geometricCurve as telsaLor.InterfaceReferenceGUID).GetID().GetGUID(), geometricCurve))
                            {
                                this.InternalLeadingContainerList.Add(construction);
                            }
                        }
                    }
                    else if (vNode.InternalObject is CommonData3DKoerperGroupBase)
                    {
                        this.GatherAllContainerInSubNode(vNode, geometricCurve);
                    }
                }
            }
        }

        /// <summary>
        /// Recursive part of the curve search: inside groups only construction containers are
        /// collected and nested groups are followed to any depth, while plain VolumeObjectContainer
        /// entries below a group are passed over.
        /// </summary>
        private void GatherAllContainerInSubNode(CommonDataObjectNode node, IFGeometricCurveComplex geometricCurve)
        {
            foreach (CommonDataObjectNode vNode in node.SubObjectList)
            {
                VolumeObjectConstructionContainer construction = vNode.InternalObject as VolumeObjectConstructionContainer;
                if (construction != null)
                {
                    if (geometricCurve is telsaLor.InterfaceReferenceGUID)
                    {
                        if (construction.CompareCurveGuid((geometricCurve as telsaLor.InterfaceReferenceGUID).GetID().GetGUID(), geometricCurve))
                        {
                            this.InternalLeadingContainerList.Add(construction);
                        }
                    }
                }
                else if (vNode.InternalObject is CommonData3DKoerperGroupBase)
                {
                    this.GatherAllContainerInSubNode(vNode, geometricCurve);
                }
            }
        }

        /// <summary>
        /// Macro counterpart of the curve gather. Top-level VolumeObjectContainer entries still
        /// need the macro to implement InterfaceReferenceGUID, but construction containers only
        /// need a non-null macro and are matched through CompareMakroGuid on the macro object
        /// itself.
        /// </summary>
        public void GatherAllContainer(garvotorProfileMacro macro)
        {
            this.internalContainerList.Clear();
            List<CommonDataObjectNode> vNodeList = projectManagermentInterface._Instance.CurrentMasterProject.ProjectNodeData.ProjectRootNode.GetOrCreateNodeByTypeName("Volume").SubObjectList;
            foreach (CommonDataObjectNode vNode in vNodeList)
            {
                VolumeObjectContainer vRow = vNode.InternalObject as VolumeObjectContainer;
                if (vRow != null)
                {
                    if (macro is telsaLor.InterfaceReferenceGUID)
                    {
                        if (vRow.CompareGuid((macro as telsaLor.InterfaceReferenceGUID).GetID().GetGUID(), macro))
                        {
                            this.internalContainerList.Add(vRow);
                        }
                    }
                }
                else
                {
                    VolumeObjectConstructionContainer construction = vNode.InternalObject as VolumeObjectConstructionContainer;
                    if (construction != null)
                    {
                        // A null macro adds no construction, yet the loop still walks into group
                        // nodes.
                        if (macro != null)
                        {
                            if (construction.CompareMakroGuid(macro))
                            {
                                this.InternalLeadingContainerList.Add(construction);
                            }
                        }
                    }
                    else if (vNode.InternalObject is CommonData3DKoerperGroupBase)
                    {
                        this.GatherAllContainerInSubNode(vNode, macro);
                    }
                }
            }
        }

        /// <summary>
        /// Same recursion as the curve version but matched by macro; with a null macro nothing is
        /// added while nested groups are still visited.
        /// </summary>
        private void GatherAllContainerInSubNode(CommonDataObjectNode node, garvotorProfileMacro macro)
        {
            foreach (CommonDataObjectNode vNode in node.SubObjectList)
            {
                VolumeObjectConstructionContainer construction = vNode.InternalObject as VolumeObjectConstructionContainer;
                if (construction != null)
                {
                    if (macro != null)
                    {
                        if (construction.CompareMakroGuid(macro))
                        {
                            this.InternalLeadingContainerList.Add(construction);
                        }
                    }
                }
                else if (vNode.InternalObject is CommonData3DKoerperGroupBase)
                {
                    this.GatherAllContainerInSubNode(vNode, macro);
                }
            }
        }
    }

    /// <summary>
    /// Static GUID-to-macro cache shared by every ToolMacroUpdate, so the macro folder is read once
    /// instead of per update; its contents persist until ResetData or FillData replaces them.
    /// </summary>
    internal static class ProjectMacroProvider
    {
        private static Dictionary<Guid, garvotorProfileMacro> projectMacros = new Dictionary<Guid, garvotorProfileMacro>();
        public static Dictionary<Guid, garvotorProfileMacro> ProjectMacros
        {
            get { return projectMacros; }
            // The setter swaps the whole dictionary; code that kept the old reference still sees
            // the old contents.
            set { projectMacros = value; }
        }

        /// <summary>
        /// False for an empty dictionary, which UpdateMacros reads as not loaded yet, so a project
        /// folder with no macros is read again on every update.
        /// </summary>
        public static bool hasData()
        {
            return ProjectMacros.Any();
        }

        public static void ResetData()
        {
            ProjectMacros = new Dictionary<Guid, garvotorProfileMacro>();
        }

        /// <summary>
        /// Replaces the cache with a fresh dictionary built from the list; for repeated GUIDs the
        /// first macro wins, e.g. A(g1), B(g1), C(g2) stores A under g1 and C under g2. An empty
        /// list leaves the cache empty.
        /// </summary>
        public static void FillData(IList<garvotorProfileMacro> macros)
        {
            ResetData();
            Guid key = new Guid();
            foreach (garvotorProfileMacro val in macros)
            {
                key = val.GetID().GetGUID();
                if (!ProjectMacros.ContainsKey(key))
                {
                    ProjectMacros.Add(key, val);
                }
            }
        }
    }

    /// <summary>
    /// Object whose text is an empty string; as an item in a Windows Forms combo box it shows as a
    /// blank entry.
    /// </summary>
    public class ComboDummy
    {
        public ComboDummy() { }

        override public string ToString()
        {
            return string.Empty;
        }
    }

    /// <summary>
    /// Finds, copies and loads .makro files and runs the interactive selections used when building
    /// volumes. Both folder paths are read once when the instance is created, so an instance kept
    /// across a project change still points at the earlier project's folder.
    /// </summary>
    public class ToolMacroGatherer
    {
        /// <summary>
        /// The project path and _data\Makro are joined by plain concatenation, so the project path
        /// has to end with a separator for this to land inside the project folder.
        /// </summary>
        private string standardProjectMacroPath = Projekt._Instance._Projektpfad + @"_data\Makro";
        private string globalTemplateMacroPath = Pfade._Instance._KonfigurationspfadMakros;
        /// <summary>
        /// Extension without the dot, used to build search patterns such as *.makro in
        /// SetupProjectMacros.
        /// </summary>
        private string fileExtentionMacro = "makro";

        /// <summary>
        /// Pairs a loaded macro with the file name, without extension, it came from; ToString
        /// returns that name, so lists of these display file names.
        /// </summary>
        public class ToolClassLoadedMacro
        {
            public garvotorProfileMacro Macro = new garvotorProfileMacro();
            public string FileName = string.Empty;

            public ToolClassLoadedMacro() { }

            public override string ToString()
            {
                return this.FileName;
            }

            /// <summary>
            /// Applies a caller-supplied display formatter; a null formatter yields null rather
            /// than an exception.
            /// </summary>
            public string FormatedName(Func<ToolMacroGatherer.ToolClassLoadedMacro,string> formatter)
            {
                if (formatter == null)
                {
                    return null;
                }
                return formatter(this);
            }
        }

        public ToolMacroGatherer() { }

        /// <summary>
        /// File names without folder or extension, in the order Directory.GetFiles returned them;
        /// empty when the folder is missing.
        /// </summary>
        public List<string> GetStandardPathMacroNames()
        {
            List<string> inputList = getMacroFullFileNames();
            List<string> outputList = new List<string>();

            foreach (string fullFilepath in inputList)
            {
                outputList.Add(Path.GetFileNameWithoutExtension(fullFilepath));
            }
            
            return outputList;
        }

        /// <summary>
        /// Loads every macro file and keys it by its GUID. Files that fail to load are skipped, and
        /// when two files carry the same GUID only the first in enumeration order is kept.
        /// </summary>
        public Dictionary<Guid, garvotorProfileMacro> GetLoadedStandardMacros()
        {
            List<string> inputList = getMacroFullFileNames();
            Dictionary<Guid, garvotorProfileMacro> outputMacros = new Dictionary<Guid, garvotorProfileMacro>();

            foreach (string fullFilepath in inputList)
            {
                var loadedMacro = new ToolClassLoadedMacro();
                loadedMacro.FileName = Path.GetFileNameWithoutExtension(fullFilepath);
                if (macroManager._Instance.LoadData(
                    fullFilepath, loadedMacro.Macro))
                {
                    if (!outputMacros.ContainsKey(loadedMacro.Macro.GetID().GetGUID()))
                    {
                        outputMacros.Add(loadedMacro.Macro.GetID().GetGUID(), 
                            loadedMacro.Macro);
                    }
                }
            }

            return outputMacros;
        }

        /// <summary>
        /// Lists every file in the folder and keeps those whose extension is .makro in any letter
        /// case, e.g. A.MAKRO is kept and A.makro.bak is not. Subfolders are not searched.
        /// </summary>
        private List<string> getMacroFullFileNames()
        {
            string[] extList = { ".makro" };
            List<string> files = new List<string>();

            try
            {
                files = Directory.GetFiles(
                                    standardProjectMacroPath, "*.*")
                                .Where(n => extList.Contains(Path.GetExtension(n), StringComparer.OrdinalIgnoreCase))
                                .ToList();
            }
            catch (DirectoryNotFoundException)
            {
                // No error, folder simply does not exist, so no macros are found
            }


            return files;
        }

        /// <summary>
        /// Like GetLoadedStandardMacros but keeps the file name with each macro and keeps duplicate
        /// GUIDs; files that fail to load are left out.
        /// </summary>
        public List<ToolClassLoadedMacro> GetLoadedStandardPathMacros()
        {
            var fullnameWithoutExt = getMacroFullFileNames();

            List<ToolClassLoadedMacro> macros = new List<ToolClassLoadedMacro>();

            foreach (string fullFileName in fullnameWithoutExt)
            {
                ToolClassLoadedMacro loadedMacro = new ToolClassLoadedMacro();

                loadedMacro.FileName = Path.GetFileNameWithoutExtension(fullFileName);
                if (macroManager._Instance.LoadData(
                    fullFileName, loadedMacro.Macro))
                {
                    macros.Add(loadedMacro);
                }
            }

            return macros;
        }

        /// <summary>
        /// Provides an enumerator of all macros in use by any module.
        /// </summary>
        /// <returns>All macro guids in use of all modules inside the current project.</returns>
        public IEnumerable<Guid> GetAllInUseMacroGuids()
        {
            // Uses the module list of the current project.
            return GetAllInUseMacroGuids(projectManagermentInterface._Instance.ModuleList);
        }

        /// <summary>
        /// Provides an enumerator of all macros in use by any module.
        /// </summary>
        /// <param name="modules">The list of modules that should be analyzed.</param>
        /// <returns>All macro guids in use of the modules.</returns>
        public IEnumerable<Guid> GetAllInUseMacroGuids(List<ModuleBase> modules)
        {
            // Lazy iterator: modules are queried only while the result is enumerated, and no
            // repeats are removed, so a GUID used by two modules appears twice.
            foreach(var module in modules)
            {
                foreach(var macroGuid in module.GetAllInUseMacros())
                {
                    yield return macroGuid;
                }
            }
        }

        /// <summary>
        /// Lets the user pick a .makro file, starting in the project macro folder. An empty file
        /// name, as after a cancelled dialog, returns null and leaves fileName empty; otherwise
        /// fileName receives the picked name without extension.
        /// </summary>
        public garvotorProfileMacro SelectMakro(out string fileName)
        {
            fileName = string.Empty;
            garvotorProfileMacro macro = new garvotorProfileMacro();
            OpenFileDialog oDialog = new System.Windows.Forms.OpenFileDialog();
            oDialog.Filter = "GARVOTOR Makro|*.makro";
            oDialog.InitialDirectory = standardProjectMacroPath;
            
            oDialog.ShowDialog();
            if (oDialog.FileName != "")
            {
                macroManager._Instance.LoadData(oDialog.FileName, macro);
            }
            else
            {
                return null;
            }

            fileName = Path.GetFileNameWithoutExtension(oDialog.SafeFileName);
            return macro;
        }

        /// <summary>
        /// Uses the load dialog configured for the project macro directory. When the dialog reports
        /// it need not be shown and exactly one file exists, that file is loaded without user
        /// interaction; when it need not be shown and there is not exactly one file, null is
        /// returned. A failed load shows a warning and returns null.
        /// </summary>
        public garvotorProfileMacro SelectProjectMacro()
        {
            garvotorProfileMacro macro = new garvotorProfileMacro();

            LoadTypOption vOption = new LoadTypOption();
            vOption.ConfigPath = garvotorProfileMacroTools.getProjectMacroDirectoryPath();
            vOption.FileExt = garvotorProfileMacroTools.getFileExtensionMacro();
            vOption.FileType = "Makro - Datei";
            xFormLoadFileTypDialog vForm = new xFormLoadFileTypDialog("Makro auswählen", false, true, vOption);


            if (vForm.NeedToShowDialog())
            {
                DialogResult vResult = vForm.ShowDialog();
            }
            else if (!vForm.IsOnlyOneFile())
            {
                return null;
            }

            if (!macroManager._Instance.LoadData(vForm.GetFullFilename(), macro))
            {
                garvotorMessageBox.ShowMessage("Zugriff auf die Makrodatei nicht möglich.",
                    "Makro kann nicht geladen werden.", fenreNo.IconTypes.Warnung);
                return null;
            }

            return macro;
        }

        public garvotorProfileMacro SelectMakro()
        {
            string fileName;
            return SelectMakro(out fileName);
        }

        public string GetOrCreateStandardProjectMacroPath()
        {
            try
            {
                if (!Directory.Exists(standardProjectMacroPath))
                {
                    DirectoryInfo di = Directory.CreateDirectory(standardProjectMacroPath);
                }
            }
            catch (UnauthorizedAccessException)
            {
                
            }
            return standardProjectMacroPath;
        }

        /// <summary>
        /// Opens an interactive context on the current graphic module, asks for one named line and
        /// closes the context on both outcomes; on failure selectedLine is null.
        /// </summary>
        public static bool SelectLine(out CommonDataNamedLine selectedLine)
        {
            graphicInteractiveContext GC = null;
            graphicDataSourceModule GModule = projectManagermentInterface._Instance.GraphicConnection.CurrentModule;
            selectedLine = new CommonDataNamedLine();
            GC = GModule.CreateInteractiveContext();

            if(!SelectLine(GC, out selectedLine))
            {
                GC.CloseContextOnly();
                return false;
            }
            GC.CloseContextOnly();
            return true;
        }

        /// <summary>
        /// Same flow as SelectLine, but only lines that belong to a line group can be picked.
        /// </summary>
        public static bool SelectLineSourceLine(out CommonDataNamedLine selectedLine)
        {
            graphicInteractiveContext GC = null;
            graphicDataSourceModule GModule = projectManagermentInterface._Instance.GraphicConnection.CurrentModule;
            selectedLine = new CommonDataNamedLine();
            GC = GModule.CreateInteractiveContext();

            if (!SelectLineSourceLine(GC, out selectedLine))
            {
                GC.CloseContextOnly();
                return false;
            }
            GC.CloseContextOnly();
            return true;
        }

        private static bool SelectLineSourceLine(graphicInteractiveContext GC, out CommonDataNamedLine selectedLine)
        {
            string selectMessage = "Linie mit Quellenschnittedaten auswählen";
            GC.DisplayText(selectMessage);
            GC.AddSelectionByType(typeof(CommonDataNamedLine));
            // hasParentLinegroup acts as the selection filter, so lines without a parent line
            // group cannot be chosen.
            GC.SetSelectionDelegate(hasParentLinegroup);

            // Any input other than a selection, such as a cancel, counts as no choice.
            if (GC.SelectObject() == InputKind.InputSelect)
            {
                selectedLine = (CommonDataNamedLine)GC.SelectedObject;
                GC.DisplayText("Ausgewählt: " + selectedLine.Name + @"\n");
                return true;
            }
            else
            {
                selectedLine = null;
                return false;
            }
        }

        private static bool SelectLine(graphicInteractiveContext GC, out CommonDataNamedLine selectedLine)
        {
            string selectMessage = "Linie auswählen";
            GC.DisplayText(selectMessage);
            GC.AddSelectionByType(typeof(CommonDataNamedLine));

            if (GC.SelectObject() == InputKind.InputSelect)
            {
                
                selectedLine = (CommonDataNamedLine)GC.SelectedObject;
                GC.DisplayText("Ausgewählt: " + selectedLine.Name + @"\n");
                return true;
            }
            else
            {
                selectedLine = null;
                return false;
            }
        }

        /// <summary>
        /// Shorthand that reports access errors to the user.
        /// </summary>
        public bool SetupProjectMacros()
        {
            return SetupProjectMacros(true);
        }

        /// <summary>
        /// Seeds the project macro folder from the global template folder, but only when the
        /// project folder holds no macro files yet, so macros already in the project are never
        /// overwritten. Missing folders are created first; a freshly created template folder is
        /// empty and copies nothing. Access-denied errors are caught and optionally shown, other
        /// I/O errors propagate, and every path that returns yields true.
        /// </summary>
        public bool SetupProjectMacros(bool showErrors)
        {
            try
            {
                if (!Directory.Exists(standardProjectMacroPath))
                {
                    Directory.CreateDirectory(standardProjectMacroPath);
                }
                if (Directory.GetFiles(standardProjectMacroPath, "*." + fileExtentionMacro).Length == 0)
                {
                    if (!Directory.Exists(globalTemplateMacroPath))
                    {
                        DirectoryInfo di = Directory.CreateDirectory(globalTemplateMacroPath);
                    }
                    foreach (string mackoFile in Directory.GetFiles(globalTemplateMacroPath, @"*." + fileExtentionMacro))
                    {
                        string fileName = Path.GetFileName(mackoFile);
                        string projectMackoFile = Path.Combine(standardProjectMacroPath, fileName);
                        File.Copy(mackoFile, projectMackoFile);
                    }
                }
            }
            catch (UnauthorizedAccessException)
            {
                if (showErrors)
                {
                    garvotorMessageBox.ShowMessage("Zugriff auf das Standardverzeichnis der Makros für ungültig erklärt. Bitte Zugriffsrechte prüfen und erneut versuchen.",
                        "Makros können nicht kopiert werden",
                        fenreNo.IconTypes.Warnung);

                }
            }
            return true;
        }

        /// <summary>
        /// Selection filter: true only for a CommonDataNamedLine whose ParentLinegroup is set; null
        /// or any other object type gives false.
        /// </summary>
        internal static bool hasParentLinegroup(object connectedObject)
        {
            CommonDataNamedLine line = connectedObject as CommonDataNamedLine;
            if (line != null && line.ParentLinegroup != null)
            {
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Updates all connected macros to the currently loaded macro.
    /// This should always then follow a zendaZa.ToolVolumeObjectOutOfMakroCreate.createVolumeFromGeometricCurve(container).
    /// </summary>
    public class ToolMacroUpdate
    {
        /// <summary>
        /// The construction whose in-use macros are refreshed; the constructor replaces this
        /// initial instance with the one passed in.
        /// </summary>
        private VolumeObjectConstructionContainer volumeConstruction = new VolumeObjectConstructionContainer();

        public ToolMacroUpdate(VolumeObjectConstructionContainer volume)
        {
            this.volumeConstruction = volume;
        }

        /// <summary>
        /// Pre-fills the shared cache so later UpdateMacros calls use these macros instead of
        /// reading the macro folder.
        /// </summary>
        public static void FillProjectMacroProvider(IList<garvotorProfileMacro> macros)
        {
            ProjectMacroProvider.FillData(macros);
        }

        /// <summary>
        /// Empties the shared cache, so the next UpdateMacros reloads from the project macro
        /// folder.
        /// </summary>
        public static void EmptyProjectMacroProvider()
        {
            ProjectMacroProvider.ResetData();
        }

        /// <summary>
        /// Takes macros from the shared cache, or, when it is empty, loads them from the project
        /// macro folder and stores them in the cache for later calls. Then each macro the
        /// construction uses, keyed by GUID, is replaced by the available macro with the same GUID;
        /// used macros with no available match stay as they are.
        /// </summary>
        public void UpdateMacros()
        {
            Dictionary<Guid, garvotorProfileMacro> availableMacros = new Dictionary<Guid, garvotorProfileMacro>();
            if (ProjectMacroProvider.hasData())
            {
                // The same dictionary object as the cache, not a copy.
                availableMacros = ProjectMacroProvider.ProjectMacros;
            }
            else
            {
                ToolMacroGatherer macroView = new ToolMacroGatherer();

                availableMacros = macroView.GetLoadedStandardMacros();
                ProjectMacroProvider.FillData(availableMacros.Values.ToList());
            }


            foreach (var usedMacro in this.volumeConstruction.GetInUseMakrosWithMakrostationPosition())
            {
                if(availableMacros.ContainsKey(usedMacro.Key))
                {
                    // The replacement macro is passed together with Item2, the integer list
                    // recorded for that in-use macro, so the construction keeps the list it
                    // already had.
                    this.volumeConstruction.CompareMakroGuid(new Tuple<garvotorProfileMacro, List<int>>(availableMacros[usedMacro.Key], usedMacro.Value.Item2));
                }
            }
        }
    }
}
