/*
 * Connects the horizon (DGM) module's UI hooks to concrete WinForms dialogs, docked controls and
 * singleton views. Each override builds a control, hosts it in a form and then, depending on how
 * the form closes, copies the user's input into a horizon, the project data or output parameters.
 * Modal dialogs return their result at once. Non-modal forms hand back control immediately and
 * deliver their results later through close callbacks or events. Several operations rely on shared
 * singletons for the current horizon, the graphics connection and the undo tool, and their refresh
 * steps are ordered so that hulls are recalculated before anything is redrawn.
 */
using System;
using System.Collections.Generic;
using bridaVik;
using bridaVik.DataStructures;
using System.Windows.Forms;
using solsaBex;
using torvaRel;
using DevExpress.XtraEditors;
using bridaVik.FunctionHorizonCut;
using fennoNor.garvotor_Extensions.Generic;
using zalroRia;
using evmeTro;
using jaldaVex;
using GeometrieManager;
using caltaBex;
using bridaVik.FunctionCheck;

namespace lorsaTra.easyDGM {
   public class LocalDgmModuleUI : dgmModuleUI {
      /// <summary>
      /// Holds the result of the most recent modal EditHorizonData call. It is reset to false at
      /// the start of every edit and is also exposed through Retcode.
      /// </summary>
      public bool retcode = false;

      public LocalDgmModuleUI() {
      }

      /// <summary>
      /// Silent calls use the built-in thresholds below. Otherwise the user must have a valid
      /// current horizon and confirm the dialog, whose values replace them. A null localHorizon
      /// selects the module's overload that takes no horizon, and a non-null one limits the work to
      /// that horizon.
      /// </summary>
      public override void callRemoveSteepTriangles(dgmHorizon localHorizon, bool isSilent) {
         bool isOR = true;
         double minGauge = 0.002;
         double minArea = 0.05;
         // The default is given in radians: 1.5 rad is about 85.9°.
         double maxAngleRAD = 1.5;

         if (!isSilent) {
            if (!dgmModuleUI._Instance.TestCurrentHorizon()) {
               return;
            }
            xCtrlRemoveSmallBorderTris frmCtrl = new xCtrlRemoveSmallBorderTris();
            garvotorForm frmRemvoveSteepTris = new garvotorForm("Kleine Randdreiecke entfernen",false,false, true);
            frmRemvoveSteepTris.AddControl(frmCtrl);
            DialogResult dr = frmRemvoveSteepTris.ShowDialog();
            if (frmRemvoveSteepTris.DialogResult != DialogResult.OK) {
               return;
            }

            isOR = frmCtrl.IsOr;
            minGauge = frmCtrl.minGauge;
            minArea = frmCtrl.minArea;
            // The dialog takes degrees, so they are converted to radians here; for example 90°
            // gives 90·π/180 ≈ 1.5708 rad.
            maxAngleRAD = frmCtrl.maxAngleGRAD * Math.PI / 180d;
         }

         if (localHorizon == null) {
            int removeSmallBorderTrianglesCount = dgmModuleUI._Instance.removeSmallBorderTriangles(minGauge, minArea, maxAngleRAD, isOR);
         }
         else {
            int removeSteepBorderTrianglesCount = dgmModuleUI._Instance.removeSteepBorderTriangles(localHorizon,  minGauge, minArea, maxAngleRAD, isOR);
         }
      }

      public override void CallSetCurrentPropertyObject(solsaBex.isl_interface_property propobj) {
         xctrlEasyDGMHorizonte._Instance.SetCurrentPropertyObject(propobj);
      }

      public override void CallSelectObjectTreenode(dgmHorizon dgm) {
         xctrlEasyDGMHorizonte._Instance.SetCurrentFocusedNodeByObject(dgm);
      }

      /// <summary>
      /// Returns false only when the form reports a cancel. The name, material and component type
      /// are written back from the form in every case, so a cancelled call can still change the ref
      /// name.
      /// </summary>
      public override bool CallSetNameAndColor(ref string name, out ObreDex.GARVOTORMaterial newMaterial, out solvino.zalroRia.garvotor_ComponentType ComponentType) {
         xFrmNewVolume frmVolume = new xFrmNewVolume();
         frmVolume.volName = name;
         DialogResult dr = frmVolume.ShowDialog();
         name = frmVolume.volName;
         newMaterial = frmVolume.volMaterial;
         ComponentType = frmVolume.ComponentType;
         if (frmVolume.isCanceled) {
            return false;
         }
         return true;
      }

      public override void RefreshCurrentPropertyData() {
         xctrlEasyDGMHorizonte._Instance.refreshCurrentPropertyData();
      }

      public override UserControl CreateViewerDataContainerUserControl(dgmFunctionCutGenerator tool) {
         var control = new xctrlEasyDGMVerschneidungsGenerator() { CurrentTool = tool };
         return control;
      }

      public bool Retcode {
         get { return retcode; }
         set { retcode = value; }
      }

      /// <summary>
      /// A new settings object is built on every read, so changing the Title for one dialog never
      /// affects the defaults used by later callers.
      /// </summary>
      public static frmDialog.FrmSettings DefaultDgmFormSettings {
         get {
            return new frmDialog.FrmSettings {
               Title = "Neue Ebene anlegen",
               MaximizeBox = true,
               Closeable = true,
               StartPosition = FormStartPosition.CenterScreen,
               IconName = "isl_APP_ElleBex.ico"
            };
         }
      }

      /// <summary>
      /// A non-empty formTitle replaces the default title, while a null or empty one keeps it. The
      /// remaining arguments are wrapped into edit properties and passed to the three-argument
      /// overload.
      /// </summary>
      public override bool EditHorizonData(dgmHorizon dgm, torvaRel.CommonDataNamedPointGroupInternal pointgroup, bool selectpointgroup, bool enableComboBoxEdit_Pointgroup, string formTitle) {
         var horizontProp = new HorizonDataEditProperties();
         horizontProp.pointgroup = pointgroup;
         horizontProp.selectpointgroup = selectpointgroup;
         horizontProp.enableComboBoxEdit_Pointgroup = enableComboBoxEdit_Pointgroup;
         frmDialog.FrmSettings formSettings = !string.IsNullOrEmpty(formTitle)
            ? DefaultDgmFormSettings.With(d => d.Title = formTitle)
            : DefaultDgmFormSettings;
         return this.EditHorizonData(dgm: dgm, editProperties: horizontProp, formSettings: formSettings);
      }

      #region dgmModuleUI Members
      public override bool EditHorizonData(dgmHorizon dgm, HorizonDataEditProperties editProperties) {
         return this.EditHorizonData(dgm: dgm, editProperties: editProperties, formSettings: DefaultDgmFormSettings);
      }

      /// <summary>
      /// Falls back to the default form settings when formSettings is null. With interactive edit
      /// properties the form is shown without blocking and true is returned at once; the outcome
      /// then arrives through DGMEditFinishedEvent. In every other case the form is modal, and the
      /// horizon's properties are written only when it closes with OK.
      /// </summary>
      public bool EditHorizonData(dgmHorizon dgm, HorizonDataEditProperties editProperties, solvino.solsaBex.IFormSettings formSettings) {
         retcode = false;
         xctrlEasyDGMHorizontAnlegen ctrlHorizontDefinieren = new xctrlEasyDGMHorizontAnlegen();
         if (editProperties != null) {
            // If the control rejects the given properties, the method stops before any form is
            // shown and returns false.
            if (!ctrlHorizontDefinieren.SetProperties(editProperties)) {
               return retcode;
            }
         }
         // Initial values are loaded from the horizon before the global DGM option is applied, and
         // both happen before the control is placed in a form.
         ctrlHorizontDefinieren.SetInitValues(dgm);
         ctrlHorizontDefinieren.SetGlobalDGMOption();
         frmDialog frmCtrl = new frmDialog(formSettings ?? DefaultDgmFormSettings, ctrlHorizontDefinieren);
         frmCtrl.AutoSizeMode = AutoSizeMode.GrowAndShrink;
         if (editProperties != null) {
            if (editProperties.interactivForm) {
               frmCtrl.Show();
               // Forwards the control's finished event to this module's listeners, because the
               // non-modal path returns before any result exists.
               ctrlHorizontDefinieren.DGMEditFinishedEvent += new xctrlEasyDGMHorizontAnlegen.DGMEditFinishedEventHandler(CtrlHorizontDefinieren_DGMEditFinishedEvent);
               return true;
            }
         }
         DialogResult dr = frmCtrl.ShowDialog();
         if (frmCtrl.DialogResult == DialogResult.OK) {
            dgm.InternalPropertyData.Name = ctrlHorizontDefinieren._HorizontName;
            int kz = ctrlHorizontDefinieren._HorizontKZ;
            // The control supplies the identifying number as an int, and the horizon stores it as
            // a string; for example 42 becomes "42".
            dgm.InternalPropertyData.Kennziffer = kz.ToString();
            dgm.InternalPropertyData.TriangleColor = ctrlHorizontDefinieren._HorizontFarbe;
            dgm.InternalPropertyData.EdgeColor = ctrlHorizontDefinieren._BruchkanteFarbe;
            dgm.InternalPropertyData.HullColor = ctrlHorizontDefinieren._RandlinieFarbe;
            dgm.InternalPropertyData.HorizonDisplayMode = ctrlHorizontDefinieren._HorizonDisplayMode;
            dgm.InternalPropertyData.GruppenName = ctrlHorizontDefinieren._HorizontGroupName;
            if (editProperties != null) {
               if (editProperties.selectpointgroup) {
                  // The points are added with an unknown vertex origin. Line groups are added
                  // further down, but only when the edit properties ask for them.
                  dgm.AddPoints(ctrlHorizontDefinieren._PointGroup, isl_interface_dgmHorizonVertexDefinition.VertexOriginDefinition.Unknown);
                  try {
                     // If the chosen point group is not of the internal named type, the cast
                     // throws and is swallowed. editProperties.pointgroup then keeps its earlier
                     // value, while the points have already been added.
                     editProperties.pointgroup = (CommonDataNamedPointGroupInternal)ctrlHorizontDefinieren._PointGroup;
                  } catch(Exception) {
                     // do nothing
                  }
               }
               if (editProperties.selectLineGroup) {
                  dgm.AddLineGroups(ctrlHorizontDefinieren._LineGroups);
               }
            }
            retcode = true;
         } else {
            retcode = false;
         }
         return retcode;
      }

      /// <summary>
      /// Re-raises the control's event through the base class, so subscribers of this module
      /// receive the same event args.
      /// </summary>
      void CtrlHorizontDefinieren_DGMEditFinishedEvent(object sender, garvotor_DGMEditFinishedEventArgs a) {
         OnRaiseDGMEditFinishedEvent(a);
      }

      /// <summary>
      /// Only one dynamic editing session may run at a time, which the static IsRunning flag
      /// enforces. The function data is assigned to a static member of the control type, so the
      /// open session reads it from there instead of from the instance.
      /// </summary>
      public override bool EditHorizonDynamic(briraVik.bridaVik.FunctionHorizonChange.dgmHorizonDynamic function) {
         if (xctrlEasyDGMDynamischBearbeiten.IsRunning) {
            DialogResult m = garvotorMessageBox.ShowMessage("Es läuft bereit ein dynamischer Denfomrationsvorgang.", "Hinweis");
            return false;
         } else {
            xctrlEasyDGMDynamischBearbeiten ctrlHorizontcut = new xctrlEasyDGMDynamischBearbeiten();
            xctrlEasyDGMDynamischBearbeiten.FunctionData = function;
            garvotorForm frmCtrl = new garvotorForm("dynamisch bearbeiten", true, true, ctrlHorizontcut, "lorsaTra.ico");
            // The form's close event is tied to the control type's static close handler, which
            // lets that type end the session.
            frmCtrl.SetCloseFormEvent(xctrlEasyDGMDynamischBearbeiten.EventCloseForm);
            frmCtrl.Show();
            return true;
         }
      }

      /// <summary>
      /// The dialog result is not checked. The caller receives whatever group and hull flag the
      /// control holds once the dialog has closed.
      /// </summary>
      public override CommonDataLineGroupInternal GetHorizonLineGroup(out bool createHull) {
         xctrleasyDGMLiniengruppeWaehlen ctrlGRP = new xctrleasyDGMLiniengruppeWaehlen(true);
         garvotorForm frmGRP = new garvotorForm("Linienzuggruppe wählen", false, true);
         frmGRP.AddControl(ctrlGRP);
         DialogResult dr = frmGRP.ShowDialog();
         createHull = ctrlGRP.createHull;
         return ctrlGRP._Group;
      }

      public override bool ReloadHorizonData(bool reloadComplete = false) {
         // A complete reload happens when the caller asks for one or when the module interface has
         // flagged it. The flag is cleared right after, so a later call without the argument
         // reloads only partially unless something sets the flag again.
         xctrlEasyDGMHorizonte._Instance.ReloadHorizonData(reloadComplete ? true : dgmModuleInterface._Instance.ReloadHorizonNodesComplete);
         dgmModuleInterface._Instance.ReloadHorizonNodesComplete = false;
         return true;
      }

      public override bool ReloadCutDefinitionData() {
         xctrlEasyDGMVerschneidungen._Instance.LoadData();
         return true;
      }

      public override void CutDisplayHorizonData(string text) {
         FormSonstiges._Instance.CutDisplayHorizonData(text);
      }

      public override void CutDisplayTriangleData(briraVik.bridaVik.TriangulationCutInterface tool) {
         FormSonstiges._Instance.CutDisplayTriangleData(tool);
      }

      public override void CallExportREB() {
         frmDialog frmCtrl = new frmDialog("Export REB",true,true,new xctrleasyDGMExportREB());
         DialogResult dr = frmCtrl.ShowDialog();
      }

      /// <summary>
      /// A null or empty exclusion list leaves every horizon selectable. The selected list is
      /// returned even after a cancel, so callers must check isCancelled, which is true if either
      /// the control or the form reports a cancel.
      /// </summary>
      public override List<dgmSelectionBase> CallSelectHorizon(bool selectReferenceHorizon, int maxcount, string caption, List<dgmHorizon> notToDisplayList, out bool isCancelled) {
         xctrleasyDGMAuswahlHorizonte ctrlAuss = new xctrleasyDGMAuswahlHorizonte();
         ctrlAuss.SelectHorizonteCount = maxcount;
         ctrlAuss.SelectReferenceHorizon = selectReferenceHorizon;
         if (notToDisplayList != null) {
            if (notToDisplayList.Count > 0) {
               ctrlAuss.NotToDisplayList.AddRange(notToDisplayList);
            }
         }
         garvotorForm frmCtrl = new garvotorForm(caption, true, true, ctrlAuss);
         DialogResult dr = frmCtrl.ShowDialog();
         isCancelled = ctrlAuss.IsCancelled || (frmCtrl.DialogResult == DialogResult.Cancel);
         return ctrlAuss.GetSelectedHorizons();
      }

      /// <summary>
      /// dgmlist is always replaced with the dialog's selection. The polyline is picked only when
      /// at least one horizon was chosen, and the method returns true only if that pick succeeds.
      /// The interactive context is closed whether or not the pick succeeds.
      /// </summary>
      public override bool CallSelectHorizonAndLine(int maxcount, ref List<dgmHorizon> dgmlist, ref GeometrieManager.GeoObjectPolyline polyline) {
         bool bRet = false;
         xctrleasyDGMAuswahlHorizonteLinienzug ctrlAuss = new xctrleasyDGMAuswahlHorizonteLinienzug();
         ctrlAuss.SelectHorizonteCount = maxcount;
         frmDialog frmCtrl = new frmDialog("Horizonte und Linienzug auswählen", true, true, ctrlAuss);
         DialogResult dr = frmCtrl.ShowDialog();
         dgmlist = ctrlAuss.GetSelectedHorizons();
         if (dgmlist != null) {
            if (dgmlist.Count > 0) {
               lorlaZa.graphicInteractiveContext imb = dgmModuleInterface._Instance.graphicConnection.CreateInteractiveContext();
               imb.DisplayText("Linienzug wählen");
               if (imb.PickPolyline(polyline, false, 0)) {
                  bRet = true;
               }
               imb.CloseContext();
            }
         }
         return bRet;
      }

      /// <summary>
      /// Builds a free cut from the selected objects and a 2D line picked in the graphics view. The
      /// cut is added to the project only if both points were picked, but the cut-definition view
      /// is reloaded in either case once the selection dialog was not cancelled.
      /// </summary>
      public override void CallDefineFreeCut() {
         xctrlEasyDGMObjectSelection ctrlAuss = new xctrlEasyDGMObjectSelection();
         frmDialog frmCtrl = new frmDialog("Schnittobjekte wählen", true, false, ctrlAuss);
         DialogResult dr = frmCtrl.ShowDialog();
         if (!ctrlAuss.IsCancelled) {
            dgmFreeCutDefinition dgmfre = new dgmFreeCutDefinition();
            dgmfre.Name = ctrlAuss.UserDefinedName;
            foreach (dgmSelectionBase sel in ctrlAuss.UserSelectionList) {
               dgmfre.CutObjectList.Add(sel);
            }

            lorlaZa.graphicInteractiveContext graphicDlg = dgmModuleInterface._Instance.graphicConnection.CreateInteractiveContext();
            GeometrieManager.GeoPoint p1 = new GeometrieManager.GeoPoint();
            GeometrieManager.GeoPoint p2 = new GeometrieManager.GeoPoint();
            // Both points are filled in by the pick, which takes a title and a prompt for the
            // second position.
            if (graphicDlg.PickLine2D("Schnittebene definieren","Bitte die zweite Position wählen.", p1, p2)) {
               dgmfre.SetCutLine(p1, p2);
               dgmProjectData._Instance.FreeCutList.Add(dgmfre);
            }
            graphicDlg.CloseContext();

            xctrlEasyDGMSchnitte._Instance.LoadCutDefinitions();

         }
      }

      /// <summary>
      /// The axis line is created interactively, directly into the new definition's AxisLine. Only
      /// if that succeeds is the profile cut stored in the project, made the current cut and the
      /// profile list reloaded.
      /// </summary>
      public override void CallDefineProfileCut() {
         xctrlEasyDGMObjectSelection ctrlAuss = new xctrlEasyDGMObjectSelection();
         frmDialog frmCtrl = new frmDialog("Querprofil für Horizont anlegen", false, false, ctrlAuss);
         frmCtrl.ShowDialog();
         if (!ctrlAuss.IsCancelled) {
            dgmProfileCutDefinition dgmfre = new dgmProfileCutDefinition();
            dgmfre.Name = ctrlAuss.UserDefinedName;
            foreach (dgmSelectionBase sel in ctrlAuss.UserSelectionList) {
               dgmfre.CutObjectList.Add(sel);
            }
            bool bRet = ixderen.LineDataFunctions.baseModuleLineEdit._Instance.CreateNewLineLocal(true, false, false, false, false, false, dgmfre.AxisLine);
            if (bRet) {
               dgmProjectData._Instance.ProfileCutList.Add(dgmfre);
               xctrlEasyDGMQuerprofil.CurrentCutDef = dgmfre;
               xctrleasyDGMQuerprofile._Instance.LoadData();
            }
         }
      }

      /// <summary>
      /// Opens the cut dialog without blocking and hands it the given definition as is, including
      /// null.
      /// </summary>
      public override void CallDefineHorizonCut(dgmCutDefinition cutdef = null) {
         xctrleasyDGMVerschneidung ctrlAuss = new xctrleasyDGMVerschneidung();
         ctrlAuss.cutdef = cutdef;
         frmDialog frmCtrl = new frmDialog("Horizont durchschneiden", false, false, ctrlAuss, "lorsaTra.ico");
         frmCtrl.Show();
      }

      public override void PerformEventVisibilityChange(torvaRel.CommonDataObjectNode node) {
         xctrlEasyDGMHorizonte._Instance.PerformEventVisibilityChange(node);
      }

      public override void CallRefreshNodeAndPropertygrid() {
         xctrlBasisEbenenverwaltung.Instance.RefreshPropertyGrid();
      }

      public override void PerformCallHorizonCorrectionDialog(dgmFunctionHorizonCorrection functionobj) {
         xctrlEasyDGMHorizontKorrektur.CallDialog(functionobj);
      }
      #endregion

      /// <summary>
      /// The form is disposed only after the cut assistant has run, because the pit horizon, the
      /// selection and the result options are read from it after the dialog closes.
      /// </summary>
      public override void MultiHorizonCut() {
         using (xFrmHorizonMultiCut frm = new xFrmHorizonMultiCut()) {
            frm.ShowDialog();
            if (frm._isCanceled) {
               return;
            }

            isl_interface_TriangulationCutAssistant dlg = InterfaceTriangulationCutAssistant._Instance.CreateNewInstance();
            dlg.iniData( frm._PitHorizon, frm._Selected);
            bool retCalc = dlg.calculateCuts(frm.isResultHorizons, frm.isVolumes);
         }
      }

      #region sonstiges
      /// <summary>
      /// Shows the clip tool as a docked panel rather than a dialog, and only when the module
      /// confirms there is a current horizon.
      /// </summary>
      public override void PerformAusschnittAusHorizont() {
         xctrlEasyDGMAusschnittAusHorizont dlg = new xctrlEasyDGMAusschnittAusHorizont();
         if (!bridaVik.dgmModuleUI._Instance.TestCurrentHorizon()) {
            return;
         }
         dlg.SetDGM(this.CurrentHorizon);
         MainForm._Instance.addControlToDockPanel("Ausschnitt aus Horiozont", false, dlg);
      }

      public override void CallDisplayHullinfoDialog(briraVik.bridaVik.FunctionInfo.dgmInfoDisplayHulls tool) {
         xctrlEasyDGMDisplayHullinfo.DisplayDialog(tool);
      }

      public override void CallDisplayExportTriangleDataToLayer(briraVik.bridaVik.FunctionExport.ExportToolTriangleToLayer tool) {
         xctrlEasyDGMExportToLayer.DisplayDialog(tool);
      }
      #endregion

      #region Move

      public override void CallMoveCurrentHorizon() {
         CallMoveHorizon(dgmModuleUI._Instance.CurrentHorizon);
      }

      /// <summary>
      /// The form is non-modal. When it closes with OK, the offsets are read from static fields of
      /// the control type and the horizon captured here is moved, even if the current horizon has
      /// changed in the meantime.
      /// </summary>
      public override void CallMoveHorizon(dgmHorizon horizon) {
         if (horizon == null) {
            return;
         }

         xctrleasyDGMHorizontVerschieben ctrlAuss = new xctrleasyDGMHorizontVerschieben();
         garvotorForm frm = new garvotorForm("aktuellen Horizont verschieben", false, true, ctrlAuss);
         frm.SetCloseFormEvent(() => {
            if (frm.DialogResult == DialogResult.OK) {
               dgmModuleUI._Instance.PerformMoveByOffset(horizon, xctrleasyDGMHorizontVerschieben.xOffset, xctrleasyDGMHorizontVerschieben.yOffset, xctrleasyDGMHorizontVerschieben.zOffset, true);
            }
         });
         frm.Show();
      }
      #endregion
      /// <summary>
      /// Reverts the latest undo entry recorded under the current horizon's GUID. When the undo
      /// tool refuses, its explanation is shown to the user. With no current horizon nothing
      /// happens.
      /// </summary>
      public override void undoLast() {
         if (dgmModuleUI._Instance.CurrentHorizon != null) {
            string messg;
            if (!bridaVik.garvotor_dgmUndoTool.Instance.ResetLastItemByID(dgmModuleUI._Instance.CurrentHorizon.IF_GetGuid(), out messg)) {
               garvotorMessageBox.ShowMessage(messg, "Hinweis");
            }
         }
      }

      #region Collapse tris
      /// <summary>
      /// An undo entry is recorded before anything changes. With isAll every small triangle is
      /// removed, and the count is the difference between the triangle totals; for example 1200
      /// before and 1185 after gives 15. Otherwise only border triangles are collapsed, and the
      /// helper reports its own count.
      /// </summary>
      public override void CollapsSmallTris(bool isAll) {
         if (!TestCurrentHorizon()) {
            return;
         }
         // Clearing the shared error list first means the warning below reflects only errors from
         // this run.
         solvino.GARVOTOR_errorList._Instance.clearErrors();
         dgmHorizon dgm = dgmModuleUI._Instance.CurrentHorizon;
         bridaVik.garvotor_dgmUndoTool.Instance.AddDatedItem(dgm, dgm.IF_GetDisplayName());
         int triCount = 0;
         if (isAll) {
            triCount = dgm.InternalTriangulation.GetTriangleCount();
            new FunctionToolRemoveSmallTriangles().Perform(dgm.InternalTriangulation);
            triCount -= dgm.InternalTriangulation.GetTriangleCount();
         }
         else {
            TC_SmallBorderTriangles.setData(dgm.InternalTriangulation);
            triCount = TC_SmallBorderTriangles.removeSmallTriangelsOnBorder();
         }
         // Hulls and borderlines are recalculated between setting and clearing the calculation
         // data. Highlights are removed and everything is redrawn afterwards, so the view never
         // shows outdated hulls.
         dgm.IF_SetCalculationData();
         dgm.IF_PerformCalculateHullsAndBorderlines();
         dgm.IF_ClearCalculationData();
         bridaVik.dgmModuleInterface._Instance.GC.UnhightlightAll();
         dgm.GetDrawDataBuffer().Redraw();
         bridaVik.dgmModuleInterface._Instance.PerformLocalGraphicRefresh();

         if (solvino.GARVOTOR_errorList._Instance.hasMessages) {
            talneRa.frmErrorMessg frmm = new talneRa.frmErrorMessg("Warnung", "Es wurde mindestens ein Dreieck zu klein erkannt.", false);
            frmm.setZoom_ButtonVisible(true);
            frmm.ShowDialog();
         }
         if (triCount > 0) {

            DialogResult ret = garvotorMessageBox.ShowMessage("Um keine unvollständigen Bruchkanten zu erhalten, kann es notwendig sein, ein weiteres Mal zu reduzieren. Von den entfernten Dreiecken geht noch keine Info in die Bruchkanten ein. Gelöschte Dreiecke: " + triCount.ToString(), "Hinweis");
         } else {
            DialogResult ret = garvotorMessageBox.ShowMessage("Es wurden keine Dreiecke gelöscht. Um keine unvollständigen Bruchkanten zu erhalten, kann es notwendig sein, ein weiteres Mal zu reduzieren. Von den entfernten Dreiecken geht noch keine Info in die Bruchkanten ein.", "Hinweis");
            // When nothing was removed, the undo entry recorded at the start is dropped again so
            // no empty step remains.
            bool retRR = bridaVik.garvotor_dgmUndoTool.Instance.RemoveLastItem();
         }
      }

      /// <summary>
      /// Cleans both horizons in the same order: first a silent steep-triangle removal with the
      /// default thresholds, then a border collapse. DoEvents between the steps lets queued UI
      /// messages run. The result is always true and the counts are not passed on.
      /// </summary>
      public override bool testHorizonPair(dgmHorizon dgmOne, dgmHorizon dgmTwo) {
         dgmModuleUI._Instance.callRemoveSteepTriangles(dgmOne, true);
         System.Windows.Forms.Application.DoEvents();

         dgmModuleUI._Instance.callRemoveSteepTriangles(dgmTwo, true);
         System.Windows.Forms.Application.DoEvents();

         int countOne = dgmModuleUI._Instance.CollapsSmallTrianglesOnBorder(dgmOne);
         System.Windows.Forms.Application.DoEvents();

         int countTwo = dgmModuleUI._Instance.CollapsSmallTrianglesOnBorder(dgmTwo);
         System.Windows.Forms.Application.DoEvents();

         return true;
      }

      /// <summary>
      /// Unlike CollapsSmallTris, this records no undo entry, shows no message and does not redraw.
      /// Calculation data is cleared before the hulls and borderlines are recomputed. Only the
      /// number of removed triangles is returned.
      /// </summary>
      public override int CollapsSmallTrianglesOnBorder(dgmHorizon dgm) {
         TC_SmallBorderTriangles.setData(dgm.InternalTriangulation);
         int removedTrisCount = TC_SmallBorderTriangles.removeSmallTriangelsOnBorder();
         dgm.IF_ClearCalculationData();
         int hullmesscount = dgm.PerformCalculateHullsAndBorderlines(false);
         return removedTrisCount;
      }
      #endregion

      #region forms
      /// <summary>
      /// The recycle-bin view works directly on the shared undo tool instance and is shown modally.
      /// </summary>
      public override void ShowUndoDialog() {
         garvotorForm frmUD = new garvotorForm("Papierkorb", false, true, true);
         frmUD.AddControl(new xctrlPapierkorb(bridaVik.garvotor_dgmUndoTool.Instance));
         frmUD.ShowDialog();
      }

      public override void ShowWorkflowDialog() {
         garvotorForm frmWF = new garvotorForm("Workflow", false, true, true);
         frmWF.AddControl(new xCtrlWorkFlow());
         frmWF.Show();
      }

      public override void ShowPermanentSaveContourlines() {
         if(!testHorizon()) { return; }
         garvotorForm frmWF = new garvotorForm("Höhenlinien dauerhaft sichern", false, true, true);
         frmWF.AddControl(new xCtrlSaveContour());
         frmWF.Show();
      }

      /// <summary>
      /// Unlike TestCurrentHorizon, this local check tests only that a current horizon exists and
      /// shows its own notice if it does not.
      /// </summary>
      private bool testHorizon() {
         dgmHorizon dgm = dgmModuleUI._Instance.CurrentHorizon;
         if (dgm == null) {
            garvotorMessageBox.ShowMessage("Um diese Funktion ausführen zu können wird ein absoluter Horizont benötigt.", "Hinweis");
            return false;
         }
         return true;

      }

      /// <summary>
      /// The gradient editor is bound to the current horizon at the moment of opening, and the form
      /// is modal.
      /// </summary>
      public override void setColorOptions() {
         if(!testHorizon()) { return; }
         xCtrlColorGradientHorizon editor = new xCtrlColorGradientHorizon(dgmModuleUI._Instance.CurrentHorizon);
         garvotorForm frmEdit = new garvotorForm("Verlaufsfarbe einstellen", false, false, true);
         frmEdit.AddControl(editor);
         DialogResult dr = frmEdit.ShowDialog();
      }

      public override void ShowAbrechnungsflaechenReportDialog() {
         garvotorForm frm = new garvotorForm("Abrechnungsflächen", false, true, true);
         frm.AddControl(new xctrlAbrechnungsflaechenReports());
         frm.FormClosed += new FormClosedEventHandler(RefreshGraphic);
         frm.Show();
      }

      /// <summary>
      /// Opens the same management view as the report dialog, but with reporting switched off, and
      /// triggers the same graphics refresh when it closes.
      /// </summary>
      public override void ShowAbrechnungsflaechenEinfaerbenDialog() {
         garvotorForm frm = new garvotorForm("Abrechnungsflächen", false, true, true);
         var ctrl = new xctrlAbrechnungsflaechenVerwaltung();
         ctrl.setReportEnabled(false);
         frm.AddControl(ctrl);
         frm.FormClosed += new FormClosedEventHandler(RefreshGraphic);
         frm.Show();
      }

      /// <summary>
      /// Runs when a billing-area form closes. The temporary graphics list is cleared and redrawn,
      /// then the local view, the current horizon if there is one, and the master project's
      /// buffered nodes are refreshed.
      /// </summary>
      private void RefreshGraphic(object sender, FormClosedEventArgs e) {
         dgmModuleInterface._Instance.graphicConnection.TGL.Clear();
         dgmModuleInterface._Instance.graphicConnection.RedrawTemp();
         dgmModuleInterface._Instance.PerformLocalGraphicRefresh();
         base.CurrentHorizon?.IF_Redraw();
         projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();
      }
      #endregion

   }
}
