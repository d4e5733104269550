/*
 * Starts the area cross-section calculation for the current horizon of the selected axis, either
 * to store it as a position in the data set or to export and print it. Stations are read from the
 * form field stationsForActualHorizon into "value|name" strings. In export mode, zero stations
 * typed into dataGridViewNullStationen are merged in. Each parsed station is then flattened into
 * five consecutive entries of stationsForCalculation: formatted value, name, HFB 1.0f, summed
 * length and a list of split area records. With isSave true, these entries become rows in
 * FTabelle, FBStationen, FTabelleUnterPunkte and FTabelleUnterPunktDaten of ds, which
 * mainForm.storeXMLFile then persists. With isSave false, the list feeds
 * mBer.caluclateSurfaceAreaProfiles and the chosen exports, then a PDF is created and the form
 * closes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BELVOLIO.Datenhaltung;
using BELVOLIO.Fachkonzept;
using BELVOLIO.Util;
using BELVOLIO.Visualisierung;
using DataExport;
using DevExpress.XtraBars.Navigation;
using RalleVia;
using DevExpress.XtraEditors;
using Root.Reports;

namespace BELVOLIO.Visualisierung
{
    public partial class FlächenQuerprofil : System.Windows.Forms.Form
    {
        /// <summary>
        /// Startet die Berechnung des Fl.-Querschnitts
        /// </summary>
        /// <param name="isSave"> speichert nur ohne weitere Ausgaben
        /// wird aktuell bei rufen der berechnung aufgerufen </param>
        private void startcalculation(bool isSave)
        {
            // The FB module licence in mainForm gates the whole method; without it only the
            // message is shown and nothing in ds changes.
            if (!mainForm.IsFBModuleEnabled)
            {
                DialogResult result = MessageBox.Show(Properties.Resources.KeineLizenzFL, Properties.Resources.Hinweis, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            Cursor = System.Windows.Forms.Cursors.WaitCursor;
            string stationValue = "";
            string stationValueStringTemp = "";
            string combinedStationValueTemp = "";
            double nullStationValue = 0;
            bool hasError = false;
            // nodesForCalculation holds "value|name" strings for stations that have segments, in
            // the order of stationsForActualHorizon, which the zero-station insertion below treats
            // as ascending. nodesForCalculationFromZeroStations holds "value|0|Fl." strings for
            // stations without segments; these are only listed to the user and are never
            // calculated.
            ArrayList nodesForCalculation = new ArrayList();
            ArrayList nodesForCalculationFromZeroStations = new ArrayList();
            ArrayList stationsForCalculation = new ArrayList();
            int index = 0;
            ArrayList actualFlächenForStation = new ArrayList();
            string[] actualFlächenSelectedText;

            string newPosValue = "";
            string newPosName = "";
            string berechnungsnummer = "";
            string newPosIndex = "";

            int i = 0;
            // stationsForActualHorizon is read as records of four entries: index i holds the
            // station name and i + 1 its numeric value, while the other two entries are not read
            // here. For a record starting at i = 4, entries 4 and 5 are used and the loop moves on
            // to 8.
            while (i < stationsForActualHorizon.Count) //Gebe mir alle Stationen vom aktuell ausgewählten Horizont zur Berechnung.
            {
                stationValue = stationsForActualHorizon[i].ToString();
                // The value is parsed and reformatted with
                // islNumberLanguageFormatter.decimalFormat2RValue; the same formatting is applied
                // again in the conversion loop, where the string is compared textually with the
                // entries of actualFlächenSelected.
                stationValueStringTemp = string.Format(islNumberLanguageFormatter.decimalFormat2RValue, double.Parse(stationsForActualHorizon[i + 1].ToString()));
                if (getSegmentIndicesOfActualStation(stationValueStringTemp).Count == 0) //Wenn für die temporär berechnete Nullstation kein Segment im Achsdatensatz vorhanden ist, wird die Nullstation in die Berechnung von Fläche generell mit aufgenommen.
                {
                    // The "|0|Fl." suffix marks a zero station: in the conversion loop the text
                    // after the first '|' is "0|Fl.", which is turned into an empty name.
                    combinedStationValueTemp = stationValueStringTemp + "|0|Fl.";
                    int res = nodesForCalculationFromZeroStations.Add(combinedStationValueTemp);
                }
                else
                {
                    combinedStationValueTemp = stationValueStringTemp + "|" + stationValue;
                    int res = nodesForCalculation.Add(combinedStationValueTemp);
                }
                i = i + 4;

            }

            // Only the export path merges the grid's zero stations and shows the empty-stations
            // dialog. When saving, nodesForCalculation holds just the horizon stations with
            // segments, and the grid values are written separately to FBStationen near the end.
            if (!isSave)
            {
                //Sollen exportiert bzw. es soll gemalt werden, dann sind die gefüllten Nullstationen aus dem DataGridView auch mit einzubeziehen
                for (int k = 0; k < dataGridViewNullStationen.Rows.Count; k++)
                {
                    if (dataGridViewNullStationen["NullStation", k].Value != null)
                    {
                        if (dataGridViewNullStationen["NullStation", k].Value.ToString() != "") //teste ob ein Nullstationen Element vorhanden ist, dass leer ist wäre ein Fehler
                        {
                            // A value that fails double.TryParse stops the scan of the grid and
                            // sets hasError, which skips the whole calculation and export block
                            // below; zero stations inserted from earlier rows stay in the local
                            // list but are not used.
                            bool isValueOk = double.TryParse(dataGridViewNullStationen["NullStation", k].Value.ToString(), out nullStationValue);
                            if (!isValueOk)
                            {
                                System.Windows.Forms.MessageBox.Show(Properties.Resources.NumberNotInCurrectFormat, Properties.Resources.Konvertierung, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                hasError = true;
                                break;
                            }
                            combinedStationValueTemp = dataGridViewNullStationen["NullStation", k].Value.ToString() + "|0|Fl.";
                            // Each manually entered zero station is inserted into
                            // nodesForCalculation so that the list stays in ascending station
                            // order. It goes at the front, at the end, or between the first pair
                            // of neighbours that encloses it. A value equal to an existing station
                            // matches none of the three cases and is dropped without notice. An
                            // empty nodesForCalculation simply receives the station.
                            if (nodesForCalculation.Count == 0)
                            {
                                nodesForCalculation.Add(combinedStationValueTemp);
                                continue;
                            }
                            string[] firstTemp = ((string)nodesForCalculation[0]).Split('|');
                            string[] lastTemp = ((string)nodesForCalculation[nodesForCalculation.Count - 1]).Split('|');
                            //einordnen im Array an passender Stelle
                            if (double.Parse(dataGridViewNullStationen["NullStation", k].Value.ToString()) < double.Parse(firstTemp[0].ToString()))
                            {
                                nodesForCalculation.Insert(0, combinedStationValueTemp);
                            }
                            else if (double.Parse(dataGridViewNullStationen["NullStation", k].Value.ToString()) > double.Parse(lastTemp[0].ToString()))
                            {
                                nodesForCalculation.Add(combinedStationValueTemp);
                            }
                            else
                            {
                                // Example: with nodes 10.00 and 30.00 and an entered 20, neither
                                // the front nor the end test matches, and the loop inserts the
                                // station at index 1, between them.
                                for (int j = 0; j < nodesForCalculation.Count - 1; j++)
                                {
                                    firstTemp = ((string)nodesForCalculation[j]).Split('|');
                                    lastTemp = ((string)nodesForCalculation[j + 1]).Split('|');
                                    if ((double.Parse(dataGridViewNullStationen["NullStation", k].Value.ToString()) > double.Parse(firstTemp[0].ToString()))
                                        && (double.Parse(dataGridViewNullStationen["NullStation", k].Value.ToString()) < double.Parse(lastTemp[0].ToString())))
                                    {
                                        nodesForCalculation.Insert(j + 1, combinedStationValueTemp);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }


                // For every station without segments, the part before the first '|' is collected
                // for FlaechenQuerprofilEmptyStations; the field actualStationName is overwritten
                // on the way as a scratch variable.
                List<string> nullStationNamesForErrorCheck = new List<string>();
                if (nodesForCalculationFromZeroStations.Count > 0)
                {
                    for (int p = 0; p < nodesForCalculationFromZeroStations.Count; ++p)
                    {
                        actualStationName = nodesForCalculationFromZeroStations[p].ToString();
                        index = actualStationName.IndexOf("|");

                        actualStationName = actualStationName.Substring(0, index);
                        nullStationNamesForErrorCheck.Add(actualStationName);
                    }
                    FlaechenQuerprofilEmptyStations emptyFlQ = new FlaechenQuerprofilEmptyStations(nullStationNamesForErrorCheck);
                    emptyFlQ.ShowDialog();
                    // Cancelling leaves the method without calculation or export; confirming
                    // continues with nodesForCalculation, which does not contain these stations.
                    if (emptyFlQ.IsCancelled)
                    {
                        return;
                    }
                }
            }

            //Wenn nach den Formatchecks kein Fehler aufgetreten ist, dann Berechnung und Export falls gewünscht anstoßen
            if (!hasError)
            {
                string berStationValue = "";
                string berStationName = "";
                string nodeText = "";
                // Position value, name and calculation number come from the text boxes.
                // berechnungsnummer is trimmed here, and an empty result drops the FBNummer
                // condition from the lookup below.
                newPosValue = this.maskedTextBoxFBNeuePosition.Text;
                newPosName = this.textBoxFBNeuePositionName.Text;
                berechnungsnummer = this.textBoxBerechnungsnummer.Text.Trim();

                if (isSave)
                {
                    // Saving needs at least two stations; with one or none, the message is shown,
                    // the cursor restored and toolStripButtonSave enabled before returning.
                    if (nodesForCalculation.Count <= 1)
                    {
                        MessageBox.Show(Properties.Resources.NotEnoughStations, Properties.Resources.Info, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        Cursor = System.Windows.Forms.Cursors.Default;
                        this.toolStripButtonSave.Enabled = true;
                        return;
                    }

                    DataTable dataTableTemp;

                    dataTableTemp = null;
                    // The lookup finds stored FTabelle entries with the same horizon position and
                    // axis, and with the same calculation number when one is given.
                    if (berechnungsnummer != "")
                    {
                        dataTableTemp = easyQP.Get().createFilteredSortedDataTable("FTabelle", "FB_Horizont ='"
                        + this.maskedTextBoxFBNeuePosition.Text.Trim()
                        + "' AND FBNummer='" + berechnungsnummer + "' AND AchseID = '"
                        + easyQP.Get().ActSelectedAxisID + "'", "", "", null);
                    }
                    else
                    {
                        dataTableTemp = easyQP.Get().createFilteredSortedDataTable("FTabelle", "FB_Horizont ='"
                      + this.maskedTextBoxFBNeuePosition.Text.Trim()
                      + "' AND AchseID = '"
                      + easyQP.Get().ActSelectedAxisID + "'", "", "", null);
                    }

                    // Only the first match is removed through TabV.deleteFBPositionFromDataSet
                    // before the new row is added, so saving the same position again replaces that
                    // stored entry.
                    if (dataTableTemp.Rows.Count > 0)
                    {
                        bool del = this.mainForm.TabV.deleteFBPositionFromDataSet(dataTableTemp.Rows[0]["_FBHauptID"].ToString());
                    }

                    string gesamtAchsName = "";
                    // GesamtAchsName comes from the HorizonteAchse row of the selected axis. When
                    // none exists, a row is created that uses the axis ID as both ID and full
                    // name, and that ID is also stored in the new position.
                    DataTable dataTemp = this.mainForm.createFilteredSortedDataTable("HorizonteAchse", "AchseID = '" + this.mainForm.ActSelectedAxisID + "'", "", "", null);
                    if (dataTemp.Rows.Count > 0)
                    {
                        gesamtAchsName = dataTemp.Rows[0]["GesamtAchsName"].ToString();
                    }
                    else
                    {
                        DataRow row2 = this.ds.Tables["HorizonteAchse"].NewRow();
                        row2["GesamtAchsName"] = this.mainForm.ActSelectedAxisID;
                        row2["AchseID"] = this.mainForm.ActSelectedAxisID;
                        this.ds.Tables["HorizonteAchse"].Rows.Add(row2);
                        gesamtAchsName = this.mainForm.ActSelectedAxisID;
                    }
                    // The key _FBHauptID of the new FTabelle row is read back from the last row of
                    // the table, the row just added. It becomes the parent key for every station
                    // and sub-point row written later.
                    DataRow HFB = this.ds.Tables["FTabelle"].NewRow();
                    HFB["FB_Horizont"] = newPosValue;
                    HFB["FB_HorBezeichnung"] = newPosName.Trim();
                    HFB["FBNummer"] = berechnungsnummer.Trim();
                    HFB["AchsName"] = this.mainForm.ActSelectedAxisName;
                    HFB["GesamtAchsName"] = gesamtAchsName;
                    this.ds.Tables["FTabelle"].Rows.Add(HFB);
                    newPosIndex = this.ds.Tables["FTabelle"].Rows[this.ds.Tables["FTabelle"].Rows.Count - 1]["_FBHauptID"].ToString();
                }
                else
                {
                    // In export mode nothing is written; newPosIndex is only taken from an
                    // existing FTabelle row for this axis and position and stays empty when there
                    // is none.
                    DataTable dataTemp = this.mainForm.createFilteredSortedDataTable("FTabelle", "AchseID = '" + this.mainForm.ActSelectedAxisID + "' AND FB_Horizont='" + this.maskedTextBoxFBNeuePosition.Text + "'", "", "", null);
                    if (dataTemp.Rows.Count > 0)
                    {
                        newPosIndex = dataTemp.Rows[0]["_FBHauptID"].ToString();
                    }
                }

                // Hier werden die Positionsdaten für die darauf anschließende Exportroutine aufbereitet bzw. umformatiert.
                int y = 0;
                // Each node becomes five consecutive entries in stationsForCalculation. The saving
                // loop below reads them in steps of five, with casts at n + 3 and n + 4, so the
                // count and order of the Add calls here must stay in step with it.
                while (y < nodesForCalculation.Count)
                {
                    nodeText = nodesForCalculation[y].ToString();
                    index = nodeText.IndexOf("|");

                    // Text before the first '|' is the station value and everything after it is
                    // the name, so "12.5|0|Fl." yields 12.5, reformatted, and the name "0|Fl.".
                    if (index != -1)
                    {
                        berStationValue = string.Format(islNumberLanguageFormatter.decimalFormat2RValue, double.Parse(nodeText.Substring(0, index)));
                        berStationName = nodeText.Substring(index + 1);
                        // Zero-station markers and any station named exactly "Fl." end up with an
                        // empty name, which selects the zero-length branch below.
                        if (berStationName == "Fl." || berStationName == "0|Fl.")
                        {
                            berStationName = "";
                        }
                    }
                    else
                    {
                        // A node without '|' is read as a bare number and named "Segment"; one
                        // that does not parse is skipped without adding entries, which keeps the
                        // five-entry grouping intact.
                        try
                        {
                            berStationValue = string.Format(islNumberLanguageFormatter.decimalFormat2RValue, double.Parse(nodesForCalculation[y].ToString()));
                            berStationName = "Segment";
                        }
                        catch
                        {
                            y++;
                            continue;
                        }
                    }

                    stationsForCalculation.Add(berStationValue);
                    stationsForCalculation.Add(berStationName);
                    stationsForCalculation.Add(1.0f); //Der HFB-Wert wird für einen Querprofilexport immer mit 1 angegeben.

                    if (berStationName == "")
                    {
                        // Es handelt sich um eine Nullstation (die indizierte beinhaltet immer "Fl."),
                        // daher wird hier die Länge der Nullstation auf 0.0 gesetzt, ansonsten wird sie
                        // berechnet (siehe else-Anhang des if-Statements)
                        double stationFbHorlenLocal = -1;
                        // The reformatted value is parsed again, with -1 as fallback, and built
                        // into one path string "\fb\<value>\<first two characters of
                        // comboBoxFBHorizont>.ccc". It contains no ';', so Split returns a
                        // one-element array; comboBoxFBHorizont.Text needs at least two characters
                        // or Substring throws.
                        if (!double.TryParse(berStationValue, out stationFbHorlenLocal))
                        {
                            stationFbHorlenLocal = -1;
                        }

                        actualFlächenForStation = new ArrayList();
                        actualFlächenSelectedText = ("\\fb\\" + string.Format(islNumberLanguageFormatter.decimalFormat2RValue, stationFbHorlenLocal) + "\\" + comboBoxFBHorizont.Text.ToString().Substring(0, 2) + ".ccc").Split(';');
                        actualFlächenForStation.Add(actualFlächenSelectedText);
                        double lenghtTemp = 0.00;
                        stationsForCalculation.Add(lenghtTemp);
                        stationsForCalculation.Add(actualFlächenForStation);
                    }
                    else
                    {
                        // Die standardmäßige Berechnung der Fläche macht allen Indize mit der gleichen Station zum Nachfolger.
                        // (Diese Stelle bildet somit eine Lösung der bislang bekannten Problematik einer unterschiedlichen 
                        // Indiziernugsausgestaltung für die Berechnung der Fl. und der Berechnung der Querschnittsflächen im entsprechend wider,
                        // daher muss dies explizit hier gerade gezogen werden.)
                        stationsForCalculation.Add(getOverallLengthInActStation(berStationValue));
                        // Only records of actualFlächenSelected whose second ';'-separated field
                        // equals berStationValue as text are kept, so both sides must use the same
                        // number formatting. Each kept record is stored as its full split array,
                        // and the saving loop later reads fields 1, 2 and 4 to 10 of it.
                        actualFlächenForStation = new ArrayList();
                        for (int j = 0; j < actualFlächenSelected.Count; j++)
                        {
                            actualFlächenSelectedText = actualFlächenSelected[j].ToString().Split(';');
                            if (actualFlächenSelectedText.Length > 0)
                            {
                                if (actualFlächenSelectedText[1].ToString() == berStationValue)
                                {
                                    actualFlächenForStation.Add(actualFlächenSelectedText);
                                }
                            }
                        }
                        stationsForCalculation.Add(actualFlächenForStation);
                    }
                    y++;
                }

                // Ab hier wird die Berechnung der Querschnittsflächen angestoßen und die DataTables beim Speichern befüllt.
                newPosValue = this.maskedTextBoxFBNeuePosition.Text;
                newPosName = this.textBoxFBNeuePositionName.Text;
                berechnungsnummer = this.textBoxBerechnungsnummer.Text;
                ArrayList results = null;
                if (!isSave)
                {
                    // Export requires more than one station and a non-empty position value.
                    if (nodesForCalculation.Count <= 1 || newPosValue == "")
                    {
                        MessageBox.Show(Properties.Resources.StationOverviewNotFulFilledCriteria);
                        return;
                    }
                    ExportDA11Dialog dialog;
                    // The dialog's first argument is true when an ordinal mask is defined or an
                    // LBO project name is set, otherwise false.
                    if (mainForm.isOrdinalMaskDefined || mainForm.LBOProjectName != "")
                    {
                        dialog = new ExportDA11Dialog(true, this.mainForm.LBOProjectName, "", Konvertierung.BERECHNUNG_QUERPROFIL);
                    }
                    else
                    {
                        dialog = new ExportDA11Dialog(false, this.mainForm.LBOProjectName, "", Konvertierung.BERECHNUNG_QUERPROFIL);
                    }

                    global::System.Windows.Forms.DialogResult diaResult = dialog.ShowDialog();
                    if (diaResult == DialogResult.Cancel)
                    {
                        Cursor = System.Windows.Forms.Cursors.Default;
                        return;
                    }
                    if (dialog.HasSegmentListChecked)
                    {
                        // The segment list is written by kon.exportSegmentList as "\<position
                        // without '+'>.ssk", taking the five-entry list directly before any area
                        // calculation.
                        kon.exportSegmentList(stationsForCalculation, "\\" + newPosValue.Replace("+", "") + ".ssk", newPosValue.Replace("+", ""), newPosName);
                    }

                    bool iscurvebound = mainForm.checkForCurveBand(actualAxisID);
                    // The profiles are calculated whenever the dialog was confirmed, even with no
                    // DA11 export ticked, because results also feed the PDF at the end.
                    results = mBer.caluclateSurfaceAreaProfiles(ds, actualAxisID, stationsForCalculation);

                    if (dialog.HasDA11Checked)
                    {
                        // With an LBO project name, DA11 goes to the "\" path with page 0, and
                        // Proj.LBO in the project directory is deleted afterwards. Otherwise a
                        // file is chosen only when an ordinal mask exists, and a message appears
                        // when neither applies. The axis full name comes from the first row of the
                        // unfiltered HorizonteAchse table.
                        if (this.mainForm.LBOProjectName != "")
                        {
                            DataExport.DA11.exportDA11(results, "\\", newPosValue, ds.Tables["HorizonteAchse"].Rows[0]["GesamtAchsName"].ToString(), 0, 0, true, dialog.isREB1979Checked, iscurvebound, mainForm.ActProjectName);
                            System.IO.File.Delete(mainForm.ActProjectDirName + "\\Proj.LBO");
                        }
                        else
                        {
                            if (this.mainForm.isOrdinalMaskDefined)
                            {
                                SaveFileDialog sfd = new SaveFileDialog();
                                sfd.InitialDirectory = this.mainForm.ActProjectDirName;
                                sfd.Filter = "DA11 (si_*.001)|si_*.001";
                                // The suggested name joins axis name, position without '+', and
                                // the calculation number if present, then passes through
                                // mainForm.AdjustPath; axis "A1", position "0+500" and number "3"
                                // give "A1_0500_3" before adjusting.
                                if (berechnungsnummer != "")
                                {
                                    sfd.FileName = this.mainForm.AdjustPath(this.mainForm.ActSelectedAxisName + "_" + newPosValue.Replace("+", "") + "_" + berechnungsnummer);
                                }
                                else
                                {
                                    sfd.FileName = this.mainForm.AdjustPath(this.mainForm.ActSelectedAxisName + "_" + newPosValue.Replace("+", ""));
                                }
                                global::System.Windows.Forms.DialogResult saveResult = sfd.ShowDialog();
                                if (saveResult == DialogResult.OK && sfd.FileName != "")
                                {
                                    Boolean aboolean = DataExport.DA11.exportDA11(results, sfd.FileName, newPosValue, ds.Tables["HorizonteAchse"].Rows[0]["GesamtAchsName"].ToString(), dialog.PageNumber, 0, true, dialog.isREB1979Checked, iscurvebound, mainForm.ActProjectName);
                                }
                            }
                            else
                            {
                                global::System.Windows.Forms.DialogResult result3 = MessageBox.Show(Properties.Resources.LbOExportOrdinalsNotDefined, Properties.Resources.Konvertierung, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                        }
                    }

                    if (dialog.HasDA54Checked)
                    {
                        // Example: "1+234.50" loses '+' and '.' to "123450" and is padded on the
                        // left to "0123450"; values of seven or more characters are left unchanged
                        // by PadLeft.
                        string horWozuText = newPosValue.Replace("+", "").Replace(".", "").PadLeft(7, '0');
                        string retouchenAchsNummer;

                        if (easyQP.Get().ActSelectedAxisName.Contains("|"))
                        {
                            int indexTemp = easyQP.Get().ActSelectedAxisName.IndexOf("|");
                            retouchenAchsNummer = easyQP.Get().ActSelectedAxisName.Substring(0, indexTemp).Trim();
                        }
                        else
                        {
                            retouchenAchsNummer = easyQP.Get().ActSelectedAxisName;
                        }

                        string kwThreeDigit = "";
                        // KWRW must parse as an integer. Values above 9 become "0", and any other
                        // value is passed on as the original KWRW string, so "12" gives "0" and
                        // "7" gives "7".
                        if (int.Parse(dialog.KWRW) > 9)
                        {
                            kwThreeDigit = "0";
                        }
                        else
                        {
                            kwThreeDigit = dialog.KWRW;
                        }

                        // actElement holds the Achse rows of the selected axis and is handed to
                        // exportDA54 together with the five-entry list and the dialog's KW, KOAY
                        // and D values.
                        DataTable actElement = mainForm.createFilteredSortedDataTable("Achse", "AchseID = " + mainForm.ActSelectedAxisID, "", "", null);
                        SaveFileDialog sfd = new SaveFileDialog();
                        sfd.InitialDirectory = this.mainForm.ActProjectDirName;
                        sfd.Filter = "DA54 (c54_*.tmp)|c54*.tmp";
                        if (berechnungsnummer != "")
                        {
                            sfd.FileName = this.mainForm.AdjustPath(this.mainForm.ActSelectedAxisName + "_" + horWozuText + "_" + berechnungsnummer);
                        }
                        else
                        {
                            sfd.FileName = this.mainForm.AdjustPath(this.mainForm.ActSelectedAxisName + "_" + horWozuText);
                        }
                        global::System.Windows.Forms.DialogResult saveResult = sfd.ShowDialog();

                        // DA54 is written only when the save dialog returns OK with a non-empty
                        // file name.
                        if (saveResult == DialogResult.OK && sfd.FileName != "")
                        {
                            DataExport.DA54.exportDA54(stationsForCalculation, sfd.FileName, horWozuText, newPosName, dialog.KWX, dialog.KWY, dialog.KWZ, dialog.KWF, dialog.KOAY, kwThreeDigit, dialog.D, actElement, mainForm.ActProjectName);
                        }
                    }
                }

                if (isSave)
                {
                    int x = 0;
                    // Each non-empty grid zero station becomes an FBStationen row under
                    // newPosIndex, while rows created for null or empty cells are not added. A
                    // value that does not parse stops this loop with a message, and the sub-point
                    // rows below are still written and stored.
                    while (x < dataGridViewNullStationen.Rows.Count)
                    {
                        DataRow row2 = ds.Tables["FBStationen"].NewRow();
                        if (dataGridViewNullStationen["NullStation", x].Value != null)
                        {
                            if (dataGridViewNullStationen["NullStation", x].Value.ToString() != "") //teste ob ein Nullstationen Element vorhanden ist, dass leer ist wäre ein Fehler
                            {
                                bool isValueOk = double.TryParse(dataGridViewNullStationen["NullStation", x].Value.ToString(), out nullStationValue);
                                if (!isValueOk)
                                {
                                    DialogResult result = MessageBox.Show(Properties.Resources.NumberNotInCurrectFormat, Properties.Resources.Konvertierung, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    hasError = true;
                                    break;
                                }
                                row2["FBStation"] = dataGridViewNullStationen["NullStation", x].Value.ToString();
                                row2["_FBHauptID"] = newPosIndex;
                                this.ds.Tables["FBStationen"].Rows.Add(row2);
                            }
                        }
                        x++;
                    }



                    // Die Positionen / Segmentlisten werden jetzt beschrieben.
                    int n = 0;
                    // Entry n + 3 is the summed length and must be a boxed double for the cast
                    // below, as lenghtTemp is; entry n + 4 is the list of split area records for
                    // that station.
                    while (n < stationsForCalculation.Count) //Jede Querschnittsflächenriege (5 Elemente) durchlaufen
                    {
                        ArrayList actualInnereFlaechen = (ArrayList)stationsForCalculation[n + 4];
                        DataRow row2 = ds.Tables["FTabelleUnterPunkte"].NewRow(); //zuerst Füllung für die FTabelleUnterPunkte

                        //Wenn die Summenlänge in der Station = 0.00 ist, dann handelt es sich um eine angezeigte Nullstation im
                        //Spaltenbalken. Die drei Elemente brauchen dann auch nur eine Eintragung. Der andere else-Zweig macht die gleiche
                        //Eintragung im Grundsatz. Monogamistisch ist, dass für jede Anwendung das gleiche Intervall in die neue 
                        //FTabelleUnterPunkte eingetragen wird. IN der else-Schleife für die Tabelle FTabelleUnterpunkte kommen dann für jede
                        // einzelne Teilfläche innerhalb des Spaltenbalkens weitere Zeilen innerhalb der FBPosition/Segmentliste hinzu.
                        if ((Double)stationsForCalculation[n + 3] != 0.00)
                        {
                            for (int j = 0; j < actualInnereFlaechen.Count; j++)
                            {
                                string[] innereFlaecheText = (string[])actualInnereFlaechen[j];

                                // The sub-point row is added on the first record, so its
                                // _FBUnterPunktID is read only after the row is in its table and
                                // can link every data row; an empty record list writes neither row
                                // for this station.
                                if (j == 0)
                                {
                                    row2["FBUnterPunktStation"] = innereFlaecheText[1].ToString();
                                    row2["FBUnterPunktHFB"] = innereFlaecheText[4].ToString();
                                    row2["FBUnterPunktBez"] = "";
                                    row2["_FBHauptID"] = newPosIndex;
                                    this.ds.Tables["FTabelleUnterPunkte"].Rows.Add(row2);
                                }
                                // Auch die folgenden Felder in die Datentabelle schreiben
                                DataRow row3 = ds.Tables["FTabelleUnterPunktDaten"].NewRow();
                                // Fields 2 and 5 to 10 of the split record fill the data columns,
                                // so each record must have at least eleven fields.
                                row3["KrRad"] = innereFlaecheText[2].ToString(); //KeyRad
                                row3["Abs"] = innereFlaecheText[5].ToString(); //Abs
                                row3["Ord"] = innereFlaecheText[6].ToString(); //Ord
                                row3["Typ"] = innereFlaecheText[7].ToString(); //Typ
                                row3["PKT_Art"] = innereFlaecheText[8].ToString(); //PKT_Art
                                row3["Abstand_GOK"] = innereFlaecheText[9].ToString(); //Abstand_GOK
                                row3["KEY_STA"] = innereFlaecheText[10].ToString(); //KEY_STA
                                row3["_FBUnterPunktID"] = row2["_FBUnterPunktID"].ToString();
                                ds.Tables["FTabelleUnterPunktDaten"].Rows.Add(row3);
                            }
                        }
                        else
                        {
                            // A zero length gives one sub-point row from the first record with the
                            // name "Phantom" and no data rows; that record needs at least five
                            // fields, since fields 1 and 4 are read.
                            string[] innereFlaecheText = (string[])actualInnereFlaechen[0]; //Zuweisung der Flächenparameter auf das Attributobjekt
                            row2["FBUnterPunktStation"] = innereFlaecheText[1].ToString();
                            row2["FBUnterPunktHFB"] = innereFlaecheText[4].ToString();
                            row2["FBUnterPunktBez"] = "Phantom";
                            row2["_FBHauptID"] = newPosIndex;
                            ds.Tables["FTabelleUnterPunkte"].Rows.Add(row2);
                        }
                        n = n + 5;
                    } //Ende while

                    // Once all rows are in ds, mainForm.storeXMLFile persists them;
                    // toolStripButton1 and buttonFBDelete are then enabled and toolStripButtonSave
                    // disabled.
                    this.mainForm.storeXMLFile();
                    this.toolStripButton1.Enabled = true;
                    this.buttonFBDelete.Enabled = true;
                    this.toolStripButtonSave.Enabled = false;
                }

                if (!isSave)
                {
                    //Generieren des Designs und drucken des Dokumentes
                    string fileAd = pdfTools.createPDF(new Drucken(newPosValue, newPosName, berechnungsnummer, results, mainForm.ActProjectName, mainForm.ActSelectedAxisName), "FlaechenQuerprofil", false, true);
                    Cursor = System.Windows.Forms.Cursors.Default;
                    this.Close();
                }
                Cursor = System.Windows.Forms.Cursors.Default;
            }
            Cursor = System.Windows.Forms.Cursors.Default;
        } //Ende startcalculation

    }

}
