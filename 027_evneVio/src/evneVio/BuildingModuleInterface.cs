/*
 * Connects the building-construction ("Hochbau") module to the host project framework. The module
 * interface finds or creates its project node, binds a BuildingProject to it, and hands the
 * framework's calls for saving, visibility, export, drawing and wall editing to the shared
 * Fachkonzept singleton and its data. BuildingProject is the object stored on that node: it
 * serializes the module options, draws through the module's graphic connection and loads project
 * data when the node is activated. hbModuleOptions holds the label settings shown in the property
 * editor, stores them with the project and reads or writes a per-user default file. LoadRootNode
 * must run before options are read, because it creates the node, the project and the options on
 * first use.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.IO;

using solvino;
using solsaBex;
using caltaBex;
using lorlaZa;
using torvaRel;
using static talbeNia.filterFramework;

namespace evneVio
{
    /// <summary>
    /// The framework talks to this module through its base class and several interfaces; most
    /// members forward to Fachkonzept._Instance rather than keep state here.
    /// </summary>
    public class BuildingModuleInterface : ModuleBase, garvotor_interface_moduleHB, IF_filterSubObjectData, garvotor_interface_DA11_ParentCoupleModule, garvotor_interface_planrahmen_assignedModule
    {
        /// <summary>
        /// Stays null until LoadRootNode runs; GetTitle, GetCaption and IF_GetFullName check for
        /// that, while most other members call LoadRootNode first.
        /// </summary>
        public CommonDataObjectNode ProjectRootNode;

        private static BuildingModuleInterface _instance;

        /// <summary>
        /// Each construction replaces both static instances with the new object, so the most
        /// recently built interface is the one the statics reach.
        /// </summary>
        public BuildingModuleInterface()
            : base()
        {
            _instance = this;
            InterfaceModuleHB._Instance = this;
        }

        public override void PerformSaveProject()
        {
            Fachkonzept._Instance.SaveProject(HB_Options._HBPath);
        }

        public override bool HasData()
        {
            return Fachkonzept._Instance._HBData.CheckData();
        }

        /// <summary>
        /// Calls LoadRootNode first, so checking visibility also creates the node when it is
        /// missing.
        /// </summary>
        public override bool IsModuleVisible()
        {
            LoadRootNode();
            return ProjectRootNode.IsVisible;
        }

        public static BuildingModuleInterface _Instance
        {
            get { return BuildingModuleInterface._instance; }
            set { BuildingModuleInterface._instance = value; }
        }
        /// <summary>
        /// Gives a single responsibility whose Description is "Hochbau"; WriteToCPIXML later uses
        /// that description to name its export part.
        /// </summary>
        public override ModuleResponsibility[] ModuleResponsibilities
        {
            get
            {
                ModuleResponsibility oE = new ModuleResponsibility(ResponsibilityType.Hochbau);
                oE.Description = "Hochbau";

                return new ModuleResponsibility[] { oE };

            }
        }

        /// <summary>
        /// Reads and writes the options held by the BuildingProject on the root node. The getter
        /// returns null, and the setter does nothing, when the node is missing or its object is not
        /// a BuildingProject.
        /// </summary>
        public hbModuleOptions _InternalOptions
        {
            get
            {
                if (this.ProjectRootNode?.InternalObject != null)
                {
                    BuildingProject ip
                        = this.ProjectRootNode.InternalObject as BuildingProject;
                    if (ip != null)
                    {
                        return ip._InternalOptions;
                    }
                }

                return null;
            }
            set
            {
                if (this.ProjectRootNode?.InternalObject != null)
                {
                    BuildingProject ip
                        = this.ProjectRootNode.InternalObject as BuildingProject;
                    if (ip != null)
                    {
                        ip._InternalOptions = value;
                    }
                }
            }
        }

        //implementation of IF_filterSubObjectData
        public bool IF_PerformfilterSubObjectData(filterSubObjectData filter)
        {
            return Fachkonzept._Instance._HBData._ActGebaeude.IF_PerformfilterSubObjectData(filter);
        }

        /// <summary>
        /// LoadRootNode runs before the property data is built, so on first use _InternalOptions
        /// already holds freshly created options instead of null.
        /// </summary>
        public override ModuleBase.ModuleOptions GetModuleOptions()
        {
            LoadRootNode();

            ModuleBase.ModuleOptions oRet = new ModuleBase.ModuleOptions();
            oRet.OptionsPropData = graphicInteractivePropertyData.Create(this._InternalOptions, "Hochbau Optionen");

            return oRet;
        }

        /// <summary>
        /// Finds or creates the "Hochbau" child of the current master project's root node and makes
        /// sure it carries a BuildingProject with options, linked back to this module.
        /// </summary>
        public void LoadRootNode()
        {
            // The first lookup only finds an existing node, and if there is one it sets its
            // Typename; the second call then returns that node or adds a new one.
            ProjectRootNode = projectManagermentInterface._Instance.CurrentMasterProject.ProjectNodeData.ProjectRootNode.GetNodeByTypeName("Hochbau");

            if (this.ProjectRootNode != null)
            {
                this.ProjectRootNode.Typename = "Hochbau";
            }

            ProjectRootNode = projectManagermentInterface._Instance.CurrentMasterProject.ProjectNodeData.ProjectRootNode.GetOrCreateNodeByTypeName("Hochbau");
            ProjectRootNode.DisplayType = "Hochbau";
            ProjectRootNode.DisplayName = "Hochbau";
            ProjectRootNode.IconName = "Hochbau";

            // A new BuildingProject gets options from CreateModuleOptions: the constructor
            // defaults, overwritten by the user's default file. An existing project gets options
            // only when it has none, so options already stored with it are kept.
            if (this.ProjectRootNode.InternalObject == null)
            {
                BuildingProject oRB = new BuildingProject();

                ProjectRootNode.InternalObject = oRB;

                oRB.CreateModuleOptions();
            }
            else if (this.ProjectRootNode.InternalObject is BuildingProject)
            {
                var oRB = ((BuildingProject)this.ProjectRootNode.InternalObject);

                if (oRB._InternalOptions == null)
                {
                    oRB.CreateModuleOptions();
                }
            }

            ((CommonDataExternalProject)ProjectRootNode.InternalObject).ConnectedModule = BuildingModuleInterface._Instance;
        }

        /// <summary>
        /// True when Fachkonzept has at least one active object.
        /// </summary>
        public override bool PerformHasDataForExportDA11()
        {
            return (Fachkonzept._Instance.GetActiveObjectList().Count > 0);
        }

        /// <summary>
        /// Runs the full calculation first and returns false without exporting if it fails.
        /// Otherwise linked child objects are added, then each active object adds its own DA11
        /// data.
        /// </summary>
        public override bool PerformDA11_Export()
        {
            if (!Fachkonzept._Instance.calcAll())
            {
                return false;
            }

            //IF_ for child objects 
            IF_PerformDA11_Export_linkedChild_objects();

            foreach (HB_ObjectBase geb in Fachkonzept._Instance.GetActiveObjectList())
            {
                geb.IF_AddDa11Data();

            }

            return true;

        }

        public override void PerformRefreshLocalGraphic()
        {
            Fachkonzept._Instance.drawAll(GI,false, false);
        }

        public override void WriteToCPIXML(prirozo.CpixmlExportTool tool, bool ignoreVisibility, ICPIXMLExportOptions options, ModuleResponsibility responsibility, prirozo.CpixmlExportTool.Part usePart = null)
        {
            // Keeps buildings with at least one storey that are active, or all such buildings when
            // ignoreVisibility is set. Example: an active building with no storeys is always left
            // out.
            List<HB_Gebaeude> hbs = Fachkonzept._Instance._HBData._GebaeudeList.Where(g => g._GeschossList.Count > 0 && (g._IsActive || ignoreVisibility)).ToList();

            if (hbs.Count == 0)
            {
                return;
            }

            // A part is created only when there is something to export. It is a child of usePart
            // when one is given, otherwise a new root, and in both cases it is named by the
            // responsibility description.
            var part = usePart != null ? usePart.NewChild(responsibility.Description) : tool.NewRoot(responsibility.Description);

            foreach (var hb in hbs)
            {
                hb.PerformExportCPIXML(tool, part, options);
            }
        }

        public override bool RefreshLayerDefinitionLinks()
        {
           return  Fachkonzept._Instance.calculateAll();
        }

        /// <summary>
        /// Sets the name and display name to "Hochbau" on the static instance, not necessarily on
        /// this object, then registers that instance with the project manager.
        /// </summary>
        public override void IF_RegisterModule()
        {
            BuildingModuleInterface hbm = BuildingModuleInterface._Instance;

            hbm.ModuleInformation.ModuleName = "Hochbau";
            hbm.ModuleInformation.ModuleDisplayName = "Hochbau";

            projectManagermentInterface._Instance.RegisterModule(hbm);
        }

        public override isl_interface_commonData_ObjectNode GetLayerRootNode()
        {
           return ( isl_interface_commonData_ObjectNode)this.ProjectRootNode;
        }

        public override string GetTitle()
        {
            if(ProjectRootNode == null)
            {
                return string.Empty;
            }

            return this.ProjectRootNode.GetDisplayName();
        }

        public override string GetCaption()
        {
            if (ProjectRootNode == null)
            {
                return string.Empty;
            }

            return this.ProjectRootNode.GetDisplayDescription();
        }

        /// <summary>
        /// Example: title "A" with caption "B" gives "A - B"; an empty caption gives just "A".
        /// Without a root node the base class supplies the name.
        /// </summary>
        public override string IF_GetFullName()
        {
            if (this.ProjectRootNode != null)
            {
                if (!string.IsNullOrEmpty(this.GetCaption()))
                {
                    return this.GetTitle() + " - " + this.GetCaption();
                }
                else
                {
                    return this.GetTitle();
                }
            }

            return base.IF_GetFullName();
        }

        public bool IF_PerformDA11_Export_linkedChild_objects()
        {
            return Fachkonzept._Instance.addRB_childObjectsToD11();
        }

        /// <summary>
        /// Sets the active state again from the current building, storey, section, component and
        /// storey offset, using the coupling list type and passing in the new couple object.
        /// </summary>
        public void IF_PerformAfterCoupleCreation(garvotor_interface_DA11_childCoupleObject coupleObject)
        {
            Fachkonzept._Instance.setActObject(false, Fachkonzept._Instance._HBData._ActGebaeude, Fachkonzept._Instance._HBData._ActGeschoss, Fachkonzept._Instance._HBData._ActAbteilung,
                HB_Geschoss.ListType.Kopplung, null, Fachkonzept._Instance._HBData._ActBauteil, null, null, Fachkonzept._Instance._HBData._ActGeschossversatz, coupleObject);
        }

        /// <summary>
        /// Collects the active objects as plan-frame assigned objects and skips any that come out
        /// null after the conversion.
        /// </summary>
        public List<IPlanFrameAssignedObject> IF_GetAssignedObjectList()
        {
            List<IPlanFrameAssignedObject> oRet = new List<IPlanFrameAssignedObject>();

            foreach(HB_ObjectBase ho in Fachkonzept._Instance.GetActiveObjectList()) 
            {
                IPlanFrameAssignedObject pa = ho;

                if (pa != null)
                {
                    oRet.Add(pa);
                }
            }

            return oRet;
        }

        public void IF_EditWallOKPoints(garvotor_interface_HB_Bauteil wall)
        {
            Fachkonzept._Instance.EditTopEdgeWallPoints((HB_Bauteil)wall);
        }

        public void IF_RemoveWallOKPoints(garvotor_interface_HB_Bauteil wall)
        {
            Fachkonzept._Instance.RemoveTopEdgeWallPoints((HB_Bauteil)wall);
        }

        /// <summary>
        /// Goes through every geometry base entry that has an internal position layer and adds that
        /// layer once for each entry of typeList that equals its object type. Example: typeList
        /// holding the same type twice adds a matching layer twice.
        /// </summary>
        public List<garvotor_interface_oberbauten3D_externalSchicht> IF_GetInternalPositionLayerList(List<garvotor_interface_oberbauten3D_Definition.HB_ObjectType> typeList)
        {
            List<garvotor_interface_oberbauten3D_externalSchicht> ret = new List<garvotor_interface_oberbauten3D_externalSchicht>();

            foreach (var hb in Fachkonzept._Instance._HBData._GeoBaseList.Values) 
            {
                if (hb._InternalPositionLayer != null)
                {
                    foreach (var vtype in typeList)
                    {
                        if (hb._InternalPositionLayer.IF_GetObjectType() == vtype)
                        {
                            ret.Add(hb._InternalPositionLayer);
                        }
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Reads graphicConnection from the static instance, so it works only once an interface has
        /// been constructed.
        /// </summary>
        public static graphicDataSourceModule GI
        {
            get
            {
                return BuildingModuleInterface._Instance.graphicConnection;
            }
        }
    }

    /// <summary>
    /// Stored as the internal object of the "Hochbau" node. Apart from its options it keeps no data
    /// of its own and works on the Fachkonzept singleton's data.
    /// </summary>
    public class BuildingProject : CommonDataExternalProject, caldero.SerializationInterface, garvotor_interface_drawable, garvotor_interface_node_displayname, garvotor_interface_node_displaydescription, garvotor_interface_node_sortEnabled, garvotor_interface_node_iconname, isl_interface_cpixml_export, IGlobalChangeable
    {
        #region class-fields
        private hbModuleOptions _internalOptions;

        #endregion

        #region constructor
        public BuildingProject()
        {

        }
        #endregion

        #region methods
        public string GetNodeDisplayName()
        {
            return "Hochbau";
        }

        public string IF_GetNodeDisplayDescription()
        {
            return "Hochbau";
        }

        /// <summary>
        /// The fixed sort key "001" decides where this node sits among sibling nodes that use sort
        /// strings.
        /// </summary>
        public string IF_GetNodeSortString()
        {
            return "001";
        }

        public string GetNodeIconName()
        {
            return "Hochbau";
        }

        /// <summary>
        /// Exports every active building into the given part. Unlike WriteToCPIXML, it does not
        /// skip buildings without storeys.
        /// </summary>
        public void PerformExportCPIXML(prirozo.CpixmlExportTool tool, prirozo.CpixmlExportTool.Part mainpart, ICPIXMLExportOptions options)
        {
            foreach (HB_Gebaeude geb in Fachkonzept._Instance._HBData._GebaeudeList)
            {
                if (!geb._IsActive)
                    continue;

                System.Diagnostics.Debug.Assert(geb is isl_interface_cpixml_export);

                geb.PerformExportCPIXML(tool, mainpart, options);
            }
        }

        #endregion

        #region implementation of serialization
        public hbModuleOptions _InternalOptions
        {
            get { return this._internalOptions; }
            set { this._internalOptions = value; }
        }

        /// <summary>
        /// Version 3 serializes the options and then the base project data. Version 2 carries only
        /// the options, so the base data is not read for such data, and any other version adds
        /// nothing.
        /// </summary>
        public override void DefineSerializationData(caldero.SerializationCallback cb)
        {
            cb.HandleVersion(3);

            if (cb.SerializationVersion == 3)
            {
                this._internalOptions =
                    cb.AddObjectNullable<hbModuleOptions>(this._internalOptions);

                base.DefineSerializationData(cb);
            }
            else if (cb.SerializationVersion == 2)
            {
                this._internalOptions =
                   cb.AddObjectNullable<hbModuleOptions>(this._internalOptions);
            }

        }
        #endregion

        #region implementation of ICommonDataBase
       
        /// <summary>
        /// Recalculates everything and then draws everything through the module's graphic
        /// connection, not through the GL list it is given, and always reports success.
        /// </summary>
        public override bool drawObject(localDisplayList GL)
        {
            bool cl= Fachkonzept._Instance.calculateAll();
            Fachkonzept._Instance.drawAll(BuildingModuleInterface.GI, true, true);

            return true;
        }

        /// <summary>
        /// Loads the project file only when no buildings are in memory, so data already loaded is
        /// not read again when the node is activated a second time; the module graphic is refreshed
        /// either way.
        /// </summary>
        public override void ProjectNodeActivated()
        {
            BuildingModuleInterface._Instance.LoadRootNode();
            
            if (easyHBData._Instance._GebaeudeList.Count == 0)
            {
                Fachkonzept._Instance.LoadProject(HB_Options._HBPath);
            }

            BuildingModuleInterface._Instance.RefreshModuleGraphic();
        }

        /// <summary>
        /// The constructor defaults apply first; LoadFromDefault then replaces them with the values
        /// in the user's default file.
        /// </summary>
        public void CreateModuleOptions()
        {
            var op = new hbModuleOptions();

            op.LoadFromDefault();

            this._internalOptions = op;
        }

        /// <summary>
        /// Each transfer tool in the list applies its changes to this project in list order; an
        /// empty list returns at once.
        /// </summary>
        public void SetChangedObjectData(List<IGlobelDataTransferable> transferTools )
        {
            if(transferTools.Count == 0)
            {
                return;    
            }

            transferTools.ForEach(t => t.SetChangedObjectDataTo(this));
        }

        /// <summary>
        /// Returns the components from the building data that implement IGlobalChangeable, leaving
        /// out the rest.
        /// </summary>
        public List<IGlobalChangeable> GetGlobalSubObjects(bool allowText = false)
        {
           return Fachkonzept._Instance._HBData._BauteilList.Values.OfType<IGlobalChangeable>().ToList();
        }
        #endregion
    }

    [DefaultPropertyAttribute("")]
    public class hbModuleOptions : graphicInteractivePropertyDataBase, caldero.SerializationInterface, solsaBex.IModuleOptions
    {
        /// <summary>
        /// File name of the per-user default options, joined to the user configuration directory in
        /// SaveAsDefault and LoadFromDefault.
        /// </summary>
        private const string OPTIONS_FILE_NAME = "rbOptions.cfg";

        #region constructor
        /// <summary>
        /// Defaults: text size 0.25, no material colour, no background, grey background colour.
        /// </summary>
        public hbModuleOptions()
        {
            this._textSize = .25;
            this._useMaterialColorForText = false;
            this._useBackgroundColorForText = false;
            this._textBackgroundColor = Color.Gray;
        }
        #endregion

        private double _textSize;
        [DisplayName("Textgröße")]
        [Description("Die Größe der Beschriftung")]
        [CategoryAttribute("Beschriftung")]
        public double TextSize
        {
            get
            {
                return this._textSize;
            }
            set
            {
                this._textSize = value;
            }
        }

        /// <summary>
        /// The field and the property's enum value are inverted: a field of true maps to enum value
        /// 0.
        /// </summary>
        private bool _useMaterialColorForText;

        [DisplayName("Text in Materialfarbe")]
        [Description("Die Farbe des Materials der obersten Schicht als Textfarbe verwenden")]
        [CategoryAttribute("Beschriftung")]
        public InterfaceOptionsGlobal.YesNoDef UseMaterialColorForText
        {
            get
            {
                // Convert.ToByte of a bool gives 1 for true, so a field of false shows as 1 and a
                // field of true as 0.
                return (InterfaceOptionsGlobal.YesNoDef)Convert.ToByte(!this._useMaterialColorForText);
            }
            set
            {
                // Convert.ToBoolean treats any nonzero value as true, so setting value 0 stores
                // true and setting 1 stores false, matching the getter.
                this._useMaterialColorForText = !Convert.ToBoolean(value);
            }
        }

        private bool _useBackgroundColorForText;
        [DisplayName("Hintergrund")]
        [Description("Hintergrund für die Beschriftung verwenden")]
        [CategoryAttribute("Beschriftung")]
        public torvaRel.DisplayOption UseBackgroundColorForText
        {
            get
            {
                // Uses the same inverted mapping as UseMaterialColorForText: a field of true shows
                // as enum value 0.
                return (torvaRel.DisplayOption)Convert.ToByte(!this._useBackgroundColorForText);
            }
            set
            {
                this._useBackgroundColorForText = !Convert.ToBoolean(value);
            }
        }

        private Color _textBackgroundColor;
        [DisplayName("Hintergrundfarbe")]
        [Description("Die Hintergrundfarbe der Beschriftung")]
        [CategoryAttribute("Beschriftung")]
        public Color TextBackgroundColor
        {
            get
            {
                return this._textBackgroundColor;
            }
            set
            {
                this._textBackgroundColor = value;
            }
        }

        #region serialization
        /// <summary>
        /// Version 2 stores both flags, then the colour, then the text size; reading must follow
        /// the same order.
        /// </summary>
        public void DefineSerializationData(caldero.SerializationCallback cb)
        {
            cb.HandleVersion(2);

            if (cb.SerializationVersion == 2)
            {
                cb.AddBool(ref this._useMaterialColorForText);
                cb.AddBool(ref this._useBackgroundColorForText);
                cb.AddColor(ref this._textBackgroundColor);
                cb.AddDouble(ref this._textSize);
            }
            else if (cb.SerializationVersion == 1)
            {
                cb.AddBool(ref this._useMaterialColorForText);
                cb.AddBool(ref this._useBackgroundColorForText);
                cb.AddColor(ref this._textBackgroundColor);

                // Version 1 data has no text size, so the common default text size is used in its
                // place.
                this._textSize = torvaRel.CommonDefaults._Default_txtSize;
            }

        }


        #endregion

        #region solsaBex.IModuleOptions

        /// <summary>
        /// Saving changes from the property editor refreshes the module's buffered nodes.
        /// </summary>
        public override void SaveChanges()
        {
            BuildingModuleInterface._Instance.RefreshBufferedNodes();
        }

        public void RefreshModuleData()
        {
        }

        /// <summary>
        /// Writes these options to the per-user default file, where LoadFromDefault reads them when
        /// new project options are created.
        /// </summary>
        public void SaveAsDefault()
        {
            string fileName = Path.Combine(WelvaNix.Pfade._Instance._Benutzerkonfigurationspfad, OPTIONS_FILE_NAME);

            caldero.SerializationTool tool = new caldero.SerializationTool();
            bool saveSuc = tool.WriteToFile(this, fileName);
        }

        public void LoadFromDefault()
        {
            string fileName = Path.Combine(WelvaNix.Pfade._Instance._Benutzerkonfigurationspfad, OPTIONS_FILE_NAME);

            caldero.SerializationTool tool = new caldero.SerializationTool();
            bool readSuc = tool.ReadFromFile(this, fileName, true, false);
        }
        #endregion
    }
}
