/*
 * Writes REB text files from one or two triangulated horizons: a title line, an optional volume
 * block, an optional null-reference line, an optional position line, then point records, triangle
 * records and, if requested, line records along hull edges. Every export ends in CreateREBFile,
 * either directly or through CreateREBFileWithCorrection, which first rebuilds each horizon with
 * TriangulationToolConnectObjectsNEWSOLUTION. CreateREBFile fills the inherited PointList via
 * InitPointData and SaveAllHorizonPoints, and CreateREBStandardGeometry later reads that same list
 * to resolve the point names used in triangle and line records. The public entry points add user
 * dialogs, a pre-check for short edges and, for two horizons, a pairing step through HullTool
 * before export.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using valtenia;
using valtenia.VectorGeometry;
using drareTra;
using torvaRel;
using solvino;
using zalroRia;
using bridaVik.DataStructures;
using System.IO;
using System.Windows.Forms;
using GeometrieManager;
using static bridaVik.FunctionHorizonCut.ToolHullFunctions;
using fenreNo;
using talneRa;

namespace bridaVik
{
    /// <summary>
    /// REB exporter built on DgmExportPruefDatei, from which it takes PointList, HullTool,
    /// GetHorizonsMinZ, GetNearestPoint, FormatStringLikeFloat and the horizon repair helpers.
    /// </summary>
    public class DgmExportREB : DgmExportPruefDatei
    {
        /// <summary>Initializes a new instance of the <see cref="T:bridaVik.DgmExportREB" /> class. </summary>
        public DgmExportREB()
        {
        }

        /// <summary>Exports the two horizons. </summary>
        /// <param name="filenamepath">The filenamepath.</param>
        /// <param name="dgmOne">The OneHorizon.</param>
        /// <param name="dgmTwo">The two horizon.</param>
        /// <param name="position">The position.</param>
        /// <param name="exportDA49">if set to <c>true</c> [export da49].</param>
        public void ExportTwoHorizons(string filenamepath, dgmHorizon dgmOne, dgmHorizon dgmTwo, string position, bool exportDA49)
        {
            var alleDGMs = new List<dgmHorizon>() { dgmOne, dgmTwo };

            // The lowest z over both horizons becomes the null reference written in the "C
            // Nullbezug" line, so both horizons share one base height.
            var minz = this.GetHorizonsMinZ(alleDGMs);

            // Exports without a short-edge check or correction. The title is taken from the first
            // horizon's name.
            this.ExportHorizons(filenamepath, alleDGMs, position, minz, exportDA49);
        }

        /// <summary>Repairs and exports the two horizons. </summary>
        /// <param name="dgmOne">The DGM one.</param>
        /// <param name="dgmTwo">The DGM two.</param>
        /// <param name="performCorrection">if set to <c>true</c> [perform correction].</param>
        public void RepairAndExportTwoHorizons(dgmHorizon dgmOne, dgmHorizon dgmTwo, bool performCorrection)
        {
            // A false result means the two horizons do not have matching hull logic. The user must
            // then confirm that the originals will be overwritten.
            bool correspondingHorizons = this.FindCorrespondingHulls(dgmOne, dgmTwo);
            if (!correspondingHorizons)
            {
                DialogResult res = garvotorMessageBox.ShowMessage(
                    "Die Ausgangshorizonte besitzen nicht die selbe Logik. Die Originalhorizonte werden deshalb überschrieben und müssen entsprechend neu berechnet werden! Weitermachen?",
                    "Korrektur/Reperatur der Horizonte",
                    new DialogResult[] { DialogResult.Yes, DialogResult.No },
                    IconTypes.Frage);
                // Anything but an explicit Yes aborts before any file dialog is shown.
                if (res != DialogResult.Yes)
                {
                    return;
                }
            }

            using (var sfdg = new SaveFileDialog())
            {
                sfdg.Title = "REB-Datei zu den beiden korrigierten Horizonten speichern";
                sfdg.Filter = "REB Dateien|*.REB|Alle Dateien|*.*";
                sfdg.FileName = "ToBeConfigured";
                // The chosen name only serves as a base name. No file is written under it exactly.
                if (sfdg.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                // Lets pending UI messages run, so the closed dialog is repainted away before the
                // long export starts.
                Application.DoEvents();
                // Strips the extension and keeps the directory. For example, "C:\data\Plan.REB"
                // becomes "C:\data\Plan", which is then used for numbered files.
                string folderPath = Path.Combine(Path.GetDirectoryName(sfdg.FileName), Path.GetFileNameWithoutExtension(sfdg.FileName));
                int fileNameCounter = 1;
                // Writes one file per horizon pair in HullTool.CorrespondingHorizonList, numbered
                // from 1. Two pairs give Plan_1.REB and Plan_2.REB. An empty list writes nothing.
                foreach (var item in this.HullTool.CorrespondingHorizonList)
                {
                    string filePath = folderPath + "_" + fileNameCounter + ".REB";

                    this.RepairAndExportTwoHorizons(item.horizonONE, item.horizonTWO, performCorrection, filePath);
                    fileNameCounter++;
                }
            }
        }

        /// <summary>Repairs and exports the two horizons. </summary>
        /// <param name="dgmOne">The DGM one.</param>
        /// <param name="dgmTwo">The DGM two.</param>
        /// <param name="performCorrection">if set to <c>true</c> [perform correction].</param>
        /// <param name="filepath">The filepath.</param>
        public void RepairAndExportTwoHorizons(dgmHorizon dgmOne, dgmHorizon dgmTwo, bool performCorrection, string filepath)
        {
            // Either corrects both horizons or only removes their inner hulls. This happens before
            // the minimum z is taken, so the z value reflects the modified horizons.
            if (performCorrection)
            {
                this.HorizonsCorrection(dgmOne, dgmTwo);
            }
            else
            {
                this.RemoveInnerHulls(dgmOne, dgmTwo);
            }

            var alleDGMs = new List<dgmHorizon>() { dgmOne, dgmTwo };
            var minz = this.GetHorizonsMinZ(alleDGMs);

            // The position comes from the first horizon only.
            var position = dgmOne.InternalPropertyData.Position;
            if (position.Length == 0)
            {
                // A default position used when the first horizon has none. With it, the position
                // line is always written for this path.
                position = "1/1+0,0";
            }

            // exportDA49 is false here, so no line records for hull edges are written.
            this.ExportHorizons(filepath, alleDGMs, position, minz, false);
        }

        /// <summary>Exports the horizon. </summary>
        /// <param name="dgm">The DGM.</param>
        /// <param name="filepath">The filepath.</param>
        public void ExportHorizon(dgmHorizon dgm, string filepath)
        {
            List<dgmHorizon> dgmlist = new List<dgmHorizon>();
            dgmlist.Add(dgm);
            // The plain export runs no short-edge check and no correction, and writes no position.
            // It passes 0 as the null reference while still writing that line. The success flag is
            // not used.
            bool wasSuccessful = this.CreateREBFile(dgmlist, filepath, dgm.InternalPropertyData.Name, string.Empty, 0, true, true);
        }

        /// <summary> Repairs and exports the horizon.  </summary>
        /// <param name="dgm">        The DGM.  </param>
        /// <param name="filepath">   The filepath.  </param>
        /// <param name="bezeichnung">  The description.  </param>
        /// <param name="position">   The position.  </param>
        /// <param name="exportDA49"> if set to &lt;c&gt;true&lt;/c&gt; [export da49].  </param>
        public void RepairAndExportHorizon(solsaBex.isl_interface_dgmHorizon dgm, string filepath, string bezeichnung, string position = "", bool exportDA49 = true)
        {
            // The cast throws InvalidCastException if the interface instance is not a dgmHorizon.
            this.RepairAndExportHorizon((dgmHorizon) dgm, filepath, bezeichnung, position, exportDA49);
        }

        /// <summary> Repairs and exports the horizon.  </summary>
        /// <param name="dgm">        The DGM.  </param>
        /// <param name="filepath">   The filepath.  </param>
        /// <param name="bezeichnung">  The description.  </param>
        /// <param name="position">   The position.  </param>
        /// <param name="exportDA49"> if set to &lt;c&gt;true&lt;/c&gt; [export da49].  </param>
        public void RepairAndExportHorizon(dgmHorizon dgm, string filepath, string bezeichnung, string position = "", bool exportDA49 = true)
        {
            // The user can stop here on a null horizon or on the short-edge warning. In that case
            // no file is written.
            bool canExport = this.CheckExportHorizon(dgm);
            if (!canExport)
            {
                return;
            }

            List<dgmHorizon> dgmlist = new List<dgmHorizon>();
            dgmlist.Add(dgm);

            // Minimum z is fixed at 0 rather than taken from the horizon. The corrected horizons
            // returned are not used further here.
            List<dgmHorizon> reparedHorizonList = this.CreateREBFileWithCorrection(dgmlist, filepath, bezeichnung, position, 0, true, exportDA49);
        }

        /// <summary>Exports the horizon with file selection. </summary>
        /// <param name="exportHorizon">The export horizon.</param>
        public void ExportHorizonWithFileSelection(dgmHorizon exportHorizon)
        {
            // Same pre-check as the direct repair export. A rejected horizon returns before the
            // save dialog appears.
            var canExport = this.CheckExportHorizon(exportHorizon);
            if (!canExport)
            {
                return;
            }

            List<dgmHorizon> dgmlist = new List<dgmHorizon>();
            dgmlist.Add(exportHorizon);

            using (var sfdg = new SaveFileDialog())
            {
                sfdg.Title = "REB-Datei für korrigierten Horizont speichern";
                sfdg.Filter = "REB Dateien|*.REB|Alle Dateien|*.*";
                // Suggests the horizon's property name with the .REB extension as the default file
                // name.
                sfdg.FileName = dgmlist[0].IF_GetPropertyName() + ".REB";
                if (sfdg.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                Application.DoEvents();
                var position = string.Empty;
                // The user is asked about exporting the position only when the horizon has one.
                // Otherwise, and on any answer but Yes, the position stays empty and no position
                // line is written.
                if (exportHorizon.InternalPropertyData.Position.Length > 0)
                {
                    var res = garvotorMessageBox.ShowMessage("Position mit exportieren ?");
                    if (res == DialogResult.Yes)
                    {
                        position = exportHorizon.InternalPropertyData.Position;
                    }
                }

                var reparedHorizonList = this.CreateREBFileWithCorrection(
                    dgmlist,
                    sfdg.FileName,
                    exportHorizon.InternalPropertyData.Name,
                    position,
                    0,
                    true,
                    true);
                // An empty list means CreateREBFile refused to write, because of invalid point
                // names. The user has already seen that message, so nothing further is shown.
                if (!reparedHorizonList.Any())
                {
                    return;
                }

                var message = "Repariertes/korrigiertes Horizontexport-Feil erfolgreich erstellt.";

                // Only one horizon was passed in, so the first entry is its corrected version.
                var rebHorizon = reparedHorizonList.First();
                // Compares triangle counts before and after correction. For example, 1200 original
                // and 1215 corrected triangles add the note that 15 triangles were added. The
                // absolute value also reports a decrease as a positive count.
                if (rebHorizon.IF_GetTriangleList().Count != exportHorizon.IF_GetTriangleList().Count)
                {
                    var diffCountFaces = Math.Abs(exportHorizon.IF_GetTriangleList().Count - rebHorizon.IF_GetTriangleList().Count);
                    message += Environment.NewLine + diffCountFaces + " Dreiecke wurden zur Korrektur/Reperatur hinzugefügt.";
                }

                if (garvotorMessageBox.ShowMessage(message + Environment.NewLine + "Horizont soll wieder in der Anwendung eingelesen werden ?") == DialogResult.Yes)
                {
                    // The corrected horizon gets the original name plus a suffix, so it can be
                    // told apart from the source when it is added back.
                    rebHorizon.IF_SetPropertyName(exportHorizon.InternalPropertyData.Name + " korrigiert/repariert");

                    // Opens the horizon data editor for the corrected horizon. Only when this
                    // reports success is the horizon given calculation data, added as a node and
                    // followed by a full refresh.
                    var wasSuccessfull = dgmModuleUI._Instance.EditHorizonData(rebHorizon, null, false, true, null);
                    if (wasSuccessfull)
                    {
                        rebHorizon.IF_REALLYSetCalculationData();

                        dgmModuleInterface._Instance.AddHorizonNode(rebHorizon);
                        dgmModuleInterface._Instance.PerformCompleteRefresh();
                    }
                }
            }
        }

        /// <summary>Determines whether [can export horizon] [the specified export horizon].</summary>
        /// <param name="exportHorizon">The export horizon.</param>
        /// <returns>.</returns>
        public bool CheckExportHorizon(dgmHorizon exportHorizon)
        {
            // No horizon selected: the user is told and the export is refused.
            if (exportHorizon == null)
            {
                var dialogResReg = garvotorMessageBox.ShowMessage("Kein Horizont zum Export ausgewählt. Bitte wählen Sie zuerst einen Horizont aus !", "Hinweis", null);
                return false;
            }

            // The check runs with 0.01 as its argument. A false result is treated as a problem
            // with the horizon, meaning short edges or faulty points.
            bool hasShortEdges = TriangulationToolConnectObjectsNEWSOLUTION.CheckHasShortEdges(exportHorizon, 0.01);
            if (!hasShortEdges)
            {
                // If the global error list holds messages, they are shown in the error form.
                // Otherwise a plain short-edge notice is shown. Either way, the continue question
                // follows.
                if (GARVOTOR_errorList._Instance.hasMessages)
                {
                    var frmErrMes = new frmErrorMessg("Prüfungsausgabe", "Es existieren fehlerhafte Punkte im Horizont.\nSkalieren sie den Horizont im PostProcessing\nund versuchen sie es erneut", true);
                    frmErrMes.SetCancelButtonInvisible();
                    frmErrMes.setZoom_ButtonVisible(false);
                    var res = frmErrMes.ShowDialog();
                }
                else
                {
                    var res = garvotorMessageBox.ShowMessage("Es existieren kurze Strecken im Horizont. Skalieren sie den Horizont im PostProcessing und versuchen sie es erneut", "Hinweis", null);
                }

                // Only an explicit No stops the export. Any other answer lets it go ahead despite
                // the warning.
                if (garvotorMessageBox.ShowMessage(
                        "Es besitzt kurze Strecken "
                        + Environment.NewLine + "im Horizont."
                        + Environment.NewLine + "Export trotzdem fortsetzen ?"
                        + Environment.NewLine
                        + Environment.NewLine
                        + "Beachten Sie: Falsche / verrangierte Punkt-Positionen (z.B. durch Freilegung的 oder Überschneidung durch CarPlair-Hime) könnten in Auswertesoftware wie Greenroute zu Fehlern führen.") == DialogResult.No)
                {
                    return false;
                }
            }

            // Reached for a horizon that passed the check, or when the user chose to continue
            // anyway.
            return true;
        }

        /// <summary>Exports the horizons. </summary>
        /// <param name="filenamepath">The filenamepath.</param>
        /// <param name="dgmList">The DGM list.</param>
        /// <param name="position">The position.</param>
        /// <param name="minz">The minz.</param>
        /// <param name="exportDA49">if set to <c>true</c> [export da49].</param>
        public void ExportHorizons(string filenamepath, List<dgmHorizon> dgmList, string position, double minz, bool exportDA49)
        {
            // The title comes from the first horizon's name, so the list must not be empty. The
            // success flag is discarded.
            var wasSuccessful = this.CreateREBFile(dgmList, filenamepath, dgmList[0].InternalPropertyData.Name, position, minz, true, exportDA49);
        }

        /// <summary>Creates the reb file with correction.</summary>
        /// <param name="dgmlistOLD">The DGMLISTOLD.</param>
        /// <param name="filepath">The filepath.</param>
        /// <param name="bezeichnung">The bezeichnung.</param>
        /// <param name="position">The position.</param>
        /// <param name="minzHorizon">The minz horizon.</param>
        /// <param name="useMinzHorizon">if set to <c>true</c> [use minz horizon].</param>
        /// <param name="exportDA49">if set to <c>true</c> [export da49].</param>
        /// <returns>.</returns>
        private List<dgmHorizon> CreateREBFileWithCorrection(List<dgmHorizon> dgmlistOLD, string filepath, string bezeichnung, string position, double minzHorizon, bool useMinzHorizon, bool exportDA49)
        {
            // Builds new horizons instead of writing the inputs. The caller gets back exactly the
            // horizons that went into the file.
            var dgmlistNEW = new List<dgmHorizon>();
            foreach (dgmHorizon dgm in dgmlistOLD)
            {
                dgmHorizon dgmOLD = dgm;

                var tTO = new TriangulationToolConnectObjectsNEWSOLUTION();
                // Runs the correction on one horizon. Its result is read from resultHorizonONE.
                tTO.StartForCorrectionREB(dgmOLD);
                dgmHorizon dgmNEW = (dgmHorizon)tTO.resultHorizonONE;
                // The rebuilt horizon gets the source's Name and Kennziffer. Kennziffer becomes
                // the label on triangle and line records and on the position line.
                dgmNEW.InternalPropertyData.Name = dgmOLD.InternalPropertyData.Name;
                dgmNEW.InternalPropertyData.Kennziffer = dgmOLD.InternalPropertyData.Kennziffer;
                dgmlistNEW.Add(dgmNEW);
            }

            bool wasSuccessful = this.CreateREBFile(dgmlistNEW, filepath, bezeichnung, position, minzHorizon, useMinzHorizon, exportDA49);
            // On failure the list is cleared, so callers can test for an empty result instead of a
            // flag.
            if (!wasSuccessful)
            {
                dgmlistNEW.Clear();
            }

            return dgmlistNEW;
        }

        /// <summary>Creates the reb file.</summary>
        /// <param name="dgmlist">The dgmlist.</param>
        /// <param name="filepath">The filepath.</param>
        /// <param name="bezeichnung">The bezeichnung.</param>
        /// <param name="position">The position.</param>
        /// <param name="minzHorizon">The minz horizon.</param>
        /// <param name="useMinzHorizon">if set to <c>true</c> [use minz horizon].</param>
        /// <param name="exportDA49">if set to <c>true</c> [export da49].</param>
        /// <returns>.</returns>
        private bool CreateREBFile(
            List<dgmHorizon> dgmlist,
            string filepath,
            string bezeichnung,
            string position,
            double minzHorizon,
            bool useMinzHorizon,
            bool exportDA49)
        {
            // Calculation and hull data are refreshed for every horizon before the points are
            // collected. The hull records written later read this hull data.
            foreach (var dgm in dgmlist)
            {
                ((TriangulationContainer)dgm.InternalTriangulation).SetCalculationData();
                dgm.PerformCalculateHullData();
            }

            // Resets and then fills the inherited PointList from all horizons.
            // CreateREBStandardGeometry uses this list both for point records and to resolve
            // line-record names.
            this.InitPointData();
            this.SaveAllHorizonPoints(dgmlist);

            var pointNamesEmpty = 0;
            var pointNamesTooLong = 0;
            // Counts names that cannot be written: empty names, and names longer than the
            // 7-character field used in point records.
            foreach (var geoPoint3D in this.PointList)
            {
                var pointName = geoPoint3D.Name;
                if (pointName.Length == 0)
                {
                    ++pointNamesEmpty;
                }
                else if (pointName.Length > 7)
                {
                    ++pointNamesTooLong;
                }
            }

            // Any invalid name rejects the whole export. The writer is created only after this
            // check, so an existing file at the target path is left unchanged.
            if (pointNamesEmpty > 0 || pointNamesTooLong > 0)
            {
                var res = garvotorMessageBox.ShowMessage(
                    "Ungültige Punktnamen im Horizont!"
                    + Environment.NewLine
                    + Environment.NewLine
                    + "    Leere Punktnamen im Horizont: " + pointNamesEmpty
                    + Environment.NewLine
                    + "    Zu lange Punktnamen im Horizont: " + pointNamesTooLong
                    + Environment.NewLine
                    + Environment.NewLine
                    + "Schreibe deshalb keine REB-Datei",
                    "Hinweis",
                    null);
                return false;
            }

            // The title field takes at most 60 characters, and an empty title is replaced by "/".
            // With the 8-character prefix, a 60-character title gives a 68-character line, which
            // is then padded to 80.
            if (bezeichnung.Length > 60)
            {
                bezeichnung = bezeichnung.Substring(0, 60);
            }
            else if (bezeichnung.Length < 1)
            {
                bezeichnung = "/";
            }

            // Overwrites any existing file and writes Latin-1 text.
            StreamWriter stw = new StreamWriter(filepath, false, Encoding.GetEncoding("ISO8859-1"));
            var title = "Ber BAB " + bezeichnung;
            // Every header line is padded with spaces to 80 characters. PadRight never truncates,
            // so a longer line stays longer.
            stw.WriteLine(title.PadRight(80, ' '));

            // The reference height of the first horizon is rounded to a whole number. A height of
            // 0.4 rounds to 0, so the whole volume block below is skipped.
            var referenceHeight = Math.Round(dgmlist[0].InternalPropertyData.ReferenceHorizonHeight, 0);
            if (Math.Abs(referenceHeight) > 0.001)
            {
                // Any decimal separator in the formatted number is turned into "+". For a height
                // of 250 the line starts with "D250".
                string referenceStr = "D"
                                      + string.Format("{0}", referenceHeight).Replace(".", "+")
                                      + "  .Nullh#Ohenbezug";

                stw.WriteLine(referenceStr.PadRight(80, ' '));

                double sum = 0;
                foreach (dgmHorizon dgm in dgmlist)
                {
                    string kennziffer = dgm.InternalPropertyData.Kennziffer;

                    var triangleList = dgm.GetTriangleList();

                    double volume = 0;
                    foreach (var tri in triangleList)
                    {
                        // Only triangles currently in use contribute. Each one adds its volume
                        // measured against the rounded reference height.
                        if (tri.IsCurrentlyUsedTriangle)
                        {
                            volume += tri.CalculateVolumeMinZ(referenceHeight);
                        }
                    }

                    // runden auf 3 Nachkommastellen
                    volume = Math.Round(volume, 3);
                    // The first horizon with a volume above 0.001 sets the sum, and each later
                    // horizon replaces it with the absolute difference. For example, 120.5 then
                    // 80.25 give 40.25. If the first volume is 0, the second is taken unchanged.
                    if (sum > 0.001)
                    {
                        sum = Math.Abs(sum - volume);
                    }
                    else
                    {
                        sum = volume;
                    }

                    // One partial-volume line per horizon, labelled with that horizon's
                    // Kennziffer.
                    string volstr = "D"
                                    + string.Format("{0}", volume).Replace(".", "+")
                                    + "  .Teilvolumen"
                                    + kennziffer;

                    stw.WriteLine(volstr.PadRight(80, ' '));
                }

                // runden auf 3 Nachkommastellen
                sum = Math.Round(sum, 3);
                string sumstr = "D"
                                + string.Format("{0}", sum).Replace(".", "+")
                                + "  .Gesamtvolumen";

                stw.WriteLine(sumstr.PadRight(80, ' '));

                // The first horizon's calculation type selects the cut or fill line. Any other
                // type adds no line.
                if (dgmlist[0].InternalPropertyData.HorizonCalculationType == dgmHorizonProperty.HorizonCalculationTypeDef.Abtrag)
                {
                    string abtrag = "D                 VOLUMENBERECHNUNG IM ABTRAGSBEREICH";
                    stw.WriteLine(abtrag.PadRight(80, ' '));
                }
                else if (dgmlist[0].InternalPropertyData.HorizonCalculationType == dgmHorizonProperty.HorizonCalculationTypeDef.Auftrag)
                {
                    string auftrag = "D                 VOLUMENBERECHNUNG IM AUFTRAGSBEREICH";
                    stw.WriteLine(auftrag.PadRight(80, ' '));
                }
            }

            // Every caller in this class passes true, so the null-reference line is always
            // written.
            if (useMinzHorizon)
            {
                string minzHorizonStr = string.Format("{0}", Math.Round(minzHorizon, 3));
                // The rounded value has its "." removed and is right-aligned in 10 characters
                // inside the fixed line.
                minzHorizonStr = FormatStringLikeFloat(minzHorizonStr, 3).Replace(".", "");

                stw.WriteLine(
                    "C Nullbezug da " + minzHorizonStr.PadLeft(10, ' ') + "_______________Grobstr.___WSF_      ___ 0  Zeilen 0  Polygone");
            }

            if (position.Length > 0)
            {
                // "+" is dropped from the position. A trailing non-digit is split off into its own
                // one-character field. For example, "12+34a" gives x "1234" and y "a". "1/1+0,0"
                // gives "1/10,0" with y left as a blank.
                var xstring = position.Replace("+", "");
                var ystring = " ";

                if (char.IsDigit(xstring[xstring.Length - 1]) == false)
                {
                    ystring = xstring[xstring.Length - 1].ToString();
                    xstring = xstring.Remove(xstring.Length - 1);
                }

                // The x part is padded to 6 characters, and a longer value keeps only its last 6
                // characters.
                xstring = xstring.PadLeft(6, ' ');

                if (xstring.Length > 6)
                {
                    xstring = xstring.Substring(xstring.Length - 6);
                }

                string hy = "__";
                string hy2 = "__";
                if (dgmlist.Count > 0)
                {
                    // The Kennziffer is zero-padded to 2 characters, so "3" becomes "03", and "--"
                    // is replaced by "0". Without a second horizon, its field keeps the "__"
                    // placeholder.
                    hy = dgmlist[0].InternalPropertyData.Kennziffer.ToString().PadLeft(2, '0');
                    if (hy == "--")
                    {
                        hy = "0";
                    }
                }

                if (dgmlist.Count > 1)
                {
                    hy2 = dgmlist[1].InternalPropertyData.Kennziffer.ToString().PadLeft(2, '0');
                    if (hy2 == "--")
                    {
                        hy2 = "0";
                    }
                }

                stw.WriteLine(
                    "B-------"
                    + xstring
                    + ystring
                    + "(  0,  1000)-(    0,    0)-(    0,  500)-(-10000,  500)-(-10000, "
                    + hy
                    + ")-(-10000,"
                    + hy2
                    + ")-(-10000,");
            }

            // Point, triangle and line records follow the header lines, using the PointList filled
            // above.
            CreateREBStandardGeometry(stw, dgmlist, this.PointList, minzHorizon, exportDA49);

            // "I" closes the file after all records.
            stw.WriteLine("I");
            stw.Close();

            return true;
        }

        /// <summary> Creates the reb standard geometry.  </summary>
        /// <param name="stw">    The STW.  </param>
        /// <param name="dgmList">  The DGM list.  </param>
        /// <param name="pointList">  The point list.  </param>
        /// <param name="minzHorizon">  The minz horizon.  </param>
        /// <param name="exportDA49"> if set to &lt;c&gt;true&lt;/c&gt; [export da49].  </param>
        private static void CreateREBStandardGeometry(StreamWriter stw, List<dgmHorizon> dgmList, IReadOnlyList<constrainedTriangulationVertex> pointList, double minzHorizon, bool exportDA49)
        {
            // Counts line endpoints whose nearest point has no name. Such lines are skipped and
            // reported once at the end.
            int nullKoord = 0;
            int datensCounter = 0;

            List<DgmExportPruefDatei.PointEntry> alleTriangulationPunkte = new List<DgmExportPruefDatei.PointEntry>();
            for (int i = 0; i < pointList.Count; i++)
            {
                DgmExportPruefDatei.PointEntry pe = new DgmExportPruefDatei.PointEntry(pointList[i]);
                alleTriangulationPunkte.Add(pe);
            }

            // Points are written in the order that PointEntry's comparison defines.
            alleTriangulationPunkte.Sort();

            for (int i = 0; i < alleTriangulationPunkte.Count; i++)
            {
                DgmExportPruefDatei.PointEntry point = alleTriangulationPunkte[i];
                // Each coordinate is rounded to 3 decimals, formatted and has its "." removed. The
                // fields are then right-aligned: name 7, x 11, y 10, z 10.
                string xstring = string.Format("{0}", Math.Round(point.Vertex.X, 3));
                string ystring = string.Format("{0}", Math.Round(point.Vertex.Y, 3));
                string zstring = string.Format("{0}", Math.Round(point.Vertex.Z, 3));
                xstring = FormatStringLikeFloat(xstring, 3).Replace(".", "");
                ystring = FormatStringLikeFloat(ystring, 3).Replace(".", "");
                zstring = FormatStringLikeFloat(zstring, 3).Replace(".", "");

                string pointName = point.Vertex.Name;

                stw.WriteLine(
                    "P${C_A49}"
                    + pointName.PadLeft(7, ' ')
                    + xstring.PadLeft(11, ' ')
                    + ystring.ToString().PadLeft(10, ' ')
                    + zstring.ToString().PadLeft(10, ' '));
            }

            datensCounter = 0;

            // Triangle Export
            foreach (var dgm in dgmList)
            {
                string kennziffer = dgm.InternalPropertyData.Kennziffer;
                var triangleList = dgm.GetTriangleList();
                List<DgmExportPruefDatei.TriangleEntry> usedTriangles = new List<DgmExportPruefDatei.TriangleEntry>();

                // Only triangles in use are considered. A triangle is dropped when two of its
                // vertices share a name, since such a record would repeat a point.
                for (int i = 0; i < triangleList.Count; i++)
                {
                    if (triangleList[i].IsCurrentlyUsedTriangle)
                    {
                        var curTri = triangleList[i];

                        string
                            Name0 = ((constrainedTriangulationVertex)curTri.Vertex1).Name,
                            Name1 = ((constrainedTriangulationVertex)curTri.Vertex2).Name,
                            Name2 = ((constrainedTriangulationVertex)curTri.Vertex3).Name;

                        var addtri = true;

                        if (Name0.CompareTo(Name1) == 0
                            || Name0.CompareTo(Name2) == 0
                            || Name1.CompareTo(Name0) == 0
                            || Name1.CompareTo(Name2) == 0
                            || Name2.CompareTo(Name0) == 0
                            || Name0.CompareTo(Name1) == 0)
                        {
                            addtri = false;
                        }

                        if (addtri)
                        {
                            DgmExportPruefDatei.TriangleEntry te = new DgmExportPruefDatei.TriangleEntry(curTri);
                            usedTriangles.Add(te);
                        }
                    }
                }

                // Triangle numbering restarts at 1 for each horizon.
                datensCounter = 1;

                foreach (var usedTriangle in usedTriangles)
                {
                    // One record per triangle: Kennziffer, running number, then the three point
                    // names, each right-aligned in its fixed field.
                    stw.WriteLine(
                        "P$D"
                        + kennziffer.PadLeft(7, ' ')
                        + datensCounter.ToString().PadLeft(11, ' ')
                        + usedTriangle.P1NAME.ToString().PadLeft(10, ' ')
                        + usedTriangle.P2NAME.ToString().PadLeft(10, ' ')
                        + usedTriangle.P3NAME.ToString().PadLeft(10, ' '));

                    datensCounter++;
                }

                // Export self merged lines/ areas
                if (exportDA49)
                {
                    foreach (var internalEdge1Struc in dgm.InternalTriangulation.InternalEdgeData.internalEdgeList)
                    {
                        // Only edges of kind ClosedHullSegment are written. Consecutive vertices
                        // give segments, so vertices A, B, C give A-B and B-C.
                        if (internalEdge1Struc.EdgeKind == constrainedTriangulationEdge.EdgeKindDefinition.ClosedHullSegment)
                        {
                            constrainedTriangulationVertex last = null;

                            foreach (var current in internalEdge1Struc.VertexList)
                            {
                                if (null != last)
                                {
                                    // Vertices are mapped to names through the nearest point in
                                    // PointList, so the line records use the same names as the
                                    // point records.
                                    var dgmPoint0 = DgmExportPruefDatei.GetNearestPoint(pointList, last).Name;
                                    var dgmPoint1 = DgmExportPruefDatei.GetNearestPoint(pointList, current).Name;

                                    if (null == dgmPoint0 || null == dgmPoint1)
                                    {
                                        nullKoord += 1;
                                    }
                                    else
                                    {
                                        stw.WriteLine(
                                            "P#L  " + kennziffer.PadLeft(2, ' ') + dgmPoint0.PadLeft(11, ' ') + dgmPoint1.PadLeft(10, ' '));
                                    }
                                }

                                last = current;
                            }
                        }
                    }

                    int areiterator = 0;
                    TriangulationPoint lastLine = null;
                    // A single polyline per horizon, filled only from the first hull.
                    GeoObjectPolyline3D geoP = new GeoObjectPolyline3D();

                    foreach (var area in ((TriangulationContainer)dgm.InternalTriangulation).InternalCalculationData.NeighbourTool.OwnHullData.ListOfHulls)
                    {
                        TriangulationNeighbourTool.HullData areaData = area;

                        // The first hull is collected into the polyline, closed, and reversed if
                        // it has positive orientation, so its edges are written with negative
                        // orientation.
                        if (areiterator == 0)
                        {
                            foreach (var ppointsFromHull in areaData.HullPoints)
                            {
                                TriangulationPoint point = ppointsFromHull;
                                geoP.AddPoint(new GeoPoint3D(point.X, point.Y, point.Z));
                            }

                            geoP.Close();
                            if (geoP.isPositiveOrientation())
                            {
                                geoP.Reverse();
                            }

                            // Writes an edge for each pair of consecutive polyline points. An
                            // endpoint without a name is counted and skipped.
                            for (int i = 0; i < geoP.PL.Count - 1; i++)
                            {
                                var dgmPoint0 = DgmExportPruefDatei.GetNearestPoint(pointList, geoP.PL[i]).Name;
                                var dgmPoint1 = DgmExportPruefDatei.GetNearestPoint(pointList, geoP.PL[i + 1]).Name;

                                if (null == dgmPoint0 || null == dgmPoint1)
                                {
                                    nullKoord += 1;
                                    continue;
                                }

                                stw.WriteLine(
                                    "P#L  " + kennziffer.PadLeft(2, ' ') + dgmPoint0.PadLeft(11, ' ') + dgmPoint1.PadLeft(10, ' '));
                            }
                        }
                        else
                        {
                            // Every later hull is written in its stored order, with edges between
                            // consecutive hull points. No closing edge is added here.
                            lastLine = null;
                            foreach (var hullPoint in areaData.HullPoints)
                            {
                                TriangulationPoint point = hullPoint;

                                if (null != lastLine)
                                {
                                    var dgmPoint0 = DgmExportPruefDatei.GetNearestPoint(pointList, lastLine).Name;
                                    var dgmPoint1 = DgmExportPruefDatei.GetNearestPoint(pointList, point).Name;

                                    if (null == dgmPoint0 || null == dgmPoint1)
                                    {
                                        nullKoord += 1;
                                    }
                                    else
                                    {
                                        stw.WriteLine(
                                            "P#L  " + kennziffer.PadLeft(2, ' ') + dgmPoint0.PadLeft(11, ' ') + dgmPoint1.PadLeft(10, ' '));
                                    }
                                }

                                lastLine = point;
                            }
                        }

                        areiterator++;
                    }

                    datensCounter++;
                }
            }

            // Abschließender Block
            if (nullKoord > 0)
            {
                var res = garvotorMessageBox.ShowMessage(
                    "Es wurden Punktnamen in der Datei gefunden, welche nicht im DGM-Dreiecknetz existieren. Dadurch sind bestimmte Linien entsprechend nicht vorhanden!",
                    "Prüfdateierstellung",
                    null);
            }
        }
    }
}
