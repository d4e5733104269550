/*
 * Draws a measuring line with end ticks and a length label into a display list, and keeps a list
 * of reducer specifications free of repeats. It rebuilds the cross-links from manholes to pipes
 * and from pipes to house connectors by scanning the dictManholes, dictPipes and dictConnectors
 * collections. It maps internal material names and drainage types to ISYBAU codes through the
 * dtOptionsMaterials table, and writes manholes to a semicolon-separated file or manholes and
 * pipes to a fixed-width ISYBAU record file, with all manhole records written before any pipe
 * records. Cut areas can be merged by a polyline union, after which the cut list, its control and
 * the net drawing are refreshed, and cut areas can be copied as named lines into a project line
 * group.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Linq;

using GeometrieManager;
using caltaBex;
using fennoNor;
using solsaBex;
using valtenia;
using valtenia.VectorGeometry;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using torvaRel;

using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using Newtonsoft.Json;
using Color = System.Drawing.Color;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;

namespace WeldeLin
{
    public partial class WeldeLin : lorlaZa.graphicInteractivePropertyDataBase
    {
        /// <summary>
        /// erstellt ein Massband für eingabe Punkte
        /// </summary>
        /// <param name="GL">graf. Liste</param>
        /// <param name="xa">x - Startpunkt</param>
        /// <param name="ya">y - Startpunkt</param>
        /// <param name="xe">x - Endpunkt</param>
        /// <param name="ye">y - Endpunkt</param>
        /// <param name="realLength">Messlinienlänge</param>
        /// <param name="messureColor">Farbe der Mesallinie</param>
        /// <param name="textSize">Textgröße</param>
        public void drawSymbolicMeassureLine(lorlaZa.localDisplayList GL,
                                             double xa, double ya, double xe, double ye,
                                             double realLength, System.Drawing.Color messureColor,
                                             double textSize = 0.15)
        {
            // Lengths under one millimetre draw nothing at all, neither the line nor the ticks;
            // realLength is only used for this check and the label, and the endpoints are never
            // measured.
            if (realLength < 0.001)
                return;
            string lenght = garvotorFormat.format(realLength, 3);

            // Width and colour are added to the display list before any line, so the lines and
            // text that follow are drawn with them.
            GL.AddLineWidth(0.001);
            GL.AddColorDef(messureColor, messureColor);
            GeoPoint p1 = new GeoPoint(xa, ya);
            GeoPoint p2 = new GeoPoint(xe, ye);
            // p1 and p2 are copies passed by ref, so LineChangeLength can move them by the 0.1
            // values while xa/ya/xe/ye stay unchanged for the ticks below; the returned flag is
            // not checked.
            bool b = GeometrieManager.GeoTool.Get().LineChangeLength(ref p1, ref p2, 0.1, 0.1);
            GL.AddLine2D((InterfacePointBase)p1, (InterfacePointBase)p2);

            // Within one millimetre of equal y the line counts as horizontal; a line that is
            // neither horizontal nor vertical gets only the main line from above, with no ticks
            // and no label.
            if (Math.Abs(ye - ya) < 0.001)
            {
                //horizontal Line
                lorlaZa.displayObjectLine3D vLine1 = GL.AddLine2D(xa, ya - 0.1, xa, ya + 0.1);
                // Each end gets a vertical tick 0.2 long centred on the point, e.g. xa = 0, ya = 5
                // gives a tick from (0, 4.9) to (0, 5.1).
                lorlaZa.displayObjectLine3D vLine2 = GL.AddLine2D(xe, ye - 0.1, xe, ye + 0.1);

                // A diagonal slash 0.1 wide in x and y crosses each endpoint, from (x−0.05,
                // y−0.05) to (x+0.05, y+0.05).
                lorlaZa.displayObjectLine3D vLine3 = GL.AddLine2D(xa - 0.05, ya - 0.05, xa + 0.05, ya + 0.05);
                lorlaZa.displayObjectLine3D vLine4 = GL.AddLine2D(xe - 0.05, ye - 0.05, xe + 0.05, ye + 0.05);
                // The label's measured size decides whether it fits along the line between the two
                // ticks.
                SizeF dim = GL.MeasureText(textSize, lenght);
                // When the span is narrower than the text, the label is turned 90° and placed at
                // the midpoint, moved right by half the text size; with textSize 0.15 that is
                // 0.075 past the midpoint.
                if (Math.Abs(xe - xa) < dim.Width)
                {
                    GL.AddText2D(lenght, (xa + xe) / 2.0 + textSize * 0.5, ya, textSize, 90);
                }
                else
                {
                    // Otherwise the label follows the line through the adjusted p1 and p2, with
                    // position value 2.
                    GL.AddTextOnLine2D(lenght, (InterfacePointBase)p1, (InterfacePointBase)p2, textSize, 2, true, false, true, true);
                }

                // The horizontal case ends here, so the vertical test below is not reached for it.
                return;
            }

            // The vertical case uses the same one-millimetre tolerance, this time on x.
            if (Math.Abs(xe - xa) < 0.001)
            {
                //vertical  Line
                int vPos = (int)solsaBex.UspTypes.LeftTop;
                // Lines with x under 0.5 get the label position RightTop; every other x keeps
                // LeftTop.
                if (xa < 0.5)
                    vPos = (int)solsaBex.UspTypes.RightTop;

                // Ticks here are horizontal, 0.2 long, centred on each endpoint.
                GL.AddLine2D(xa - 0.1, ya, xa + 0.1, ya);
                lorlaZa.displayObjectLine3D vLine2 = GL.AddLine2D(xe - 0.1, ye, xe + 0.1, ye);
                lorlaZa.displayObjectLine3D vLine3 = GL.AddLine2D(xa - 0.05, ya - 0.05, xa + 0.05, ya + 0.05);
                lorlaZa.displayObjectLine3D vLine4 = GL.AddLine2D(xe - 0.05, ye - 0.05, xe + 0.05, ye + 0.05);

                // Unlike the horizontal case, the label here always follows the line, whatever its
                // width.
                GL.AddTextOnLine2D(lenght, (InterfacePointBase)p1, (InterfacePointBase)p2, textSize, vPos, true, false, true, true);
            }
        }

        /// <summary>
        /// Anfügen einer Leitungsspezifikation in Abhängigkeit von DN Material un Typ
        /// </summary>
        /// <param name="rsNeu">Wertelleimer</param>
        /// <returns></returns>
        public bool addRedStuecke(redStueck rsNeu)
        {
            // On an empty list a default-constructed entry is added first, so the new entry is
            // compared against it and the list then holds two items.
            if (redStueckListe.Count == 0)
            {
                redStueck rs = new redStueck();
                redStueckListe.Add(rs);
            }
            // An entry is a repeat only when Material, Durchmesser and durchmesser2 all match
            // exactly; then nothing is added and false is returned.
            foreach (redStueck rs in redStueckListe)
            {
                if (rs.Material == rsNeu.Material)
                {
                    if (rs.Durchmesser == rsNeu.Durchmesser)
                    {
                        if (rs.durchmesser2 == rsNeu.durchmesser2)
                        {
                            return false;
                        }
                    }
                }
            }
            // Reached only when no existing entry matched all three values.
            redStueckListe.Add(rsNeu);
            return true;
        }

        #region Decoverkettungsfunktionen

        /// <summary>
        /// setzt bei allen Schächten die Verweise auf die angeschlossenen Haltungen
        /// </summary>
        public void setLinkToPipes()
        {
            // Without the partial-net flag every pipe counts, whatever its finalised state.
            setLinkToPipes(false);
        }

        /// <summary>
        /// Rebuilds the pipe list of each manhole in dictManholes, one manhole at a time.
        /// </summary>
        public void setLinkToPipes(bool isPartialNet)
        {
            foreach (GarvotorSchacht locSchacht in dictManholes.Values)
            {
                setLinkToPipesManhole(locSchacht, isPartialNet);
            }
        }

        public void setLinkToPipesManhole(GarvotorSchacht locSchacht, bool isPartialNet)
        {
            // The list is cleared first, so each call builds it fresh rather than adding to it.
            locSchacht.ConnectedPipeList.Clear();
            foreach (GarvotorHaltung l in dictPipes.Values)
            {
                GarvotorHaltung locHaltung = l;

                // In a partial net a pipe is skipped only when it is not IsFinalizedReal and its
                // FinalList is also empty; either condition alone keeps it.
                if (isPartialNet == true)
                {
                    if (locHaltung.IsFinalizedReal == false)
                    {
                        if (locHaltung.FinalList.Count == 0)
                        {
                            continue;
                        }
                    }
                }

                // Matching is by reference. A pipe whose Manhole1 and Manhole2 are both this
                // manhole passes both checks and is added twice.
                if (locSchacht == locHaltung.Manhole1)
                    locSchacht.ConnectedPipeList.Add(locHaltung);

                if (locSchacht == locHaltung.Manhole2)
                    locSchacht.ConnectedPipeList.Add(locHaltung);
                // SetTextBlock runs inside the loop, once for each pipe not skipped, whether or
                // not it matched; with no pipes it is not called.
                locSchacht.SetTextBlock();
            }
        }

        /// <summary>
        /// setzt bei allen Haltungen die Verweise auf die angeschlossenen Hausanschlüsse
        /// </summary>
        public void setLinkToConnectors()
        {
            // Compares every pipe with every connector, so the work grows with pipes times
            // connectors.
            foreach (GarvotorHaltung locHaltung in dictPipes.Values)
            {
                locHaltung.linkedConnectors.Clear();

                foreach (GarvotorHausanschluss locConnector in dictConnectors.Values)
                {
                    // A connector belongs to a pipe when its Haltung refers to that same pipe
                    // object.
                    if (locHaltung == locConnector.Haltung)
                    {
                        locHaltung.linkedConnectors.Add(locConnector);
                    }
                }
            }
        }
        #endregion
        /// <summary>
        /// Die Bezeichnung für Material wird in ISYBAU-Bezeichnung gewandelt
        /// </summary>
        /// <param name="material"></param>
        /// <returns>3-stelliges Kürzel nach ISYBAU</returns>
        public string getMatBezISYBAU(string material, IsybauVersions version = IsybauVersions.ISYBAU_2013)
        {
            // Column 0 of the materials table holds the internal name and column 1 the ISYBAU
            // code; with no match the result stays an empty string.
            string strTempMat = "";
            // The loop does not stop at a match, so when several rows share a name the last one
            // wins.
            foreach (DataRow row in dtOptionsMaterials.Rows)
            {
                if (row[0].ToString() == material)
                {
                    strTempMat = row[1].ToString();
                }
            }
            //gets overwritten in version 2017; for this version we use other material codes as used in the excel settings file

            if (version == IsybauVersions.ISYBAU_2017)
            {
                // Only this one code is remapped for ISYBAU 2017; every other code is returned as
                // read from the table.
                if (strTempMat == "WV-DN-Prk-Ortbeton")
                {
                    strTempMat = "WV-Ortbeton";
                }
            }
            return strTempMat;
        }

        /// <summary>
        /// Funktion zum Ermitteln des unternehmensinternen Materials entsprechend der Excelsheetliste
        /// </summary>
        /// <param name="kuerzel">Isybaukürzel</param>
        /// <returns>Materialkuerzel intern; ohne Treffer das übergebene Kürzel</returns>
        public string GetMatByIsybauKuerzel(string kuerzel)
        {
            // The reverse lookup of getMatBezISYBAU: it returns the first row whose code matches,
            // and falls back to the given code itself.
            foreach (DataRow row in dtOptionsMaterials.Rows)
            {
                if (row[1].ToString() == kuerzel)
                {
                    return row[0].ToString();
                }
            }
            return kuerzel;
        }

        /// <summary>
        /// ENtwässerungstype der Haltung Ermitteln
        /// </summary>
        /// <param name="shortkey"></param>
        /// <returns></returns>
        private entwTypeList getGARVOTORType(string shortkey)
        {
            // Unknown or empty keys fall to Mischwasser, the same result as "0".
            switch (shortkey)
            {
                case "0": //Mischwasser
                    return entwTypeList.Mischwasser;
                case "1":
                    return entwTypeList.Regenwasser; //Regenwasser
                case "2":
                    return entwTypeList.Schmutzwasser; //Schmutzwasser
                default:
                    return entwTypeList.Mischwasser;
            }
        }

        /// <summary>
        /// ENtwässerungstype umrechnen
        /// </summary>
        /// <param name="locHaltung"></param>
        /// <returns></returns>
        private string getIsybauType(GarvotorHaltung locHaltung)
        {
            // The type comes from GetDewateringTypeParent, and any value outside the three cases
            // is written as "0", the Mischwasser code.
            switch (locHaltung.GetDewateringTypeParent())
            {
                case entwTypeList.Mischwasser:
                    return "0";
                case entwTypeList.Regenwasser:
                    return "1";
                case entwTypeList.Schmutzwasser:
                    return "2";
                default:
                    return "0";
            }
        }

        /// <summary>
        /// schreibt Schächte nach Excel
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns>Erfolgskennung</returns>
        public bool writeManholesToExcel(string fileName, out string message)
        {
            // Returns false with the exception text in message when the file cannot be opened; the
            // writer uses ISO-8859-1, as WriteISYBAU does.
            StreamWriter sw;
            string line = "";
            message = "";

            try
            {
                sw = new StreamWriter(fileName, false, Encoding.GetEncoding("ISO-8859-1"));
            }
            catch (Exception ex)
            {
                message = ex.Message;
                return false;
            }

            // Six column names, matching the six values written per manhole, separated by
            // semicolons.
            line = "GarlazoId; Schacht_Typ; Deckelhoehe; Sohlhoehe; Schachtdurchmesser; Deckeldurchmesser"; ;
            sw.WriteLine(line);

            foreach (GarvotorSchacht garvotorS in dictManholes.Values)
            {
                try
                {
                    // Heights and diameters are formatted with 3 as the precision argument; the
                    // cover height comes from Deckelmitte.Z and the bottom height from
                    // Schachtmitte.Z.
                    line = garvotorS.Nummer + ";" +
                       garvotorS.ManholeType.ToString() + ";" +
                       garvotorFormat.format(garvotorS.Deckelmitte.Z, 3) + ";" +
                       garvotorFormat.format(garvotorS.Schachtmitte.Z, 3) + ";" +
                           garvotorFormat.format(garvotorS.BasisDurchmesser, 3) + ";" +
                           garvotorFormat.format(garvotorS.DeckelDurchmesser, 3) + ";";
                    sw.WriteLine(line);
                }
                catch (Exception ex)
                {
                    // The first failing manhole ends the export with false and its exception text
                    // in message.
                    message = ex.Message;
                    return false;
                }
            }
            sw.Close();
            return true;
        }

        /// <summary>
        /// Eine Zahl in 11 Ziffern incl. Punkt wandeln
        /// </summary>
        /// <param name="coord">Angabe in double</param>
        /// <returns></returns>
        private string formatedCoord(double coord)
        {
            // The value is rounded to three places, and a comma from the current culture is turned
            // into a dot.
            coord = Math.Round(coord, 3);
            // The argument is already a string, so only the width of 10 applies and not F3: 12.5
            // gives "      12.5", and 3456789.123 stays "3456789.123".
            string cSrting = string.Format("{0,10:F3}", coord.ToString().Replace(",", "."));
            // For values wider than 11 characters, only the last eight digits before the dot are
            // kept: "123456789.123" has its dot at index 9 and returns "23456789.123".
            if (cSrting.Length > 11)
            {
                int n = cSrting.IndexOf('.');
                return cSrting.Substring(n - 8);
            }
            // Shorter results are right-aligned to 11 characters, so 12.5 ends as seven spaces and
            // "12.5".
            return cSrting.PadLeft(11, ' ');
        }


        /// <summary>
        /// Export der Schächte und Haltungen in eine Isybau-Datei
        /// </summary>
        /// <param name="fileName">Pfad</param>
        public void WriteISYBAU(string fileName)
        {
            // The writer is opened outside the try, so a path that cannot be opened throws to the
            // caller instead of reaching the message box below.
            StreamWriter sw = new StreamWriter(fileName, false, Encoding.GetEncoding("ISO-8859-1"));
            DateTime testTime = DateTime.Now;
            string line;
            string shaftType = "3000";
            string haltungsForm = "";
            string shaftsWidth = "";
            string betonSchaechte8B = "";
            int nShaechte = 0;

            string sProject = _moduleOptions.InternalProjectTitle;

            // Project titles longer than 10 characters are cut to their first 10 before going into
            // the header record.
            if (_moduleOptions.InternalProjectTitle.Length > 10)
            {
                sProject = _moduleOptions.InternalProjectTitle.Substring(0, 10);
            }

            try
            {
                // Header record 0001 is the project title padded to 55 characters, followed by the
                // short date of the export time.
                line = "0001" + sProject.PadRight(55, ' ') + testTime.ToShortDateString();
                sw.WriteLine(line.PadRight(72, ' '));

                line = "0002";
                sw.WriteLine(line.PadRight(80, ' '));

                foreach (GarvotorSchacht locSchacht in dictManholes.Values)
                {
                    // Only the first manhole's X is checked: more than 7 digits before the decimal
                    // point brings up the warning, e.g. 12345678.5 has 8 digits.
                    if (nShaechte < 1)
                    {
                        string[] vhd = locSchacht.Schachtmitte.X.ToString().Replace(",", ".").Split(new Char[] { '.' });

                        if (vhd.Length > 0)
                        {
                            if (vhd[0].Length > 7)
                            {
                                // Any answer other than Yes closes the file and stops the export,
                                // leaving only the header records written.
                                if (garvotorMessageBox.ShowMessage("Warnung: Ihr Projekt liegt außerhalb der Isybau-Spezifikationen. Wollen Sie den Export trotzdem starten.", null) != DialogResult.Yes)
                                {
                                    sw.Close();
                                    return;
                                }
                            }
                        }
                    }
                    // The same counter guards the check above and gives the count shown in the
                    // final message.
                    nShaechte++;
                    // The 8F marker and shaft type are reset for each manhole. haltungsForm and
                    // shaftsWidth are not reset, so fiktiv and other types keep the previous
                    // manhole's values, or empty strings for the first.
                    betonSchaechte8B = "";
                    shaftType = "3000";
                    if (locSchacht.ManholeType == GarvotorSchacht.schachtTypeList.fiktiv)
                    {
                        // Fiktiv manholes keep shaft type 3000 and get 6000 at the end of their 8F
                        // record.
                        betonSchaechte8B = "6000";
                    }
                    else if (locSchacht.ManholeType == GarvotorSchacht.schachtTypeList.polygonal)
                    {
                        // Polygonal shafts write type 2010 and "X" right-aligned in five
                        // characters for both form and width.
                        shaftType = "2010";
                        haltungsForm = "X";
                        haltungsForm = haltungsForm.PadLeft(5, ' ');
                        shaftsWidth = haltungsForm;
                    }
                    else if (locSchacht.ManholeType == GarvotorSchacht.schachtTypeList.rund)
                    {
                        shaftType = "3000";
                        // Round shafts write the base diameter with no decimals in six characters;
                        // 1000 gives "  1000", so the PadLeft(5) leaves it unchanged.
                        haltungsForm = string.Format("{0,6:F0}", locSchacht.BasisDurchmesser).Replace(",", ".").PadLeft(5, ' ');
                        shaftsWidth = haltungsForm;
                    }

                    // Record 8F: manhole number in 10 characters, "0", X and Y in 11 characters
                    // each from formatedCoord, and the ground level in 10 characters with three
                    // decimals.
                    line = "8F" + locSchacht.Nummer.PadRight(10, ' ') + "0" +
                        formatedCoord(((GeoPoint)locSchacht.Schachtmitte).X) +
                        formatedCoord(locSchacht.Schachtmitte.Y) +
                        " " +
                        string.Format("{0,10:F3}", locSchacht.SignificantGroundLevelOld).Replace(",", ".").PadLeft(8, ' ') + " " +
                        betonSchaechte8B;
                    sw.WriteLine(line.PadRight(80, ' '));

                    // Record 0A: shaft type, form, width, the bottom height from Schachtmitte.Z in
                    // 10 characters, then "7000" and the export year.
                    line = "0A" + locSchacht.Nummer.PadRight(10, ' ') +
                           shaftType +
                           haltungsForm + shaftsWidth +
                           " " + string.Format("{0,10:F3}", ((GeoPoint)locSchacht.Schachtmitte).Z).Replace(",", ".").PadLeft(8, ' ') +
                           "7000" + testTime.Year.ToString();
                    sw.WriteLine(line.PadRight(80, ' '));

                    // Record 0B is written without padding to 80 characters, unlike the other
                    // manhole records.
                    line = "0B" + locSchacht.Nummer.PadRight(10, ' ');
                    sw.WriteLine(line);
                }

                // Pipes are written after all manholes; each pipe is keyed by the number of its
                // Manhole1.
                foreach (GarvotorHaltung locHaltung in dictPipes.Values)
                {
                    // Record 82: Manhole1's number twice, then Manhole2's, the start and end
                    // heights, profile type, height and width in 4 characters each, and the length
                    // rounded to whole units in 8 characters; 45.6 becomes "      46".
                    line = "82" + locHaltung.Manhole1.Nummer.PadRight(10, ' ') + "0" +
                                    locHaltung.Manhole1.Nummer.PadRight(10, ' ') +
                                    locHaltung.Manhole2.Nummer.PadRight(10, ' ') +
                                    string.Format("{0,10:F3}", ((GeoPoint)locHaltung.Haltungsanfang).Z).Replace(",", ".").PadLeft(8, ' ') +
                                    string.Format("{0,10:F3}", ((GeoPoint)locHaltung.Haltungsende).Z).Replace(",", ".").PadLeft(8, ' ') + " " +
                                    setIsybauProfilType(locHaltung.profilTyp).ToString() +
                                    locHaltung.Hoehe.ToString().PadLeft(4, ' ') +
                                    locHaltung.Breite.ToString().PadLeft(4, ' ') +
                                    string.Format("{0,6:F0}", locHaltung.Haltungslaenge).Replace(",", ".").PadLeft(8, ' ');


                    sw.WriteLine(line.PadRight(80, ' '));


                    // Record 8A: drainage code from getIsybauType, "9", the ISYBAU 2013 material
                    // code padded to 4, "0" and the year; this record is padded to 63 characters,
                    // not 80.
                    line = "8A" + locHaltung.Manhole1.Nummer.PadRight(10, ' ') +
                        "  " + getIsybauType(locHaltung) + "9" +
                        getMatBezISYBAU(locHaltung.Material, IsybauVersions.ISYBAU_2013).PadRight(4, ' ') + "0" +
                        testTime.Year.ToString();
                    sw.WriteLine(line.PadRight(63, ' '));

                    line = "8B" + locHaltung.Manhole1.Nummer.PadRight(10, ' ');
                    sw.WriteLine(line.PadRight(80, ' '));
                }
            }
            catch (Exception ex)
            {
                // After the error box the method still goes on to the final close and the summary
                // message below.
                sw.Close();
                DialogResult res = garvotorMessageBox.ShowMessage("Error writing ISYBAU file " + ex.Message, "WeldeLin", null);
            }
            sw.Close();
            // The summary is shown on every run that gets this far, with the number of manholes
            // processed.
            DialogResult dialogResult = MessageBox.Show("Export differs from Isybau standard in coordinates!" + System.Environment.NewLine
                + "Shafts exported: " + nShaechte.ToString()
                , "WeldeLin", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        #region unused functions
        public void createDGMFromPL()
        {
        }

        private void addTriangle(GeoPoint3D p1, GeoPoint3D p2, GeoPoint3D p3)
        { }

        private void addBottomTriangles()
        { }

        #endregion
        /// <summary>
        /// benötigt für 2 Polygone eine Union
        /// </summary>
        /// <param name="cut1">Polygon 1</param>
        /// <param name="cut2">Polygon 2</param>
        public void mergeCutAreas(GARVOTOR_Aufbruch cut1, GARVOTOR_Aufbruch cut2)
        {
            // Either failing step shows its error text and returns with both cuts and the cut list
            // unchanged.
            GeoToolPl3DUnion geoToolPL3DUnion = new GeoToolPl3DUnion();
            String errormessage = "";
            if (!geoToolPL3DUnion.addData(cut1._Line, cut2._Line, out errormessage))
            {
                DialogResult dialogResult1 = garvotorMessageBox.ShowMessage(errormessage, "WeldeLin", null);
                return;
            }

            if (!geoToolPL3DUnion.performUnionLocal(out errormessage))
            {
                DialogResult dialogResult1 = garvotorMessageBox.ShowMessage(errormessage, "WeldeLin", null);
                return;
            }

            // Only on success is cut2 dropped from the cut list and cut1's outline replaced by the
            // union result.
            bool b = listeAufbrueche.Remove(cut2);
            cut1._Line = geoToolPL3DUnion.resultPoly;

            // The cut control and net drawing are refreshed after the list change, so the removed
            // cut is not shown.
            refreshCutCtrl();
            DrawNet();
            return;
        }

        /// <summary>
        /// nur für Testzwecke
        /// </summary>
        public void testUnionTool()
        {
            //testing
            CommonDataLineGroupInternal curGroup = projectManagermentInterface._Instance.CurrentMasterProject.LineSource.CurrentLineGroup;
            // Works on the first two lines of the current line group, so the group needs at least
            // two lines.
            if (curGroup != null)
            {
                // The temporary display list is cleared and each input's first vertex is marked in
                // magenta.
                GC.TGL.Clear();
                GC.TGL.AddBorderFillModes(true, false);
                CommonDataNamedLine curLine1 = curGroup.LineList[0];
                CommonDataNamedLine curLine2 = curGroup.LineList[1];
                GC.TGL.AddColorDef(System.Drawing.Color.Magenta);
                GC.TGL.AddPoint2D(curLine1.VertexList[0].X, curLine1.VertexList[0].Y, 1);
                GC.TGL.AddPoint2D(curLine2.VertexList[0].X, curLine2.VertexList[0].Y, 1);

                GeoObjectPolyline3D geoPoly1 = curLine1.CreateArcPolyline3D(5, 0.02, false);
                GeoObjectPolyline3D geoPoly2 = curLine2.CreateArcPolyline3D(5, 0.02, false);

                GC.TGL.AddColorDef(System.Drawing.Color.Magenta);

                GeoToolPl3DUnion geoToolPL3DUnion = new GeoToolPl3DUnion();
                String errormessage = "";
                if (!geoToolPL3DUnion.addData(geoPoly1, geoPoly2, out errormessage))
                {
                    garvotorMessageBox.ShowMessage(errormessage, "WeldeLin", null);
                    return;
                }
                GC.TGL.AddColorDef(System.Drawing.Color.Red);

                // Both union inputs are drawn as 2D outlines, red for the first and blue for the
                // second, each with its start point marked.
                GeoObjectPolyline gp1 = geoToolPL3DUnion.poly1.Create2DPolyline();
                GC.TGL.AddPolyline2D(gp1, 0.1);
                int p = 0;
                GC.RedrawTemp();
                GC.TGL.AddPoint2D(gp1.PL[0].X, gp1.PL[0].Y, 5);
                GC.TGL.AddPoint2D(gp1.PL[0].X, gp1.PL[0].Y, 0.5);
                GC.TGL.AddColorDef(System.Drawing.Color.Blue);
                p = 0;
                GeoObjectPolyline gp2 = geoToolPL3DUnion.poly2.Create2DPolyline();
                GC.RedrawTemp();
                GC.TGL.AddPoint2D(gp2.PL[0].X, gp2.PL[0].Y, 5);
                GC.TGL.AddPoint2D(gp2.PL[0].X, gp2.PL[0].Y, 0.5);
                if (!geoToolPL3DUnion.performUnionLocal(out errormessage))
                {
                    garvotorMessageBox.ShowMessage(errormessage, "WeldeLin", null);
                    return;
                }
                GC.RedrawTemp();
                GC.TGL.AddBorderFillModes(true, false);
                GC.TGL.AddColorDef(System.Drawing.Color.Magenta);
                // The union result is drawn in magenta, and each cut point is labelled with its
                // index in cutPointList, starting at 0.
                GC.TGL.AddPolyline2D(geoToolPL3DUnion.resultPoly.Create2DPolyline(), 0.2);
                p = 0;
                foreach (GeoToolPl3DUnion.cutPoint cp in geoToolPL3DUnion.cutPointList)
                {
                    GC.TGL.AddText2D(p.ToString(), cp.p.X, cp.p.Y, 1);
                    p++;
                }

                // The result is also stored as a new line in the group, named after the first
                // input line.
                CommonDataNamedLine curLineClone = new CommonDataNamedLine();
                curLineClone.AddPolyline3D(geoToolPL3DUnion.resultPoly);
                curLineClone.Name = curLine1.Name;
                if (curGroup != null)
                {
                    curGroup.LineList.Add(curLineClone);
                }
                GC.TGL.AddBorderFillModes(true, false);
                GC.RedrawTemp();
                return;
            }

            // Reached only when there is no current line group.
            DialogResult dialogResult = MessageBox.Show("Please call from context menu of linegroup");
        }

        public void create3DlineFromCut(GARVOTOR_Aufbruch extCut)
        {
            // All copies go into the line group named "Aufbrüche", which is fetched or created as
            // needed.
            CommonDataLineGroupInternal curGroup = projectManagermentInterface.
                _Instance.CurrentMasterProject.LineSource.GetOrCreateLineGroupByName("Aufbrüche");

            // A given cut is copied alone; with null, every cut in listeAufbrueche is copied.
            if (extCut != null)
                createSingle3DlineFromCut(curGroup, extCut);
            else
            {
                foreach (GARVOTOR_Aufbruch a in listeAufbrueche)
                {
                    createSingle3DlineFromCut(curGroup, a);
                }
            }

            // The UI line groups and project data nodes are reloaded once, after all lines are
            // added.
            caltaBex.projectManagermentUI._Instance.CallReloadLinegroup();
            torvaRel.CommonDataLineTool.UpdateProjectDataNodes();
        }

        private void createSingle3DlineFromCut(CommonDataLineGroupInternal linegroup, GARVOTOR_Aufbruch a)
        {
            // The line takes the cut's polyline and its Nummer as its name; it is added and
            // redrawn only when the group exists.
            CommonDataNamedLine curLineClone = new CommonDataNamedLine();
            curLineClone.AddPolyline3D(a._Line);
            curLineClone.Name = a.Nummer;
            if (linegroup != null)
            {
                linegroup.LineList.Add(curLineClone);
                linegroup.GetDrawDataBuffer().Redraw();
            }
        }


        #region SewerObjectSpecific
        private System.Drawing.Color GetAzVisualColor(weldelinObjekt sewerObject, ref int counter)
        {
            // Objects with an empty AzID are red and leave counter unchanged; any other value
            // raises counter by one and gives YellowGreen, so counter tallies objects that have an
            // AzID.
            if (sewerObject.AzID == "")
            {
                return System.Drawing.Color.Red;
            }
            counter += 1;
            return System.Drawing.Color.YellowGreen;
        }
        #endregion
    }
}
