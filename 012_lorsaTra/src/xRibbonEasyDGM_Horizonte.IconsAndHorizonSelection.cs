/*
 * Loads the ribbon's button images from a shared image store and switches the horizon commands on
 * or off based on the module's current and active horizons. setIcons fetches each glyph by name
 * from Management._Instance. It sets the class-wide IsIconsetLoaded flag in a finally block, so
 * the flag is set whether or not every lookup succeeded. The selection handler and the two private
 * helpers all end in toggleAccessibilityHorizonFunctions. Each passes three values: whether there
 * is a current horizon, whether that horizon is among the active ones, and how many horizons are
 * active.
 */
namespace lorsaTra
{
    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using zendaZa;
    using bridaVik;
    using garvotor_Imagemanagement;
    using System;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    public sealed partial class xRibbonEasyDGM_Horizonte : XtraForm, IRibbonCloneable
    {
        /// <summary>
        /// Assigns a glyph to every ribbon item listed below. Every call passes true and the same
        /// value 0x30 (48) for both trailing arguments, so all items get images requested the same
        /// way. Several items share one image name; each such item triggers its own GetImage call
        /// with that name. Because the body is a plain sequence, call it after the ribbon items
        /// exist, or the assignments will dereference unset fields.
        /// </summary>
        public void setIcons()
        {
            // There is no catch here, so an exception from any lookup or assignment goes to the
            // caller. Items listed after the failing line keep whatever glyph they had before, yet
            // the finally block still marks the icon set as loaded.
            try
            {
                // The four EasyDGM import and export items share one image name. This line and the
                // next three differ only in the target item.
                iImportEasyDGMCSVFile.Glyph = Management._Instance.GetImage("EasyDGM", true, 0x30, 0x30);
                iImportEasyDGMREBFile.Glyph = Management._Instance.GetImage("EasyDGM", true, 0x30, 0x30);
                iImportEasyDGMTrimble.Glyph = Management._Instance.GetImage("EasyDGM", true, 0x30, 0x30);
                iExportEasyDGMREBFile.Glyph = Management._Instance.GetImage("EasyDGM", true, 0x30, 0x30);
                barButtonItemGlobalÄndern.Glyph = Management._Instance.GetImage("changeproperties", true, 0x30, 0x30);
                iHorizontAnlegen.Glyph = Management._Instance.GetImage("createlinefromfile", true, 0x30, 0x30);
                iHorizontAnlegenUmring.Glyph = Management._Instance.GetImage("createlinefromfile", true, 0x30, 0x30);
                iHorizontVerschieben.Glyph = Management._Instance.GetImage("move", true, 0x30, 0x30);
                iHorizontKopieren.Glyph = Management._Instance.GetImage("createlinefromfile", true, 0x30, 0x30);
                iHorizontLoeschen.Glyph = Management._Instance.GetImage("delete", true, 0x30, 0x30);
                iHorizontLoeschenAktive.Glyph = Management._Instance.GetImage("delete", true, 0x30, 0x30);
                iHorizontDynamischBearbeiten.Glyph = Management._Instance.GetImage("design", true, 0x30, 0x30);
                iHorizontGruppeAnlegen.Glyph = Management._Instance.GetImage("surfacegroupcreate", true, 0x30, 0x30);
                barButtonItem_TREE_SORTBY_NAME.Glyph = Management._Instance.GetImage("sortbyname", true, 0x30, 0x30);
                barButtonItemTREE_SORTBY_KZ.Glyph = Management._Instance.GetImage("sortbycode", true, 0x30, 0x30);
                // The same image name is used again later for iFunktionenBruchkanteLoeschen.
                // Changing the name in the store affects both items.
                barButtonItemOpenDgmEditor.Glyph = Management._Instance.GetImage("Alle Oberflächen.Edit", true, 0x30, 0x30);
                iFunktionenNeuberechnung.Glyph = Management._Instance.GetImage("dgmrecalculate", true, 0x30, 0x30);
                iFunktionenTriangulationBerechnen.Glyph = Management._Instance.GetImage("dgmrecalculate", true, 0x30, 0x30);
                iFunktionenNeuvermaschung.Glyph = Management._Instance.GetImage("dgmrecalculate", true, 0x30, 0x30);
                iFunktionenNeuvermaschungUmringe.Glyph = Management._Instance.GetImage("dgmrecalculate", true, 0x30, 0x30);
                // This line copies the glyph that was just assigned into the first SuperTip item,
                // so the tooltip shows the same picture as the button. It has to run after the
                // Glyph assignment above; moved earlier, it would copy the previous image. It
                // needs a SuperTip that holds at least one item. If SuperTip is null, this line
                // throws a NullReferenceException, which leaves the remaining items unassigned.
                iFunktionenNeuvermaschung.SuperTip.Items[0].Appearance.Image = iFunktionenNeuvermaschung.Glyph;
                // This has the same ordering and SuperTip requirement as the line above, applied
                // to the Umringe variant of the remeshing command.
                iFunktionenNeuvermaschungUmringe.SuperTip.Items[0].Appearance.Image = iFunktionenNeuvermaschungUmringe.Glyph;
                iFunktionenBruchkanteLoeschen.Glyph = Management._Instance.GetImage("Alle Oberflächen.Edit", true, 0x30, 0x30);
                iFunktionenBruchkanteZeichnen.Glyph = Management._Instance.GetImage("horizonbreakedit", true, 0x30, 0x30);
                barButtonChangeType.Glyph = Management._Instance.GetImage("reset", true, 0x30, 0x30);
                iFunktionenUmringAussen.Glyph = Management._Instance.GetImage("polygonoutside", true, 0x30, 0x30);
                iFunktionenUmringInnen.Glyph = Management._Instance.GetImage("polygoninside", true, 0x30, 0x30);
                barButtonItemRandlinieLöschen.Glyph = Management._Instance.GetImage("ihorizon", true, 0x30, 0x30);
                iFunktionenTriangulationLoeschen.Glyph = Management._Instance.GetImage("triangulatelinegroup", true, 0x30, 0x30);
                iDGMDynamischBearbeiten.Glyph = Management._Instance.GetImage("design", true, 0x30, 0x30);
                barButtonItem_TRIANGLE_DELETE.Glyph = Management._Instance.GetImage("TriangleDelete", true, 0x30, 0x30);
                barButtonItem_TRIANGLE_RESTORE.Glyph = Management._Instance.GetImage("TriangleRestore", true, 0x30, 0x30);
                barButtonItem_TRIANGLE_DRAW.Glyph = Management._Instance.GetImage("TriangleClear", true, 0x30, 0x30);
                barButtonItem_TRIANGLE_CLEAR.Glyph = Management._Instance.GetImage("Reset", true, 0x30, 0x30);
                barButtonItem_DELETE_POINT.Glyph = Management._Instance.GetImage("Delete", true, 0x30, 0x30);
                barButtonItem_INSERT_POINT.Glyph = Management._Instance.GetImage("InsertPoint", true, 0x30, 0x30);
                barButtonItem_DELETE_WITH_POLYGON.Glyph = Management._Instance.GetImage("DeleteLines", true, 0x30, 0x30);
                barButtonItem_POINT_CLEAR.Glyph = Management._Instance.GetImage("Reset", true, 0x30, 0x30);
                butColorize.Glyph = Management._Instance.GetImage("ColorOptions", true, 0x30, 0x30);
                butCalcDiff.Glyph = Management._Instance.GetImage("importdxfpoints", true, 0x30, 0x30);
                barButtonColorOptions.Glyph = Management._Instance.GetImage("ColorOptions", true, 0x30, 0x30);
                // The drop-down button and the point-construction entries in the lines after it
                // all use one image name, so they look the same.
                dropDownBut_Punktkonstruktion.Glyph = Management._Instance.GetImage("pointconstructioncircle", true, 0x30, 0x30);
                iPunktkonstruktionFrei.Glyph = Management._Instance.GetImage("pointconstructioncircle", true, 0x30, 0x30);
                iPunktkonstruktionAbsolut.Glyph = Management._Instance.GetImage("pointconstructioncircle", true, 0x30, 0x30);
                iPunktkonstruktionRelativ.Glyph = Management._Instance.GetImage("pointconstructioncircle", true, 0x30, 0x30);
                iPunktkonstruktionPolar.Glyph = Management._Instance.GetImage("pointconstructioncircle", true, 0x30, 0x30);
                iPunktkonstruktionenKleinpunkt.Glyph = Management._Instance.GetImage("pointconstructioncircle", true, 0x30, 0x30);
                iPunktkonstruktionenLotfusspunkt.Glyph = Management._Instance.GetImage("pointconstructioncircle", true, 0x30, 0x30);
                iPunktkonstruktionPolarNeigungHoehe.Glyph = Management._Instance.GetImage("pointconstructioncircle", true, 0x30, 0x30);
                iPunktkonstruktionSchnittpunkt.Glyph = Management._Instance.GetImage("pointconstructionsectionpoint", true, 0x30, 0x30);
                // These four point-construction items share a single image name.
                iKonstruktionPunktgruppen.Glyph = Management._Instance.GetImage("Selection_pointproperties", true, 0x30, 0x30);
                iPunktkonstruktionBogenschnitt.Glyph = Management._Instance.GetImage("Selection_pointproperties", true, 0x30, 0x30);
                iPunktkonstruktionPunktInEbene.Glyph = Management._Instance.GetImage("Selection_pointproperties", true, 0x30, 0x30);
                iPunktkonstruktionFlaechenschwerpunkt.Glyph = Management._Instance.GetImage("Selection_pointproperties", true, 0x30, 0x30);
                barButtonItemAddLineToDGM.Glyph = Management._Instance.GetImage("ihorizon", true, 0x30, 0x30);
                barButtonItem_SLOPE_PIT.Glyph = Management._Instance.GetImage("SlopePit", true, 0x30, 0x30);
                barButtonItem_NEW_HORIZON_COPY.Glyph = Management._Instance.GetImage("copyof", true, 0x30, 0x30);
                barButtonItem_CREATE_PARALLEL.Glyph = Management._Instance.GetImage("horizonparallel", true, 0x30, 0x30);
                barButtonAusschnitt.Glyph = Management._Instance.GetImage("dgmreduct", true, 0x30, 0x30);
                barButtonItem_CREATE_DGM_BY_LINEGROUP.Glyph = Management._Instance.GetImage("AddLibraryPoint", true, 0x30, 0x30);
                barButtonItem_CREATE_DGM_BY_CUT.Glyph = Management._Instance.GetImage("cut", true, 0x30, 0x30);
                butMergeTwo.Glyph = Management._Instance.GetImage("JoinTree", true, 0x30, 0x30);
                barButtonItem_VolumeNewCreate.Glyph = Management._Instance.GetImage("dgminformation", true, 0x30, 0x30);
                barButtonItemMultiCut.Glyph = Management._Instance.GetImage("cut", true, 0x30, 0x30);
                barButtonItemTrashBin.Glyph = Management._Instance.GetImage("Function_Trashbin", true, 0x30, 0x30);
                barButtonItemWorkflowErdbau.Glyph = Management._Instance.GetImage("Workflow_Erdbau_Task_78", true, 0x30, 0x30);
                ButtonItem_DauerhaftSpeichern.Glyph = Management._Instance.GetImage("EasyDGM_Save", true, 0x30, 0x30);
                iDynamischeHoehenanzeige.Glyph = Management._Instance.GetImage("dynamicheightlines", true, 0x30, 0x30);
                iAbstandHorizonte.Glyph = Management._Instance.GetImage("distancebetweenhorizon", true, 0x30, 0x30);
                iUmringeAnzeigen.Glyph = Management._Instance.GetImage("showpolygons", true, 0x30, 0x30);
                but_ExportTrianglenumbersToLayer.Glyph = Management._Instance.GetImage("dgmexportnumbers", true, 0x30, 0x30);
                barButtonItemDreieckeEinfärben.Glyph = Management._Instance.GetImage("dgmfillcolors", true, 0x30, 0x30);
                barButtonItemDGMPrüfen.Glyph = Management._Instance.GetImage("dgmcheckh", true, 0x30, 0x30);
                barButtonItemEXPORTPOINTSTOGROUP.Glyph = Management._Instance.GetImage("PointGroup", true, 0x30, 0x30);
                iNeunummerieren.Glyph = Management._Instance.GetImage("Selection_renumber", true, 0x30, 0x30);
                barButtonItemTestPunktfehler.Glyph = Management._Instance.GetImage("TriangleErrorPoints", true, 0x30, 0x30);
                but_SET_HULLS_TOGETHER.Glyph = Management._Instance.GetImage("TriangleMerge", true, 0x30, 0x30);
                but_DICHTE_PUNKTE_BEREINIGEN.Glyph = Management._Instance.GetImage("dgmclean", true, 0x30, 0x30);
                iNullpunkteEntfernen.Glyph = Management._Instance.GetImage("dgmzeroheight", true, 0x30, 0x30);
                butChangeOrientation.Glyph = Management._Instance.GetImage("Plane90Degree", true, 0x30, 0x30);
                butRemoveSmallBorderTRi.Glyph = Management._Instance.GetImage("TriangleCleanup", true, 0x30, 0x30);
                butUndoClear.Glyph = Management._Instance.GetImage("Undo", true, 0x30, 0x30);
                butRemoveSmallBorderTRi.Glyph = Management._Instance.GetImage("Remove_Small_Border_Tri", true, 0x30, 0x30);
                butCollapsBorder.Glyph = Management._Instance.GetImage("torpedo", true, 0x30, 0x30);
                barButtonItem_3DBruchkante.Glyph = Management._Instance.GetImage("horizonbreak", true, 0x30, 0x30);
                barButtonTestEdges.Glyph = Management._Instance.GetImage("TriangleMeshQuality", true, 0x30, 0x30);
                barButtonItemNeuberechnungDGM.Glyph = Management._Instance.GetImage("dgmrecalculate", true, 0x30, 0x30);
                butClearPoints.Glyph = Management._Instance.GetImage("clear_points", true, 0x30, 0x30);
                barButtonItem_IMPORT_TN3.Glyph = Management._Instance.GetImage("trinet_import", true, 0x30, 0x30);
                barButtonItem_IMPORT_LANDXML.Glyph = Management._Instance.GetImage("landXMLimport", true, 0x30, 0x30);
                barButtonItem_ADD_REB.Glyph = Management._Instance.GetImage("EasyDGM", true, 0x30, 0x30);
                iAusgabeFlaechenreport.Glyph = Management._Instance.GetImage("surfaceareareport", true, 0x30, 0x30);
                iAusgabeRebFileReport.Glyph = Management._Instance.GetImage("surfacerebinformation", true, 0x30, 0x30);
                barButtonItem_DGM_EXPORT.Glyph = Management._Instance.GetImage("dgmexportdgm", true, 0x30, 0x30);
                barButtonItem_DA48.Glyph = Management._Instance.GetImage("dgmexportda48single", true, 0x30, 0x30);
                barButtonTrimpleExport.Glyph = Management._Instance.GetImage("Trimble_Export", true, 0x30, 0x30);
                barButtonItem_TopCon_Export.Glyph = Management._Instance.GetImage("TopConExport", true, 0x30, 0x30);
                but_REPAIR_REB.Glyph = Management._Instance.GetImage("torpedo", true, 0x30, 0x30);
                barButtonLandXMLExport.Glyph = Management._Instance.GetImage("landXMLexport", true, 0x30, 0x30);
                // The DG1 export, the Okstra export and the Leica import use the same image name.
                barButtonItemDG1.Glyph = Management._Instance.GetImage("Leica_Export", true, 0x30, 0x30);
                barButtonItemExportOkstra.Glyph = Management._Instance.GetImage("Leica_Export", true, 0x30, 0x30);
                iImportEasyDGMLeica.Glyph = Management._Instance.GetImage("Leica_Export", true, 0x30, 0x30);
            }
            finally
            {
                // The flag is static, so it is shared by every instance of the form rather than
                // tracking a single one. It ends up true even when the try block threw part-way
                // through.
                xRibbonEasyDGM_Horizonte.IsIconsetLoaded = true;
            }
        }

        /// <summary>
        /// This handler runs when the module reports a horizon selection. It recomputes all three
        /// toggle inputs from the module's current state on each call instead of reading anything
        /// from its arguments. objSender and e are not used.
        /// </summary>
        public void dgmModule_SelectHorizonEvent(object objSender, EventArgs e)
        {
            // The first argument is false when no horizon is current. The second argument is true
            // only when the current horizon appears in the active horizon list. The third argument
            // is the number of active horizons. GetActiveHorizonList is called twice, once for the
            // containment test and once for Count. Both values therefore describe the list as it
            // is at the moment of each call. For example, a current horizon that is in a list of 3
            // active horizons yields (true, true, 3).
            this.toggleAccessibilityHorizonFunctions(dgmModuleUI._Instance.CurrentHorizon != null, dgmModuleInterface._Instance.GetActiveHorizonList().Contains(dgmModuleUI._Instance.CurrentHorizon), dgmModuleInterface._Instance.GetActiveHorizonList().Count);
        }

        /// <summary>
        /// This puts the horizon commands into the state for no current horizon, no active
        /// membership and a count of zero, matching what the selection handler would pass when
        /// nothing is selected or active.
        /// </summary>
        private void disableHorizonFunctions()
        {
            this.toggleAccessibilityHorizonFunctions(false, false, 0);
        }

        /// <summary>
        /// This helper reports a current horizon that is also active without checking either fact.
        /// It only reads the real count of active horizons. Callers must make sure that state
        /// actually holds, because the flags are passed as constants.
        /// </summary>
        private void enableHorizonFunctions()
        {
            // Only the count comes from the module. With 2 active horizons the call becomes (true,
            // true, 2).
            this.toggleAccessibilityHorizonFunctions(true, true, dgmModuleInterface._Instance.GetActiveHorizonList().Count);
        }
    }
}
