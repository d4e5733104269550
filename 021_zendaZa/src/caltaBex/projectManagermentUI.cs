using System;
using System.Windows.Forms;
using System.Collections.Generic;

using torvaRel;
using fennoNor;
using lorlaZa;
using alveRo;
using solsaBex;

using ralvelin;
using zendaZa.torvaRel;
using zalrolia;
namespace caltaBex
{
    /// <summary>
    /// Base UI layer that the project talvetec subclasses; the virtual hooks below are empty here
    /// and are filled in by that module.
    /// </summary>
    public abstract class projectManagermentUI
    {
        // delegate for closing a visibility change object after a certain time
        public delegate void OnCloseDialog();
        public class PerformNodeScaleFunctionCallback
        {
            public virtual void PerformWhenOK()
            {

            }
        }
        #region private elements and accesors

        /// <summary>
        /// Set by EstablishConnection or by EstablishConnectionPointcloudOnly; stays null until one
        /// of them has run.
        /// </summary>
        private static projectManagermentUI _instance;
        public static projectManagermentUI _Instance
        {
            get
            {
                return _instance;
            }
        }
        #endregion
        #region confiugration functions
        // funktionen zum verbinden und trennen der nichtsystemkomponenten
        public static void EstablishConnectionPointcloudOnly()
        {
            // Only wires up once: if a master project already exists, nothing is registered and
            // _instance is left unchanged.
            if (projectManagermentInterface._Instance.CurrentMasterProject == null)
            {
                ixderen.baseModuleInterface._Instance.IF_RegisterModule();
                solsaBex.InterfaceModuleCAD.Instance.IF_RegisterModule();

                // The master project must exist before CreateStandardNodes is called on
                // CurrentMasterProject, otherwise that access would be null.
                projectManagermentInterface._Instance.CreateNewMasterproject();
                projectManagermentInterface._Instance.CurrentMasterProject.CreateStandardNodes();

                _instance = new LocalProjectManagermentUI();
            }
        }
        public abstract Control3D GetMainView3D();
        private class LocalProjectManagermentUI : projectManagermentUI
        {
            public override Control3D GetMainView3D()
            {
                // This instance has no 3D control, so any caller asking for one gets an exception
                // rather than null.
                throw new NotSupportedException();
            }
        }

        // call establish connection after all element have been resolved
        public void EstablishConnection()
        {
            // Assigned first so that module registrations below can already reach this UI through
            // _Instance.
            _instance = this;

            // Reading the instance forces CommonDataInterface to initialise before any module
            // registers.
            var dummy = CommonDataInterface._Instance;
            // first register the interfaces
            ixderen.baseModuleInterface._Instance.IF_RegisterModule();
            telnoVex.dwgModule._Instance.IF_RegisterModule();
            InterfaceModuleGM._Instance.IF_RegisterModule();
            InterfaceModuleDGM._Instance.IF_RegisterModule();
            // do not yet create/show this module - only after user-interaction
            InterfaceModuleCAD.Instance.IF_RegisterModule();

            // NEU ZWINGEND NOETIG UM CAD NODE VORHANDEN ZU HABEN
            InterfaceModulePlanrahmen._Instance.IF_RegisterModule();

            // The master project is created only after all modules are registered; the returned
            // reference is not used here.
            MasterProject creattemp = projectManagermentInterface._Instance.CreateNewMasterproject();
        }

        // generic point import functions
        public void PerformPointImport()
        {
            // first check if point-source is pecified, otherwise this may lead to inconsisteny if a point with
            // same number is already stored - different sources have different nodes !
            torvaRel.PointImportTool._Instance.PointSource = projectManagermentInterface._Instance.CurrentMasterProject.PointSource;

            // The point source must be set on the import tool before the import runs, as the
            // comment above explains.
            CommonDataNamedPointGroupInternal pnt = torvaRel.PointImportTool._Instance.ImportStandardCSV();
            // The graphic is refreshed and the point group reloaded before the current module is
            // told about the new points.
            projectManagermentInterface._Instance.CurrentMasterProject.ForceRefreshCompleteGraficWithCalculation();
            CallReloadPointgroup();

            // With no active module the import still completes; only the module notification is
            // skipped.
            if (projectManagermentInterface._Instance.CurrentModule != null)
            {
                projectManagermentInterface._Instance.CurrentModule.CallForPointImport(pnt);
            }
        }
        /// <summary>
        /// Same sequence as the parameterless import, but reads the given file instead of asking
        /// for one.
        /// </summary>
        public void PerformPointImport(string filename)
        {
            torvaRel.PointImportTool._Instance.PointSource = projectManagermentInterface._Instance.CurrentMasterProject.PointSource;

            CommonDataNamedPointGroupInternal pnt = torvaRel.PointImportTool._Instance.ImportStandardCSV(filename);
            projectManagermentInterface._Instance.CurrentMasterProject.ForceRefreshCompleteGraficWithCalculation();
            CallReloadPointgroup();

            if (projectManagermentInterface._Instance.CurrentModule != null)
            {
                projectManagermentInterface._Instance.CurrentModule.CallForPointImport(pnt);
            }
        }
        public void PerformPointImportWithAssistent()
        {
            ixderen.PointDataFunctions.baseModulePointImportUI.Instance.ImportWithAssistent();
        }

        public virtual void ObjectSelectionEnable(bool isactive)
        {
        }
        public virtual void ObjectSelectionDisable()
        {
        }
        public virtual void ObjectSelectionSetState(bool isactive)
        {
        }

        /// <summary>
        /// Passes the selection state on to the current interactive context; does nothing if there
        /// is none.
        /// </summary>
        public void ObjectSelectionStateChanged(bool isactive)
        {
            graphicInteractiveContext mygc = projectManagermentInterface._Instance.GraphicConnection.CurrentInteractiveContext;
            if (mygc == null)
            {
                return;
            }

            mygc.ObjectSelectionStateChanged(isactive);
        }


        public virtual void IF_ManageComponentTypes()
        {
            // implementation of ProjectManagement module
        }
        public virtual void IF_StartCoordCheck()
        {
            // implementation of ProjectManagement module
        }

        public virtual bool CallCommonModuleSelection(string message, bool selectionvalue)
        {
            // implementation of ProjectManagement module
            return false;
        }

        public virtual void CallOptimizePDF(projectCadLayerEntry layerentry)
        {
            // implementation of ProjectManagement module
        }

        public virtual void CallReloadPointgroup()
        {
            // implementation of ProjectManagement module
        }

        public virtual void CallReloadCurrentGroupdata()
        {
            // implementation of ProjectManagement module
        }

        public virtual void CallReloadLinegroup()
        {
            // implementation of ProjectManagement module
        }

        // refresh funktion für property grid
        public virtual void refreshPropGrid()
        {
            // implementation of ProjectManagement module
        }

        public virtual void RefreshDrawOrderGraphicEditor(CommonDataDrawOrder drawOrderSelection)
        {
            // implementation of ProjectManagement module
        }

        public virtual void RefreshDrawOrderTreeList(CommonDataDrawOrder drawOrder)
        {
            // implementation of ProjectManagement module
        }

        public virtual void CallReload3DKoerper()
        {
            // implementation of ProjectManagement module
        }

        public virtual void CallReloadVolumes()
        {
            // implementation of ProjectManagement module
        }
        public virtual void CallReloadProjectNodes()
        {
            // implementation of ProjectManagement module
        }
        public virtual void AddNewNodeToBaseTree(CommonDataObjectNode parentNode, CommonDataObjectNode newNode)
        {
            // implementation of ProjectManagement module
        }

        public virtual bool SetVisibilityOnBaseDataNode(garvotor_interface_commonnode_external externalProject, garvotor_interface_commonnode_external_visibility visibilityObject)
        {
            // implementation of ProjectManagement module
            return false;
        }
        public virtual void CallCheckPointGroupData(bool testExistingNumber)
        {
            // implementation of ProjectManagement module
        }

        public virtual void CallSetPointNamesNew()
        {
            // implementation of ProjectManagement module
        }


        public virtual void CallSetPropertyObject(solsaBex.isl_interface_property propobj)
        {
            // implementation of ProjectManagement module
        }

        public virtual void PerformNodeScaleFunction(CommonDataObjectNode scalenode)
        {
            // implementation of ProjectManagement module
        }
        public virtual void PerformPageSelectionPDF(List<PDFImportPage> pages, PDFImportTool pdfTool, Action<IEnumerable<PDFImportPage>, PDFImportTool, IWin32Window> actionImport, Action<IEnumerable<PDFImportPage>> actionClose)
        {
            // implementation of ProjectManagement module
        }
        public virtual void PerformNodeScaleFunction(CommonDataObjectNode scalenode, PerformNodeScaleFunctionCallback callback, IWin32Window ownerForm)
        {
            // implementation of ProjectManagement module
        }

        public virtual void PerformNodeRefreshValuesComplete()
        {
            // implementation of ProjectManagement module
        }

        public virtual void PerformDisplayExternal3D(ViewerDataContainer data, bool modal = false)
        {
            // implementation of ProjectManagement module
        }

        public virtual void PerformEventVisibilityChange(CommonDataObjectNode node)
        {
            // implementation of ProjectManagement module
        }
        public virtual void PerformCallOnInformationEvent(object obj)
        {
            // implementation of ProjectManagement module
        }
        public virtual void PerformUpdateOnInformationEvent(object obj)
        {
            // implementation of ProjectManagement module
        }
        public virtual void PerformDisplayOnsapState(bool isActive)
        {
            // implementation of ProjectManagement module
        }

        public virtual void PerformSetMainView2D()
        {
            // implementation of ProjectManagement module
        }
        public virtual void PerformSetMainView3D()
        {
            // implementation of ProjectManagement module
        }


        public virtual void PerformEnableModuleChange(bool mode)
        {
            // implementation of ProjectManagement module
        }

        public virtual void AddControlToLeftDockpanel(object control, string caption)
        {
            // implementation of ProjectManagement module
        }
        public virtual void AddControlToRightDockpanel(object control, string caption)
        {
            // implementation of ProjectManagement module
        }
        public virtual void ClearRightDockpanel()
        {
            // implementation of ProjectManagement module
        }

        public virtual void ClearGraphicConnection()
        {
            // implementation of ProjectManagement module
        }

        public virtual void ShowBillingCriteriaAssignment(ixderen.AssignmentFunctions.baseModuleBillingCriteriaAssignment assignmentTool)
        {
        }


        #region OdaModul
        public virtual void ODA_CallFormWithControl(object control, string text, System.Windows.Forms.Form owner)
        {
            // implementation of ProjectManagement module
        }
        public virtual void ODA_StartMeasureFunction(OnCloseDialog closeevent, System.Windows.Forms.Form owner)
        {
            // implementation of ProjectManagement module
        }
        public virtual void ODA_UpdateMeasureFunction(solsaBex.InterfacePointBase point)
        {
            // implementation of ProjectManagement module
        }
        public virtual void ODA_CloseMeasureFunction()
        {
            // implementation of ProjectManagement module
        }

        #endregion


        #region Rest-Calls

        public virtual zendaZa.torvaRel.garvotor_interface_detailview_provider CreateDetailViewControlProvider()
        {
            return null;
        }

        public virtual void CallDetailViewDialog(zendaZa.torvaRel.garvotor_interface_detailview callback)
        {

        }
        public virtual Form CreateDetailViewForm()
        {
            return null;
        }

        #endregion

        // Store and load
        public virtual void CallObjectStorageLoading()
        {
            // implementation of ProjectManagement module
        }

        /// <summary>
        /// Gathers display lists from every module, including their buffered objects, and draws the
        /// errors into the global temporary list.
        /// </summary>
        public void DisplayGraphicErrors()
        {
            // collect all graphical objects for display
            solvino.lorlaZa.GraphicTools.GraphicErrorTool gDisplay = new solvino.lorlaZa.GraphicTools.GraphicErrorTool();

            foreach (ModuleBase act in projectManagermentInterface._Instance.ModuleList)
            {
                gDisplay.AddDisplaylistData(act.GC.GL);
                foreach (displayBufferedObject buffitem in act.GC.ListOfBufferedObjects)
                {
                    gDisplay.AddDisplaylistData(buffitem.GetDrawDataBuffer().OwnGL2D);
                }
            }

            //Add also the global list
            localDisplayList myglobalList = ixderen.baseModuleInterface._Instance.GC.TGL;
            // The global list is cleared first so errors from an earlier call do not remain on
            // screen.
            myglobalList.Clear();
            // The returned error flag is not used; the temporary graphic is redrawn in every case.
            bool hasErrors = gDisplay.drawObject(myglobalList);
            myglobalList.ModuleGraphic.RedrawTemp();
        }


        public virtual void ShowLinkEditor(ICollection<object> mainObjects, graphicInteractiveContext GC = null)
        {
        }

        public virtual void ShowLinkEditor(graphicInteractiveLinkedObjects linkdedObjects, graphicInteractiveContext GC = null)
        {
        }

        public virtual void CloseLinkEditor()
        {
        }

        public virtual void ShowPrintingDialog(lorlaZa.graphicDataSource.PrintingTaskBase task)
        {
        }
        #endregion
    }
}
