/*
 * Supports an import/export ribbon form with these jobs: exposing the form's window handle,
 * disposing an API object when that handle is destroyed, showing download progress on the splash
 * screen, merging imported meshes, lines and points into the current master project, and opening a
 * d11 model file. The d11 path works in steps, each wrapped in splash-screen Start/Stop calls:
 * read volumes, read the first LV, check it against the project's LV, then link geometry to the
 * LV. Any check in these steps can end the import early with a message box.
 */
using ixderen;
using zendaZa;
using zendaZa.Extensions;
using zendaZa.RestAPIs.OAuth2;
using zendaZa.RestAPIs.OAuth2.B2C;
using torvaRel;
using solvino;
using solvino.drareTra;
using solvino.MultimodelContainer;
using sytaTec;
using caltaBex;
using zalroRia;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


namespace lorsaTra.Basis
{
    public sealed partial class xRibbonBasisImportExport : DevExpress.XtraEditors.XtraForm, IRibbonCloneable
    {
        #region public function

        /// <summary>
        /// Reading Control.Handle forces the native window to be created if it does not exist yet,
        /// so callers always get a usable HWND.
        /// </summary>
        private IntPtr _getHWND()
        {
            return this.Handle;
        }

        /// <summary>
        /// Its signature fits an EventHandler. After it runs, _brzApi is disposed and must not be
        /// used again.
        /// </summary>
        private void _onHandleDestroyed(object s, EventArgs e)
        {
            _brzApi.Dispose();
        }

        /// <summary>
        /// The progress arguments are ignored, so every progress event pushes the same green splash
        /// text.
        /// </summary>
        internal static void OnRequestConfigurator(object s, OAuth2Api<OAuthB2C.B2CAuthenticator>.HttpFileProgressEventArgs p)
        {
            SplashScreenBaustellenManager.PushText("Lade Kalkulationsregeln herunter ...", Color.Green, false);
        }

        private static void _projekteVonBrzHolen(AssimpImport.MeshCollection meshCollection, string fileName)
        {
            // Each volume entry picks its material from this list by its MaterialIndex, so that
            // index must fall inside the list.
            var volumes = meshCollection.GetMaterials(ObreDex.StyleManagement._Instance);
            var volumeObjects = new List<VolumeObject3D>();
            foreach (var volume in meshCollection.VolumeEntries)
            {
                volume.VolumeObject3D._Material = volumes[volume.MaterialIndex];
                volumeObjects.Add(volume.VolumeObject3D);
            }

            // Imported volumes are relocated by default. Relocation is turned off only when they
            // lie clearly outside the project.
            bool changeLocation = true;
            caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.TryGetExtends(out var extends);
            // If there are no entries, FirstOrDefault gives null and the comparison null > 0 is
            // false, so the distance check is skipped and changeLocation stays true.
            if (meshCollection.VolumeEntries.FirstOrDefault()?.VolumeObject3D._Container.PointList.Count > 0)
            {
                double dist = extends.CenterPoint.Distance2DTo(meshCollection.VolumeEntries.FirstOrDefault()?.VolumeObject3D._Container.PointList[0]);
                // Only the first point of the first volume is tested. For example, a point 1500
                // units from the extents' center gives dist > 1000, so the volumes are added
                // unmoved and a notice is shown.
                if (dist > 1000)
                {
                    changeLocation = false;
                    garvotorMessageBox.ShowMessage($"Der Lageplan {meshCollection.VolumeEntries[0].VolumeObject3D._Name} wird nicht verschoben, da er sich nicht im Projekt befindet.", "Hinweis");
                }
            }
            VolumeObjectStorage.Default.AddVolumeObjectRange(volumeObjects, changeLocation);

            if (meshCollection.Lines.Count > 0)
            {
                // Lines are added to the line group returned for fileName, so the group is tied to
                // the imported file's name.
                var n = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.LineSource.GetOrCreateLineGroupByName(fileName);

                foreach (var item in meshCollection.Lines)
                {
                    n.LineList.Add(item);
                }
            }

            if (meshCollection.Points.Count > 0)
            {
                var n = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.GetOrCreatePointgroup(fileName, "", fileName);

                foreach (var item in meshCollection.Points)
                {
                    n.originalPointList.Add(item);
                }
            }

            // The line, point and node views are refreshed only after all data has been added, so
            // one refresh covers the whole import.
            projectManagermentUI._Instance.CallReloadLinegroup();
            CommonDataLineTool.UpdateProjectDataNodes();
            projectManagermentUI._Instance.CallReloadPointgroup();
            baseModuleInterface._Instance.RefreshCompleteNodes();
        }
        #endregion

        #region private function

        private static void _openD11(VolumeObjectStorage volumeStorage, string path, bool overrideBoQ, bool hasProjectBoq)
        {
            var errors = GARVOTOR_errorList._Instance;
            // Errors are cleared first, so the error list shows only problems from this load.
            errors.clearErrors();

            // This snapshot is taken before ReadVolumes adds anything, so it holds only the items
            // that existed beforehand. It is later passed to Link.
            var storage = volumeStorage.FetchItemsOfAllTypes().ToHashSet();
            var model = MultiModelContainer.Load(path, true);

            SplashScreenBaustellenManager.Start("Lade Geometrie ...", "Bitte warten Sie.", MainForm._Instance);
            bool result = model.ReadVolumes(volumeStorage, out IReadOnlyList<string> notAddedIds, out int notAddedCount);
            SplashScreenBaustellenManager.Stop(MainForm._Instance);
            // When result is true, the message reports notAddedCount. Otherwise the IDs that were
            // not added are joined into the text.
            if (result)
            {
                garvotorMessageBox.ShowMessage($"Die Geometrie wurde erfolgreich geladen.\nEs \"{notAddedCount}\" Volumenobjekte konnten keinem Darstellungsstil zugeordnet werden und wurden nicht geladen.\n Bitte versuchen Sie es erneut.", "Hinweis", MainForm._Instance);


            }
            else
            {
                garvotorMessageBox.ShowMessage("Die Geometrie wurde erfolgreich geladen.\nEs wurden \"" + string.Join("\nEs wurden \"", notAddedIds), "OK", MainForm._Instance);
            }

            SplashScreenBaustellenManager.Start("Lade LV ...", "Bitte warten Sie.", MainForm._Instance);
            List<string> log = null;
            bool noVolumeObjectMatched = false;
            var lv = model.ReadFirstLV(out log, out noVolumeObjectMatched, '0');
            SplashScreenBaustellenManager.Stop(MainForm._Instance);
            string txt = $"Versuchen Sie die Lv der d11 von einem Max/MicroCAD VA zu exportieren. ";
            int matchCnt = 0;

            // These checks run only when the project's LV is kept and already exists. A differing
            // OZ mask aborts the import at once. A partial match asks the user first: for example,
            // 8 of 10 positions matched gives a prompt, and No stops the import.
            if (overrideBoQ == false && hasProjectBoq)
            {
                // Mask des exports und des Projektes stimmen nicht überein.
                if (Leistungsverzeichnis.Instance.OZMask.Mask.Equals(lv.OZMask.Mask) == false)
                {
                    var dr9_1 = garvotorMessageBox.ShowMessage($"Die Ordnungszahlmaske der d11 und des Projektes stimmen nicht überrein.\nDie d11 kann so nicht geöffnet werden.\n{txt}", "Fehler", MainForm._Instance);
                    return;
                }

                if (Leistungsverzeichnis.Instance.CompareBoQ(lv, out matchCnt) == false)
                {
                    var dr9_2 = garvotorMessageBox.ShowMessage("Das Leistungsverzeichnis des Projektes und dieser Datei stimmen nicht überein.\n" +
                        $"Nur \"{matchCnt}\" von \"{lv.GetPositionCount()}\" Positionen sind vorhanden." +
                        Environment.NewLine +
                        "Die restlichen Positionen werden automatisch aus informationstechnischen Gründen hinzugefügt. Dennoch fortfahren?", (IWin32Window)null);

                    if (dr9_2 == DialogResult.No)
                        return;
                }
            }

            // When overriding, a file whose LV matched no volume object is rejected before
            // anything is applied.
            if (noVolumeObjectMatched && overrideBoQ)
            {
                garvotorMessageBox.ShowMessage("Die Leistungsstellen konnten nicht zugeordnet werden. Es wurden keine Referenzen hergestellt.", "Fehler", MainForm._Instance);
                return;
            }

            // A non-empty log shows at most its first 10 entries and skips ApplyLV, but the import
            // still goes on to Link. Without override, this whole block is skipped and the
            // project's LV is used unchanged.
            if (noVolumeObjectMatched == false && overrideBoQ)
            {
                if (log.Count > 0)
                {
                    var dr10 = garvotorMessageBox.ShowMessage(string.Join("\n", log.Take(10)), "OK", MainForm._Instance);
                }
                else
                {
                    var pl = Leistungsverzeichnis.Instance.ApplyLV(lv, false, MainForm._Instance);

                    if (pl == false)
                    {
                        var dr10tt = garvotorMessageBox.ShowMessage($"Das Leistungsverzeichnis des Projektes und dieser Datei stimmen nicht überein.\n{txt}", "Fehler", MainForm._Instance);
                        return;
                    }
                }
            }


            SplashScreenBaustellenManager.Start("Versuche die Geomtrie dem LV zuzuordnen.", "Bitte warten Sie.", MainForm._Instance);
            // Linking runs against the project's current LV, whether or not it was just replaced,
            // together with the pre-load snapshot.
            var success = model.Link(volumeStorage, Leistungsverzeichnis.Instance, storage);
            SplashScreenBaustellenManager.Stop(MainForm._Instance);
            if (success == false)
            {
                var dr11 = garvotorMessageBox.ShowMessage("Das LV konnte nicht zugeordnet werden.", "OK", MainForm._Instance);

                return;
            }



            // This confirmation appears only when every earlier check and the link have succeeded.
            var dr12 = garvotorMessageBox.ShowMessage("Das LV und die Geometrie wurde geladen.", "Hinweis", MainForm._Instance);
        }

        #endregion
    }
}
