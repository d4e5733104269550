/*
 * Handles the easyQP form's export menu items and a few related controls. Both .reb export
 * handlers stop with an error box when the temporary licence is restricted. They then take the
 * start folder from the "LastDir" entry of LetzteAktionen.xml, falling back to projDir, collect
 * choices through dialogs and pass the project file path plus those choices to konv. The rest of
 * the file fills the REB OZ box from the position OZ and Berechnungsnummer boxes, removes
 * duplicate or unreadable points from a selection list and declares a point record struct.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Timers;
using BELVOLIO.Datenhaltung;
using BELVOLIO.Visualisierung;
using System.Resources;
using DataExport;
using easyLC;

namespace BELVOLIO.Visualisierung
{
    public partial class easyQP : System.Windows.Forms.Form
    {
        /// <summary>
        /// Asks for the target file first and the position selection second. The export runs only
        /// when the save dialog returns OK and ExportSelection is not cancelled.
        /// </summary>
        private void rEBExportAuswahlToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            string aktuellesVerzeichnis = "";

            if (isTemporaryLicenceRestricted)
            {
                DialogResult dr = MessageBox.Show(BELVOLIO.Language.Properties.Resources.mExportNotPossible, BELVOLIO.Language.Properties.Resources.tTemporaryLicenceRestricted, MessageBoxButtons.OK,
                                                  MessageBoxIcon.Error);                
                return;
            }

            // An empty "LastDir" or a folder that no longer exists both lead to projDir as the
            // dialog's start folder.
            if (verV.getElementOfFile("LetzteAktionen.xml", "LastDir") == "")
            {
                aktuellesVerzeichnis = projDir;
            }
            else
            {
                aktuellesVerzeichnis = verV.getElementOfFile("LetzteAktionen.xml", "LastDir");
                if (!System.IO.Directory.Exists(aktuellesVerzeichnis))
                {
                    aktuellesVerzeichnis = projDir;
                }
            }

            // The suggested name is the adjusted project name plus "_Export.reb". The filter
            // offers .reb files or all files, and CheckPathExists rejects folders that do not
            // exist.
            System.Windows.Forms.SaveFileDialog sfdErg = new System.Windows.Forms.SaveFileDialog
            {
                FileName = AdjustPath(this.actProjName) + "_Export.reb",
                Filter = "Rechenbogen Files (*.reb)|*.reb|Alle Dateien|*.*",
                InitialDirectory = aktuellesVerzeichnis,
                Title = BELVOLIO.Language.Properties.Resources.tSaveREBExportSelection,
                CheckPathExists = true
            };


            if (sfdErg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                ExportSelection es = new ExportSelection();
                DialogResult dr = es.ShowDialog();

                // Only isCancelled decides whether to export; the DialogResult in dr is not read.
                if (!es.isCancelled)
                    konv.XMLSelectionToREB(projDir + "\\" + this.actProjFileName, sfdErg.FileName, es.positionValues);
            }
        }

        /// <summary>
        /// Opens the GradientToPoint dialog modally and ignores its result.
        /// </summary>
        private void punkteAusGradienteErzeugenToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            GradientToPoint gtp = new GradientToPoint();
            DialogResult dr = gtp.ShowDialog();
        }

        private void rEBExportGlobalToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Reverses the order used by the selection export: the ExportREBSelection dialog comes
        /// first, and the save dialog opens only if it was not cancelled.
        /// </summary>
        private void miREBExport_Click(object sender, System.EventArgs e)
        {
            string aktuellesVerzeichnis = "";

            if (isTemporaryLicenceRestricted)
            {
                DialogResult dr = MessageBox.Show(BELVOLIO.Language.Properties.Resources.mExportNotPossible, BELVOLIO.Language.Properties.Resources.tTemporaryLicenceRestricted, MessageBoxButtons.OK,
                                                  MessageBoxIcon.Error);
                return;
            }

            if (verV.getElementOfFile("LetzteAktionen.xml", "LastDir") == "")
            {
                aktuellesVerzeichnis = projDir;
            }
            else
            {
                aktuellesVerzeichnis = verV.getElementOfFile("LetzteAktionen.xml", "LastDir");
                if (!System.IO.Directory.Exists(aktuellesVerzeichnis))
                {
                    aktuellesVerzeichnis = projDir;
                }
            }

            ExportREBSelection ersel = new ExportREBSelection();
            DialogResult selResult = ersel.ShowDialog();

            if (!ersel.IsCancelled)
            {
                System.Windows.Forms.SaveFileDialog sfdErg = new System.Windows.Forms.SaveFileDialog
                {
                    FileName = AdjustPath(this.actProjName) + "_Export.reb",
                    Filter = "Rechenbogen Files (*.reb)|*.reb|Alle Dateien|*.*",
                    InitialDirectory = aktuellesVerzeichnis,
                    Title = BELVOLIO.Language.Properties.Resources.tChooseREBExport,
                    CheckPathExists = true
                };

                if (sfdErg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // The export type is compared with the localized Standard resource string, so
                    // the full-project path is chosen only when the dialog reports exactly that
                    // text.
                    if (ersel.CurrentExportType == BELVOLIO.Language.Properties.Resources.Standard)
                    {
                        if (verV.getElementOfFile("LetzteAktionen.xml", "LastDir") == "")
                        {
                            aktuellesVerzeichnis = projDir;
                        }
                        else
                        {
                            aktuellesVerzeichnis = verV.getElementOfFile("LetzteAktionen.xml", "LastDir");
                            if (!System.IO.Directory.Exists(aktuellesVerzeichnis))
                            {
                                aktuellesVerzeichnis = projDir;
                            }
                        }

                        // Collects the horizons whose ParentID equals the currently selected axis
                        // ID.
                        DataTable createdHorTableForExport = createFilteredSortedDataTable("Horizont", "ParentID='" + this.actSelectedAxisID + "'",
                               "", "", null);


                        // Set as soon as any of these horizons has an empty Bedeutung; the first
                        // match ends the scan.
                        Boolean LKMeaningDetected = false;
                        for (int i = 0; i < createdHorTableForExport.Rows.Count; i++)
                            if (createdHorTableForExport.Rows[i]["Bedeutung"].ToString() == "")
                            {
                                LKMeaningDetected = true;
                                break;
                            }

                        if (LKMeaningDetected)
                        {
                            // On Yes, horizons with an empty Bedeutung are removed from the tree
                            // view and the table, and then the export runs. On No, nothing is
                            // exported.
                            if (MessageBox.Show("innere LK mit Bedeutung=leer enthalten. Exportieren?", "Achtung SE", MessageBoxButtons.YesNo,
                                                                                             MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                            {
                                for (int i = 0; i < createdHorTableForExport.Rows.Count; i++)
                                    if (createdHorTableForExport.Rows[i]["Bedeutung"].ToString() == "")
                                    {
                                        this.deleteNodeInTreeView(this.actSelectedAxisName + "_Horizonte", createdHorTableForExport.Rows[i]["Name"].ToString(), "lhp");
                                        // After RemoveAt, the next row moves into index i, so i--
                                        // makes the loop check that row. Example: with rows A
                                        // (empty) and B, A is removed, i goes to -1 and then back
                                        // to 0, and B is checked.
                                        createdHorTableForExport.Rows.RemoveAt(i);
                                        i--;
                                    }

                                // XMLToREB receives the project file path, the target file and the
                                // Prüfdatei flag from the selection dialog.
                                konv.XMLToREB(projDir + "\\" + this.actProjFileName, sfdErg.FileName, ersel.IsPrüfdatei);
                            }

                        }
                        else
                        {
                            konv.XMLToREB(projDir + "\\" + this.actProjFileName, sfdErg.FileName, ersel.IsPrüfdatei);
                        }
                    }
                    else
                    {
                        // Every other export type writes only the positions, stations, horizons
                        // and points chosen in the selection dialog.
                        konv.XMLREBSelectionToREB(sfdErg.FileName,
                                                   ersel.PositionList, ersel.StationList, ersel.HorizontList, ersel.PointList);                        
                    }
                }
            }
        }
            

        /// <summary>
        /// Builds the 7-digit REB OZ. For example, Pos OZ "01-23,4" becomes "0001234". A
        /// Berechnungsnummer of "56" replaces the last two digits, giving "0001256".
        /// </summary>
        private void maskedTextBoxBerechnungsnummer_TextChanged(object sender, EventArgs e)
        {//BZ_Summe wird berechnet

            // Hyphens and commas are removed and the result is left-padded with zeros to at least
            // 7 characters.
            string berSum = this.maskedTextBoxPosOZ.Text.Replace("-", "").Replace(",", "").PadLeft(7, '0');
            int lBerSum = berSum.Length;

            // A longer result keeps its last 7 characters, so "123456789" becomes "3456789".
            if (lBerSum > 7)
                berSum = this.maskedTextBoxPosOZ.Text.Replace("-", "").Replace(",", "").PadLeft(7, '0').Substring(lBerSum - 7);


            if (this.maskedTextBoxBerechnungsnummer.Text.Trim() != "")
            {

                if (this.maskedTextBoxBerechnungsnummer.Text.Trim().Length < 7)
                {
                    // A short Berechnungsnummer keeps the leading digits from Pos OZ and fills the
                    // remaining positions. A number of 7 or more characters replaces all of them
                    // with its last 7.
                    berSum = berSum.Substring(0, 7 - this.maskedTextBoxBerechnungsnummer.Text.Trim().Length)
                                                           + this.maskedTextBoxBerechnungsnummer.Text.Trim();
                }
                else
                {
                    berSum = this.maskedTextBoxBerechnungsnummer.Text.Trim().Substring(this.maskedTextBoxBerechnungsnummer.Text.Trim().Length - 7);
                }

                ToolTip toolTip1 = new ToolTip();
                // A hint shows for 3000 ms next to the REB OZ box each time a non-blank
                // Berechnungsnummer changes the text.
                toolTip1.Show("Berechnungsnummer überschreibt Position Nasse OZ\nwenn berechnet wird", this.maskedTextBoxPosREBOZ, 3000);
            }

            // Runs in every case, so clearing the Berechnungsnummer brings back the value derived
            // from Pos OZ alone.
            this.maskedTextBoxPosREBOZ.Text = berSum;
        }

        /// <summary>
        /// Removes entries from myList in place and returns the same list. Each entry is keyed by
        /// its "X|Y" coordinates, and the first entry for each key is kept. A later entry with the
        /// same coordinates makes Dictionary.Add throw, and it is removed.
        /// </summary>
        public List<object> filterPointSelection(List<object> myList)
        {
            Dictionary<string, string> listForControl = new Dictionary<string, string>();

            for (int i = 0; i < myList.Count; i++)
            {
                if (myList[i].GetType() == typeof(GaussEllingPoint))
                {
                    GaussEllingPoint point = (GaussEllingPoint)myList[i];
                    try
                    {
                        // GaussEllingPoint entries use CurrentPoint.X and Y, formatted with the
                        // current culture, as the key and PointName as the value.
                        listForControl.Add(String.Format("{0}", point.CurrentPoint.X) + "|"
                                            + String.Format("{0}", point.CurrentPoint.Y), point.PointName);
                    }
                    catch (Exception)
                    {
                        myList.Remove(myList[i]);
                        i--;
                    }
                }
                else
                {
                    // Any other entry is cast to string outside the try, so a non-string item
                    // throws here instead of being removed. Fields 3 and 4 are the coordinates and
                    // field 5 is the name.
                    string[] tmpStr = ((string)myList[i]).Split('|');

                    try
                    {
                        // A field that does not parse as a double or a string with fewer than six
                        // fields also throws, and the entry is removed.
                        listForControl.Add(String.Format("{0}", double.Parse(tmpStr[3].ToString())) + "|"
                                            + String.Format("{0}", double.Parse(tmpStr[4].ToString())), tmpStr[5].ToString());
                    }
                    catch (Exception)
                    {
                        myList.Remove(myList[i]);
                        i--;
                    }
                }
            }
            return myList;
        }

        /// <summary>
        /// Holds one point's axis, horizon, station and point names, its axis distance, height and
        /// meaning as strings, and whether the point is multi-constructed.
        /// </summary>
        struct CPoints
        {
            public string axisName;
            public string horID;
            public string statName;
            public string horName;
            public string pointName;
            public string axisDist;
            public string height;
            public string pointMeaning;
            public bool isMultiConstructedPoint;
            /// <summary>
            /// The parameter order differs from the field order: the meaning comes before the axis
            /// distance and the height.
            /// </summary>
            public CPoints(string axisName, string horID, string statName, string horName, string pName, string pMeaning, string ad, string h, bool isMultiConstructedPoint)
            {
                this.axisName = axisName;
                this.horID = horID;
                this.statName = statName;
                this.horName = horName;
                this.pointName = pName;
                this.axisDist = ad;
                this.height = h;
                this.pointMeaning = pMeaning;
                this.isMultiConstructedPoint = isMultiConstructedPoint;
            }
        }        
    }
}
