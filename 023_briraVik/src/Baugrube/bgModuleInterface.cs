/*
 * Connects the excavation module to the host application. The constructor publishes the instance
 * both in the static _instance and in InterfaceModuleBG._Instance. LoadRootNode lazily finds or
 * creates the module's root node in the current master project, and it attaches a BGProject as
 * that node's internal object. Visibility checks, drawing, naming and post-load fixing of polygon
 * IDs all go through that root node and the Data singleton. External callers create BG objects
 * through IF_CreateBGObjektExternalCall, which forwards to Data.
 */
using GeometrieManager;
using torvaRel;
using solsaBex;
using bridaVik.DataStructures;
using solvino;
using lorlaZa;
using calvaTec;
using ralvelin;
using caltaBex;
using galnono;
using zalroRia;
using System;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.Drawing;



namespace Baugrube
{
    /// <summary>
    /// Interface für den easyRB-Baugrubenmodule.
    /// </summary>
    public class bgModuleInterface : ModuleBase, garvotor_interface_moduleBG
    {
        private static bgModuleInterface _instance;
        public CommonDataObjectNode ProjectRootNode;

        /// <summary>
        /// Every construction overwrites both static references, so the most recently created
        /// instance is the one the rest of the code uses.
        /// </summary>
        public bgModuleInterface()
            : base()
        {
            _instance = this;
            InterfaceModuleBG._Instance = this;
        }

        /// <summary>
        /// This has a side effect: the root node is created on the first call.
        /// </summary>
        public override bool IsModuleVisible()
        {
            LoadRootNode();
            return ProjectRootNode.IsVisible;
        }
        public override void PerformRefreshLocalGraphic()
        {
            // Nothing is drawn while the root node is hidden.
            if (!IsModuleVisible())
            {
                return;
            }
            Graphics._Instance.drawPolygones(graphicConnection.GL, "");
        }

        /// <summary>
        /// Unlike PerformRefreshLocalGraphic, this draws without checking visibility and then
        /// requests a module graphic refresh.
        /// </summary>
        public void RedrawModule()
        {
            Graphics._Instance.drawPolygones(graphicConnection.GL, "");
            RefreshModuleGraphic();
        }

        public override void PerformSaveProject()
        {
        }

        public static bgModuleInterface _Instance
        {
            get { return _instance; }
            set { _instance = value; }
        }
        /// <summary>
        /// Node mit dem DxfModuleProject (Datei) holen und Parameter setzen
        /// </summary>
        public void LoadRootNode()
        {
            // Setup, graphic refresh and node refresh run only the first time. Later calls reuse
            // the cached node.
            if (ProjectRootNode == null)
            {
                ProjectRootNode = projectManagermentInterface._Instance.CurrentMasterProject.ProjectNodeData.ProjectRootNode.GetOrCreateNodeByTypeName(NonTranslatableTexts.BG_ModuleName);
                ProjectRootNode.DisplayType = NonTranslatableTexts.BG_ModuleName;
                ProjectRootNode.DisplayName = NonTranslatableTexts.BG_ModuleDisplayName;
                RefreshModuleGraphic();
                RefreshModuleNodes();
            }

            // A loaded or newly created node may lack its project object, so a BGProject is
            // attached here.
            if (ProjectRootNode.InternalObject == null)
            {
                ProjectRootNode.InternalObject = new BGProject();
            }

            ((CommonDataInternalProject)ProjectRootNode.InternalObject).ConnectedModule = _Instance;
        }

        /// <summary>
        /// Polygons loaded without an ID get a new Guid. A non-empty parentID is then resolved to
        /// MyParent by searching only the same BG's PolygonList. If no polygon matches, MyParent is
        /// left unchanged.
        /// </summary>
        public override void PerformRefreshAfterLoading()
        {
            LoadRootNode();// die Referenz auf das Projektobjekt des Root-Nodes wird benötigt
            foreach(Data.BG b in Data._Instance.listOfBG)
            {
                foreach(Data.BGPolygon bgp in b.PolygonList)
                {
                    if(bgp.objID == Guid.Empty)
                    {
                        bgp.objID = Guid.NewGuid();
                    }
                    if(bgp.parentID!=Guid.Empty)
                    {
                        // es gibt einen Parent
                        foreach(Data.BGPolygon obgp in b.PolygonList)
                        {
                            if(obgp.objID==bgp.parentID)
                            {
                                bgp.MyParent = obgp;
                            }
                        }
                    }

                }
            }
        }

        /// <summary>
        /// The static _Instance is registered, not necessarily this object.
        /// </summary>
        public override void IF_RegisterModule()
        {
            #region register module in project

            bgModuleInterface moduleInterfaceInstance = _Instance;

            moduleInterfaceInstance.ModuleInformation.ModuleName = NonTranslatableTexts.BG_ModuleName;
            moduleInterfaceInstance.ModuleInformation.ModuleDisplayName = NonTranslatableTexts.BG_ModuleName;

            projectManagermentInterface._Instance.RegisterModule(moduleInterfaceInstance);

            #endregion register module in project
        }

        /// <summary>
        /// This is null until LoadRootNode has run.
        /// </summary>
        public override isl_interface_commonData_ObjectNode GetLayerRootNode()
        {
            return ProjectRootNode;
        }

        public override string GetTitle()
        {
            if (ProjectRootNode == null)
            {
                return string.Empty;
            }
            return ProjectRootNode.GetDisplayName();
        }

        public override string GetCaption()
        {
            if (ProjectRootNode == null)
            {
                return string.Empty;
            }
            return ProjectRootNode.GetDisplayDescription();
        }

        /// <summary>
        /// for savings and so on
        /// </summary>
        public override string IF_GetFullName()
        {
            if (ProjectRootNode != null)
            {
                if (!string.IsNullOrEmpty(GetCaption()))
                {
                    return GetTitle() + "_" + GetCaption();
                }
                else
                {
                    return GetTitle();
                }
            }
            return base.IF_GetFullName();
        }

        /// <summary>
        /// The interface arguments are cast to the concrete CommonDataNamedLine and dgmHorizon
        /// types. Any other implementation throws InvalidCastException.
        /// </summary>
        public void IF_CreateBGObjektExternalCall(string kzHorizont, isl_interface_commonDataNamedLine polyline, isl_interface_dgmHorizon dgmCutHorizon, double hoeheNN,
                                                  string bgName = "easyRB-Baugrube", double neigungAuftrag = 1.5, string neigungAuftragEinheit = "n:1", double hoehenVersatz = 0,
                                                  double standardneigung = 60, string standardneigungEinheit = "grad", double breiteArbeitsbereich = 0)
        {
            Data._Instance.createBGObjektExternalCall(kzHorizont, (CommonDataNamedLine)polyline,
                                                               (dgmHorizon)dgmCutHorizon, hoeheNN,
                                                               bgName, neigungAuftrag, neigungAuftragEinheit, hoehenVersatz,
                                                               standardneigung, standardneigungEinheit, breiteArbeitsbereich);
        }
        /// <summary>
        /// This overload takes several polylines with their own information instead of a single
        /// line and height.
        /// </summary>
        public void IF_CreateBGObjektExternalCall(string kzHorizont, List<BGPolylineWithInformation> bgPolylineList, isl_interface_dgmHorizon dgmCutHorizon,
                                                  string bgName = "easyRB-Baugrube", double neigungAuftrag = 1.5, string neigungAuftragEinheit = "n:1")
        {
            Data._Instance.createBGObjektExternalCall(kzHorizont, bgPolylineList,
                                                               (dgmHorizon)dgmCutHorizon,
                                                               bgName, neigungAuftrag, neigungAuftragEinheit);
        }
    }
}
