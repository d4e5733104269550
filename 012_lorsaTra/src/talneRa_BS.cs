/*
 * Imports CPIXML files as volume objects and turns a list of volumes into base lines, line groups
 * and pit data, then refreshes the project's node trees and graphics. importCPI_Filter picks a
 * file by dialog, clears the shared error list, imports under a progress overlay and reports any
 * collected errors. CreatePitsByVolumes reads an options dialog, builds polygon areas from the
 * volumes and then creates line groups and either simple or merged complex pit data, ending with a
 * tree and graphics refresh.
 */
#region Imports

using System;
using System.Windows.Forms;
using lorsaTra;
using solvino;
using caltaBex;
using talneRa;
using ixderen;
using static lorlaZa.graphicDataSourceModule;
using seltaLin;
using zendaZa;
using zalroRia;
using System.Collections.Generic;
using Baugrube;
using static Baugrube.Data;
using GeometrieManager;

#endregion

namespace lorsaTra
{
    public static class talneRa_BS
    {
        /// <summary>
        /// Refreshes the master project's complete and buffered nodes, then redraws, so trees and
        /// view show newly created objects.
        /// </summary>
        public static void RefreshNodesAndGrafic()
        {
            projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteNodes();
            projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();
            projectManagermentInterface.PerformGraphicRefresh();
        }

        public static void importCPI_Filter()
        {
            string strFilename;
            if (!externalCreationTools.TryGetCpixmlFileNameByDialog(out strFilename))
                return;

            // The error list is a shared singleton; clearing it first means hasErrors below
            // reflects only this import.
            GARVOTOR_errorList._Instance.clearErrors();
            // Always true here, so the import always runs with this filter enabled.
            bool XZ_Filter = true;
            IOverlayContainer ovc = ((ModuleBase)baseModuleInterface._Instance).graphicConnection.StartProgressOverlay("Lade Flächen und filtere auf die im Ziegenlieferzettel enthaltenden Skizzen...",
                                                    (ProgressBarCancelCallback)null,
                                                    (Form)null);
            try
            {
                bool volResult = CpixmlImport.TryCreateVolumesFromCPIXML(strFilename, XZ_Filter, true, (VolumeObjectStorage)null);

                // Runs before the overlay is stopped and regardless of errors, so partially
                // imported volumes still appear.
                RefreshNodesAndGrafic();

                ((ModuleBase)baseModuleInterface._Instance).graphicConnection.StopProgressOverlay();

                // Errors collected during the import are shown only after the overlay is gone, in
                // a dialog with just one button.
                if (GARVOTOR_errorList._Instance.hasErrors)
                {
                    frmErrorMessg frm1 = new frmErrorMessg(
                        "Fehler beim Bearbeiten der ausgewählten PPD-Datei.", "Es sind beim CPI-Datei-Import Fehler aufgetreten: ", true);
                    frm1.SetCancelButtonInvisible();
                    DialogResult dr = frm1.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                ((ModuleBase)baseModuleInterface._Instance).graphicConnection.StopProgressOverlay();
                // The overlay is also stopped on an exception so it never stays open; only the
                // exception message is shown.
                DialogResult diq = garvotorMessageBox.ShowMessage(ex.Message, "Fehler", (IWin32Window)null);
            }
        }

        /// <summary>
        /// Returns true only when every volume is within 0.005 of the first, then warns the user;
        /// e.g. 10.000 and 10.004 give true, 10.000 and 10.006 give false. An empty list throws at
        /// objList[0].
        /// </summary>
        private static bool hasSameVolume(List<VolumeObject3D> objList)
        {
            double vol1 = objList[0]._Volumen;
            foreach (VolumeObject3D obj in objList)
            {
                if (Math.Abs(vol1 - obj._Volumen) > 0.005) 
                    return false;
            }
            DialogResult diq = garvotorMessageBox.ShowMessage("Die gefundenen Flächen besitzen alle dasselbe berechnete Volumen. Dies weist vermutlich auf einen Fehler beim CPI-Export hin!" + Environment.NewLine + Environment.NewLine + "Für diese wird keine Grenzlinie gebildet." + Environment.NewLine + "Bitte prüfen Sie die Ausgangsdaten.",
                                "Achtung! - Möglicherweise ist der CPI-Export fehlerhaft.",
                                (IWin32Window)null);
            return true;
        }


        public static void CreatePitsByVolumes(List<VolumeObject3D> objList)
        {
            xFrmCpi_BG_Options o1 = new xFrmCpi_BG_Options();
            // Preset before the dialog opens; the value is read again after it closes to choose
            // simple or complex pit creation.
            o1.onlySinglePits = true;
            DialogResult diqResult = o1.ShowDialog();

            BG line = null;
            List<poylgonDataArea> newPdas = null;
            // Any result other than OK skips everything, including the final graphic refresh.
            if (o1.DialogResult == DialogResult.OK)
            {
                if (externalCreationTools.createBaseLinesFromVolumes(objList, out newPdas))
                {
                    if (o1.createLines)
                    {
                        string strError = null;
                        // On failure strError carries the error text; on success it is replaced by
                        // a success message, and either is shown.
                        if (externalCreationTools.createLineGroup(newPdas, out strError))
                            strError = "Liniengruppen wurden erfolgreich erstellt!";

                        DialogResult diq = garvotorMessageBox.ShowMessage(strError, "Ergebnis", (IWin32Window)null);
                    }

                    if (o1.createPit)
                    {
                        // The 1.50 and the two strings are fixed values passed alongside the
                        // user's options.
                        externalCreationTools.setUserData(o1.Kennziffer, o1.BG_Name, o1.SSlope, 1.50, o1.SWorkSpace, "SuperString", "Beschichtung", o1.DeltaZ, o1.IndentationMaxWidth, o1.AuftragNeigung, o1.AuftragEinheit);
                        if (o1.onlySinglePits)
                        {
                            line = externalCreationTools.createSimpleData(newPdas);
                        }
                        else
                        {
                            // Sort followed by Reverse leaves the areas in descending order of
                            // their own comparison.
                            newPdas.Sort();
                            newPdas.Reverse();
                            List<poylgonDataArea> notUsed = null;
                            // Areas that testEqualHeights leaves unused are merged by the user,
                            // and the merged ResultLine is added back.
                            externalCreationTools.testEqualHeights(newPdas, out notUsed);
                            if (notUsed.Count > 0)
                            {
                                garvotorForm fmg = new garvotorForm("Verbinden von Polylinien", false, true);
                                xCtrlMergePolylines c = new xCtrlMergePolylines(notUsed);
                                fmg.AddControl((DevExpress.XtraEditors.XtraUserControl)c);
                                DialogResult diqr1 = fmg.ShowDialog();
                                c.zoomAll();
                                // Cancelling returns before the tree and graphic refresh.
                                if (c.isCanceled)
                                    return;
                                newPdas.Add(c.ResultLine);
                                
                            }
                            List<poylgonDataGroup> newPdgs = externalCreationTools.FindLineGroups(newPdas);
                            if (newPdgs.Count > 0)
                            {
                                // The list is passed by ref, so the dialog may replace it before
                                // complex data is built.
                                xFrmPitGroups o2 = new xFrmPitGroups(ref newPdgs);
                                DialogResult diqr2 = o2.ShowDialog();
                            }
                            line = externalCreationTools.createComplexData(newPdgs, newPdas);
                        }
                    }
                }
                else
                {
                    garvotorMessageBox.ShowMessage("Gleichhohe oder mehrere Baugrenzlinien werden nicht unterstützt!", "Ergebnis", (IWin32Window)null);
                }
                // The tree view is refreshed and the dock panel cleared only when pit data was
                // created.
                if (line != null)
                {
                    xctrlEasyBGBaugruben._Instance.refreshTreeView((object)line, true);
                    MainForm._Instance.clearControlsDockPanel(false);
                }

                projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteGrafic();
            }
        }

    }
}
