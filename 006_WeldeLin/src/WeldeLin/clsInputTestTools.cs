/*
 * Holds static helpers for a sewer network tool: input checks for dialogs, linear height
 * interpolation, and preparation of an ISYBAU export. IsybauTools keeps its export options in a
 * JSON file and works on the manhole, pipe and connector dictionaries of the WeldeLin instance.
 * Its checks validate names, finalization, street names and connector links, and report through
 * the shared GARVOTOR_errorList._Instance and message boxes. Other methods collect objects into
 * export sets and generate ISYBAU names. Manhole ISYBAU names must be set before
 * CreateISYBAU_Numbers runs, because pipe names are built from them.
 */
using GeometrieManager;
using solsaBex;
using solvino;
using fennoNor;
using talneRa;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace WeldeLin
{
    /// <summary>
    /// Helpers for input dialogs: a scale check between two segments, a key filter for numeric text
    /// boxes, and interactive picking of a station on a pipe.
    /// </summary>
    internal static class clsInputTestTools
    {
        /// <summary>
        /// Zwei Strecken mit und ohne Z-Koordinaten werden auf die Verhältnisgleichheit geloftet
        /// </summary>
        public static bool testCoord(GeoPoint p1, GeoPoint p2, GeoPoint p3, GeoPoint p4, out string mssg)
        {
            mssg = "";
            double dist1 = GeoTool.Get().CoordDistance2D(p1.X, p1.Y, p2.X, p2.Y);
            double dist2 = GeoTool.Get().CoordDistance2D(p3.X, p3.Y, p4.X, p4.Y);
            // The ratio compares the 2D length of p1–p2 with that of p3–p4, and Z is ignored.
            // Example: lengths 50.2 and 50.0 give 1.004, which passes, while 51.0 and 50.0 give
            // 1.02, which fails. A zero second length with a positive first length yields infinity
            // and fails.
            double distQ = dist1 / dist2;
            mssg = "Koordinatenverhältnis: " + garvotorFormat.format(distQ, 4);
            // The accepted band runs from 0.99 to 1.01 inclusive, about one percent of scale
            // deviation. mssg carries the formatted ratio in both outcomes and gets the warning
            // text only on failure.
            if (distQ > 1.01 | distQ < 0.99)
            {
                mssg += Environment.NewLine + "Die Zeichenung weist starke Abweichungen  im Maßstab auf." + Environment.NewLine +
                    "Prüfen Sie die Koordinatensysteme der Netzelemente." + Environment.NewLine + "Die Attribute können so nicht zugewiesen werden.";
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Intended for a KeyPress handler: setting Handled to true discards the character, so only
        /// the listed keys reach the control.
        /// </summary>
        public static void testNumeric(KeyPressEventArgs e)
        {
            // Digits, Enter (13) and Backspace (8) pass through.
            if ((e.KeyChar <= '9' && e.KeyChar >= '0') || e.KeyChar == 13 || e.KeyChar == (Char)8)
                return;
            // The range from ',' to '.' covers comma, minus and period, so a sign and either
            // decimal separator are allowed. Every other key is swallowed.
            if (e.KeyChar >= ',' && e.KeyChar <= '.')
                return;
            e.Handled = true;
        }

        public static string getPickedStationAsText(GarvotorHaltung locPipe)
        {
            // Formats with three decimals, so a cancelled pick shows up as the formatted -1.
            return garvotorFormat.format(getPickedStation(locPipe), 3);
        }
        
        public static double getPickedStation(GarvotorHaltung locPipe)
        {
            double dist=0;
            // The lateral distance from the overload is discarded.
            return getPickedStation(locPipe, out dist);
        }

        public static double getPickedStation(GarvotorHaltung locPipe, out double dist)
        {
            dist = 0;
            string mssg = "";
            GeoPoint3D pp = WeldeLin.Get().pickPoint(mssg, true);
            if(mssg != string.Empty)
            {
                DialogResult dr=MessageBox.Show(mssg);
            }
            // If no point was picked, the station is returned as -1 and dist stays 0, so callers
            // must treat -1 as a cancel.
            if (pp == null) return -1;
            // Otherwise GetStationBySidePoint supplies the station along locPipe and fills dist
            // through its out parameter.
            return locPipe.GetStationBySidePoint(pp, out dist);
        }

    }

    /// <summary>
    /// Linear interpolation of heights between two stations on a line.
    /// </summary>
    public static class clsInterpolTool {

        public static double interPolElevation(double stat1, double stat2, double actStat, double h1, double h2) {
            double result = 0;
            // Equal stations would make the denominator zero, so in that case the method returns 0
            // instead of a height. Example: stations 10 and 20 with heights 100.0 and 102.0 give
            // 101.0 at station 15. actStat is not clamped, so station 25 extrapolates to 103.0.
            if (stat2 - stat1 != 0)
                result = h1 + ((h2 - h1) / (stat2 - stat1) * (actStat - stat1));
            return result;
        }
    }

    /// <summary>
    /// Prepares an ISYBAU export: persists the options, checks and generates names, validates the
    /// network, and collects the objects to export. The network data comes from the dictionaries of
    /// the WeldeLin instance held in kanalnetzTool.
    /// </summary>
    public static class IsybauTools
    {
        /// <summary>
        /// The path is fixed when the class is initialized, from the misc configuration folder of
        /// WelvaNix.Pfade. ReadOptions and SaveOptions share it.
        /// </summary>
        private static string configPath = WelvaNix.Pfade._Instance._KonfigurationspfadMisc + @"IsybauConfig.json";
        
        /// <summary>
        /// Captured once at type initialization. TestConnectorParents and CreateISYBAU_Numbers call
        /// WeldeLin.Get() directly instead.
        /// </summary>
        private static WeldeLin kanalnetzTool = WeldeLin.Get();


        public static bool ReadOptions(out IsybauOptions options)
        {
            options = null;
            // A missing file returns false without any message and leaves options null.
            if (!File.Exists(configPath)) return false;
            // Any exception while reading or deserializing is shown to the user and reported as
            // false.
            try
            {
                using (StreamReader r = new StreamReader(configPath))
                {
                    string json = r.ReadToEnd();
                    // Newtonsoft matches the JSON keys to the JsonProperty names on IsybauOptions,
                    // so the file uses those German keys.
                    options = JsonConvert.DeserializeObject<IsybauOptions>(json);
                }
            }
            catch (Exception ex)
            {
                garvotorMessageBox.ShowMessage(ex.Message, "Konfiguration");
                return false;
            }
            return true;
           
        }

        public static void SaveOptions(IsybauOptions options)
        {
            // Overwrites the whole file with indented JSON. There is no catch here, so I/O
            // exceptions reach the caller.
            File.WriteAllText(configPath, JsonConvert.SerializeObject(options, Formatting.Indented));
        }

        /// <summary>
        /// Bestimmung des Namens eines Netzelements für den Export/Attribut-Übergabe SST
        /// </summary>
        public static string TestIsybauName(weldelinObjekt sewerObjekt, bool useIsybauNameConnector)
        {
            // With the flag off, the object's own isybauName is neither checked nor changed, and
            // the significant name is returned directly.
            if (!useIsybauNameConnector)
            {
                return GetSignificantName(sewerObjekt);
            }
            // A name longer than 30 characters is logged as an error and cut in place to its first
            // 30 characters, so the object keeps the shortened name. Example: a 34-character name
            // loses its last 4 characters.
            if (sewerObjekt.isybauName.Length > 30)
            {
                GARVOTOR_errorList._Instance.addError($"{sewerObjekt} - {sewerObjekt.isybauName}: >>Kanalnamen kürzer!<<");
                sewerObjekt.isybauName = sewerObjekt.isybauName.Substring(0, 30);
            }
            else if (sewerObjekt.isybauName.Length == 0)
            {
                // An empty name is replaced by the significant name and stored on the object, so
                // later calls see it as set.
                GARVOTOR_errorList._Instance.addInfo(sewerObjekt.ToString() + " hat keinen eigenen Namen - identisch mit Bezeichnung/Nummer."); 
                sewerObjekt.isybauName = GetSignificantName(sewerObjekt);
            }
            return sewerObjekt.isybauName;
        }
    

        private static string GetSignificantName(weldelinObjekt sewerObjekt)
        {
            // For house connections the Bezeichnung is preferred, and the Nummer is only a
            // fallback that adds an info entry. All other object types use their Nummer.
            if (sewerObjekt is GarvotorHausanschluss conn)
            {
                if (conn.Bezeichnung != string.Empty)
                {
                    return conn.Bezeichnung;
                }
                else
                {
                    GARVOTOR_errorList._Instance.addInfo($"{sewerObjekt} hat keine Bezeichnung. Nummer wird verwendet.");
                    return conn.Nummer;  
                }
            }
            return sewerObjekt.Nummer;
        }

        /// <summary>
        /// Checks manholes first, then pipes, then connectors, and returns false at the first
        /// object whose TestIsFinalized fails. No message names that object.
        /// </summary>
        public static bool TestFinalizationDates()
        {
            foreach (GarvotorSchacht manhole in kanalnetzTool.dictManholes.Values)
            {
                if (!manhole.TestIsFinalized())
                {
                    return false;
                }
            }
            foreach (GarvotorHaltung sewer in kanalnetzTool.dictPipes.Values)
            {
                if (!sewer.TestIsFinalized())
                {
                    return false;
                }
            }
            foreach (GarvotorHausanschluss connector in kanalnetzTool.dictConnectors.Values)
            {
                if (!connector.TestIsFinalized())
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Test der Strassennamen der exportierten Haltungen
        /// </summary>
        public static bool TestIsybauStreetNames()
        {
            // Only pipes accepted by IsIsybauExport are tested.
            foreach (GarvotorHaltung sewer in kanalnetzTool.dictPipes.Values)
            {
                if (IsIsybauExport(sewer))
                {
                    if (sewer.Strassenname == string.Empty)
                    {
                        // The message appears for the first exported pipe without a street name,
                        // and the method returns false right after it, so later pipes are not
                        // checked.
                        DialogResult dr = garvotorMessageBox.ShowMessage("Haltung " + sewer.ToString() + " hat keinen Strassennamen gesetzt!" + Environment.NewLine + "Soll diese Haltung auch exportiert werden?", "ISYBAU - Export");
                        return false;
                    }
                }
            }
            return true;

        }

        /// <summary>
        /// Every manhole's ISYBAU name becomes its Nummer. The pipe names built by
        /// CreateISYBAU_Numbers read these names, so they must be set before that call.
        /// </summary>
        public static void SetManholeIsybauNumbers()
        {
            foreach (GarvotorSchacht manhole in kanalnetzTool.dictManholes.Values)
            {
                manhole.isybauName = manhole.Nummer;
            }
        }

        /// <summary>
        /// Test der isybau Nummer der Knoten - Pflichtfeld
        /// </summary>
        public static bool TestManholeIsybauNumbers(ref GarvotorSchacht errorS, bool testStreetNames)
        {
            // Holds the names seen so far and is used to detect duplicates; the default string
            // comparer makes this check case-sensitive. For each manhole the checks run in this
            // order: empty name, duplicate, then the optional street name. The first failure sets
            // errorS to that manhole and returns false, and errorS stays unchanged on success.
            // Example: if S1 and S2 are both named "10", S1 is stored and S2 triggers the message
            // naming both, with errorS = S2.
            Dictionary<string, GarvotorSchacht> dictTest = new Dictionary<string, GarvotorSchacht>();
            foreach (GarvotorSchacht manhole in kanalnetzTool.dictManholes.Values)
            {
                if (manhole.isybauName == "")
                {
                    DialogResult dr = garvotorMessageBox.ShowMessage("Für einen Knoten ist SST kein Name zugewiesen!", "ISYBAU - Export");
                    errorS =manhole; return false;
                }
                
                if (!dictTest.ContainsKey(manhole.isybauName))
                {
                    dictTest.Add(manhole.isybauName, manhole);
                }
                else
                {
                    garvotorMessageBox.ShowMessage(dictTest[manhole.isybauName].ToString() + " und " + manhole.ToString() + " haben den selben SST Namen!", "ISYBAU - Export");
                    errorS = manhole; return false;
                }
                if (testStreetNames && manhole.Strassenname == string.Empty)
                {
                    DialogResult dr = garvotorMessageBox.ShowMessage("Einem Schachtstandort ist kein Strassenname zugewiesen worden.", "ISYBAU - Export");
                    errorS = manhole; return false;
                }
            }
            return true;
        }

        public static bool TestConnectorParents()
        {
            bool result = true;
            // Clearing the shared list makes hasMessages at the end reflect only this test.
            GARVOTOR_errorList._Instance.clearErrors();
            // First pass: connectors at station 0 that hang on a parent connector. ToList fixes
            // the selection before the loop.
            IEnumerable<GarvotorHausanschluss> parentConnectors = WeldeLin.Get().dictConnectors.Values
                .Where(c => c.Station == 0)
                .Where(c => c.ParentConnector != null).ToList();
            foreach (GarvotorHausanschluss parentConnector in parentConnectors)
            {
                // breath is the distance from the connector to the end of its parent. When the two
                // connecting points are at least that far apart, the case is reported either as a
                // relink or as a cut into the main line.
                double breath = parentConnector.GetDistanceToEndOfParent();
                if (GeoTool.Get().PointDistance(parentConnector.PipeAxis3D.ConnectingPoint, parentConnector.ParentConnector.PipeAxis3D.ConnectingPoint) >= breath)
                {
                    // If the point lies inside the parent's end manhole, the connector is relinked
                    // to that manhole and only a warning is logged. Otherwise an error states the
                    // cut length in metres with three decimals.
                    if (parentConnector.IsPointInsideOfEndManholeOfParent(breath))
                    {
                        parentConnector.SetLinkToEndManhole();
                        string mssg = $"{parentConnector}: Start ist zu Netzende von {parentConnector.Station} verlinkt!";
                        if (parentConnector.ConnectedManhole != null)
                        {
                            mssg += $"Achtung: auch Ende von {parentConnector.ConnectedManhole} verlinkt!";
                        }
                        GARVOTOR_errorList._Instance.addError2D(mssg, parentConnector.PipeAxis3D.ConnectingPoint, ISL_ErrorTyp.Warnung);
                    }
                    else
                    {
                        GARVOTOR_errorList._Instance.addError2D($"{parentConnector}: Die Hauptleitung wird um {garvotorFormat.format(breath, 3)} [m] geschnitten!",
                            parentConnector.PipeAxis3D.ConnectingPoint,
                            ISL_ErrorTyp.Fehler);
                    }
                }
            }

            // Second pass: station-0 connectors attached directly to a pipe without a parent
            // connector. Each needs a connected manhole, and its connecting point must lie within
            // the manhole's outer radius plus 0.1 of the manhole centre. Example: an outer radius
            // of 0.6 allows up to 0.7.
            parentConnectors = WeldeLin.Get().dictConnectors.Values
                .Where(c => c.Station == 0)
                .Where(c => c.Haltung != null)
                .Where(c => c.ParentConnector == null).ToList();
            foreach (GarvotorHausanschluss parentConnector in parentConnectors)
            {
                if (parentConnector.ConnectedManhole == null)
                {
                    GARVOTOR_errorList._Instance.addError2D($"{parentConnector} ist keinem Schacht zugewiesen!",
                                parentConnector.PipeAxis3D.ConnectingPoint,
                                ISL_ErrorTyp.Fehler);
                    // Without a manhole there is nothing to measure against, so the distance check
                    // is skipped.
                    continue;
                }
                if (GeoTool.Get().PointDistance(parentConnector.PipeAxis3D.ConnectingPoint, parentConnector.ConnectedManhole.Schachtmitte)
                    >
                    parentConnector.ConnectedManhole.OuterRadius + 0.1)
                {
                    GARVOTOR_errorList._Instance.addError2D($"{parentConnector}: Die Lage des Hausanschlusses nicht innerhalb {parentConnector.ConnectedManhole}!",
                                parentConnector.PipeAxis3D.ConnectingPoint,
                                ISL_ErrorTyp.Fehler);

                }
            }

            // Any message logged above makes the result false. The error form opens non-modally
            // with Show, so the method returns while the form is still open.
            if (GARVOTOR_errorList._Instance.hasMessages)
            {
                result = false;
                frmErrorMessg errorForm = new frmErrorMessg("Fehler", "Netztest", true);
                errorForm.SetCancelButtonInvisible();
                errorForm.setZoom_ButtonVisible(true);
                errorForm.Show();
            }
            return result;
        }


        public static bool TestConnectorLinks()
        {
            GARVOTOR_errorList._Instance.clearErrors();
            // The parent test runs first, and its failure ends this method before any link is
            // changed.
            if (!TestConnectorParents())
            {
                return false;
            }
            foreach (GarvotorHausanschluss conn in kanalnetzTool.dictConnectors.Values)
            {
                if (IsIsybauExport(conn))
                {
                    // Self-references on export connectors are removed in place, so later walks up
                    // the parent chain do not treat a connector as its own parent.
                    if (conn.ParentConnector != null && conn.ParentConnector.Equals(conn))
                    {
                        conn.ParentConnector=null;
                        GARVOTOR_errorList._Instance.addInfo($"{conn} hat einen internen Link - zur Info");
                    }
                }
            }
            foreach (GarvotorHausanschluss connector in kanalnetzTool.dictConnectors.Values)
            {
                if (IsIsybauExport(connector))
                {
                    // hasAnyParent classifies the parent chain of each export connector. The error
                    // result becomes a warning, circel becomes an error entry, and other results
                    // add nothing.
                    linkError error = GarvotorHausanschluss.hasAnyParent(connector, null);
                    if (linkError.error == error)
                    {
                        GARVOTOR_errorList._Instance.addWarning($"{connector}: Hat einen nichtplanmässigen Parent - zur Info");
                    }
                    if (linkError.circel == error)
                    {
                        GARVOTOR_errorList._Instance.addError($"{connector}: Hat einen zirkulären Parent und wird in der Zuordnung ignoriert");
                    }
                }
            }
            // Warnings only trigger this explanatory message and do not affect the return value.
            if (GARVOTOR_errorList._Instance.hasWarnings)
            {
                DialogResult dr = garvotorMessageBox.ShowMessage("Es liegen Netzinformationen zu Haltungen mit Zugabe/Haupt/Abgang-Zuordnungen vor." + Environment.NewLine +
                    "Einzelne Knoten müssen mit Koordinaten an das Netz gelegt werden." + Environment.NewLine +
                    "Das Ansetzen muss direkt am Ende des Hauptstranges im Sinne der Lage der Leitung vorgenommen werden.",
                    "Warninformation zu Leitungen");
            }

            // Cancel in the error form stops the export. When errors remain, any answer other than
            // Yes to the following question also returns false, since the question asks whether to
            // export anyway.
            if (GARVOTOR_errorList._Instance.hasMessages)
            {
                Form errorForm = new frmErrorMessg("Fehler im Netzbuild", "Netztest", true);
                DialogResult drResult = errorForm.ShowDialog();
                if (errorForm.DialogResult == DialogResult.Cancel)
                {
                    return false;
                }
                else
                {
                    if (GARVOTOR_errorList._Instance.hasErrors)
                    {
                        DialogResult dr = garvotorMessageBox.ShowMessage("Vor einer weiteren Bearbeitung sollten die Fehlerhinweise behoben werden" + Environment.NewLine + Environment.NewLine +
                            "Soll der Export trotzdem gestartet werden?");
                        if (dr != DialogResult.Yes)
                        {
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Adds both end manholes of the pipe. Because the collection is a HashSet, a manhole
        /// shared by several pipes appears only once.
        /// </summary>
        public static void TestSewerManholes(HashSet<GarvotorSchacht> manholesToExport, GarvotorHaltung sewer)
        {
            if (!manholesToExport.Contains(sewer.Manhole1))
            {
                manholesToExport.Add(sewer.Manhole1);
            }
            if (!manholesToExport.Contains(sewer.Manhole2))
            {
                manholesToExport.Add(sewer.Manhole2);
            }
        }

        public static void TestConnectorSewer(HashSet<GarvotorSchacht> manholesToExport, HashSet<GarvotorHaltung> sewersToExport, GarvotorHausanschluss conn)
        {
            // Only connectors without a parent connector and with an assigned pipe contribute
            // here.
            if (conn.ParentConnector!= null)
            {
                return;
            }
            if (conn.Haltung == null)
            {
                return;
            }
            // If the pipe is already in sewersToExport nothing happens. Otherwise the pipe and its
            // two manholes are added.
            if (!sewersToExport.Contains(conn.Haltung))
            {
                TestSewerAndManholes(manholesToExport, sewersToExport, conn.Haltung);
            }
        }

        private static void TestSewerAndManholes(HashSet<GarvotorSchacht> manholesToExport, HashSet<GarvotorHaltung> sewersToExport, GarvotorHaltung sewer)
        {
            // The result of Add is not used, so the manholes are added whether or not the pipe was
            // new.
            bool addResult = sewersToExport.Add(sewer);
            TestSewerManholes(manholesToExport, sewer);
        }
        /// <summary>
        /// Walks up the parent chain from currentConn, adding each ancestor but not currentConn
        /// itself, then adds the topmost connector's pipe with its manholes. The loop ends only at
        /// a connector without a parent, so the chain must be free of cycles. Example: for C3 → C2
        /// → C1, C2 and C1 are added and C1's pipe is used.
        /// </summary>
        public static void TestConnectorConnector(HashSet<GarvotorSchacht> manholesToExport, HashSet<GarvotorHaltung> sewersToExport, HashSet<GarvotorHausanschluss> connectorsToExport, GarvotorHausanschluss currentConn)
        {
            while (currentConn.ParentConnector != null)
            {
                if (!connectorsToExport.Contains(currentConn.ParentConnector))
                {
                    connectorsToExport.Add(currentConn.ParentConnector);
                }
                currentConn = currentConn.ParentConnector;
            }
            // If the topmost connector has no pipe, only the ancestors are added.
            if (currentConn.Haltung == null) return;
            TestSewerAndManholes(manholesToExport, sewersToExport, currentConn.Haltung);

        }

        /// <summary>
        /// An object is exported only when it is selected and not marked as existing.
        /// </summary>
        public static bool IsIsybauExport(weldelinObjekt obj)
        {
            if ((obj.isSelected) && (!obj.IsExisting)) return true;
            return false;
        }

        public static bool testDescr(out string mssg)
        {
            mssg = "";
            // Used as a set of designations. Only connectors listed in some pipe's
            // linkedConnectors are checked, and the first empty or repeated Bezeichnung returns
            // false with mssg naming the connector by Nummer.
            Dictionary<string, string> test = new Dictionary<string, string>();
            foreach (GarvotorHaltung sewer in kanalnetzTool.dictPipes.Values)
            {
                foreach (GarvotorHausanschluss conn in sewer.linkedConnectors)
                {
                    if (conn.Bezeichnung == "")
                    {
                        mssg = "Der Hausanschluss mit der Nummer " + conn.Nummer + " hat keine Bezeichnung.";
                        return false;
                    }
                    if (test.ContainsKey(conn.Bezeichnung))
                    {
                        mssg = "Die Bezeichnung des Hausanschlusses mit der Nummer " + conn.Nummer + " ist nicht eindeutig.";
                        return false;
                    }
                    else
                    {
                        test.Add(conn.Bezeichnung, conn.Bezeichnung);
                    }

                }
            }
            return true;
        }

        /// <summary>
        /// Returns the 1-based position of connector in the list stored for its pipe, matching by
        /// Nummer. It returns 0 when no pipe is found, the pipe has no list, or nothing matches.
        /// Example: the list [H7, H3, H5] with connector H3 gives 2.
        /// </summary>
        private static int GetSubConnectorCounter(Dictionary<GarvotorHaltung, List<GarvotorHausanschluss>> searchDict, GarvotorHausanschluss connector)
        {
            GarvotorHaltung sewer = GarvotorHausanschluss.GetGarvotorHaltung(connector); 
            if (sewer == null)
            {
                return 0;
            }

            if (searchDict.ContainsKey(sewer))
            {
                List<GarvotorHausanschluss> conns = searchDict[sewer];
                int result = 0;
                foreach (GarvotorHausanschluss conn in conns)
                {
                    ++result;
                    if (conn.Nummer.Equals(connector.Nummer))
                    {
                        return result;
                    }
                }
            }
            return 0;
        }

        public static void CreateISYBAU_Numbers(isybauPipeNumberType pipeNameType, isybauConnNumberType numberType, string separator)
        {
            // Connector names are reset first so that names from an earlier run are not kept. With
            // any connector numbering other than fromPipe, they stay empty after this method.
            foreach (GarvotorHausanschluss h in kanalnetzTool.dictConnectors.Values)
            {
                h.isybauName = "";
            }
            foreach (GarvotorHaltung sewer in kanalnetzTool.dictPipes.Values)
            {
                // For from, the pipe takes the name of its upstream manhole according to
                // isInFlowDirection, and for fromTo both manhole names are joined by "-". Example:
                // Manhole1 "S10" and Manhole2 "S11" give "S10-S11" in flow direction and "S11-S10"
                // otherwise. Any other type uses the pipe's Nummer.
                if (pipeNameType == isybauPipeNumberType.from)
                {
                    if (WeldeLin.Get().isInFlowDirection)
                    {
                        sewer.isybauName = sewer.Manhole1.isybauName;
                    }
                    else
                    {
                        sewer.isybauName = sewer.Manhole2.isybauName;
                    }
                }
                else if (pipeNameType == isybauPipeNumberType.fromTo)
                {
                    if (WeldeLin.Get().isInFlowDirection)
                    {
                        sewer.isybauName = sewer.Manhole1.isybauName + "-" + sewer.Manhole2.isybauName;
                    }
                    else
                    {
                        sewer.isybauName = sewer.Manhole2.isybauName + "-" + sewer.Manhole1.isybauName;
                    }
                }
                else
                {
                    sewer.isybauName = sewer.Nummer;
                }
            }
            if (numberType == isybauConnNumberType.fromPipe)
            {
                foreach (GarvotorHausanschluss h in kanalnetzTool.dictConnectors.Values)
                {
                    h.isybauName = "";
                }
                // dictMains groups connectors without a parent by pipe, and dictSubs groups
                // connectors that have a parent.
                Dictionary<GarvotorHaltung, List<GarvotorHausanschluss>> dictMains = new Dictionary<GarvotorHaltung, List<GarvotorHausanschluss>>();
                Dictionary<GarvotorHaltung, List<GarvotorHausanschluss>> dictSubs = new Dictionary<GarvotorHaltung, List<GarvotorHausanschluss>>();
                foreach (GarvotorHausanschluss connector in kanalnetzTool.dictConnectors.Values)
                {
                    GarvotorHaltung sewer = GarvotorHausanschluss.GetGarvotorHaltung(connector);
                    if (sewer != null)
                    {
                        if (connector.ParentConnector == null)
                        {
                            // Main connectors are grouped under connector.Haltung. Sub connectors
                            // are grouped under the pipe found by GetGarvotorHaltung, and the
                            // lookup in GetSubConnectorCounter uses that same call for both kinds.
                            if (!dictMains.ContainsKey(connector.Haltung))
                            {
                                dictMains.Add(connector.Haltung, new List<GarvotorHausanschluss>());
                            }
                            dictMains[connector.Haltung].Add(connector);
                        }
                        else
                        {
                            if (!dictSubs.ContainsKey(sewer))
                            {
                                dictSubs.Add(sewer, new List<GarvotorHausanschluss>());
                            }
                            dictSubs[sewer].Add(connector);
                        }
                    }

                }

                foreach (List<GarvotorHausanschluss> l in dictMains.Values)
                {
                    // List.Sort uses the IComparable of GarvotorHausanschluss. Reversing
                    // afterwards puts the highest-sorting connector first, so it receives counter
                    // 1.
                    l.Sort();
                    l.Reverse();
                }

                // Sub lists get the same order, so their letters follow the same ranking.
                foreach (List<GarvotorHausanschluss> l in dictSubs.Values)
                {
                    l.Sort();
                    l.Reverse();
                }


                int counter = 0;
                // Each connector without a parent is named from its position among its pipe's main
                // connectors.
                foreach (GarvotorHausanschluss connector in kanalnetzTool.dictConnectors.Values)
                {
                    if (connector.ParentConnector == null)
                    {
                        counter = GetSubConnectorCounter(dictMains, connector);

                        connector.isybauName = GarvotorHausanschluss.CreateIsybauConnName(connector, counter, separator);
                        continue;
                    }
                    else
                    {
                        // The parent may not have been visited yet, and its empty name from the
                        // reset marks it as unnamed, so it is named here first.
                        if (connector.ParentConnector.isybauName == "")
                        {
                            counter = GetSubConnectorCounter(dictMains, connector.ParentConnector);
                            connector.ParentConnector.isybauName = GarvotorHausanschluss.CreateIsybauConnName(connector.ParentConnector, counter, separator);
                        }
                        int number = GetSubConnectorCounter(dictSubs, connector);
                        // 97 is the code of 'a', so position 1 gives 'a', 2 gives 'b' and 26 gives
                        // 'z'. Example: parent "S10-S11_2" with separator "_" at position 3 gives
                        // "S10-S11_2_c".
                        connector.isybauName = connector.ParentConnector.isybauName + separator + Convert.ToChar(97 + number - 1);
                        // Once a position above 25 has been used, the user is told and the loop
                        // stops. Connectors not yet reached keep the empty name from the reset.
                        if (number > 25)
                        {
                            DialogResult dr = garvotorMessageBox.ShowMessage("Die 25 maximalen Nummerierungen von Stichleitungen" + Environment.NewLine +
                            "ist überschritten." + Environment.NewLine +
                            "Soll die Nummerierung nach Stichleitung eingestellt werden oder nach Lage eingestellt werden?", "ISYBAU - Export");

                            break;
                        }

                    }
                }
            }
        }

    }

    /// <summary>
    /// Export settings stored in the JSON config file. The German JsonProperty strings are the keys
    /// on disk, so renaming a C# property keeps the file format, while changing an attribute string
    /// breaks reading of existing files.
    /// </summary>
    public class IsybauOptions
    {
        /// <summary>
        /// The public parameterless constructor lets JsonConvert create the object before setting
        /// its properties.
        /// </summary>
        public IsybauOptions() { }

        [JsonProperty(PropertyName = "Namen Leitungen")]
        public isybauConnNumberType ConnectorNameType { get; set; }

        [JsonProperty(PropertyName = "Trennzeichen Namen Leitungen")]
        public string SeparatorSign { get; set; }

        [JsonProperty(PropertyName = "Test Strassennamen")]
        public bool TestStreetNames { get; set; }

        [JsonProperty(PropertyName = "Namen Schächte")]
        public bool RenameManholes { get; set; }

        [JsonProperty(PropertyName = "Test auf Fertigstellung")]
        public bool TestFinalisation { get; set; }
        [JsonProperty(PropertyName = "ISYBAU-Version")]
        public IsybauVersions XML_Version { get; set; }
        [JsonProperty(PropertyName = "Namen Haltungen")]
        public isybauPipeNumberType PipeNameType { get; set; }
    }

    /// <summary>
    /// Pairs a 3D point with its sewer point attributes and holds data only.
    /// </summary>
    public class IsybauPoint
    {
        public IsybauPoint() { }

        public GeoPoint3D InternalPoint { get; set; }
        public PointAttribSewers PointAttrib { get; set; }
    }
}
