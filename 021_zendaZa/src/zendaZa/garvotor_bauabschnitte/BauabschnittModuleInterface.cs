/*
 * Plugs the construction-section data into the host's module framework. A single instance owns a
 * root node that wraps BauabschnittData._Instance, and it registers itself with the project
 * manager. Host callbacks for titles, filtering, refreshing, graphics, D11 export and
 * billing-period deletion are forwarded to BauabschnittData, BauabschnittModul,
 * DataBauabschnittTool, BauabschnittUI or the D11 export class. The temporary-drawing helpers
 * clear the shared temporary layer, draw blue lines and redraw it, so only the latest preview
 * shows.
 */
using System;
using System.Drawing;

using solsaBex;

using talbeNia;
using static talbeNia.filterFramework;

using solvino;

using lorlaZa;

using caltaBex;

using torvaRel;


using GeometrieManager;




namespace zendaZa.garvotor_bauabschnitte
{
    public class BauabschnittModuleInterface : ModuleBase, IF_filterSubObjectData
    {
        private CommonDataObjectNode _rootNode;

        private readonly string _nodeDisplayName = "Bauabschnitte";
        private readonly string _fullName= $"BauabschnittProject.exe";
        private readonly string _iconName = $"BAP";

        private BauabschnittModuleInterface()
        {
            this._rootNode = new CommonDataObjectNode()
            {
                DisplayName = this._nodeDisplayName,
                IconName = this._iconName,
                NodeDataType = CommonDataNodeBase.NodeDataTypeDef.Internal,
                InternalObject =BauabschnittData._Instance
            };


        }


        /// <summary>
        /// Created eagerly when the type initializes; the getter below recreates it only if the
        /// field has been set to null.
        /// </summary>
        private static BauabschnittModuleInterface _instance = new BauabschnittModuleInterface();

        public static BauabschnittModuleInterface _Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new BauabschnittModuleInterface();
                }

                return _instance;
            }
        }


        public override void IF_RegisterModule()
        {
            // Names are set on the shared instance rather than on this object, so registration
            // uses the singleton even when it is called through another reference.
            BauabschnittModuleInterface instance = BauabschnittModuleInterface._Instance;

            instance.ModuleInformation.ModuleName = this._nodeDisplayName;
            instance.ModuleInformation.ModuleDisplayName = this._nodeDisplayName;

            projectManagermentInterface._Instance.RegisterModule(instance);

        }



        public override isl_interface_commonData_ObjectNode GetLayerRootNode()
        {
            return this._rootNode;
        }




        public override string GetTitle()
        {
            return this._nodeDisplayName;
        }



        public override string GetCaption()
        {
            return this._fullName;
        }



        public override string IF_GetFullName()
        {
            // Yields "Bauabschnitte / BauabschnittProject.exe".
            return this.GetTitle() + " / " + GetCaption();
        }



        public bool IF_PerformfilterSubObjectData(talbeNia.filterFramework.filterSubObjectData filter)
        {
            return BauabschnittData._Instance.IF_PerformfilterSubObjectData(filter);
        }



        public override void PerformRefreshAfterLoading()
        {
            // Runs first so the external-objects node exists with its internal object before the
            // node data and after-loading refresh run.
            this.GetProjectRootNodeSetup();

            DataBauabschnittTool.RefreshNodeData(true);
            DataBauabschnittTool.RefreshAfterLoading();
        }



        public override void PerformRefreshLocalGraphic()
        {
            localDisplayList loc = graphicConnection.GL;
            BauabschnittData._Instance.GetRootNode().DrawNodeObject(loc.ModuleGraphic);
        }

        public void UnCheckByCategory(ComponentTypeCategories category)
        {
            DataBauabschnittTool.UnCheckByCategory(category);
        }



        public void DrawTempLine(GeoObjectPolyline tempLine)
        {
            _Instance.graphicConnection.TGL.Clear();
            _Instance.graphicConnection.TGL.AddColorDef(Color.Blue);

            _Instance.graphicConnection.TGL.AddPolyline2D(tempLine, 0.1);

            _Instance.graphicConnection.RedrawTemp();
        }



        public void DrawTempStationLines(GeoLine tempLine1, GeoLine tempLine2)
        {
            _Instance.graphicConnection.TGL.Clear();
            _Instance.graphicConnection.TGL.AddColorDef(Color.Blue);
            // Either line may be null and is then skipped; with both null the temporary layer is
            // just cleared and redrawn.
            if (tempLine1 != null)
            {
                _Instance.graphicConnection.TGL.AddLine2D(tempLine1);
            }
            
            if (tempLine2 != null)
            {
                _Instance.graphicConnection.TGL.AddLine2D(tempLine2);
            }

            _Instance.graphicConnection.RedrawTemp();
        }



        private void GetProjectRootNodeSetup()
        {
            CommonDataObjectNode externalObjects = projectManagermentInterface._Instance.CurrentMasterProject.ProjectNodeData.ProjectRootNode.GetOrCreateNodeByNodeName(BauabschnittExternalProject.nodeName);

            externalObjects.DisplayName = BauabschnittExternalProject.displayname;

            externalObjects.NodeTreeListMode = CommonDataNodeBase.NodeTreeListModeDef.AddNever;

            // A missing internal object, or one of type Bauabschnitt_NodeInternalObject, is
            // replaced by a new BauabschnittExternalProject; any other existing object is kept.
            if (externalObjects.InternalObject == null)
            {
                externalObjects.InternalObject = new BauabschnittExternalProject();
            }
            else
            {
                if (externalObjects.InternalObject is Bauabschnitt_NodeInternalObject)
                {
                    externalObjects.InternalObject = new BauabschnittExternalProject();
                }
            }
        }



        public void PerformDA11_Export_Mengenliste()
        {
            BauabschnittD11Export bauabExport = new BauabschnittD11Export();
                // Goes through printDA11_NEW, which clears the export's earlier data before
                // printing a PDF.
                bauabExport.printDA11_NEW(true);
        }



        public override bool PerformDA11_Export()
        {
            try
            {
                var bauabExport = new BauabschnittD11Export();
                // Passes false so the export's existing data is kept and these areas are added to
                // it.
                bauabExport.AddDA11_Data(false);
            }
            catch (Exception ex)
            {
                // Any exception is recorded in the export's error list under
                // "BauabschnittProject.exe" and reported as false instead of being rethrown.
                callator.exportD11._Instance.addError(ex.Message, this._fullName);
                return false;
            }

            return true;
        }



        public override bool PerformHasDataForExportDA11()
        {
            return BauabschnittModul._Instance.HasDataForExportDA11();
        }



        public override bool PrepareDA11_Export()
        {
            return base.PrepareDA11_Export();
        }



        public override bool TestDA11_Export(out string mssg)
        {
            return base.TestDA11_Export(out mssg);
        }



        public override void RefreshCurrentPropertygrid()
        {
            // Refreshes the module's own property grid through the UI singleton before the base
            // class refresh runs.
            BauabschnittUI._Instance.RefreshPropertyGrid();

            base.RefreshCurrentPropertygrid();
        }



        public override void PerformAZ_DeleteAll()
        {
            BauabschnittModul._Instance.AZ_DeleteAll();
        }



        public override void PerformAZ_DeleteByID(Int32 id)
        {
            // Negative ids are ignored; zero and above are forwarded.
            if (id >= 0)
            {
                BauabschnittModul._Instance.AZ_DeleteByID(id);
            }
        }



    }
}
