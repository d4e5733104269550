/*
 * Gives construction sections (Bauabschnitte) their concrete user interface by overriding the base
 * UI class. Each command either calls a module singleton directly or checks a precondition and
 * then opens a dialog or a dock-panel control. The class keeps no fields, so all shared state
 * lives in singletons such as BauabschnittModul._Instance, MainForm._Instance and the billing
 * period registry. ExportCPI is the longest path: it makes sure a billing group exists and asks
 * for confirmation based on the billing state and the last current period. It then gathers the
 * solids of every plain in the chosen mode, computes quantity results per volume through
 * GetOzEvaluation and writes one CPIXML file. Gantt updates run through a hidden form in a fixed
 * order: getFormAndGantt, prepare, lock, ManipulateData, unlock, restore, cleanUp.
 */
#region Imports
using System;
using System.Collections;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Collections.Generic;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraLayout;
using GeometrieManager;
using solvino;
using ixderen;
using System.Linq;

#endregion

namespace lorsaTra.Basis
{
    public class LocalBauabschnittUI : zendaZa.garvotor_bauabschnitte.BauabschnittUI
    {
        #region CTOR
        /// <summary>
        /// Passes straight to the base constructor, since the class holds no state of its own.
        /// </summary>
        public LocalBauabschnittUI() : base()
        {
        }
        #endregion

        public override void getQuickQTO()
        {
        }

        /// <summary>
        /// Hands the quantity-list export to the module interface singleton and does nothing
        /// locally.
        /// </summary>
        public override void D11Export_Mengenliste()
        {
            zendaZa.garvotor_bauabschnitte.BauabschnittModuleInterface._Instance.PerformDA11_Export_Mengenliste();
        }

        /// <summary>
        /// Creates the parts for the billing period with the given ID from the picked polyline and
        /// the filtered items, such as those returned by TrySelectObjects, while a progress bar is
        /// shown. Returns false after showing the exception text when creation throws, and true
        /// otherwise.
        /// </summary>
        public static bool TryCutOutParts(string AZ_ID,
                                          DateTime startDate,
                                          GeometrieManager.GeoObjectPolyline pickedLine,
                                          Dictionary<ComponentTypeCategories, List<zendaZa.garvotor_bauabschnitte.Bauabschnitt_ConstructionProperty>> filteredItems)
        {
            // The bar is started before the try block, so the finally block stops it on both the
            // success path and the error path.
            baseModuleInterface._Instance.graphicConnection.StartProgressBar("createing construction parts...");
            try
            {
                zendaZa.garvotor_bauabschnitte.BauabschnittModul._Instance.CreatePartsForAZ(AZ_ID, startDate, pickedLine, filteredItems);
            }
            catch (Exception ex)
            {
                // The dialog result is not used. Returning from inside the catch block still runs
                // the finally block before false reaches the caller.
                DialogResult ret = garvotorMessageBox.ShowMessage(ex.Message);
                baseModuleInterface._Instance.graphicConnection.StopProgressBar();
                return false;
            }
            finally
            {
                baseModuleInterface._Instance.graphicConnection.StopProgressBar();
            }
            return true;
        }

        /// <summary>
        /// Asks the module to filter parts by the polyline and the given categories, then lets the
        /// user narrow the result in a modal dialog. Returns false with a hint to change the
        /// polygon when nothing is found or nothing stays selected. Otherwise the out dictionary
        /// holds only the user's selection.
        /// </summary>
        public static bool TrySelectObjects(GeometrieManager.GeoObjectPolyline tmpLinie,
                                            List<ComponentTypeCategories> layers,
                                            out Dictionary<ComponentTypeCategories, List<zendaZa.garvotor_bauabschnitte.Bauabschnitt_ConstructionProperty>> filteredItems)
        {
            if (!zendaZa.garvotor_bauabschnitte.BauabschnittModul._Instance.TryFilterPartsByCategories(tmpLinie, layers, out filteredItems))
            {
                garvotorMessageBox.ShowMessage("Keine Teilstücke gefunden ?!\r\nBitte ändern Sie den Polygonverlauf und versuchen Sie es erneut.", "");
                return false;
            }
            garvotorForm fHoch = new garvotorForm("übernahme der Construktions per Achse", false, true, true);
            xCtrlFilterItems H = new xCtrlFilterItems(filteredItems);
            fHoch.AddControl(H);
            // The dialog result is not checked. The outcome depends only on whether the control
            // still reports a selection after the dialog closes.
            DialogResult drenth = fHoch.ShowDialog();
            if (!H.AnySelection)
            {
                garvotorMessageBox.ShowMessage("Es wurden keine aktiven Einträge gefunden ?!\r\nBitte ändern Sie den Polygonverlauf und versuchen Sie es erneut.", "");
                return false;
            }
            else
            {
                // Replaces the module's full result with the selection, so a later TryCutOutParts
                // call creates parts only for the chosen entries.
                filteredItems = H.Selected;
            }

            return true;
        }

        public override void AddAZ()
        {
            // Opens the control for a new billing period in a dock panel rather than a modal form.
            MainForm._Instance.addControlToDockPanel("Hinzufügen eines neuen Abrechnungszeitraum", false, new xCtrlBasisBauabschnitt_AZ());
        }

        /// <summary>
        /// Needs a current billing period. It reads that period's revenue and shows it in a modal
        /// form whose title ends with the period ID.
        /// </summary>
        public override void CalculateRevenue()
        {
            if (!TestCurrentAZ())
            {
                return;
            }

            xCrtlShowRevenue ucRevenue = new xCrtlShowRevenue(zendaZa.garvotor_bauabschnitte.BauabschnittModul._Instance.CurrentPeriod.GetRevenue());
            garvotorForm f = new garvotorForm("Erlösberechnung von " + zendaZa.garvotor_bauabschnitte.BauabschnittModul._Instance.CurrentPeriod.AzID, false, false, true);
            f.AddControl(ucRevenue);
            f.ShowDialog();
        }

        /// <summary>
        /// Shared guard for CalculateRevenue and Show3D: it shows a hint and returns false when no
        /// billing period is current, so callers can return before any dereference.
        /// </summary>
        private bool TestCurrentAZ()
        {
            if (zendaZa.garvotor_bauabschnitte.BauabschnittModul._Instance.CurrentPeriod == null)
            {
                DialogResult ret = garvotorMessageBox.ShowMessage("Bitte wählen Sie zuerst den Abrechnungszeitraum aus, welchen Sie verwalten möchten.", "Hinweis");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sends every volume of the current billing period to an external viewer, each labelled
        /// with its name and volume and coloured by its material. Returns early when no period is
        /// selected.
        /// </summary>
        public override void Show3D()
        {
            if (!TestCurrentAZ())
            {
                return;
            }

            lorlaZa.ViewerDataContainer vDC = new lorlaZa.ViewerDataContainer();
            // The label is rebuilt on each pass, so each volume gets its own text of the form
            // "name | Vol: value".
            string sName = "";
            foreach (zalroRia.VolumeObject3D vol in zendaZa.garvotor_bauabschnitte.BauabschnittModul._Instance.CurrentPeriod.GetVolumes())
            {
                // The volume is recalculated before the label is built because the label reads the
                // stored _Volumen field, not the returned value.
                double ret = vol.CalculateAndSetVolume();
                sName = vol._Name + " | Vol: " + fennoNor.garvotorFormat.format(vol._Volumen, 3);
                // Sets the override colour to the same material colour that AddObject receives, so
                // object and label settings agree.
                vol._OverrideColor = vol._Material._Farbe;
                vDC.AddObject(vol, sName, vol._Material._Farbe);
            }
            vDC.DisplayExternalViewer();
        }

        /// <summary>
        /// Exports the solids of the current billing variant to a CPIXML file. Along the way it
        /// asks up to four questions: general confirmation, re-export of an already exported
        /// period, whole period versus partial period, and removal of the partial period. Any No
        /// before the file is written aborts the export.
        /// </summary>
        public override void ExportCPI()
        {
            // Later steps read CurrentMainGroup.Type and its Plains, so a missing group must first
            // be set by SetBillingGroup. The export stops if that fails.
            if (zendaZa.garvotor_bauabschnitte.BauabschnittModul._Instance.CurrentMainGroup == null)
            {
                if (!zendaZa.garvotor_bauabschnitte.BauabschnittData._Instance.SetBillingGroup())
                {
                    DialogResult retDr = garvotorMessageBox.ShowMessage("Es steht keine Abrechnungsvariante bereit.", "");
                    return;
                }
            }

            // The billing state selects the confirmation text and is checked again when deciding
            // whether a partial export is offered.
            zendaZa.garvotor_bauabschnitte.BauabschnittUI.BillingState state = zendaZa.garvotor_bauabschnitte.BauabschnittUI._Instance.GetBillingState();

            // Rückfrage ob wirklich abr. werden soll
            // Abfrage je nach Verhalten unterschiedlich
            string sQuestion = "";
            // Only SingleVolumes and SingleVolume get question text. Every other state leaves
            // sQuestion empty.
            switch (state)
            {
                case zendaZa.garvotor_bauabschnitte.BauabschnittUI.BillingState.SingleVolumes:
                    sQuestion = "Es wurden keine 3D-Objekte ausgewählt.\r\n\r\n"
                                  + "Es werden alle 3D-Objekte innerhalb der ausgewählten Segmente exportiert."
                                  + "\r\nSind Sie sicher?";
                    break;
                case zendaZa.garvotor_bauabschnitte.BauabschnittUI.BillingState.SingleVolume:
                    sQuestion = "Es wird nur das 3D-Volumen abgerechnet, was zuvor ausgesucht wurde."
                        + "\r\nSind Sie sicher?";
                    break;
                default:
                    break;
            }

            // SingleVolumesDebug skips the confirmation. All other states show the box, even with
            // an empty question, and only an explicit No aborts.
            if (state != zendaZa.garvotor_bauabschnitte.BauabschnittUI.BillingState.SingleVolumesDebug)
            {
                DialogResult ret = garvotorMessageBox.ShowMessage(sQuestion);
                if (ret == DialogResult.No)
                {
                    return;
                }
            }

            // all is the default mode; it is only changed when a last current period
            // exists and is already in use or the user picks a partial export.
            zendaZa.isl_bauabschnitte.Bauabschnitt_Plain.CpiExportMode eMode = zendaZa.isl_bauabschnitte.Bauabschnitt_Plain.CpiExportMode.all;

            // Abfrage Abrechnungszeitraum
            DialogResult ret_ift = DialogResult.No;
            // Default file suffix. A partial export prefixes it with the period name.
            string sSuffixFileName = "_CPI.xml";
            // A null result means no period exists, and the export then falls back to all mode.
            sytaTec.GARVOTOR_Abrechnungszeitraume.GARVOTOR_Abrechnungszeitraum imPeriod = sytaTec.GARVOTOR_Abrechnungszeitraume._Instance.GetLastCurrentPeriod();
            if (imPeriod != null)
            {
                // A period that has already been exported can be exported again only after
                // explicit confirmation, and then in last mode.
                if (imPeriod.IsInUse)
                {
                    DialogResult drOk = garvotorMessageBox.ShowMessage("Der Abrechnungszeitraum '" + imPeriod.Bezeichnung + "' wurde bereits exportiert!\r\n\r\nWollen Sie weitere Daten dieses Zeitraumes exportieren ?");
                    if (drOk == DialogResult.No)
                    {
                        return;
                    }
                    // A re-export of an already used period switches to last mode unless the
                    // variant question below sets the mode again.
                    eMode = zendaZa.isl_bauabschnitte.Bauabschnitt_Plain.CpiExportMode.last;
                }

                // Varianten-Abfrage - Um Ersetzungsfehler zu vermeiden
                if (zendaZa.garvotor_bauabschnitte.BauabschnittModul._Instance.CurrentMainGroup.Type == zendaZa.garvotor_bauabschnitte.Bauabschnitt_VarianteType.Abrechnung &&
                    (state != zendaZa.garvotor_bauabschnitte.BauabschnittUI.BillingState.SingleVolumes))
                {
                    // Offered only for variants of type Abrechnung when the state is not
                    // SingleVolumes. Yes exports the whole period in all mode. No exports only the
                    // named period in last mode and changes the file suffix.
                    DialogResult drSort = garvotorMessageBox.ShowMessage("Wollen Sie alle Daten innerhalb des Abrechnungszeitraumes exportieren ?" +
                                                          "\r\n\r\nJa-> Gesamtzeitraum Export mit den bisher bekannten Daten!" +
                                                          "\r\n\r\nNein Teilzeitfeld exportieren -> " + imPeriod.Bezeichnung,
                                        "Achtung!",
                                        new DialogResult[] { DialogResult.Yes, DialogResult.No },
                                        fenreNo.IconTypes.Frage,
                                        new DynamicLocalizer(DevExpress.XtraEditors.Controls.Localizer.Active)
                                        {
                                            [StringId.XtraMessageBoxYesButtonText] = "Gesamter Abrechnungszeitraum",
                                            [StringId.XtraMessageBoxNoButtonText] = "Nur exportierte Daten: " + imPeriod.Bezeichnung,
                                        });


                    if (drSort == DialogResult.Yes)
                    {
                        eMode = zendaZa.isl_bauabschnitte.Bauabschnitt_Plain.CpiExportMode.all;
                    }
                    else
                    {
                        eMode = zendaZa.isl_bauabschnitte.Bauabschnitt_Plain.CpiExportMode.last;
                        // Spaces become underscores. For example, a period named "Abschnitt 3"
                        // turns the suffix into "Abschnitt_3_CPI.xml".
                        sSuffixFileName = imPeriod.Bezeichnung.Replace(" ", "_") + sSuffixFileName;
                        // Asked only for a period not yet in use. The answer is kept in ret_ift
                        // and acted on only after the file has been written.
                        if (!imPeriod.IsInUse)
                        {
                            ret_ift = garvotorMessageBox.ShowMessage("Achtung - Der Variantentyp ist vom Typ IST!" +
                                                                     "\r\n\r\nWollen Sie die Daten des Zeitraumes '" + imPeriod.Bezeichnung + "' innerhalb der Liste des gesamten Abrechnungszeitraumes\r\nentfernen?");
                        }
                    }
                }
            }
            else
            {
                // Without a last current period, every solid is exported.
                eMode = zendaZa.isl_bauabschnitte.Bauabschnitt_Plain.CpiExportMode.all;
            }

            List<zalroRia.VolumeObject3D> result = new List<zalroRia.VolumeObject3D>();
            // Collects the solids of every plain in the chosen mode. The final message reports the
            // count of this list.
            foreach (zendaZa.isl_bauabschnitte.Bauabschnitt_Plain plain in zendaZa.garvotor_bauabschnitte.BauabschnittModul._Instance.CurrentMainGroup.Plains)
            {
                result.AddRange(plain.GetSolids(eMode));
            }

            SaveFileDialog sfd = new SaveFileDialog();

            // The filter pattern carries the suffix, so a partial export only lists files of that
            // period by default.
            sfd.Filter = "Leistungstexte (CPIXML)|*" + sSuffixFileName + "| Alle Dateien| *.*";
            // For a project named "P1" and the partial suffix above, the proposed name is
            // "P1_Abschnitt_3_CPI.xml".
            sfd.FileName = WelvaNix.Projekt._Instance._Projektinformationen._Projektbezeichnung + "_" + sSuffixFileName;
            // Cancelling here stops the export before any XML is built or any period is closed.
            if (sfd.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // The export tool and the export options below are both built with the OZ mask of the
            // current service specification.
            prirozo.CpixmlExportTool tool = new prirozo.CpixmlExportTool(sytaTec.Leistungsverzeichnis.Instance.OZMask);

            // Header Knoten
            prirozo.CpixmlExportTool.Part xmlPComplete = tool.NewRoot("AUSSCHREIBUNG");

            // ct, oldVol and the surplus list are declared once and reused for each volume in the
            // loop.
            solvino.zalroRia.garvotor_ComponentType ct = null;
            zalroRia.VolumeObject3D oldVol = null;
            List<prirozo.CpixmlExportTool.PropertyBaseCpixml> surplusPropertyList = new List<prirozo.CpixmlExportTool.PropertyBaseCpixml>();
            foreach (zalroRia.VolumeObject3D v3D in result)
            {
                // Null entries in the collected list are skipped.
                if (v3D != null)
                {
                    // Check
                    zalroRia.TriangulationContainer container = v3D._Container;
                    // Volumes without an extended triangulation container get one created. A
                    // separate variable is passed by ref, so the loop variable itself is never
                    // reassigned.
                    if (!(container is zalroRia.TriangulationContainerExtended))
                    {
                        oldVol = v3D;
                        // Alternative volume und triangulation container erstellen
                        if (!callator.TC_QTO_VolumeObjects.TestOrCreateExtendedContainer(ref oldVol))
                        {
                            // Aborting here leaves the export unfinished: PerformOutput is never
                            // reached, so no file is written and no period is closed.
                            DialogResult diaDia = garvotorMessageBox.ShowMessage("Der Vortrag konnte nicht fertiggestellt werden! CreateAlternativeContainer Katastrophaler Fehler!");
                            return;
                        }
                    }

                    ct = v3D.ComponentType;
                    // Cleared for each volume so that quantity properties of the previous volume
                    // are not written into the next entry.
                    surplusPropertyList.Clear();

                    // Einstellungen
                    var exportOptions = new solsaBex.SimpleCPIXMLExportOptions(sytaTec.Leistungsverzeichnis.Instance.OZMask)
                    {
                        QtoMode = solsaBex.QtoExportModes.Verbose,
                        PropertyPrefix = baseModuleInterface._Instance._InternalOptions.CompanyPrefix
                    };

                    // REB
                    List<solsaBex.RebResult> rebResults = new List<solsaBex.RebResult>();
                    // Without a component type no quantities can be computed. A warning is shown,
                    // but the volume is still exported with an empty result list.
                    if (ct != null)
                    {
                        if (ct.QTORule != null)
                        {
                            // Evaluates six quantity kinds against their OZ lists from the QTO
                            // rule. Each OZ link yields one result, so a rule with two volume OZs
                            // and one top OZ gives three results.
                            rebResults.AddRange(GetOzEvaluation(v3D, ct.QTORule.VolumeOZ, solvino.QuantityTypes.Volume)
                                                   .Concat(GetOzEvaluation(v3D, ct.QTORule.UpperOZ, solvino.QuantityTypes.Top))
                                                   .Concat(GetOzEvaluation(v3D, ct.QTORule.LowerOZ, solvino.QuantityTypes.Bottom))
                                                   .Concat(GetOzEvaluation(v3D, ct.QTORule.InnerSideOZ, solvino.QuantityTypes.SideInner))
                                                   .Concat(GetOzEvaluation(v3D, ct.QTORule.OuterSideOZ, solvino.QuantityTypes.SideOuter))
                                                   .Concat(GetOzEvaluation(v3D, ct.QTORule.FrontOZ, solvino.QuantityTypes.SideFront))
                                                   );

                            // Turns the collected quantity results into CPIXML properties using
                            // the verbose mode and the company prefix, and adds them to the list
                            // passed to ExportCPIXML_QTO.
                            List<prirozo.CpixmlExportTool.PropertyBaseCpixml> QtoPropertyPerLeistungstext = exportOptions.QtoPropertyGenerator.GenerateQtoProperties(exportOptions.QtoMode, exportOptions.PropertyPrefix, rebResults).ToList();
                            surplusPropertyList.AddRange(QtoPropertyPerLeistungstext);
                        }

                        // Aufgrund doppelter LV_14-Einträge -
                        selneVo.PropertyBase pb = v3D.Properties.Get().GetByName("LV_14_ITEM_CARD");
                        // Only volumes that carry this property get its value overwritten with the
                        // component type description. The cast assumes a string property.
                        if (pb != null)
                        {
                            ((selneVo.PropertyString)pb).Value = ct.Description;
                        }
                    }
                    else
                    {
                        // Shown once for each unassigned volume. The loop goes on with the next
                        // one.
                        DialogResult diaWarning = garvotorMessageBox.ShowMessage(v3D._Name + "\r\n\r\n3D-Objekt ist nicht zugewiesen und kann nicht berechnet werden");
                    }

                    // Hole den Eintrag für dieses Teilstück
                    v3D.ExportCPIXML_QTO(tool, xmlPComplete, exportOptions, surplusPropertyList).AddRebResults(rebResults);
                }
            }
            // The file is written once, after every volume has been added under the common root.
            tool.PerformOutput(sfd.FileName, "CPIExport");

            // Yes is only possible after the removal question in the partial branch. The period is
            // closed only once its data has been written.
            if (ret_ift == DialogResult.Yes)
            {
                MainForm._Instance.CloseAZWithCtrls(imPeriod);
            }

            // The count comes from the collected list.
            garvotorMessageBox.ShowMessage(result.Count.ToString() + " 3D-Objekte wurden erfolgreich exportiert.");
        }

        /// <summary>
        /// Computes one quantity for the volume according to the type, then yields one result per
        /// OZ link carrying that quantity. As an iterator it runs only when enumerated, here by the
        /// AddRange call in ExportCPI.
        /// </summary>
        private IEnumerable<solsaBex.RebResult> GetOzEvaluation(zalroRia.VolumeObject3D v3D, IEnumerable<ozLinkQTO> ozList, solvino.QuantityTypes type)
        {
            // Stays 0 for Length when the volume has no extended container.
            double result = 0.0;

            // Länge/Fl. zurückgeben
            switch (type)
            {
                // The count case gives exactly one unit for each link.
                case solvino.QuantityTypes.Count:
                    // The count type counts as one unit, not as the geometric volume.
                    result = 1;
                    break;
                case solvino.QuantityTypes.Length:
                    {
                        zalroRia.TriangulationContainer tc1 = v3D._Container;
                        if (tc1 is zalroRia.TriangulationContainerExtended tcex)
                        {
                            tcex.GetREB_Length(v3D._Name, solvino.volumeQTO_Types.length3d, out result);
                        }
                    }
                    break;
                case solvino.QuantityTypes.Volume:
                    {
                        double dMaxLength = 0.0;
                        bool isSlob2D = false;

                        // Only the volume is used. The maximum length and the 2D flag are returned
                        // but ignored.
                        result = v3D.getREBVolume(out dMaxLength, out isSlob2D);
                    }
                    break;
                default:
                    // Top, bottom, inner, outer and front sides all go to the area query by type.
                    result = v3D.GetAreaQuantityByType(type);
                    break;
            }

            // Ergebnis zurückgeben
            foreach (ozLinkQTO link in ozList)
            {
                // Formel
                string formula, ret;
                // Formula links carry their own formula and an old-style formula type string.
                // Plain links use the value rounded to three places as the formula, so 12.34567
                // becomes 12.346, printed with the current culture. Enum.Parse reads the link's
                // unit case-insensitively and throws for an unknown name while the export
                // enumerates.
                if (link is solvino.formulaQTO formulaQto)
                {
                    ret = solvino.ComponentQTO_Tools.getOldfOrmulaString(formulaQto.FormulaType);
                    formula = formulaQto.Formula;
                }
                else
                {
                    ret = "";
                    formula = Math.Round(result, 3).ToString();
                }

                // Out-Ergebnisse
                yield return new solsaBex.RebResult(ret, formula, Math.Round(result, 3), (solvino.Einheiten.Einheit)Enum.Parse(typeof(solvino.Einheiten.Einheit), link.Unit, true), link.OZ, link.ShortText);
            }
        }

        /// <summary>
        /// Uses one shared Gantt control. If it has no parent form yet, it is hosted in a new
        /// modeless form owned by the main form. Otherwise the existing form only gets focus.
        /// </summary>
        public override void ShowGantt()
        {
            garvotorForm fGantt = new garvotorForm("Terminierung des Projektes", true, true, false);
            xCtrlConstrProcessGantt ucGantt;
            xCtrlConstrProcessGantt.TryCreateOrGetCurrentInstance(out ucGantt);
            if (ucGantt.ParentForm == null)
            {
                fGantt.AddControl(ucGantt);
                fGantt.Show(MainForm._Instance);
            }
            else
            {
                ucGantt.ParentForm.Focus();
            }
        }

        /// <summary>
        /// Unlike the Gantt view, the simulation gets a new control and a modal form on each call.
        /// </summary>
        public override void ShowSimulation()
        {
            garvotorForm fGantt = new garvotorForm("Simulation des Baufortschrittes", true, true, true);
            xCtrlConstrProcessSimulation ucGantt = new xCtrlConstrProcessSimulation();
            fGantt.AddControl(ucGantt);
            fGantt.ShowDialog();
        }

        /// <summary>
        /// The dialog result is not used. The controlling control handles its own work.
        /// </summary>
        public override void ShowControlling()
        {
            garvotorForm fCont = new garvotorForm("Controllingfunktion", false, true, true);
            fCont.AddControl(new xctrlBasisBauabschnitteControlling());

            DialogResult ret = fCont.ShowDialog();
        }

        /// <summary>
        /// Opens the variant templates modally and ignores the dialog result.
        /// </summary>
        public override void ShowBaseData()
        {
            garvotorForm fVorl = new garvotorForm("Varianten-Vorlagen", false, true, true);
            fVorl.AddControl(new xctrlBasisBauabschnittVorlage());

            DialogResult ret = fVorl.ShowDialog();
        }

        public override void ShowEditEbene()
        {
            // TestLayer receives the current plain group and the message to show. The edit panel
            // opens only when it returns true.
            if (!TestLayer(zendaZa.garvotor_bauabschnitte.BauabschnittModul._Instance.CurrentPlainGroup, "Die Ebene enthält Zeiträume die berechnet sind.")) { return; }

            MainForm._Instance.addControlToDockPanel("Editieren einer markierten Ebene", false, new xctrlBasisBauabschnittEbene(true));
        }

        public override void ShowEditTeilflaeche()
        {
            // Same guard pattern for the current part area, using TestPart.
            if (!TestPart(zendaZa.garvotor_bauabschnitte.BauabschnittModul._Instance.CurrentPartArea, "Der Zeitraum wurde berechnet.")) { return; }
            MainForm._Instance.addControlToDockPanel("Editieren einer markierten Teilfläche", false, new xctrlBasisBauabschnittTeilflaeche(true));
        }

        public override void ShowEditVariante()
        {
            // Edit panels pass true to the control constructor, while the panels for new items use
            // the parameterless constructor.
            MainForm._Instance.addControlToDockPanel("Editieren der gewählten Varianten-Gruppe", false, new xctrlBasisBauabschnittVariante(true));
        }

        public override void ShowNewEbene()
        {
            MainForm._Instance.addControlToDockPanel("Hinzufügen einer neuen Ebene", false, new xctrlBasisBauabschnittEbene());
        }

        public override void ShowNewTeilflaeche()
        {
            // A plain group must be selected first. The hint explains that one or more planes are
            // picked with Ctrl or Shift.
            if (zendaZa.garvotor_bauabschnitte.BauabschnittModul._Instance.CurrentPlainGroup == null)
            {
                DialogResult ret = garvotorMessageBox.ShowMessage("Bitte wählen Sie zuerst eine Ebene aus." + "\r\nOb eine oder mehrere spielt noch keine Rolle." +
                    "\r\nDafür müssen ENTWEDER die «Strg»- ODER «Shift»-Taste gedrückt werden!");
                return;
            }

            // Draws the current plain group into the graphics connection before the panel opens.
            // The returned flag is not used.
            bool ret1 = zendaZa.garvotor_bauabschnitte.BauabschnittModul._Instance.CurrentPlainGroup.drawObject(baseModuleInterface._Instance.graphicConnection.GL);

            MainForm._Instance.addControlToDockPanel("Hinzufügen einer neuen Teilfläche", false, new xctrlBasisBauabschnittTeilflaeche());
        }

        public override void ShowNewVariante()
        {
            MainForm._Instance.addControlToDockPanel("Hinzufügen einer Varianten-Gruppe", false, new xctrlBasisBauabschnittVariante());
        }

        public override void ShowSelectObjectTeilflaeche()
        {
            // Starts interactive volume creation through interface object selection. All further
            // steps happen inside the tool.
            zendaZa.garvotor_bauabschnitte.ToolCutOutVolume tool = new zendaZa.garvotor_bauabschnitte.ToolCutOutVolume();
            tool.CreateVolumeWithInterfaceObjectSelection();
        }

        public override void ReloadNodes()
        {
            // Both methods forward to the singleton tree control.
            xctrlBauabschnitte._Instance.ReloadNodes();
        }

        public override void RefreshPropertyGrid()
        {
            xctrlBauabschnitte._Instance.RefreshPropertyGrid();
        }

        /// <summary>
        /// Same flow as CallSelectPolyline, except that the control is switched to RK polylines.
        /// Blacklisted items are hidden. The dialog result is ignored, and null is returned only
        /// when the control had nothing selectable.
        /// </summary>
        public override List<zendaZa.garvotor_bauabschnitte.VolumeDescriptionPolyline> CallSelectRK(int maxcount, string caption, List<zendaZa.garvotor_bauabschnitte.VolumeDescriptionPolyline> notToDisplayList)
        {
            xctrlEasyVKUAuswahlPolyline ucSelectPolyline = new xctrlEasyVKUAuswahlPolyline();
            ucSelectPolyline.PolylineRK = true;
            ucSelectPolyline.MaxSelectableCount = maxcount;
            if (notToDisplayList != null)
            {
                if (notToDisplayList.Count > 0)
                {
                    foreach (zendaZa.garvotor_bauabschnitte.VolumeDescriptionPolyline item in notToDisplayList)
                    {
                        zendaZa.garvotor_bauabschnitte.VolumeDescriptionPolyline vdp = item;
                        ucSelectPolyline.ItemBlackList.Add(vdp);
                    }
                }
            }

            frmDialog frm = new frmDialog(caption, true, true, ucSelectPolyline);
            DialogResult dr = frm.ShowDialog();

            // Null means no selectable elements, which differs from an empty list meaning nothing
            // was chosen.
            if (ucSelectPolyline.NoSelectableElements)
            {
                return null;
            }

            return ucSelectPolyline.GetSelectedItems().ToList();
        }

        /// <summary>
        /// Lets the user pick up to maxcount polylines, hiding those in notToDisplayList. Returns
        /// null when nothing was selectable, and otherwise the selected items.
        /// </summary>
        public override List<zendaZa.garvotor_bauabschnitte.VolumeDescriptionPolyline> CallSelectPolyline(int maxcount, string caption, List<zendaZa.garvotor_bauabschnitte.VolumeDescriptionPolyline> notToDisplayList)
        {
            xctrlEasyVKUAuswahlPolyline ucSelectPolyline = new xctrlEasyVKUAuswahlPolyline();
            ucSelectPolyline.MaxSelectableCount = maxcount;
            if (notToDisplayList != null)
            {
                if (notToDisplayList.Count > 0)
                {
                    foreach (zendaZa.garvotor_bauabschnitte.VolumeDescriptionPolyline item in notToDisplayList)
                    {
                        zendaZa.garvotor_bauabschnitte.VolumeDescriptionPolyline vdp = item;
                        ucSelectPolyline.ItemBlackList.Add(vdp);
                    }
                }
            }

            frmDialog frm = new frmDialog(caption, true, true, ucSelectPolyline);
            DialogResult dr = frm.ShowDialog();

            if (ucSelectPolyline.NoSelectableElements)
            {
                return null;
            }

            return ucSelectPolyline.GetSelectedItems().ToList();
        }

        /// <summary>
        /// Opens the volume information picker, built on the polyline when one is given. Always
        /// returns a result object: its list, an abort flag set on Cancel, and the flag telling
        /// whether anything was selectable.
        /// </summary>
        public override zendaZa.garvotor_bauabschnitte.BauabschnittSelectVol_ReturnObject CallSelectVolumeInformation(int maxcount, string caption, List<solsaBex.IVolumeInformation> notToDisplayList, GeoObjectPolyline polyline = null, bool onlyGMLayers = false)
        {
            xctrlEasyVKUAuswahlVolumeInformation ucSelectVoliumeInformation;
            if (polyline == null)
            {
                ucSelectVoliumeInformation = new xctrlEasyVKUAuswahlVolumeInformation();
            }
            else
            {
                if (onlyGMLayers)
                {
                    ucSelectVoliumeInformation = new xctrlEasyVKUAuswahlVolumeInformation(polyline);
                }
                else
                {
                    ucSelectVoliumeInformation = new xctrlEasyVKUAuswahlVolumeInformation(polyline);
                }
            }

            ucSelectVoliumeInformation.ListHeader = "Flächenbezeichnung";
            ucSelectVoliumeInformation.MaxSelectableCount = maxcount;
            if (notToDisplayList != null)
            {
                // The predicate captures this set, so exclusion compares each item's RawInfo
                // against a snapshot taken before the dialog opens.
                HashSet<solsaBex.IVolumeInformation> set = notToDisplayList.ToHashSet();
                ucSelectVoliumeInformation.Predicate = i => !set.Contains(i.RawInfo);
            }

            Form appForm = new frmDialog(caption, true, true, ucSelectVoliumeInformation);
            DialogResult dr = appForm.ShowDialog();

            bool bTakePeriod = ucSelectVoliumeInformation.NoSelectableElements;

            zendaZa.garvotor_bauabschnitte.BauabschnittSelectVol_ReturnObject result = new zendaZa.garvotor_bauabschnitte.BauabschnittSelectVol_ReturnObject();
            // The selection is read even on Cancel. Callers must check SelectionAbort before using
            // the list.
            result.ReturnList = ucSelectVoliumeInformation.GetSelectedVolumeInfos();
            result.SelectionAbort = false;
            if (appForm.DialogResult == DialogResult.Cancel)
            {
                result.SelectionAbort = true;
            }
            result.NoSelectableElements = ucSelectVoliumeInformation.NoSelectableElements;
            return result;
        }

        /// <summary>
        /// Mark all volumes created within the visible plains of the current group as Persistent.
        /// </summary>
        public override bool SaveVolumePersistent()
        {
            // Set once any copy is stored, so the tree and graphics are refreshed at most once
            // after the loop. The method returns true in every case.
            bool invalidate = false;

            foreach (zendaZa.isl_bauabschnitte.Bauabschnitt_PartArea pa in this.GetAllVisiblePartAreas())
            {
                foreach (zendaZa.garvotor_bauabschnitte.VolumeDescription vol_descr in pa.CreatedVolumes)
                {
                    zalroRia.VolumeObject3D vol;
                    // Only descriptions that resolve to a 3D volume get copied.
                    if (vol_descr.GetVolume3D(out vol))
                    {
                        // The stored copy gets a fresh ID, so it and the created volume carry
                        // different identifiers.
                        zalroRia.VolumeObject3D vol_new = CreateDeepCopy(vol);
                        zendaZa.VolumeObjectStorage.Default.AddVolumeObject(vol_new, true);
                        invalidate = true;
                    }
                }
            }
            if (invalidate)
            {
                // One refresh after all copies are added.
                talneRa_BS.RefreshNodesAndGrafic();
            }
            return true;
        }

        /// <summary>
        /// Both Gantt setters are thin wrappers that choose the operation passed to
        /// Gantt_SetDataRecord.
        /// </summary>
        public override bool Gantt_SetDurationPartArea(zendaZa.garvotor_bauabschnitte.Bauabschnitt_MainGroup variant, zendaZa.isl_bauabschnitte.Bauabschnitt_PartArea part)
        {
            return Gantt_SetDataRecord(variant, part, OperationDataRecord.SetDuration);
        }


        public override bool Gantt_SetStartDatePartArea(zendaZa.garvotor_bauabschnitte.Bauabschnitt_MainGroup variant, zendaZa.isl_bauabschnitte.Bauabschnitt_PartArea part)
        {
            return Gantt_SetDataRecord(variant, part, OperationDataRecord.SetStartDate);
        }

        /// <summary>
        /// Pushes one value of a part area into the Gantt data. Prepare and lock run before the
        /// change, and unlock and restore run in reverse order after it. Then the temporary form is
        /// closed. Returns true.
        /// </summary>
        private bool Gantt_SetDataRecord(zendaZa.garvotor_bauabschnitte.Bauabschnitt_MainGroup variant, zendaZa.isl_bauabschnitte.Bauabschnitt_PartArea part, OperationDataRecord operation)
        {
            getFormAndGantt(out garvotorForm g12Form,
                            out xCtrlConstrProcessGantt gantt,
                            out Form ntdOnTo);

            gantt.PrepareForCodesideDataSetwithScheduling();
            gantt.LockForCodesideDataSetWithScheduling();

            ManipulateData(gantt, variant, part, operation);

            gantt.UnlockForCodesideDataSetWithScheduling();
            gantt.RestoreAfterCodesideDataSetWithScheduling();
            // Closes and disposes the form from getFormAndGantt. When the control already had a
            // parent, that form was empty.
            cleanUp(g12Form);
            return true;
        }

        /// <summary>
        /// Applies one change to the Gantt control through the part's GUID and writes it back to
        /// the data sources.
        /// </summary>
        private void ManipulateData(xCtrlConstrProcessGantt cpg, zendaZa.garvotor_bauabschnitte.Bauabschnitt_MainGroup variant, zendaZa.isl_bauabschnitte.Bauabschnitt_PartArea part, OperationDataRecord operation)
        {
            //safe force setting the varian that was active on call of this function
            cpg.ChangeSelectedMaingroup(variant);

            switch (operation)
            {
                case OperationDataRecord.SetStartDate:
                    cpg.SetStartDate(part.GetID().GetGUID(), part.IStartDate);
                    break;
                case OperationDataRecord.SetDuration:
                    cpg.SetDuration(part.GetID().GetGUID(), part.IDuration);
                    break;
                // This operation changes nothing, but WriteChangesIntoDataSources still runs.
                case OperationDataRecord.SetParentID:
                    break;
            }

            cpg.WriteChangesIntoDataSources();
        }

        /// <summary>
        /// The operations Gantt_SetDataRecord can apply. Only the first two change data.
        /// </summary>
        private enum OperationDataRecord
        {
            SetStartDate,
            SetDuration,
            SetParentID
        }

        /// <summary>
        /// Closing before disposing lets the form run its normal close handling.
        /// </summary>
        private static void cleanUp(garvotorForm form)
        {
            form.Close();
            form.Dispose();
        }

        /// <summary>
        /// Gets the shared Gantt control and hosts it in a new form only when it has no parent yet.
        /// Show followed by Hide creates the window without leaving it on screen.
        /// </summary>
        private static void getFormAndGantt(out garvotorForm form, out xCtrlConstrProcessGantt gantt, out Form oldForm)
        {
            form = new garvotorForm("Gantt", false, false);
            xCtrlConstrProcessGantt.TryCreateOrGetCurrentInstance(out gantt);
            oldForm = gantt.ParentForm;
            if (oldForm == null)
            {
                form.AddControl(gantt);
            }
            form.Show();
            form.Hide();
        }

        /// <summary>
        /// Copies the volume's contents into a new object through the serialization tool, then
        /// assigns that copy a new ID.
        /// </summary>
        private zalroRia.VolumeObject3D CreateDeepCopy(zalroRia.VolumeObject3D vol)
        {
            zalroRia.VolumeObject3D ret = new zalroRia.VolumeObject3D();
            caldero.SerializationTool.DeepCopyInsideFromTo(vol, ret);
            ret.GetID().CreateNewID();
            return ret;
        }
    }
}
