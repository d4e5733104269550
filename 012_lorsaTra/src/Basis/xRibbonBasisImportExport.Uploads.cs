/*
 * Exports the project as IFC and quantity-determination data to a remote portal through _brzApi,
 * and imports the portal's positions into the Leistungsverzeichnis. The IFC button exports an IFC
 * file from two modules into a temp file and uploads it. Only when that upload succeeds does it
 * build and upload the D11 quantity data for the same stadium. The positions button downloads
 * positions, sets a global OZ mask from them, and replaces the contents of
 * Leistungsverzeichnis.Instance after the user confirms. All these paths share the splash screen,
 * the message box helper and the _brzApi instance with its progress event.
 */
using solsaBex;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using lorsaTra.Common;
using zendaZa;
using static zendaZa.RestAPIs.OAuth2.B2C.BrzApi;
using callator;
using calvaTec;
using WeldeLin;
using sytaTec;
using renreTra;
using caltaBex;
using fennoNor.Extensions.Generic;
using fenreNo;
using zendaZa.RestAPIs.OAuth2.B2C;

namespace lorsaTra.Basis
{
    public sealed partial class xRibbonBasisImportExport : XtraForm, IRibbonCloneable
    {
        /// <summary>
        /// Returns true only when both the IFC export and the upload succeed; every other outcome
        /// returns false, including an exception thrown by the upload, which the catch absorbs.
        /// </summary>
        private async Task<bool> UploadIfcGmKmAsync(zendaZa.RestAPIs.OAuth2.B2C.BrzApi.ProjectStadium stadium)
        {
            // A GUID in the file name keeps repeated exports from overwriting one another in the
            // shared temp directory.
            var tempPath = Path.Combine(Path.GetTempPath(), $"Ifc_{Guid.NewGuid()}.ifc");

            // Pairs each IFC responsibility of the two modules with its module and allModel set to
            // true; a module with no IFC responsibility adds no entries. SelectMany is lazy, so
            // the pairs are built when CreateExportIFC enumerates them.
            var modules = new[] { gmModuleInterface._Instance, (ModuleBase)kanalModuleInterface._Instance }
                                    .SelectMany(module =>
                                        module.MatchResonsibilities(ResponsibilityType.IFC)
                                                .Select(r => (module, allModel: true, responsibility: r)));

            // Keeps the element ids, writes numbered quantities and uses the default offset; the
            // file goes to tempPath, and error receives the reason when the call returns false.
            var success = projectManagermentInterface._Instance.CreateExportIFC(modules, new lorsaTra.Common.IFCExportOptions(MainForm._Instance)
            {
                DiscardIds = false,
                QtoMode = QtoExportModes.Numbered,
                Offset = new OffsetDefault(),
                UseProgressBar = true
            },
            projectManagermentInterface._Instance.CurrentMasterProject.ProjectFileName,
            tempPath,
            MainForm._Instance,
            out var error);

            // The failure path returns before the splash screen is started, so it has nothing to
            // stop.
            if (!success)
            {
                DialogResult dlgResult = garvotorMessageBox.ShowMessage(
                    "Der Export der IFC-Datei ist fehlgeschlagen:" +
                    error +
                    "Soll die Datei nicht zum Baustellenmanagement hochgeladen werden?",
                    "Fehler",
                    null);

                return false;
            }
            else
            {
                SplashScreenBaustellenManager.Start("Bitte warten...", "IFC Datei wird hochgeladen...", MainForm._Instance);

                // Subscribing before the upload sends its progress to the splash screen. The
                // finally block removes the handler again on success, failure or exception, so
                // repeated clicks do not stack up handlers.
                _brzApi.FileUploadProgress += OnFileUploadProgress;

                try
                {
                    var itemRes = await _brzApi.UploadIFCFileAsync(new FileInfo(tempPath),
                                                              stadium,
                                                              CancellationToken.None);

                    // Each branch stops the splash screen before showing its message box, so the
                    // dialog is not left behind the splash.
                    if (itemRes.Successful)
                    {
                        SplashScreenBaustellenManager.Stop();

                        DialogResult dlgResult = garvotorMessageBox.ShowMessage("IFC Datei hochladen abgeschlossen!", "Erfolg", MainForm._Instance);

                        return true;
                    }
                    else
                    {
                        SplashScreenBaustellenManager.Stop();

                        garvotorMessageBox.ShowMessage("Datei-Upload fehlgeschlagen.\n\n" + itemRes.ErrorText + "",
                                                            "Fehler",
                                                            MainForm._Instance);
                        return false;
                    }
                }
                catch
                {
                    SplashScreenBaustellenManager.Stop();

                    return false;
                }
                finally
                {
                    _brzApi.FileUploadProgress -= OnFileUploadProgress;
                }
            }
        }

        /// <summary>
        /// Shows the progress of the IFC upload in the splash screen.
        /// </summary>
        private void OnFileUploadProgress(object sender, BrzApi.HttpFileProgressEventArgs e)
        {
            // A progress value of 42 shows as "IFC Datei wird hochgeladen... 42 %".
            SplashScreenBaustellenManager.ChangeText($"IFC Datei wird hochgeladen... {e.ProgressPercentage} %");
        }

        /// <summary>
        /// First loads the portal's quantity-determination info for the stadium and returns false
        /// if that call fails, before any export runs. Otherwise it runs the D11 export, converts
        /// the resulting list and uploads it.
        /// </summary>
        private async Task<bool> UploadD11Async(zendaZa.RestAPIs.OAuth2.B2C.BrzApi.ProjectStadium stadium)
        {
            QtyDeterminationInfo d11Info;

            var positionCollectionRes = await _brzApi.GetQtyDeterminationInfoAsync(stadium);

            if (!positionCollectionRes.Successful)
            {
                DialogResult dlgResult = garvotorMessageBox.ShowMessage("Fehler bei der Abfrage der erlaubten Felder.", "Fehler", MainForm._Instance);
                return false;
            }

            // d11Info must be assigned before the export starts, because the options callback
            // below reads it.
            d11Info = positionCollectionRes.Value;

            // Starts the export in BRZ mode, and the lambda adjusts the export options before they
            // are used.
            projectManagermentInterface._Instance.StartGlobalExportDA11(generalExportMode.BRZ, false, (opts) =>
            {
                // The portal's quantity determination method fixes the REB mode the export writes,
                // so the format can no longer be changed in the options.
                if (d11Info.TryConvertRebMode(out var rebMode))
                {
                    opts.TryDisableRebModeCombo(rebMode);
                }
            });

            // The positions come from the exportD11 singleton's ListD11 after the export call, not
            // from a value returned by StartGlobalExportDA11.
            var pExportD11 = exportD11._Instance;

            var positions = pExportD11.ListD11.AsReadOnly();

            // The OZ-to-GUID map is built from the positions now held in the Leistungsverzeichnis,
            // and each QtyDeterminationData receives it to resolve its position.
            var ozGuidMap = BrzApi.MapOzToPositionGuids(Leistungsverzeichnis.Instance.PositionsStufen.AsReadOnly());

            var requestPositions = positions.Select(p => new QtyDeterminationData(p, ozGuidMap)).ToList();

            // An empty list returns false without a message, and the splash screen has not yet
            // been started.
            if (positions.Count == 0)
                return false;

            SplashScreenBaustellenManager.Start("Bitte warten...", "Kostenschätzung wird geladen...", MainForm._Instance);

            try
            {
                var response = await _brzApi.UploadQtyDeterminationDataAsync(stadium, requestPositions);

                if (response.Successful)
                {
                    SplashScreenBaustellenManager.Stop();

                    garvotorMessageBox.ShowMessage("Kostenschätzung hochladen abgeschlossen!", "Erfolg", MainForm._Instance);

                    return true;
                }
                else
                {
                    SplashScreenBaustellenManager.Stop();

                    // show error message
                    DialogResult dlgResult = garvotorMessageBox.ShowMessage("Export fehlgeschlagen.", "Fehler", MainForm._Instance);

                    return false;
                }
            }
            catch
            {
                // stop splash screen
                SplashScreenBaustellenManager.Stop();

                // show error message
                DialogResult dlgResult = garvotorMessageBox.ShowMessage("Export fehlgeschlagen.", "Fehler", MainForm._Instance);

                return false;
            }
        }

        /// <summary>
        /// The D11 upload runs only when the IFC upload returned true. The handler is async void
        /// because it is an event handler.
        /// </summary>
        private async void btnExportIFC_ItemClick(object sender, ItemClickEventArgs e)
        {
            // If no project and stadium are picked, nothing happens.
            if (TryPickBrzProject(out var project, out var stadium))
            {
                if (await UploadIfcGmKmAsync(stadium))
                {
                    await UploadD11Async(stadium);
                }
            }
        }

        private async void btnShowPositions_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (TryPickBrzProject(out var project, out var stadium))
            {
                var res = await _brzApi.GetPositionsAsync(project, stadium);

                if (!res.Successful)
                {
                    var dlgResult = garvotorMessageBox.ShowMessage("Datei Download fehlgeschlagen.",
                                                    "Fehler",
                                                    MainForm._Instance);
                    return;
                }

                // Derives the smallest OZ mask that fits the downloaded positions and makes it the
                // global mask, so the converted positions and the list use the same mask.
                string minimalMask = res.Value.GetMinimalOzMask();

                var mask = new Leistungsverzeichnis.GAEBOZMask() { Mask = minimalMask };

                Leistungsverzeichnis.Instance.OZMask = mask;

                // This Select is lazy: each ToPostionStufe conversion runs inside the foreach
                // below, after Clear.
                var positions = res.Value.Positions.Select(p => p.ToPostionStufe(mask));

                // The confirmation appears only when positions already exist. Answering No returns
                // before anything is cleared.
                if (Leistungsverzeichnis.Instance.PositionsStufen.Count > 0)
                {
                    var dlgResult = garvotorMessageBox.ShowMessage("Es sind bereits Positionen im Leistungsverzeichnis vorhanden. " +
                                                "Neue Positionen importieren auserdem das alte LV löschen?" +
                                                "\nWird der Vorgang bestätigt, werden die bisher auf Ebene 50 abgelegtenPositionen UND alle weiteren LV Informationen (aktuelle Schlüsselzahl, Aufmaße, Leistungen, etc.) aus der Masterdatei gelöscht. " +
                                                "Hinweis: Bitte stellen Sie sicher, ob diese nach dem Löschen importiert werden können. " +
                                                "Soll der Vorgang fortgesetzt werden?",
                                                "Warnung",
                                                new[] { DialogResult.Yes, DialogResult.No },
                                                fenreNo.IconTypes.Frage,
                                                new DynamicLocalizer(DevExpress.XtraEditors.Controls.Localizer.Active)
                                                {
                                                    [DevExpress.XtraEditors.Controls.StringId.XtraMessageBoxYesButtonText] = "Ja",
                                                    [DevExpress.XtraEditors.Controls.StringId.XtraMessageBoxNoButtonText] = "Nein"
                                                },
                                                MainForm._Instance);
                    if (dlgResult == DialogResult.No)
                        return;
                }

                // Clearing first means the import replaces the list rather than merging into it.
                Leistungsverzeichnis.Instance.Clear();

                foreach (var position in positions)
                {
                    var issues = Leistungsverzeichnis.Instance.AddPosition(position);
                }

                var dlgResult2 = garvotorMessageBox.ShowMessage("LV Import abgeschlossen.", "Erfolg", MainForm._Instance);
            }
        }
    }
}
