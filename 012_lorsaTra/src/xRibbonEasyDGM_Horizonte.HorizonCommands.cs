/*
 * Handles the ribbon commands for terrain-model horizons on this form.
 * toggleAccessibilityHorizonFunctions decides which bar items are enabled from the editing state
 * and the number of active surfaces, and reports all affected items in one event. Most click
 * handlers pass their command straight to the shared dgmModuleUI instance, often working on its
 * CurrentHorizon, and several return early when that is null. Longer jobs, such as merging
 * horizons or checking hull intersections, start a progress overlay or bar and stop it on both the
 * success and the error path. Errors caught there and in the Topcon handlers are shown in a
 * message box instead of being rethrown.
 */
using solvino;

using garvotor_icons;

using lorsaTra.easyDGM;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraBars;
using DevExpress.XtraBars.Helpers;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;

using valtenia;

using bridaVik.FunctionCheck;

using valtenia.VectorGeometry;

using garvotorDGM_Module = bridaVik;
using garvotorProjectManagement = caltaBex;
using commonData = torvaRel;
using ixdeRen = ixderen;

namespace lorsaTra
{
  public sealed partial class xRibbonEasyDGM_Horizonte : XtraForm, IRibbonCloneable
  {
    /// <summary>
    /// Stellt den Zugriff auf die Auswahlfunktionen ein
    /// </summary>
    /// <param name="isSelected">Es sind Gewerke angezeigt</param>
    /// <param name="isActive">Eine Fläche befindet sich im Editiermodus</param>
    /// <param name="activeCount">Anzahl der aktiven Flächen</param>
    public void toggleAccessibilityHorizonFunctions(bool isSelected, bool isActive, int activeCount)
    {
      // Each of the three groups gets SetEnabled with its own condition. The general editing
      // commands follow isActive only, so they are enabled exactly when a surface is in edit mode,
      // whatever the count.
      var controlsActivationBase = new List<BarItem>() { iFunktionenNeuberechnung,
                                                         iFunktionenTriangulationBerechnen,
                                                         iFunktionenNeuvermaschungUmringe,
                                                         iFunktionenBruchkanteLoeschen,
                                                         iFunktionenBruchkanteZeichnen,
                                                         barButtonChangeType,
                                                         iFunktionenTriangulationLoeschen,
                                                         barButtonItem_TRIANGLE_DELETE,
                                                         barButtonItem_TRIANGLE_RESTORE,
                                                         barButtonItem_TRIANGLE_DRAW,
                                                         barButtonItem_TRIANGLE_CLEAR,
                                                         barButtonItem_POINT_CLEAR,
                                                         barButtonItem_DELETE_POINT,
                                                         barButtonItem_INSERT_POINT,
                                                         barButtonItem_DELETE_WITH_POLYGON,
                                                         dropDownBut_Punktkonstruktion,
                                                         barButtonItem_3DBruchkante,
                                                         iFunktionenUmringAussen,
                                                         iFunktionenUmringInnen,
                                                         barButtonItemRandlinieLöschen,
                                                         iFunktionenUmringUmwandeln,
                                                         iNullpunkteEntfernen,
                                                         iNeunummerieren,
                                                         barButtonItemAddLineToDGM,
                                                         barButtonAusschnitt,
                                                         butColorize,
                                                         barButtonColorOptions,
                                                         ButtonItem_DauerhaftSpeichern,
                                                         iUmringeAnzeigen, 
                                                         but_ExportTrianglenumbersToLayer, 
                                                         barButtonItemDreieckeEinfärben,
                                                         barButtonItemEXPORTPOINTSTOGROUP,
                                                         barButtonItemTestPunktfehler,
                                                         barButtonTestEdges,
                                                         butRemoveSmallBorderTRi,
                                                         butCollapsBorder,
                                                         butUndoClear,
                                                         but_DICHTE_PUNKTE_BEREINIGEN,
                                                         butChangeOrientation,
                                                         barButtonItemNeuberechnungDGM,
                                                         barButtonLandXMLExport,
                                                         barButtonItemDG1,
                                                         barButtonItemDGMPrüfen,
                                                         butClearPoints,
                                                         iHorizontAnlegenUmring,
                                                         iHorizontLoeschen,
                                                         iHorizontVerschieben,
                                                         iHorizontKopieren
      }.SetEnabled(isActive);

      // This group needs at least one active surface (activeCount > 0), not two. With activeCount
      // = 1 these items are enabled while the next group stays disabled.
      var controlsActivationTwoActive = new List<BarItem>() { iHorizontLoeschenAktive,
                                                              iDynamischeHoehenanzeige}.SetEnabled(activeCount > 0);

      // Commands that work on several horizons at once need activeCount > 1. For example,
      // activeCount = 2 enables slope, parallel, distance and hull-merge, and activeCount = 0
      // disables them along with the previous group.
      var controlsActivationMoreThanOne = new List<BarItem>() { barButtonItem_SLOPE_PIT,
                                                                barButtonItem_CREATE_PARALLEL,
                                                                iAbstandHorizonte,
                                                                but_SET_HULLS_TOGETHER}.SetEnabled(activeCount > 1);

      // Every item from all three groups goes into the notification, enabled or not. Subscribers
      // therefore get the full set of items whose state may have changed.
      var barConcat = (controlsActivationBase.Concat(controlsActivationTwoActive)).Concat(controlsActivationMoreThanOne);

      // Info an Ribbon schicken
      OnBarItemsEnabledChanged(barConcat.ToHashSet());
    }

    /// <summary>
    /// Raises BarItemsEnabledChanged through the shared helper, passing this form as the source so
    /// listeners can mirror the enabled states on their copy of the ribbon.
    /// </summary>
    void OnBarItemsEnabledChanged(HashSet<BarItem> barItems)
    {
      garvotorControlExtensions.OnIRibbonCloneableEvent(this, BarItemsEnabledChanged, barItems);
    }
    /// <summary>
    /// Counterpart for visibility changes. It uses the same helper with the
    /// BarItemsVisibilityChanged event.
    /// </summary>
    void OnBarItemsVisibilityChanged(HashSet<BarItem> barItems)
    {
      garvotorControlExtensions.OnIRibbonCloneableEvent(this, BarItemsVisibilityChanged, barItems);
    }
 
    #region BarItemClicks
    private void iHorizontAnlegen_ItemClick(object sender, ItemClickEventArgs e)
    {
      // A new model is always built from the point group that is current in the active master
      // project, not from a selection made in this form.
      var currentGroup = garvotorProjectManagement.projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.CurrentPointGroup;
      // The current point group is passed to the module, which performs the actual creation.
      garvotorDGM_Module.dgmModuleUI._Instance.PerformCreateDGM(currentGroup);
    }

    private void iHorizontDynamischBearbeiten_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      garvotorDGM_Module.dgmModuleUI._Instance.PerformDynamic();
    }

    private void iFunktionenBruchkanteZeichnen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      garvotorDGM_Module.dgmModuleUI._Instance.PerformDrawEdge();
    }

    private void iFunktionenBruchkanteLoeschen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      garvotorDGM_Module.dgmModuleUI._Instance.PerformRemoveHorizonEdge();
    }

    private void iDynamischeHoehenanzeige_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      garvotorDGM_Module.dgmModuleUI._Instance.PerformDisplayHeight();
    }

    private void iHorizontLoeschen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      garvotorDGM_Module.dgmModuleUI._Instance.RemoveCurrentHorizon();
    }
    #endregion

    #region Funktionen für die vollständige Neuberechnung
    private void iFunktionenNeuberechnung_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      garvotorDGM_Module.dgmModuleUI._Instance.PerformRecalculateHorizonComplete();
    }
    #endregion

    #region Triangulationsfunktionen
    #region Dreiecke
    #region löschen
    private void barButtonItem_TRIANGLE_DELETE_ItemClick(object sender, ItemClickEventArgs e)
    {
      garvotorDGM_Module.dgmModuleUI._Instance.PerformDeleteTriangles();
    }

    #endregion
    #region wiederherstellen
    private void barButtonItem_TRIANGLE_RESTORE_ItemClick(object sender, ItemClickEventArgs e)
    {
      garvotorDGM_Module.dgmModuleUI._Instance.PerformRestoreTriangles();
    }

    #endregion
    #region zeichnen
    private void barButtonItem_TRIANGLE_DRAW_ItemClick(object sender, ItemClickEventArgs e)
    {
      garvotorDGM_Module.dgmModuleUI._Instance.PerformDrawTriangles();
    }
    #endregion
    #endregion
    #region Triangulation entfernen
    private void iFunktionenTriangulationLoeschen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      garvotorDGM_Module.dgmModuleUI._Instance.PerformRemoveTriangulation();
    }

    #endregion
    #region Umring/Triangulation berechnen
    private void iDGMUmringBerechnen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      // Runs the same dynamic command as the "dynamic editing" button, so both ribbon entries
      // behave the same.
      garvotorDGM_Module.dgmModuleUI._Instance.PerformDynamic();
    }
    #endregion
    #region Berechnung von Höhe & Fläche
    private void iFunktionenTriangulationBerechnen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      // Without a current horizon there is nothing to recompute, so the click is ignored.
      if (garvotorDGM_Module.dgmModuleUI._Instance.CurrentHorizon == null)
        return;

      // Calculation data is cleared before the hull and border-line pass, so the pass does not
      // build on earlier results.
      garvotorDGM_Module.dgmModuleUI._Instance.CurrentHorizon.InternalTriangulation.ClearCalculationData();
      // Recomputes hulls and border lines of the current horizon; the boolean argument is passed
      // as false here.
      garvotorDGM_Module.dgmModuleUI._Instance.CurrentHorizon.PerformCalculateHullsAndBorderlines(false);

      // Clears the calculation data again after the pass, so no results of this run stay stored in
      // the triangulation.
      garvotorDGM_Module.dgmModuleUI._Instance.CurrentHorizon.InternalTriangulation.ClearCalculationData();
      // The horizon's draw buffer is rebuilt first and the local graphic refreshed afterwards, so
      // the refresh shows the new hulls.
      garvotorDGM_Module.dgmModuleUI._Instance.CurrentHorizon.GetDrawDataBuffer().Redraw();
      garvotorDGM_Module.dgmModuleInterface._Instance.PerformLocalGraphicRefresh();
    } 
  #endregion
  #endregion

  /// <summary>
  /// Verschieben mit Radiobutton
  /// </summary>
  private void iHorizontVerschieben_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      // Moving is left entirely to the module. This handler makes no check for a current horizon.
      garvotorDGM_Module.dgmModuleUI._Instance.CallMoveCurrentHorizon();
    }

    #region Flächenreport
    private void iAusgabeFlaechenreport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      // Only runs when a horizon is current, and the report is then built for that horizon.
      if (garvotorDGM_Module.dgmModuleUI._Instance.CurrentHorizon == null)
        return;

      garvotorDGM_Module.dgmModuleUI._Instance.PerformReportFlaechen(garvotorDGM_Module.dgmModuleUI._Instance.CurrentHorizon);
    }
    #endregion

    #region Übersicht leerer Dreiecksflächen
    private void barButtonItem_TRIANGLE_CLEAR_ItemClick(object sender, ItemClickEventArgs e)
    {
      garvotorDGM_Module.dgmModuleUI._Instance.ClearUnusedTriangles();
    }
    #endregion

    #region Punkte entfernen, einfügen
    private void barButtonItem_DELETE_POINT_ItemClick(object sender, ItemClickEventArgs e)
    {
      garvotorDGM_Module.dgmModuleUI._Instance.PerformRemovePointFromHorizon();
    }
    private void barButtonItem_INSERT_POINT_ItemClick(object sender, ItemClickEventArgs e)
    {
      garvotorDGM_Module.dgmModuleUI._Instance.PerformInsertPointInHorizon();
    }
    #endregion

    #region dxf Export
    private void barButtonItem_DXFOUTPUT_ItemClick(object sender, ItemClickEventArgs e)
    {
      garvotorDGM_Module.dgmModuleUI._Instance.ExportSingleHorizonToDWG();
    }
    #endregion

    #region da48 Export
    private void barButtonItem_DA48_ItemClick(object sender, ItemClickEventArgs e)
    {
      // The using block disposes the dialog after it closes. If the dialog is cancelled, no export
      // happens.
      using (var fsd = new SaveFileDialog())
      {
        fsd.Title = "Speicherort auswählen";
        // The filter offers only *.da48 files, so the chosen path normally ends in that extension.
        fsd.Filter = "da48 Datei|*.da48";

        if (fsd.ShowDialog() == DialogResult.OK)
        {
          garvotorDGM_Module.dgmModuleUI._Instance.ExportDA48(fsd.FileName);
        }
      }
    }
    #endregion

    #region Neuvermaschung
    private void iFunktionenNeuvermaschung_ItemClick(object sender, ItemClickEventArgs e)
    {
      // Full re-meshing. It differs from the hull-only variant below only in its second argument,
      // true here.
      garvotorDGM_Module.dgmModuleUI._Instance.PerformRecalculateHorizon(false, true);
    }
    #endregion

    #region Neuvermaschung - nur Umringe
    private void iFunktionenNeuvermaschungUmringe_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      // Passing false as the second argument selects re-meshing of the hulls only.
      garvotorDGM_Module.dgmModuleUI._Instance.PerformRecalculateHorizon(false, false);
    }
    #endregion

    #region Reb
    private void barButtonItem_ADD_REB_ItemClick(object sender, ItemClickEventArgs e)
    {
      // If the module reports no usable current horizon, the user is not asked anything and no
      // data is added.
      if (!garvotorDGM_Module.dgmModuleUI._Instance.TestCurrentHorizon())
        return;

      bool setPointnumber = askPointNumber();

      // The second argument false marks this as the REB path. The CSV import further down calls
      // the same method with true.
      garvotorDGM_Module.dgmModuleUI._Instance.PerformAddDataToHorizon(setPointnumber, false);
    }
    #endregion

    #region Schüttböschung (Pfad)
    private void barButtonItem_SLOPE_PIT_ItemClick(object sender, ItemClickEventArgs e)
    {
      // Opens the slope dialog through its static entry point. The returned flag is stored in a
      // local and not used further in this handler.
      bool isDone = xctrlEasyDGMBoeschung.CallDialog();
    }
    #endregion

    #region Export DGM
    // Exportieren der sichtbaren Horizonte
    private void barButtonItem_DGM_EXPORT_ItemClick(object sender, ItemClickEventArgs e)
    {
      // Exports all visible horizons, unlike the single-horizon DXF command, which calls
      // ExportSingleHorizonToDWG.
      garvotorDGM_Module.dgmModuleUI._Instance.ExportVisibleHorizonsToDWG();
    }
    #endregion

    #region Merge Horizonte
    private void barButtonItem_NEW_HORIZON_COPY_ItemClick(object sender, ItemClickEventArgs e)
    {

      // The user picks horizons one after another. A selection of fewer than two ends the handler
      // without a message, so a cancelled dialog also ends up here.
      var list = garvotorDGM_Module.dgmModuleUI._Instance.CallSelectHorizon(true, 0, "Nächsten Horizont auswählen", out bool isCanceled);

      if (list.Count < 2)
        return;

      List<garvotorDGM_Module.DataStructures.dgmHorizon> dgmList = new List<garvotorDGM_Module.DataStructures.dgmHorizon>();
      // Each selection entry is turned into its horizon object, so the merge receives the horizons
      // in the order they were picked.
      foreach (var item in list)
      {
        dgmList.Add(item.GetHorizon());
      }

      try
      {
        // Starts a progress overlay for the merge. It is stopped in both the normal and the catch
        // branch, so an exception does not leave it open.
        lorlaZa.graphicDataSourceModule.IOverlayContainer token = ixdeRen.baseModuleInterface._Instance.graphicConnection.StartProgressOverlay("Überlagerung", null, null);

        garvotorDGM_Module.dgmModuleUI._Instance.MergeListOfHorizons(dgmList);

        ixdeRen.baseModuleInterface._Instance.graphicConnection.StopProgressOverlay();
      }
      catch (Exception ex)
      {
        ixdeRen.baseModuleInterface._Instance.graphicConnection.StopProgressOverlay();
        // The exception is shown to the user and not rethrown, so the click event never fails with
        // an exception from the merge.
        DialogResult res = garvotorMessageBox.ShowMessage(ex.Message, "Fehler", null);
      }
    }
    #endregion

    private void barButtonItemEXPORTPOINTSTOGROUP_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      // Exporting needs a current horizon. Without one, no name is asked for.
      if (garvotorDGM_Module.dgmModuleUI._Instance.CurrentHorizon == null)
        return;

      //Datenaustausch - erstellen einer Punktgruppe
      if (fenreNo.InputInterface.Instance.InputName("Punktgruppenname für den Austausch", out string outString))
      {
        // If the user confirms the name, a point group with that name is fetched or created; the
        // name is passed twice, together with the category "Datenaustausch".
        var cdp = garvotorProjectManagement.projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.GetOrCreatePointgroup(outString, "Datenaustausch", outString);
        // The group is made current and the point store, the import tool nodes and the base node
        // tree are refreshed before the export. The export therefore writes into a group that the
        // UI already shows as current.
        garvotorProjectManagement.projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.CurrentPointGroup = cdp;
        xctrlPunktspeicher._Instance.LoadPointgroupData();
        commonData.PointImportTool._Instance.RefreshNodeData();
        ixdeRen.baseModuleInterface._Instance.RefreshCompleteNodes(); 
        // The points of the current horizon are written into the selected group last, after all
        // the views are in place.
        garvotorDGM_Module.dgmModuleUI._Instance.PerformExportPointsToPointgroup(cdp, garvotorDGM_Module.dgmModuleUI._Instance.CurrentHorizon);
      }
    }

    private void iAllesAktualisieren_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      var resul = MessageBox.Show("nächste Funktion aktivieren?");
    }

    private void barButtonItemPUNKTLINKSLOESCHEN_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      MessageBox.Show("nächste Funktion aktivieren?");
    }

    private void barButtonItem_DELETE_WITH_POLYGON_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      // The polygon delete control is opened only when a horizon is current.
      if (garvotorDGM_Module.dgmModuleUI._Instance.CurrentHorizon == null)
        return;

      // Each click creates a new control and hands it to the main form's dock panel under the key
      // "LöschenMitPolygon".
      xctrleasyDGMLoeschenMitPolygon xcDGM = new xctrleasyDGMLoeschenMitPolygon();
      MainForm._Instance.addControlToDockPanel("LöschenMitPolygon", false, xcDGM);
    }

    private void iAusgabeRebFileReport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      garvotorDGM_Module.dgmModuleUI._Instance.PerformReportRebFiles();
    }

    #region Punkte durchnummerieren, ausgehend von einem Punkt pro Winkel
    private void iNeunummerieren_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      if (garvotorDGM_Module.dgmModuleUI._Instance.CurrentHorizon == null)
        return;

      // Builds a temporary point group of helper vertices. Each one copies the name, code and
      // coordinates of a triangulation point and keeps a reference to the original in Original.
      commonData.CommonDataNamedPointGroupInternal outPG = new commonData.CommonDataNamedPointGroupInternal();
      foreach (var group in garvotorDGM_Module.dgmModuleUI._Instance.CurrentHorizon.InternalTriangulation.InternalPointData.internalPointList)
      {
        var point = new NumerationHelpVertex();
        point.Original = group;
        point.Name = group.Name;
        point.Code = group.Code;
        point.SetCoord(group);

        // Adding goes through AddNewPointWithPointnumberCheck, so the point-number check of the
        // temporary group applies to every copied point.
        var addPoint = outPG.AddNewPointWithPointnumberCheck(point);
      }

      // The naming dialog changes the names only inside the temporary group. The triangulation
      // points are not touched by this call.
      var okay = commonData.CommonDataPointCheckDialog.CallSetPointNamesNew(outPG);

      // The names from the dialog are written back to the original triangulation points through
      // the Original reference kept on each helper.
      foreach (NumerationHelpVertex point in outPG.originalPointList)
      {
        point.Original.Name = point.Name;
      }
      // Redraw first and then refresh, so the new point names appear in the graphic.
      garvotorDGM_Module.dgmModuleUI._Instance.CurrentHorizon.GetDrawDataBuffer().Redraw();
      garvotorDGM_Module.dgmModuleInterface._Instance.PerformLocalGraphicRefresh();
    }
    #endregion

    #region Testfunktion 

    private void barButtonItemTestPunktfehler_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      // The point check runs over the whole current horizon and only when one exists.
      if (garvotorDGM_Module.dgmModuleUI._Instance.CurrentHorizon == null)
        return;

      // A new checker instance is created per click. PerformComplete receives the current horizon.
      dgmFunctionPointcheck fp = new dgmFunctionPointcheck();
      fp.PerformComplete(garvotorDGM_Module.dgmModuleUI._Instance.CurrentHorizon);
    }

    private void barButtonItemTestDreieckFehler_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      // Like the point check above, this returns early when no horizon is current.
      if (garvotorDGM_Module.dgmModuleUI._Instance.CurrentHorizon == null)
        return;

      // This handler creates the same dgmFunctionPointcheck and calls PerformComplete on the
      // current horizon, just as the point-error test does.
      dgmFunctionPointcheck fp = new dgmFunctionPointcheck();
      fp.PerformComplete(garvotorDGM_Module.dgmModuleUI._Instance.CurrentHorizon);
    }
    #endregion

    private void barEditItem_HZ_EditValueChanged(object sender, EventArgs e)
    {
      // The sender is cast directly to ComboBoxEdit, so this handler expects to be wired only to a
      // combo box editor.
      DevExpress.XtraEditors.ComboBoxEdit c = (DevExpress.XtraEditors.ComboBoxEdit)sender;
      var resul = MessageBox.Show("Neues Slec" + c.SelectedIndex.ToString());
    }

      private void barButtonItem_TREE_SORTBY_NAME_ItemClick(object sender, ItemClickEventArgs e)
    {
      garvotorDGM_Module.dgmModuleUI._Instance.PerformSortTreeByName();
    }

    private void barButtonItemTREE_SORTBY_KZ_ItemClick(object sender, ItemClickEventArgs e)
    {
      garvotorDGM_Module.dgmModuleUI._Instance.PerformSortTreeByKennziffer();
    }
    #region korrigiertes Beschnittsobjekt
    private void barButtonItem_CREATE_PARALLEL_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      // The correction dialog always works on the current horizon, and the click does nothing when
      // there is none.
      if (garvotorDGM_Module.dgmModuleUI._Instance.CurrentHorizon == null)
        return;

      garvotorDGM_Module.dgmModuleUI._Instance.CallHorizonCorrectionDialog(garvotorDGM_Module.dgmModuleUI._Instance.CurrentHorizon);
    }
    #endregion

    /// <summary>
    /// Horizont nach Topcon exportieren
    /// </summary>
    private void barButtonItem_TopCon_Export_ItemClick(object sender, ItemClickEventArgs e)
    {
      // FileLoadException derives from Exception, so it has to be caught before the general
      // handler. Both cases show a warning with code 401 instead of letting the exception escape.
      try
      {
        garvotorDGM_Module.dgmModuleUI._Instance.PerformExportTopcon();
      }
      catch (System.IO.FileLoadException)
      {
        fenreNo.Message.ShowMessageBox("Die Datei wird augenscheinlich bereits von einem Programm verwendet. Falscher Dateipfad?", "Topcon Fehler 401", fenreNo.IconTypes.Warnung);
      }
      catch (Exception)
      {
        fenreNo.Message.ShowMessageBox("Beim Export ist ein Fehler aufgetreten.” Falscher Dateipfad - bitte diesen noch einmal überprüfen.", "Topcon Fehler 401", fenreNo.IconTypes.Warnung);
      }
    }
    /// <summary>
    /// Horizont aus Topcon importieren
    /// </summary>
    private void barButtonItem_IMPORT_TN3_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      // Same catch order as the export. Errors here are reported with code 402, so import and
      // export failures can be told apart.
      try
      {
        garvotorDGM_Module.dgmModuleUI._Instance.PerformImportTopcon();
      }
      catch (System.IO.FileLoadException)
      {
        fenreNo.Message.ShowMessageBox("Die Datei wird augenscheinlich bereits von einem Programm verwendet. Falscher Dateipfad?", "Topcon Fehler 402", fenreNo.IconTypes.Warnung);
      }
      catch (Exception)
      {
        fenreNo.Message.ShowMessageBox("Beim Export ist ein Fehler aufgetreten.” Falscher Dateipfad - bitte diesen noch einmal überprüfen.", "Topcon Fehler 402", fenreNo.IconTypes.Warnung);
      }
    }
    #region Flächen und Umringe
    private void barButtonItem_CREATE_DGM_BY_LINEGROUP_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      garvotorDGM_Module.dgmModuleUI._Instance.PerformCreateDGMByLinegroup(); 
    }
    #endregion
    #region Berechnung aus hinzgefügten Bändern
    private void barButtonItem_CREATE_DGM_BY_CUT_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      garvotorDGM_Module.dgmModuleUI._Instance.PerformCreateDGMByCutAssistant();
    }
    #endregion

    /// <summary>
    /// Merge horizonte, Schnittflächen berechnen
    /// </summary>
    private void but_SET_HULLS_TOGETHER_ItemClick(object sender, ItemClickEventArgs e)
    {
      // The selection is limited by the argument 2. Cancelling leaves silently, while fewer than
      // two horizons shows a hint. Only the first two entries of the list are used afterwards.
      var list = garvotorDGM_Module.dgmModuleUI._Instance.CallSelectHorizon(2, out bool isCanceled);

      if (isCanceled) return;
      if (list.Count < 2)
      {
        fenreNo.MessageInterface.Instance.ShowMessageBox("Bitte mindestens zwei Horizonte auswählen", "Hinweis", fenreNo.IconTypes.Information);
        return;
      }

      // The progress bar is stopped on both exit paths. The catch branch returns right away, so
      // RedrawTemp below never runs with a null GC.
      ixdeRen.baseModuleInterface._Instance.graphicConnection.StartProgressBar("Prüfe Verschneidungen", null, null, null);
      lorlaZa.graphicDataSourceModule GC = null;

      try
      {
        var dgmOne = list[0].GetHorizon();
        var dgmTwo = list[1].GetHorizon();

        // Hull data of both horizons is recomputed before the check, so the check compares hulls
        // computed in this call.
        dgmOne.PerformCalculateHullData();
        dgmTwo.PerformCalculateHullData();

        GC = garvotorDGM_Module.dgmModuleInterface._Instance.GC; 
        // Earlier temporary graphics in GC.TGL and earlier entries of the global error list are
        // cleared. The results shown afterwards therefore come only from this check.
        GC.TGL.Clear();

        GARVOTOR_errorList._Instance.clearErrors();

        // The check writes its findings into the global error list and the temporary graphic of
        // GC. Both are read after the try block.
        xRibbonEasyDGM_Verschneidungen.CheckHullConnections(dgmOne, dgmTwo, GC);
      }
      catch (Exception ex)
      {
        ixdeRen.baseModuleInterface._Instance.graphicConnection.StopProgressBar();
        DialogResult res = garvotorMessageBox.ShowMessage(ex.Message, "Fehler", null);
        return;
      }
      ixdeRen.baseModuleInterface._Instance.graphicConnection.StopProgressBar();
      // After the progress bar is stopped, the temporary graphic is redrawn so the found
      // intersections are visible whether or not errors were reported.
      GC.RedrawTemp();

      // If any message was recorded, a non-modal error window with a zoom button and no cancel
      // button lists the entries, and the success message is skipped.
      if (GARVOTOR_errorList._Instance.hasMessages)
      {
        var err = new talneRa.frmErrorMessg("Fehlerliste der Verschneidungen"
                                                      , "Liste der gefudenen Fehlerpunkte"
                                                      , true);
        err.SetCancelButtonInvisible();
        err.setZoom_ButtonVisible(true);
        err._MainMessage = "Es sind Fehler in den Verschneidungen aufgetreten:";
        // The error list is passed with the argument true; the window shows the entries under its
        // main message.
        err.addErrList(GARVOTOR_errorList._Instance.GetErrorList(true));
        err.Show();
        return;
      }

      var result = garvotorMessageBox.ShowMessage("Verschneidungsprüfung wurde ohne Fehler durchlaufen", "Information", null);
    }
    #region Reparaturfunktionen für REB-Dateien

    #region REB reparieren
    private void but_REPAIR_REB_ItemClick(object sender, ItemClickEventArgs e)
    {
      garvotorDGM_Module.dgmModuleUI._Instance.PerformRepairREB();
    }
    #endregion

    #region REB Export als Dateiformat 4.2
    private void but_EXPORT_REB_42_ItemClick(object sender, ItemClickEventArgs e)
    {
      garvotorDGM_Module.dgmModuleUI._Instance.PerformExportREBforTwo();
    }

    #endregion

    #endregion

    private void iImportEasyDGMCSVFile_ItemClick(object sender, ItemClickEventArgs e)
    {
      // Points are added only if the module reports that the import into the current horizon
      // succeeded. The user is then asked about numbering, and the property data is refreshed at
      // the end.
      if (garvotorDGM_Module.dgmModuleUI._Instance.ImportInCurrentHorizon())
      {
        var setPointnumber = askPointNumber();

        // The second argument true marks the CSV path, in contrast to the REB command, which
        // passes false.
        garvotorDGM_Module.dgmModuleUI._Instance.PerformAddDataToHorizon(setPointnumber, true);
        garvotorDGM_Module.dgmModuleUI._Instance.RefreshCurrentPropertyData();
      }
    }
    /// <summary>
    /// Punktnummer an centerline und Randlinien vergeben
    /// </summary>
    /// <returns>True wenn ja</returns>
    private bool askPointNumber()
    {
      // Asks whether the centerline and border-line points get new numbers. The message box is
      // called without a button argument, so what it shows depends on garvotorMessageBox.
      var result = garvotorMessageBox.ShowMessage(
                                            "Neue Punktnummer an den Achspunkten und Randlinien vergeben?"
                                          + System.Environment.NewLine + "(Ja -> Punktnummern werden neu vergeben)"
                                          + System.Environment.NewLine + "(Nein -> Punktnummern werden aus Datei entommen)"
                                          , null);

      // Only an explicit Yes returns true. No, closing the box or any other result returns false,
      // so the numbers are then taken from the file.
      if (result == DialogResult.Yes)
        return true;

      return false;
    }

  }
}
