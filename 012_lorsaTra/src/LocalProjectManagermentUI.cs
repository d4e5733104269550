/*
 * Connects the shared project-management layer to this application's Windows Forms user interface
 * by overriding the hooks of projectManagermentUI. Most overrides pass the call straight to a
 * singleton window or control, such as MainForm._Instance, xctrlBasisEbenenverwaltung.Instance or
 * xctrlMainView._Instance. The rest wrap a freshly built user control in a frmDialog and show it.
 * The only state the class keeps belongs to the measure tool: ODA_StartMeasureFunction creates the
 * dialog and control, ODA_UpdateMeasureFunction adds points to the shared polyline, and
 * ODA_CloseMeasureFunction tears everything down. The nested DetailControlProvider returns a new
 * detail-view control or form for each request.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Printing;
using ixderen.AssignmentFunctions;
using zendaZa.torvaRel;
using solsaBex;
using lorsaTra.Basis;
using lorsaTra.Basis.Ansichten;
using lorsaTra.Basis.BillingCriteria;
using lorsaTra.Basis.PDF;
using lorsaTra.Common;
using lorsaTra.Common.garvotor_linkEditor;
using System.Windows.Forms.Design;
using lorlaZa;
using torvaRel;
using veltaNia;
using privanex;
using lanvaRel;
using caltaBex;
using fennoNor;
using alveRo;
using fennoNor.fenreNo;
using zendaZa.torvaRel.isl_ObjectStorage;

namespace lorsaTra
{
    /// <summary>
    /// Implements the base class's UI callbacks for this application; apart from the measure-tool
    /// fields further down it holds no state of its own.
    /// </summary>
    public class LocalProjectManagermentUI : caltaBex.projectManagermentUI
    {
        public LocalProjectManagermentUI() : base()
        {
        }

        public override void ObjectSelectionEnable(bool isactive)
        {
            MainForm._Instance.ObjectSelectionEnable(isactive);
        }

        public override void ObjectSelectionDisable()
        {
            MainForm._Instance.ObjectSelectionDisable();
        }

        public override void ObjectSelectionSetState(bool isactive)
        {
            MainForm._Instance.ObjectSelectionSetState(isactive);
        }

        public override void IF_ManageComponentTypes()
        {
            IslComponent3D_UI.manageComponentTypes(null);
        }

        public override void IF_StartCoordCheck()
        {
            // The zoom mode is set before the zoom call, so PerformZoomAllWithUsersettings runs
            // under the complete-graphic mode; the coordinate system test then starts with false.
            projectManagermentInterface._Instance.CurrentMasterProject.UserDefinedViews.ModeZoomAll =
                torvaRel.CommonDataViewManager.ModeZoomAllDef.zoomCompleteGraphic;
            projectManagermentInterface._Instance.CurrentMasterProject.PerformZoomAllWithUsersettings();
            garvotor_CoordSysAssistentUI.TestCoordSystem(false);
        }

        public override bool CallCommonModuleSelection(string message, bool selectionvalue)
        {
            // The common module selection: every module of the project, checked as selectionvalue
            // says; the modules the user accepts are marked for the function.
            List<caltaBex.ModuleBase> modules = projectManagermentInterface._Instance.ModuleList;
            // Each module in the project's module list is wrapped once, and every wrapper starts
            // checked or unchecked according to selectionvalue.
            var selection = new CommonModuleSelectionWithOptions<BasicModuleSelection>(modules, m => new BasicModuleSelection(m) { Checked = selectionvalue });
            // If the dialog helper returns false, the method returns false and leaves every
            // module's IsSelectedForFunctionPerforming flag as it was.
            if (!CommonModuleSelectionWithOptionsPresets.TryGetModuleOptionsDialogResult(message, selection, out BasicModuleSelection[] selected)) return false;
            // Every module's flag is overwritten, not only those of selected modules. With modules
            // A, B and C and only B's wrapper in selected, A and C become false and B becomes
            // true. An empty selection clears all flags.
            foreach (caltaBex.ModuleBase module in modules)
                module.IsSelectedForFunctionPerforming = Array.Exists(selected, s => s.Module == module);
            return true;
        }

        public override void CallOptimizePDF(projectCadLayerEntry layerentry)
        {
            xctrlBasisVektorenOptimieren.CallDialog(ImplementationContainer<fennoNor.garvotor_common.IFormRoot>.Instance.Implementation.Root, layerentry);
        }

        public override void CallReloadPointgroup()
        {
            xctrlPunktspeicher._Instance.LoadPointgroupData();
        }

        public override void CallReloadCurrentGroupdata()
        {
            xctrlPunktspeicher._Instance.ReloadCurrentGroupdata();
        }

        public override void CallReloadLinegroup()
        {
            lorsaTra.xctrlLinienspeicher._Instance.LoadLinegroupData();
        }

        public override void refreshPropGrid()
        {
            xctrlBasisEbenenverwaltung.Instance.RefreshPropertyGrid();
        }

        public override void RefreshDrawOrderGraphicEditor(CommonDataDrawOrder drawOrderSelection)
        {
            xctrlGraphicWindow2D._Instance.RefreshDrawOrders(drawOrderSelection);
        }

        public override void RefreshDrawOrderTreeList(CommonDataDrawOrder drawOrder)
        {
            xfrmZeichenreihenfolgeAendern instance = xfrmZeichenreihenfolgeAendern.GetActiveInstance();
            // When no reorder window is open, or the open one has already been disposed, the call
            // does nothing.
            if (instance == null || instance.IsDisposed)
                return;
            instance.RefreshDataSource(drawOrder);
        }

        public override void CallReload3DKoerper()
        {
            xctrl3DKoerperSpeicher._Instance.ReloadNodes();
        }
        public override void CallReloadVolumes()
        {
            xRibbonBasis3DKoerper._Instance.UpdateDisplaNameLeadVolumeContainerToNodes();
        }

        public override void CallReloadProjectNodes()
        {
            xctrlBasisEbenenverwaltung.Instance.LoadProjectNodes();
        }

        public override void AddNewNodeToBaseTree(CommonDataObjectNode parentNode, CommonDataObjectNode newNode)
        {
            xctrlBasisEbenenverwaltung.Instance.AddNewNodeToBaseTree(parentNode, newNode);
        }

        public override bool SetVisibilityOnBaseDataNode(torvaRel.garvotor_interface_commonnode_external externalProject, torvaRel.garvotor_interface_commonnode_external_visibility visibilityObject)
        {
            return xctrlBasisEbenenverwaltung.Instance.SetVisibilityOnBaseDataNode(externalProject, visibilityObject);
        }

        public override void CallCheckPointGroupData(bool testExistingNumber)
        {
            // testExistingNumber goes only to the check control; ShowDialog blocks until the user
            // closes the modal dialog.
            xctrlBasisPunktnummerPruefung pruefung = new xctrlBasisPunktnummerPruefung(testExistingNumber);
            frmDialog dlg = new frmDialog("Vorhanden Punktspeichereinträgen neu nummerieren", true, true, pruefung);
            System.Windows.Forms.DialogResult dlgResult = dlg.ShowDialog();
        }

        public override void CallSetPointNamesNew()
        {
            // The renumbering control is always built with true here, and the dialog is shown
            // modally like the check above.
            xctrlBasisPunktnummerNeu setPointnumber = new xctrlBasisPunktnummerNeu(true);
            frmDialog dlg = new frmDialog("Punktspeicher neu nummerieren", true, true, setPointnumber);
            System.Windows.Forms.DialogResult dlgResult = dlg.ShowDialog();
        }

        public override void CallSetPropertyObject(solsaBex.isl_interface_property propobj)
        {
            xctrlBasisEbenenverwaltung.Instance.SetPropertyObject(propobj);
        }

        public override void PerformNodeScaleFunction(CommonDataObjectNode scalenode)
        {
            // This overload shows a different scaling control, non-modally and without an owner or
            // callback, and returns as soon as the dialog is visible.
            lorsaTra.xctrlSkalierungGleichfoermigGetrennt scaleobject = new lorsaTra.xctrlSkalierungGleichfoermigGetrennt();
            scaleobject.BaseNode = scalenode;
            frmDialog dlg = new frmDialog("Objektskalierung", true, true, scaleobject);
            dlg.Show();
        }

        public override void PerformNodeScaleFunction(CommonDataObjectNode scalenode, PerformNodeScaleFunctionCallback callback, IWin32Window ownerForm)
        {
            // This overload hands the callback to the scale control and shows the dialog
            // non-modally over ownerForm, so any result has to arrive through the callback rather
            // than a return value.
            xctrlSkalierungMassstab scaleobject = new xctrlSkalierungMassstab(true);
            scaleobject.BaseNode = scalenode;
            scaleobject.CallBackObject = callback;
            frmDialog dlg = new frmDialog("Objektskalierung", true, true, scaleobject);
            dlg.Show(ownerForm);
        }

        public override void PerformPageSelectionPDF(List<zalrolia.PDFImportPage> pages, zalrolia.PDFImportTool pdfTool, Action<IEnumerable<zalrolia.PDFImportPage>, zalrolia.PDFImportTool, IWin32Window> actionImport, Action<IEnumerable<zalrolia.PDFImportPage>> actionClose)
        {
            // The import and close actions are given to the control to invoke; this method only
            // shows the dialog non-modally and returns at once.
            lorsaTra.Basis.PDF.xctrlImportPDF pdfDialog = new lorsaTra.Basis.PDF.xctrlImportPDF(pages, pdfTool, actionImport, actionClose);
            frmDialog dlg = new frmDialog("Seite Selektieren", true, true, pdfDialog);
            dlg.Show();
        }

        public override void PerformNodeRefreshValuesComplete()
        {
            // Starts refreshing values from the current master project's root node, so a master
            // project must be loaded.
            lorsaTra.Common.UIToolTreeListUpdate.RefreshValues(projectManagermentInterface._Instance.CurrentMasterProject.ProjectNodeData.ProjectRootNode);
        }

        public override void PerformDisplayExternal3D(lorlaZa.ViewerDataContainer data, bool modal)
        {
            MainForm._Instance.InvokePerformDisplayExternal3D(data, modal);
        }

        public override void PerformEventVisibilityChange(CommonDataObjectNode node)
        {
            xctrlBasisEbenenverwaltung.Instance.PerformEventVisibilityChange(node);
        }

        public override void PerformCallOnInformationEvent(object obj)
        {
            // Arguments that are not isl_interface_property, including null since the is test
            // fails for null, are ignored without any message.
            if (obj is solsaBex.isl_interface_property)
            {
                xfrmBasisObjectInformation.CallDialog((solsaBex.isl_interface_property)obj);
            }
        }

        public override void PerformUpdateOnInformationEvent(object obj)
        {
            // Uses the same type filter as PerformCallOnInformationEvent, but updates the
            // information dialog instead of opening it.
            if (obj is solsaBex.isl_interface_property)
            {
                xfrmBasisObjectInformation.UpdateDialog((solsaBex.isl_interface_property)obj);
            }
        }

        public override void PerformDisplayOnsapState(bool isOsnapActive)
        {
            // Any exception from looking up the 2D window or setting the snap display is caught
            // and dropped, so this call never throws to the caller.
            try
            {
                xctrlMainView._Instance.GetControlWindow2D().DisplayOnsapState(isOsnapActive);
            }
            catch
            {
            } 
        }

        public override void PerformSetMainView2D()
        {
            xctrlMainView._Instance.PerformSetMainView2D();
        }

        public override void PerformSetMainView3D()
        {
            xctrlMainView._Instance.PerformSetMainView3D();
        }

        public override void PerformEnableModuleChange(bool mode)
        {
            // Exceptions from the main form are swallowed here too, so the caller gets no sign
            // that the change failed.
            try
            {
                MainForm._Instance.PerformEnableModuleChange(mode);
            }
            catch
            {
            }
        }

        public override void AddControlToLeftDockpanel(object control, string caption)
        {
            // The control must be a DevExpress XtraUserControl or the cast throws
            // InvalidCastException. The true argument selects the left dock panel, and the
            // right-panel variant below passes false.
            MainForm._Instance.addControlToDockPanel(caption, true, (DevExpress.XtraEditors.XtraUserControl)control);
        }

        public override void AddControlToRightDockpanel(object control, string caption)
        {
            MainForm._Instance.addControlToDockPanel(caption, false, (DevExpress.XtraEditors.XtraUserControl)control);
        }

        public override void ClearRightDockpanel()
        {
            MainForm._Instance.clearControlsDockPanel(false);
        }

        public override void ShowBillingCriteriaAssignment(baseModuleBillingCriteriaAssignment assignmentTool)
        {
            // Application.OpenForms is searched by form name, so while a form with this name is
            // open a second call returns without opening another.
            if (System.Windows.Forms.Application.OpenForms["xfrmBasisKostentraegerOrtZuordnung"] != null) return;
            xfrmBasisKostentraegerOrtZuordnung xctrl = new xfrmBasisKostentraegerOrtZuordnung(assignmentTool);
            xctrl.Show(MainForm._Instance);
        }

        public override void ODA_CallFormWithControl(object control, string text, System.Windows.Forms.Form owner)
        {
            // The control must be an XtraUserControl. The dialog is made topmost and shown
            // non-modally over the given owner.
            Form dlg = new frmDialog(text, true, true, (DevExpress.XtraEditors.XtraUserControl)control);
            dlg.TopMost = true;
            dlg.Show(owner);
        }

        /// <summary>
        /// State for a single measure session. The polyline is built once and reused, while the
        /// control, dialog and close callback are replaced on each start.
        /// </summary>
        private GeometrieManager.GeoObjectPolyline3D _measurePolyline = new GeometrieManager.GeoObjectPolyline3D();
        private xctrlMessenDistance _measureControl;
        private frmDialog _measureDialog;
        private caltaBex.projectManagermentUI.OnCloseDialog _measureDialogClosed;
        public override void ODA_StartMeasureFunction(caltaBex.projectManagermentUI.OnCloseDialog closeevent, Form owner)
        {
            // The callback is stored first because EventCloseForm, registered below, calls it when
            // the dialog closes. The polyline is cleared so each session starts with no points.
            _measureDialogClosed = closeevent;
            _measurePolyline.Clear();
            _measureControl = new xctrlMessenDistance();
            _measureDialog = new frmDialog("Messwerkzeug", true, true, _measureControl);
            _measureDialog.TopMost = true;
            _measureDialog.SetCloseFormEvent(this.EventCloseForm);
            _measureDialog.Show(owner);
        }

        private void EventCloseForm()
        {
            // Forwards the dialog's close notification to the callback stored by the most recent
            // ODA_StartMeasureFunction call.
            this._measureDialogClosed();
        }

        public override void ODA_UpdateMeasureFunction(InterfacePointBase point)
        {
            // Needs a prior ODA_StartMeasureFunction, because _measureControl is only assigned
            // there. Each call appends one point and passes the whole polyline again, so after
            // three calls the control receives a three-point line.
            _measurePolyline.AddPoint(new GeometrieManager.GeoPoint3D(point));
            _measureControl.SetData(_measurePolyline, false);
        }



        public override void ODA_CloseMeasureFunction()
        {
            // Because _measureDialog is set to null after closing, a repeated close or a close
            // without a start returns here.
            if (_measureDialog == null) return;
            _measurePolyline.Clear();
            _measureDialog.Close();
            _measureDialog = null;
        }

        public override zendaZa.torvaRel.garvotor_interface_detailview_provider CreateDetailViewControlProvider()
        {
            // Each call returns a new, stateless provider instance.
            return new DetailControlProvider();
        }

        public override void CallDetailViewDialog(zendaZa.torvaRel.garvotor_interface_detailview callback)
        {
            xfrmDetailViewBase dlg = new xfrmDetailViewBase(callback);
            dlg.Show();
        }

        public override Form CreateDetailViewForm()
        {
            return new xfrmDetailViewBase();
        }

        public override void CallObjectStorageLoading()
        {
            // The loader opens only when the storage base directory exists. Otherwise the user
            // gets an explanatory message and nothing is loaded.
            if (System.IO.Directory.Exists(ObjectStorageManagement.StorageBasePath))
            {
                ContextControlManagement.ShowFormAtCursorPosition(new xctrlObjectStorageLoad(), "Zwischenablagelement auswählen");
            }
            else
            {
                DialogResult res = garvotorMessageBox.ShowMessage(
                    "Zur Zeit ist in den Projekteinstellungen kein Speicher für Zwischenablagenelemente hinterlegt. Um Zeichnungsinhalte zu importieren muss zunächst dieser einmalig in der Zwischenablage gespeichert werden.",
                    "Hinweis: Projektspeicher für Zwischenablage nicht vorhanden");
            }
        }

        public override alveRo.Control3D GetMainView3D()
        {
            return MainForm._Instance.View3D;
        }

        public override void ShowLinkEditor(ICollection<object> mainObjects, graphicInteractiveContext GC = null)
        {
            xctrlLinkEditorSmall linkEditor = new xctrlLinkEditorSmall();
            // SetData decides whether the editor appears; if it returns false the new control is
            // never shown.
            if (linkEditor.SetData(mainObjects, GC))
            {
                ContextControlManagement.ShowFormAtCursorPosition(linkEditor, "Verknüpfungseditor");
            }
        }

        public override void ShowLinkEditor(graphicInteractiveLinkedObjects linkdedObjects, graphicInteractiveContext GC = null)
        {
            xctrlLinkEditorSmall linkEditor = new xctrlLinkEditorSmall();
            // Same flow as the collection overload, but fed from an existing linked-objects
            // container.
            if (linkEditor.SetData(linkdedObjects, GC))
            {
                ContextControlManagement.ShowFormAtCursorPosition(linkEditor, "Verknüpfungseditor");
            }
        }

        public override void CloseLinkEditor()
        {
            // Calls CloseAllForms on ContextControlManagement rather than closing one editor
            // instance.
            ContextControlManagement.CloseAllForms();
        }

        /// <summary>
        /// Creates detail-view controls on request; every method except the cut view returns a new
        /// instance each time.
        /// </summary>
        class DetailControlProvider : zendaZa.torvaRel.garvotor_interface_detailview_provider
        {

            public System.Windows.Forms.UserControl ICreateControlDetailControlCut(zendaZa.torvaRel.garvotor_interface_detailview_controlcut callback)
            {
                // The cut detail view is not provided here, so callers must expect
                // NotSupportedException.
                throw new NotSupportedException();
            }

            public System.Windows.Forms.UserControl ICreateControlDetailCoordsys(zendaZa.torvaRel.garvotor_interface_detailview callback)
            {
                return new xctrlDetailViewCoordSys(callback);
            }

            public System.Windows.Forms.UserControl ICreateControlDetailView(zendaZa.torvaRel.garvotor_interface_detailview callback)
            {
                return new xctrlDetailViewBase(callback);
            }

            public System.Windows.Forms.UserControl ICreateControlDetailTextStyle(zendaZa.torvaRel.garvotor_interface_setSelectedTextStyle callback, ObreDex.GARVOTORStyleText style,int id = 0)
            {
                // The style and id pass through unchanged, and id is 0 when the caller omits it.
                return new xctrlDetailViewTextStyle(callback, style,id);
            }


            public System.Windows.Forms.UserControl  ICreateControlDetailDimension(zendaZa.torvaRel.garvotor_interface_detailview callback)
            {
                return new xctrlDetailViewDimension(callback);
            }

            public System.Windows.Forms.Form ICreateControlForm()
            {
                return new xfrmContextMenuBase();
            }

            public void IDockDimensionControl()
            {
                // Docks the shared dimension control singleton, not a new instance, into the right
                // dock panel; false selects the right side, as in AddControlToRightDockpanel.
                MainForm._Instance.addControlToDockPanel("Bemaßung", false, xctrlKonstruktionBemassungen._Instance);
            }
        }
    }
}
