/*
 * Connects the surface module to the project manager: it registers itself, supplies a root node in
 * the project tree, and forwards saving, redrawing and data checks to the TorlaVia Fachkonzept and
 * TorlaViaCLS singletons. The constructor stores the instance in a static field that
 * IF_RegisterModule, GI and LoadRootNode read, so an instance must be constructed before those
 * run. LoadRootNode fills ProjectRootNode, which GetLayerRootNode, GetTitle, GetCaption and
 * IF_GetFullName depend on. Until LoadRootNode runs, those return null, empty strings or the base
 * name.
 */
using caltaBex;
using torvaRel;
using lorlaZa;

namespace LanbeTec
{
    using A = stringObfuscatorHelper.ObmBox.ObmBoxString;
    public class SurfaceModuleInterface : ModuleBase, solsaBex.garvotor_interface_moduleOD
    {
        /// <summary>
        /// Extension of the surface file that PerformSaveProject writes.
        /// </summary>
        public const string SURFACE_DESIGNER_XML_EXTENSION = ".xml";
        /// <summary>
        /// Holds the last constructed instance, which static code and SurfaceProject read through
        /// _Instance.
        /// </summary>
        static SurfaceModuleInterface _instance;
        public torvaRel.CommonDataObjectNode ProjectRootNode;

        /// <summary>
        /// This field initializer runs before the constructor body, so constructing the module
        /// requires a current master project to exist.
        /// </summary>
        private string surfacePath = projectManagermentInterface._Instance.CurrentMasterProject.ProjectPath + A.ukdA65LX3oXqGeUTgMOFeHsTxPX(@"\TB_Surface");
        public SurfaceModuleInterface() : base()
        {
            _instance = this;
        }
        public string _SurfacePath
        {
            get
            {
                return surfacePath;
            }
            set
            {
                surfacePath = value;
            }
        }

        public override void PerformSaveProject()
        {
            // The save path is the project path, a surfaces folder literal, the project file name
            // without extension and an xml extension, concatenated as given.
            TorlaVia.Fachkonzept._Instance.SaveProject(projectManagermentInterface._Instance.CurrentMasterProject.ProjectPath + A.ukdA65LX3oXqGeUTgMOFeHsTxPX(@"\Surfaces") +
                projectManagermentInterface._Instance.CurrentMasterProject.ProjectFileNameWithoutExtension + A.ukdA65LX3oXqGeUTgMOFeHsTxPX(".xml"));
        }
        public static SurfaceModuleInterface _Instance
        {
            get
            {
                return _instance;
            }
            set
            {
                _instance = value;
            }
        }

        public override bool HasData()
        {
            // Reports data whenever the shared surface list holds at least one surface.
            return TorlaVia.TorlaViaCLS._Instance._SurfaceList.Count > 0;
        }
        public override bool IsModuleVisible()
        {
            // Calls LoadRootNode on every check, so the node exists and its display fields are set
            // before its visibility is read.
            LoadRootNode();
            return ProjectRootNode.IsVisible;
        }
        /// <summary>
        /// Gets or creates the tree node under the project root by a type name and sets its display
        /// fields. It gives the node a new SurfaceProject when the node has no internal object yet.
        /// It then links that object back to the static instance.
        /// </summary>
        public void LoadRootNode()
        {
            this.ProjectRootNode = projectManagermentInterface._Instance.CurrentMasterProject.ProjectNodeData.ProjectRootNode.GetOrCreateNodeByTypeName(A.ukdA65LX3oXqGeUTgMOFeHsTxPX("ModulesTiefbau"));
            ProjectRootNode.DisplayType = A.ukdA65LX3oXqGeUTgMOFeHsTxPX("ModulesTiefbau");
            ProjectRootNode.DisplayName = A.ukdA65LX3oXqGeUTgMOFeHsTxPX("ModulesTiefbau");
            if (ProjectRootNode.InternalObject == null)
            {
                this.ProjectRootNode.InternalObject = new SurfaceProject();
            }
            (ProjectRootNode.InternalObject as CommonDataExternalProject).ConnectedModule = SurfaceModuleInterface._Instance;
        }
        public override void PerformRefreshLocalGraphic()
        {
            // Passes false as the last flag, whereas SurfaceProject.drawObject passes true for the
            // same call.
            TorlaVia.TorlaViaCLS._Instance.drawSurfaces(GI.GL, TorlaVia.Fachkonzept._Instance.isFirstCall, TorlaVia.Fachkonzept._Instance.isColorTriangles, false);
        }
        public static graphicDataSourceModule GI
        {
            get
            {
                return SurfaceModuleInterface._Instance.graphicConnection;
            }
        }
        public override void IF_RegisterModule()
        {
            // Registers the static instance, not necessarily this one, using the same name for
            // ModuleName and ModuleDisplayName.
            SurfaceModuleInterface newModule = SurfaceModuleInterface._Instance;
            newModule.ModuleInformation.ModuleName = A.ukdA65LX3oXqGeUTgMOFeHsTxPX("TB_Surface");
            newModule.ModuleInformation.ModuleDisplayName = A.ukdA65LX3oXqGeUTgMOFeHsTxPX("TB_Surface");
            projectManagermentInterface._Instance.RegisterModule(newModule);
        }

        public override solsaBex.isl_interface_commonData_ObjectNode GetLayerRootNode()
        {
            return ProjectRootNode;
        }
        public override string GetTitle()
        {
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
                // Joins title and caption with a separator when a caption exists and otherwise
                // returns the title alone; without a root node the base implementation decides.
                return string.IsNullOrEmpty(GetCaption()) ? GetTitle() : GetTitle() + A.ukdA65LX3oXqGeUTgMOFeHsTxPX("/") + GetCaption();
            }
            return base.IF_GetFullName();
        }
    }
}
