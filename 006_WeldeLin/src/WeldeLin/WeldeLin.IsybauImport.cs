/*
 * Reads fixed-width ISYBAU text files in code page 850 line by line and turns their records into
 * manholes, pipes and house connectors held in the class's dictionaries. importISYBAU_K builds
 * each manhole from its K parts and each pipe from its L parts, finding both end manholes by name,
 * so the manholes must appear before the pipes that use them. After the file it links pipes and
 * fills missing invert heights of fictive manholes from their neighbours. The two connector
 * importers find a pipe for each kh01 record by its upper and lower manhole names and collect
 * connectors from the following kh02 records. createCollectedConnectors hands those connectors to
 * the pipe at the next kh01 record and again at the end of the file. The remaining methods are
 * small checks over dictManholes, dictPipes and dictConnectors.
 */
using System;
using solvino;
using ixderen;
using System.IO;
using caltaBex;

namespace WeldeLin
{
    public partial class WeldeLin
    {
        /// <summary>
        /// Maps the single-digit profile code of an L1 record to a profile type: 0 to 3 select
        /// Kreis, Ei, Maul and Rechteck. Any other value falls back to Kreis, and so does the 0
        /// that a failed int.TryParse leaves behind.
        /// </summary>
        public ProfilePipeTypes setProfilTypeByIsybau(int typ)
        {
            switch (typ)
            {
                case 0:
                    return ProfilePipeTypes.Kreis;
                case 1:
                    return ProfilePipeTypes.Ei;
                case 2:
                    return ProfilePipeTypes.Maul;
                case 3:
                    return ProfilePipeTypes.Rechteck;
                default:
                    return ProfilePipeTypes.Kreis;
            }
        }
        /// <summary>
        /// Import Drains and Manholes from a ISYBAU file
        /// Manhole records start with 'K', pipe records with 'L'.
        /// </summary>
        /// <param name="fileName">path to KNA file</param>
        public bool importISYBAU_K(string fileName, out int newConnCounter, out int ManholeCounter)
        {
            ManholeCounter = 0;
            // The file is read with code page 850 so that umlauts in names and texts are decoded
            // from the single-byte ISYBAU format.
            System.IO.StreamReader fileReader = new
                        System.IO.StreamReader(fileName, System.Text.Encoding.GetEncoding(850));
            string text = "";
            // newPipe and newMH carry one object across several lines: the part-1 record creates
            // it, later parts fill it in, and the E record adds it to the model.
            GarvotorHaltung newPipe = null;
            GarvotorSchacht newMH = null;

            double xx = 0;
            double yy = 0;
            double zz = 0;
            double hh = 0;
            double bb = 0;
            double ddEinschl = 0;
            double ddAbschl = 0;
            double Schachtdeckel = 0;
            string schachttyp = "";

            int typ = 0;
            newConnCounter = 0;
            int irow = 0;

            ((ModuleBase)baseModuleInterface._Instance).graphicConnection.StartProgressBar("Importiere ISYBAU KANINFO ...", null, null, null);

            // ok tells the L2 and LE parts whether the L1 part of the same pipe found both of its
            // manholes.
            bool ok = true;
            while ((text = fileReader.ReadLine()) != null)
            {
                // irow counts lines from 1, including short lines that are skipped, and is shown
                // in the missing-manhole message.
                irow++;
                //Erste Zeile aus dem KA-Satz im DWA A139 auslesen --> Projektname KANALINFO
                if (irow == 1)
                {
                    // The project title is taken from columns 7 to 16 of the first line, but only
                    // if no title has been set yet.
                    if (string.IsNullOrWhiteSpace(_moduleOptions.InternalProjectTitle) == true)
                    {
                        _moduleOptions.InternalProjectTitle = text.Substring(7 , 10);
                    }
                }
                // Column 1 holds the record kind, so lines shorter than two characters carry no
                // record and are skipped.
                if (text.Length < 2)
                    continue;
                // Knoten einlesen
                if (text.Substring(1, 1).ToUpper() == "K")
                {
                    // Column 3 holds the record part: 1 starts a new manhole, 2 adds shape,
                    // diameter and invert, and E finishes it. Parts 2 and E use newMH from the
                    // last part 1.
                    if (text.Substring(3, 1) == "1")
                    {
                        newMH = new GarvotorSchacht();
                        newMH.setGlobalOptions();
                        // The manhole name is the untrimmed ten characters in columns 4 to 13, the
                        // same width used for the pipe ends below.
                        newMH.Nummer = text.Substring(4, 10);
                        // Fixed-width fields use a decimal point and are parsed independently of
                        // the system culture. When parsing fails, TryParse leaves the value at 0.
                        bool ok1 = double.TryParse(text.Substring(24, 11), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out xx);
                        bool ok2 = double.TryParse(text.Substring(35, 11), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out yy);
                        bool ok3 = double.TryParse(text.Substring(48, 8), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out zz);
                        // The cover height is copied to Schachtdeckel because zz is reused for the
                        // invert in part 2, where it becomes GroundLevelNewFictive.
                        Schachtdeckel = zz;

                        newMH.Schachtmitte.X = xx;
                        newMH.Schachtmitte.Y = yy;
                        newMH.Deckelmitte.X = xx;
                        newMH.Deckelmitte.Y = yy;
                        newMH.Deckelmitte.Z = zz;

                        // The single character in column 58 is kept for part 2, where the value
                        // "2" makes the manhole fictive.
                        schachttyp = text.Substring(58, 1); //Schachttyp, Zusatzinformation fur verlegung zum Kanal
                    }
                    else if (text.Substring(3, 1) == "2")
                    {
                        //4. Spalte: Schachttype
                        if (text.Substring(27 , 1) == "k")
                            newMH.SetManholeType(GarvotorSchacht.schachtTypeList.rund, false);
                        else if (text.Substring(27 , 1) == "e")
                            newMH.SetManholeType(GarvotorSchacht.schachtTypeList.polygonal, false);
                        // This check runs after the k/e shape check, so a fictive type from part 1
                        // overrides a round or polygonal shape.
                        if (schachttyp == "2")
                            newMH.SetManholeType(GarvotorSchacht.schachtTypeList.fiktiv, false);

                        double.TryParse(text.Substring(28, 5), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out ddEinschl);
                        bool ok4 = double.TryParse(text.Substring(34, 5), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out ddAbschl);
                        // The larger of the two diameters becomes the base diameter, e.g. 1.0 and
                        // 0.8 give 1.0. A field that fails to parse counts as 0.
                        if (ddEinschl >= ddAbschl)
                            newMH.BasisDurchmesser = ddEinschl;
                        else
                            newMH.BasisDurchmesser = ddAbschl;
                        // If both diameters are missing or zero, the base diameter is set to 1 so
                        // that the manhole never gets a zero size.
                        if (newMH.BasisDurchmesser < 1E-3)
                            newMH.BasisDurchmesser = 1;


                        // The invert height is in columns 55 to 62. A value below 0.001 here is
                        // treated later as missing for fictive manholes.
                        bool ok5 = double.TryParse(text.Substring(55, 8), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out zz);
                        newMH.Schachtmitte.Z = zz;
                        newMH.GroundLevelNewFictive = Schachtdeckel;
                    }
                    else if (text.Substring(3, 1) == "E")
                    {
                        ((ModuleBase)baseModuleInterface._Instance).graphicConnection.ChangeTextProgressBar("Erstellen des Schachtes: " + newMH.ToString());
                        // DoEvents lets the progress bar repaint while the import runs on the UI
                        // thread.
                        System.Windows.Forms.Application.DoEvents();

                        // The check only writes to the error list, and the AddManhole call that
                        // follows runs in both cases.
                        if (newMH.Deckelmitte.Z <= newMH.Schachtmitte.Z)
                            GARVOTOR_errorList._Instance.addError(newMH.ToString() + " wird nicht importiert: Deckel ist kleiner als Sohle (" + newMH.Deckelmitte.Z.ToString() + ")");
                        bool ok6 = AddManhole(newMH, true);
                        // ManholeCounter counts every E record, whatever AddManhole returned.
                        ManholeCounter++;
                    }
                }
                //Haltungen einlesen
                else if (text.Substring(1, 1).ToUpper() == "L")
                {
                    // An L1 record starts a new pipe. newConnCounter counts every L1 record,
                    // including pipes later dropped for a missing manhole.
                    if (text.Substring(3, 1) == "1")
                    {
                        newPipe = new GarvotorHaltung();
                        newConnCounter = newConnCounter + 1;
                        // The start manhole name is in columns 24 to 33 and the end name in
                        // columns 34 to 43, and both must name manholes already added from K
                        // records.
                        newPipe.Manhole1 = getDrainByName(text.Substring(24, 10));
                        if (newPipe.Manhole1 == null)
                        {
                            string mhName = text.Substring(24, 10).Trim();
                            garvotorMessageBox.ShowMessage("haltung hat keinen Manhole: " + mhName + " (" + irow + ")", "ISYBAU Import", null);
                            // Setting ok to false makes the L2 and LE parts of this pipe do
                            // nothing, and continue skips the rest of this record.
                            ok = false;
                            continue;
                        }

                        newPipe.Manhole2 = getDrainByName(text.Substring(34, 10));
                        if (newPipe.Manhole2 == null)
                        {
                            string mhName = text.Substring(34, 10).Trim();
                            garvotorMessageBox.ShowMessage("haltung hat keinen Manhole: " + mhName + " (" + irow + ")", "ISYBAU Import", null);
                            ok = false;
                            continue;
                        }

                        // ok is set back to true for each L1 record that found both manholes, so
                        // one failed pipe does not block the pipes after it.
                        ok = true;
                        // The pipe name joins the trimmed start and end manhole names with
                        // GlobalsKanal.kennungHaltung between them.
                        newPipe.Nummer = newPipe.Manhole1.Nummer.Trim() + GlobalsKanal.kennungHaltung + newPipe.Manhole2.Nummer.Trim();

                        // Start and end invert heights are in columns 44 to 51 and 52 to 59. A
                        // failed parse leaves zz at 0.
                        bool parseDouble = double.TryParse(text.Substring(44, 8), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out zz);
                        newPipe.Haltungsanfang.Z = zz;

                        parseDouble = double.TryParse(text.Substring(52, 8), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out zz);
                        newPipe.Haltungsende.Z = zz;

                        // The profile code is the single digit in column 63. A non-digit leaves
                        // typ at 0, which maps to Kreis.
                        bool parseInt = int.TryParse(text.Substring(63, 1), out typ);
                        newPipe.profilTyp = setProfilTypeByIsybau(typ);

                        // Height and width are four characters each, in columns 64 to 67 and 68 to
                        // 71.
                        bool parseDouble1 = double.TryParse(text.Substring(64, 4), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out hh);
                        newPipe.Hoehe = hh;
                        bool parseDouble2 = double.TryParse(text.Substring(68, 4), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out bb);
                        // A circular profile with no width takes its height as width, e.g. hh =
                        // 300 gives bb = 300.
                        if (bb == 0 && newPipe.profilTyp == ProfilePipeTypes.Kreis)
                            bb = hh;
                        newPipe.Breite = bb;
                    }
                    //Profil
                    else if (text.Substring(3, 1) == "2")
                    {
                        
                        // The L2 part sets the material from columns 20 to 23 and the drainage
                        // type from columns 15 to 16. The type is written to both end manholes, so
                        // the last pipe read decides a manhole's type.
                        if (ok)
                        {
                            
                            newPipe.Material=(GetMatByIsybauKuerzel(text.Substring(20, 4).Trim()));
                            //schacht GARVOTOR-Type festlegen.
                            entwTypeList isystype = getGARVOTORType(text.Substring(15, 2).Trim());                                               
                            newPipe.Manhole1.entwaesserungsType = isystype;
                            newPipe.Manhole2.entwaesserungsType = isystype;
                        }

                    }
                    else if (text.Substring(3, 1) == "E")
                    {
                        // The pipe is added only if its geometry can be built, and the success
                        // message is written only if addPipe accepts it.
                        if (ok)
                        {
                            ((ModuleBase)baseModuleInterface._Instance).graphicConnection.ChangeTextProgressBar("Erstellen der Haltung: " + newPipe.ToString());
                            System.Windows.Forms.Application.DoEvents();

                            if (newPipe.CreatePipeGeom())
                            {
                                if (addPipe(newPipe))
                                    GARVOTOR_errorList._Instance.addInfo("Haltung " + newPipe.Nummer + " erfolgreich erstellt");
                            }
                            else
                                GARVOTOR_errorList._Instance.addError("Haltung " + newPipe.Nummer + " konnte nicht erstellt werden");
                        }

                    }
                }
            }
            // setLinkToPipes runs once after all records, when every manhole and pipe exists. The
            // fictive-height pass below relies on the ConnectedPipeList entries that the links
            // provide.
            setLinkToPipes();
            fileReader.Close();
            fileReader.Dispose();

            ((ModuleBase)baseModuleInterface._Instance).graphicConnection.StopProgressBar();

            //SET Z-VALUES LIKE IN CLASSIC
            int counterAsk = 0;
            // Fictive manholes whose invert is below 0.001 have no usable height and get one
            // derived from the manholes at the far ends of their pipes.
            foreach (GarvotorSchacht sch in dictManholes.Values)
            {
                if (sch.ManholeType == GarvotorSchacht.schachtTypeList.fiktiv)
                {
                    if (sch.Schachtmitte.Z < 0.001)
                    {
                        // The question is asked only once, for the first such manhole. Answering
                        // No returns false, but the manholes and pipes added above stay in place.
                        if (counterAsk == 0)
                        {
                            if (garvotorMessageBox.ShowMessage("Die Sohlhoehen von fiktiven Schaechten fehlen -> \nKanal auszug durchfuehren ?") == System.Windows.Forms.DialogResult.No)
                                return false;

                        }
                        counterAsk++;

                        // A manhole with a single pipe keeps its missing height because there is
                        // no second neighbour to interpolate from.
                        if (sch.ConnectedPipeList.Count == 1)
                            continue;
                        else if (sch.ConnectedPipeList.Count == 2)
                        {
                            // With two pipes the height is interpolated along both pipe lengths.
                            // For example, a neighbour at 100.0 over 30 m and one at 99.5 over 20
                            // m give heightDif 0.5 and length 50, so z = 100.0 − 0.5 / 50 × 30 =
                            // 99.7.
                            double length = sch.ConnectedPipeList[0].Haltungslaenge + sch.ConnectedPipeList[1].Haltungslaenge;
                            double heightDif = sch.ConnectedPipeList[0].GetOtherManhole(sch).Schachtmitte.Z - sch.ConnectedPipeList[1].GetOtherManhole(sch).Schachtmitte.Z;

                            sch.Schachtmitte.Z = sch.ConnectedPipeList[0].GetOtherManhole(sch).Schachtmitte.Z - ((heightDif / length) * sch.ConnectedPipeList[0].Haltungslaenge);
                        }
                        else
                        {
                            // With any other number of pipes the invert becomes the average of the
                            // neighbouring manholes' inverts.
                            double z = 0;
                            int counter = 0;
                            foreach (var item in sch.ConnectedPipeList)
                            {
                                z += item.GetOtherManhole(sch).Schachtmitte.Z;
                                counter++;
                            }
                            sch.Schachtmitte.Z = (z / counter);
                        }
                    }
                }
            }
            // true means the whole file was read and no missing fictive heights were refused.
            return true;
        }

        /// <summary>
        /// Creates the connectors collected for the current pipe on it and empties the collection.
        /// Every connector gets the end station last read as its measured length. Without a pipe
        /// nothing is created.
        /// </summary>
        private static void createCollectedConnectors(System.Collections.Generic.List<GarvotorHausanschlussIsybauImport> hausNummeren, GarvotorHaltung curPipe, double vertexPosEnd, bool isReduction, ref int newConnCounter)
        {
            if (curPipe != null)
            {
                foreach (GarvotorHausanschlussIsybauImport con in hausNummeren)
                {
                    // vertexPosEnd is not reset between pipes, so every connector gets the last
                    // end station read in the file so far.
                    con.lengthMeasured = vertexPosEnd;
                    curPipe.createConnectorSnag(con, isReduction, ref newConnCounter);
                }
            }
            // The list is cleared even when there is no pipe, so the next pipe always starts with
            // an empty collection.
            hausNummeren.Clear();
        }

        /// <summary>
        /// Import connectors from a ISYBAU file (snag)
        /// </summary>
        /// <param name="fileName">path to KNA file</param>
        public void importISYBAU_H(string fileName, out int newConnCounter, bool isReduction, ref string errortext)
        {
            System.IO.StreamReader fileReader = new
                 System.IO.StreamReader(fileName, System.Text.Encoding.GetEncoding(850));
            string text = "";
            GarvotorHaltung curPipe = null;

            string nodeLow = "";
            string nodeUp = "";
            double xPos = 0;
            string strassenseite = "";
            int connectorIDBase = 0;
            string connSide = "";
            string newConnName = "";
            bool onBegEnd = false;
            bool isOnBeg = false;
            int curHausNummerPos = 0;

            errortext = "";
            newConnCounter = 0;
            double vertexPosBeg = 0;
            double vertexPosEnd = 0;

            System.Collections.Generic.List<GarvotorHausanschlussIsybauImport> hausNummeren = new System.Collections.Generic.List<GarvotorHausanschlussIsybauImport>();

            // The connector ID base is fetched once. Every connector in the file then gets base
            // plus a running count, e.g. base 500 gives 501, 502 and so on, across all pipes.
            int nextKingID = Get().getNextConnctorID();
            int connectorCounter = 0;
            while ((text = fileReader.ReadLine()) != null)
            {
                // Both flags describe only the current line and are cleared before each line is
                // read.
                isOnBeg = false;
                onBegEnd = false;
                if (text.Length >= 4)
                {
                    // A kh01 record first hands the connectors collected for the previous pipe to
                    // it, then looks up the new pipe by the upper node name in columns 14 to 23
                    // and the lower node name in columns 24 to 33.
                    if (text.Substring(0, 4) == "kh01")
                    {
                        createCollectedConnectors(hausNummeren, curPipe, vertexPosEnd, isReduction, ref newConnCounter);

                        nodeUp = text.Substring(14, 10).Trim();
                        nodeLow = text.Substring(24, 10).Trim();
                        curPipe = getPipeByManholeNames(nodeUp, nodeLow);
                        // The side letter in column 62 is read only from lines long enough to hold
                        // it. Otherwise connSide keeps the value from the previous pipe.
                        if (text.Length > 62)
                            connSide = text.Substring(62, 1);
                    }
                    else if (text.Substring(0, 4) == "kh02")
                    {
                        xPos = -999;
                        strassenseite = "";

                        if (curPipe != null)
                        {
                            // kh02 records count only while a pipe was found for the current kh01
                            // and the station in columns 14 to 19 parses. Otherwise the line is
                            // ignored.
                            if (double.TryParse(text.Substring(14, 6), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out xPos))
                            {

                                // The seven-character code in columns 49 to 55 decides what the
                                // line is.
                                strassenseite = text.Substring(49, 7);

                                // Codes starting 321 or 53012 mark a connector at the start or end
                                // of the pipe. isOnBeg makes the third branch below create it.
                                if (strassenseite.Substring(0, 3) == "321" || strassenseite.Substring(0, 5) == "53012")
                                {
                                    onBegEnd = true;
                                    isOnBeg = true;
                                }
                                // Code 53100 sets the start station and 53150 the end station.
                                // Neither code creates a connector, and vertexPosBeg is not reset
                                // between pipes.
                                if (strassenseite.Substring(0, 5) == "53100")
                                {
                                    vertexPosBeg = xPos;
                                }
                                else if (strassenseite.Substring(0, 5) == "53150")
                                {
                                    vertexPosEnd = xPos;
                                }
                                else if (strassenseite.Substring(0, 1) == "K" || strassenseite.Substring(0, 4) == "5212" || isOnBeg)
                                {
                                    GarvotorHausanschlussIsybauImport newCon = new GarvotorHausanschlussIsybauImport(curPipe);
                                    connectorCounter++;
                                    connectorIDBase = nextKingID + connectorCounter;
                                    newConnName = connectorIDBase.ToString();
                                    newCon.Nummer = newConnName;

                                    bool connectedIsInGARVOTORDirection;
                                    //bestimme die Stirn der Haltung
                                    if (curPipe.isPipeIn_GARVOTORDirection(nodeUp))
                                    {
                                        if (connSide == "L")
                                            connectedIsInGARVOTORDirection = false;
                                        else
                                            connectedIsInGARVOTORDirection = true;
                                    }
                                    else
                                    {
                                        if (connSide == "L")
                                            connectedIsInGARVOTORDirection = true;
                                        else
                                            connectedIsInGARVOTORDirection = false;
                                    }


                                    newCon.IsInGARVOTORDirection = connectedIsInGARVOTORDirection;

                                    // The station is made relative to the start station, e.g. 12.5
                                    // − 2.0 = 10.5. A start station of 0 leaves the station
                                    // unchanged.
                                    if (vertexPosBeg != 0)
                                        xPos -= vertexPosBeg;

                                    //Wenn der betreffende Snag am Beginn/Ende stabd, kann man sich die Abfrage sparen
                                    if (!onBegEnd)
                                    {
                                        // For connectors along the pipe, the fourth character of
                                        // the code decides the side: "k" is right with suffix "r",
                                        // and "5" is left with suffix "l". Any other character
                                        // sets no side and adds no suffix.
                                        if (strassenseite.Substring(3, 1) == "k")
                                        {
                                            newCon.IsRight = true;
                                            newCon.Nummer += "r";
                                        }
                                        else if (strassenseite.Substring(3, 1) == "5")
                                        {
                                            newCon.IsRight = false;
                                            newCon.Nummer += "l";
                                        }
                                        
                                    }
                                    else
                                    {
                                        // Connectors at the start or end take their side from the
                                        // two-digit number in columns 76 to 77: up to 6 is right,
                                        // higher is left. If that field does not parse, the
                                        // connector gets no side.
                                        if (int.TryParse(text.Substring(76, 2), out curHausNummerPos))
                                        {
                                            if (curHausNummerPos <= 6)
                                            {
                                                newCon.IsRight = true;
                                                newCon.Nummer += "r";
                                            }
                                            else
                                            {
                                                newCon.IsRight = false;
                                                newCon.Nummer += "l";
                                            }
                                        }                                       
                                    }

                                    newCon.Station = xPos;
                                    // The connector is only collected here and is created on the
                                    // pipe when the next kh01 record or the end of the file
                                    // arrives.
                                    hausNummeren.Add(newCon);
                                }
                            }                       
                        }
                    }
                    
                }
            }
            // The connectors of the last pipe have no following kh01 record, so they are handed
            // over after the loop.
            createCollectedConnectors(hausNummeren, curPipe, vertexPosEnd, isReduction, ref newConnCounter);
            fileReader.Close();
            fileReader.Dispose();
        }

        /// <summary>
        /// Import connectors from a ISYBAU file (snag)
        /// </summary>
        /// <param name="fileName">path to KNA file</param>
        public void importISYBAU_H2001(string fileName, out int newConnCounter, bool isReduction)
        {
            System.IO.StreamReader fileReader = new
                 System.IO.StreamReader(fileName, System.Text.Encoding.GetEncoding(850));
            string text = "";
            GarvotorHaltung curPipe = null;

            string nodeLow = "";
            string nodeUp = "";
            double xPos = 0;
            string connSide = "";
            int connectorIDBase = 0;
            string newConnName = "";
            newConnCounter = 0;
            double vertexPosBeg = 0;
            double vertexPosEnd = 0;
            // Unlike importISYBAU_H, the side number from columns 76 to 77 is read for every kh02
            // line, and a failed parse leaves it at 0.
            int strassenseite = 0;

            System.Collections.Generic.List<GarvotorHausanschlussIsybauImport> hausNummeren = new System.Collections.Generic.List<GarvotorHausanschlussIsybauImport>();

            while ((text = fileReader.ReadLine()) != null)
            {
                if (text.Length >= 4)
                {
                    if (text.Substring(0, 4) == "kh01")
                    {
                        createCollectedConnectors(hausNummeren, curPipe, vertexPosEnd, isReduction, ref newConnCounter);

                        nodeUp = text.Substring(14, 10).Trim();
                        nodeLow = text.Substring(24, 10).Trim();
                        curPipe = getPipeByManholeNames(nodeUp, nodeLow);
                        if (text.Length > 62)
                            connSide = text.Substring(62, 1);
                    }
                    else if (text.Substring(0, 4) == "kh02")
                    {
                        xPos = -999;
                        strassenseite = 0;
                        string hausNummer="";

                        if (curPipe != null)
                        {
                            int.TryParse(text.Substring(76, 2), out strassenseite);
                            if (double.TryParse(text.Substring(14, 6), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out xPos))
                            {
                                // In this layout codes starting 8010 and 8020 set the start and
                                // end stations, and only codes starting 321 create connectors.
                                if (text.Substring(49, 7).Substring(0, 4) == "8010")
                                {
                                    vertexPosBeg = xPos;
                                }
                                else if (text.Substring(49, 7).Substring(0, 4) == "8020")
                                {
                                    vertexPosEnd = xPos;
                                }
                                else if (text.Substring(49, 7).Substring(0, 3) == "321")
                                {
                                    GarvotorHausanschlussIsybauImport newCon = new GarvotorHausanschlussIsybauImport(curPipe);
                                    // The ID is the next connector ID plus the number already
                                    // collected plus one. The collected count restarts at zero
                                    // after each flush.
                                    connectorIDBase = Get().getNextConnctorID() + hausNummeren.Count + 1;
                                    newConnName = connectorIDBase.ToString();
                                    newCon.Nummer = newConnName;

                                    bool connectedIsInGARVOTORDirection;
                                    //bestimme die Stirn der Haltung
                                    if (curPipe.isPipeIn_GARVOTORDirection(nodeUp))
                                    {
                                        if (connSide == "L")
                                            connectedIsInGARVOTORDirection = false;
                                        else
                                            connectedIsInGARVOTORDirection = true;
                                    }
                                    else
                                    {
                                        if (connSide == "L")
                                            connectedIsInGARVOTORDirection = true;
                                        else
                                            connectedIsInGARVOTORDirection = false;
                                    }


                                    newCon.IsInGARVOTORDirection = connectedIsInGARVOTORDirection;

                                    if (vertexPosBeg != 0)
                                        xPos -= vertexPosBeg;
  
                                    // Side numbers 1 to 6 mean right and 7 to 12 mean left. 0 or
                                    // any larger number leaves the side unset and adds no suffix.
                                    if (strassenseite > 0 && strassenseite <= 6)
                                    {
                                        newCon.IsRight = true;
                                        hausNummer="r";
                                    }
                                    else if (strassenseite > 6 && strassenseite <= 12)
                                    {
                                        newCon.IsRight = false;
                                        hausNummer = "l";
                                    }

                                    newCon.Station = xPos;
                                    newCon.Nummer += hausNummer;
                                    hausNummeren.Add(newCon);
                                }
                            }
                        }
                    }
                }
            }
            createCollectedConnectors(hausNummeren, curPipe, vertexPosEnd, isReduction, ref newConnCounter);
            fileReader.Close();
            fileReader.Dispose();
        }
        /// <summary>
        /// Check if there are strasse/strckenabels, if there are no, returns true
        /// </summary>
        public bool hasMassesProjekt()
        {
            // Returns false at the first manhole that is not existing and has no excavation
            // objects. An empty dictionary, or one with only existing manholes, gives true.
            if (dictManholes.Values.Count > 0)
            {
                foreach (GarvotorSchacht sch in dictManholes.Values)
                {
                    if (!sch.IsExisting)
                    {
                        if (sch.AushubObjekte.Count == 0)
                            return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// to check if there are Manholes and/or connecters
        /// if not, option to cancel
        /// </summary>
        /// <returns>true if there are some drains</returns>
        public bool HasAnyData(bool showMssg)
        {
            // false only when there are neither manholes nor connectors. The message is shown only
            // if showMssg is set.
            if (HasManholes() == false && dictConnectors.Values.Count == 0)
            {
                if (showMssg)
                    garvotorMessageBox.ShowMessage("no manholes and no snags", "Hinweis", null);
                return false;
            }
            return true;
        }

        /// <summary>
        /// to check if are some Manholes to export
        /// </summary>
        /// <returns>true if are some Manholes</returns>
        public bool HasManholes()
        {
            // Reports only whether dictManholes holds any entry.
            if (dictManholes.Values.Count > 0)
                return true;

            return false;
        }


        public bool IsQuantityTakeOff(string oz, QtoTypes value, Guid ktID)
        {
            // When the export has a non-empty ktID set, only that ktID is accepted and every other
            // one returns false at once.
            if (callator.exportD11._Instance._ktID != Guid.Empty)
            {
                if (!ktID.Equals(callator.exportD11._Instance._ktID))
                    return false;
            }
            // Quantities whose type the filter does not export are never taken off. The others
            // pass either when printAllQuantitys is set or when oz is not blank.
            if (clsQuantityFilterTool.IsExport(value))
            {
                if (printAllQuantitys)
                    return true;
                else if (oz.Trim() != "")
                    return true;
                else
                    return false;
            }
            else
                return false;
        }


        /// <summary>
        /// get true, if a Pipe has a ProfilType that is not Kreis
        /// </summary>
        /// <returns></returns>
        public bool hasSpecialProfiles()
        {
            // Returns true at the first pipe with a profile other than Kreis. No pipes means
            // false.
            foreach (GarvotorHaltung id in dictPipes.Values)
            {
                if (id.profilTyp != ProfilePipeTypes.Kreis)
                    return true;
            }
            return false;
        }
    }
}
