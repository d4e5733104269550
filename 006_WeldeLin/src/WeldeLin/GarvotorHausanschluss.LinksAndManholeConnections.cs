/*
 * Manages chains of connectors that hang off a parent connector, where the connector at the top of
 * a chain holds the Haltung that the others inherit. The static helpers walk the parentConnector
 * links recursively to resolve the Haltung, build names, spread a found Haltung down the chain and
 * detect cycles; findCircle, hasAnyParent and GetIsybauPipeName guard against cycles with a
 * visited list. Manhole linking compares a child's Station or connecting point with the end point
 * and outer radius of its parent's end manhole. Length editing validates and stores manual public
 * and private lengths, or recomputes the geometric length. createPit3D builds a pit horizon from
 * station point pairs and runs it through merge, slope, cut and optional volume workflow actions.
 */
namespace WeldeLin
{
    using DevExpress.Data.Helpers;
    using GeometrieManager;
    using zendaZa;
    using solsaBex;
    using solvino;
    using lorlaZa;
    using dalbetia;
    using selneVo;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Schema;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics.Eventing.Reader;
    using System.Linq;
    using System.Windows.Forms;
    using Action = System.Action;

    public partial class GarvotorHausanschluss : weldelinObjekt, garvotor_interface_drawable, dalbetia_interface, garvotor_interface_grip,
                           IComparable<GarvotorHausanschluss>, IGlobalChangeable, IRegenerateLocalGraphic, solvino.CalleVia.ICalleViaImportUpdatable
    {
        /// <summary>
        /// Builds a multi-line description: first the number, any parent, Haltung and manhole, and
        /// the Station, then one classification picked from the null/non-null combination of
        /// parentConnector and Haltung, refined by ConnectedManhole.
        /// </summary>
        public string GetConnectorInfo()
        {
            string info = "Stutzen-Nr.: " + Nummer;
            if (parentConnector != null)
            {
                info += Environment.NewLine + $"über Stutzen: {parentConnector}";
            }
            if (Haltung != null)
            {
                info += Environment.NewLine + $"über Haltung: {Haltung}";
            }
            if (ConnectedManhole != null)
            {
                info += Environment.NewLine + $"über Schacht: {ConnectedManhole}";
            }
            info += Environment.NewLine + $"Ankopplung in: {Station}";
            // The manhole-end test throws without a parent, so it only runs once both a parent and
            // a connected manhole are known.
            if(parentConnector!=null)
            {
                if (ConnectedManhole != null)
                {
                    if (!IsStationInsideOfEndManholeOfParent())
                    {
                        info += Environment.NewLine + $"Stutzen in Höhe {Station} endet vor Schacht";
                    }
                }
            }

            info += Environment.NewLine + Environment.NewLine + "Stutzenstrang-Anschlusstyp: ";

            // No parent and no Haltung: the chain is not attached to anything.
            if (parentConnector == null && Haltung == null)
            {
                return info + Environment.NewLine + "--> Anschluss nicht an Leitung angeschlossen";
            }
            // A parent without a Haltung: the chain reaches a connector whose pipe is not known
            // here.
            if (parentConnector != null && Haltung == null)
            {
                return info + Environment.NewLine + "--> Stutzenstrang an Hausanschluss angeschlossen, den wir aber nicht kennen";
            }
            if (parentConnector != null && Haltung != null)
            {
                if (ConnectedManhole != null)
                {
                    // Reference comparison: the manhole counts as consistent only if it is the
                    // very object set as the parent's endManhole.
                    if (ConnectedManhole == parentConnector.endManhole)
                    {
                        return info + Environment.NewLine + "--> Stutzenstrang an Hausanschluss angeschlossen, der an Schacht angeschlossen ist";
                    }
                    else
                    {
                        return info + Environment.NewLine + "--> Stutzenstrang an Hausanschluss und an Schacht, der aber nicht am Elternhausanschluss an);  --FEHLER--" ;
                    }

                }
                else
                {
                    return info + Environment.NewLine + "--> Stutzenstrang an Hausanschluss und kann an Leitung angeschlossen werden";
                }
            }
            // Root connector with its own Haltung; the text depends only on whether a manhole is
            // also linked.
            if (parentConnector == null && Haltung != null)
            {
                if (ConnectedManhole != null)
                {
                    return info + Environment.NewLine + "--> Stutzenstrang an Schacht angeschlossen";
                }
                else
                {
                    return info + Environment.NewLine + "--> Stutzenstrang an Leitung angeschlossen";
                }
            }
            return info + Environment.NewLine + "--> FATALER Fehler !";
        }


        /// <summary>
        /// True only for a root connector, one without a parent, that holds its own Haltung; a
        /// child is false even when it has inherited a Haltung through setLink or findParent.
        /// </summary>
        public bool IsConnctedToSewer()
        {
            if (parentConnector != null)
            {
                return false;
            }
            if (haltung==null)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Copies the Haltung the parent holds at the time of the call, so the parent should be
        /// linked first; a parent without a Haltung passes on null.
        /// </summary>
        public void setLink(GarvotorHausanschluss parentConn)
        {
            haltung = parentConn.Haltung;
            parentConnector = parentConn;
            // Resets the fitting type, which GetNozzleType then reports as the cleaning-nozzle
            // label.
            stutzenType = formStueckTypeList.kein;
        }
        /// <summary>
        /// Recurses to the top of the parent chain and returns that connector's Haltung; a Haltung
        /// stored on a child is not consulted while the child has a parent.
        /// </summary>
        public static GarvotorHaltung GetGarvotorHaltung(GarvotorHausanschluss connector)
        {
            if (connector.parentConnector != null)
            {
                return GetGarvotorHaltung(connector.parentConnector);
            }
            if (connector.haltung != null)
            {
                return connector.haltung;
            }
            return null;
        }

        /// <summary>
        /// The name comes from the root of the chain: its stored isybauName if set, otherwise the
        /// pipe's isybauName, the separator, a type prefix and a number padded to two digits. With
        /// pipe name "H12", separator "-", number 3 and a street-inlet type, this gives
        /// "H12-SA_03"; number 125 gives "H12-HA_125", since PadLeft never shortens. A root without
        /// a Haltung yields its own Nummer.
        /// </summary>
        public static string CreateIsybauConnName(GarvotorHausanschluss connector, int currentNumber, string separator)
        {
            if (connector.parentConnector != null)
            {
                // currentNumber and separator are passed up unchanged, so the number the caller
                // chose is the one used at the root.
                return CreateIsybauConnName(connector.parentConnector, currentNumber, separator);
            }
            if (connector.haltung != null)
            {
                if (connector.isybauName != "")
                {
                    return connector.isybauName;
                }
                string addName = "HA_";
                if (connector.AnschlussTyp == haTypeList.Strassenablauf)
                {
                    addName = "SA_";
                }
                return connector.haltung.isybauName + separator + addName + currentNumber.ToString().PadLeft(2, '0');
            }
            return connector.Nummer;
        }
        /// <summary>
        /// Unlike GetGarvotorHaltung, this prefers the connector's own Haltung and only climbs to
        /// the parent when it has none. The shared checklist records every visited connector, so a
        /// cycle is reported once and ends the walk with an empty name.
        /// </summary>
        private static string GetIsybauPipeName(GarvotorHausanschluss connector, List<GarvotorHausanschluss> checklist)
        {
            if (checklist == null)
            {
                checklist = new List<GarvotorHausanschluss>();
            }
            if (checklist.Contains(connector))
            {
                GARVOTOR_errorList._Instance.addError(connector.ToString() + " ist in einer Endlosschleife bzgl. parentConnector");
                return "";
            }
            checklist.Add(connector);
            string pipeName = "";
            if (connector.haltung != null)
            {
                pipeName = connector.haltung.isybauName;
            }
            else if (connector.parentConnector != null)
            {
                pipeName = GetIsybauPipeName(connector.parentConnector, checklist);
            }
            return pipeName;
        }
        /// <summary>
        /// Gives a connector without a Haltung the Haltung found higher up its parent chain. It
        /// returns without changes for a connector that has no parent, or that already has a
        /// Haltung, since both branches require haltung == null.
        /// </summary>
        public static void findParent(GarvotorHausanschluss connector)
        {
            if (connector.parentConnector == null
                && connector.haltung == null)
            {
                return;
            }
            if (connector.parentConnector != null && connector.haltung == null)
            {
                // Fast path: the direct parent already has a Haltung, so it is copied and nothing
                // else is touched.
                if (connector.parentConnector.haltung != null)
                {
                    connector.haltung = connector.parentConnector.haltung;
                    GARVOTOR_errorList._Instance.addInfo(connector.ToString() + " erhält jetzt Haltung: " + connector.haltung.ToString());
                    return;
                }

                GarvotorHaltung checkThisHaltung = null;
                GarvotorHausanschluss preConnector = connector.parentConnector;
                GarvotorHausanschluss refConnector = connector.parentConnector;
                List<GarvotorHausanschluss> checklist = new List<GarvotorHausanschluss>();
                checklist.Add(connector);
                // Climbs while no Haltung has been found and the current connector still has a
                // parent. Each step reads the next parent's Haltung, moves to it and records it in
                // checklist.
                while (checkThisHaltung == null && refConnector.parentConnector != null)
                {
                    // Catches a direct self-reference here; loops through the starting parent or
                    // any connector already visited are caught by the next check.
                    if (refConnector == refConnector.parentConnector)
                    {
                        GARVOTOR_errorList._Instance.addInfo("ERROR imProgramm: " + refConnector.ToString() + " hat sich selbst als Parent angegeben");
                        break;
                    }
                    // A parent pointing back to the first parent or to a connector already visited
                    // means a loop with no pipe anywhere in it, so there is nothing to inherit.
                    if (preConnector == refConnector.parentConnector || checklist.Contains(refConnector.parentConnector))
                    {
                        GARVOTOR_errorList._Instance.addInfo(" ERROR in Daten: " + refConnector.ToString() + " hat noch keine Haltung in die es sich einhängen kann, prüfen ?!");
                        break;
                    }
                    checkThisHaltung = refConnector.parentConnector.haltung;
                    refConnector = refConnector.parentConnector;
                    checklist.Add(refConnector);
                }
                if (refConnector != null
                    && checkThisHaltung == null)
                {
                    checkThisHaltung = refConnector.haltung;
                }
                // Every connector appended to checklist gets the found Haltung: the starting
                // connector and each ancestor visited above the direct parent, including the one
                // the Haltung came from.
                if (checkThisHaltung != null)
                {
                    foreach (GarvotorHausanschluss item in checklist)
                    {
                        item.haltung = checkThisHaltung;
                        GARVOTOR_errorList._Instance.addInfo(item.ToString() + " erhält jetzt Haltung: " + checkThisHaltung.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Three-way answer for the chain starting at connector: linkError.no if it or any ancestor
        /// holds a Haltung, linkError.circel if a connector is reached twice, and linkError.error
        /// if the top of the chain has no Haltung. A recursive result is passed through unchanged,
        /// so a cycle found deep in the chain reaches the first caller.
        /// </summary>
        public static linkError hasAnyParent(GarvotorHausanschluss connector, List<GarvotorHausanschluss> checklist)
        {
            linkError err = linkError.error;
            if (checklist == null)
            {
                checklist = new List<GarvotorHausanschluss>();
            }
            if (checklist.Contains(connector))
            {
                return linkError.circel;
            }
            checklist.Add(connector);
            if (connector.haltung != null)
            {
                err = linkError.no;
            }
            else if (connector.parentConnector != null)
            {
                err = hasAnyParent(connector.parentConnector, checklist);
            }
            return err;
        }

        internal string GetNozzleType()
        {
            if (stutzenType == formStueckTypeList.kein)
            {
                return "Reinigungsstutzen";
            }
            return "? noch nicht implementiert ?";
        }

        /// <summary>
        /// Cycle detection keys on Nummer strings rather than object references, so two distinct
        /// connectors with equal Nummer in one chain also return true. A chain that ends at a
        /// connector without a parent returns false.
        /// </summary>
        public static bool findCircle(GarvotorHausanschluss connector, List<string> checklist)
        {
            bool  isCirc = false;

            if (checklist == null)
            {
                checklist = new List<string>();
            }
            if (checklist.Contains(connector.Nummer))
            {
                return true ;
            }
            checklist.Add(connector.Nummer);
            if (connector.parentConnector != null)
            {
                isCirc = findCircle(connector.parentConnector, checklist);
            }
            return isCirc;
        }

        /// <summary>
        /// Browsable(false) hides these plain field wrappers from a PropertyGrid; they still read
        /// and write the backing fields directly.
        /// </summary>
        [Browsable(false)]
        public int PipeID
        {
            get { return pipeID; }
            set { pipeID = value; }
        }

        [Browsable(false)]
        public override bool IsTopSoilNew   
        {
            get { return isTopSoilNew; }
            set { isTopSoilNew = value; }
        }
        [Browsable(false)]
        public bool IsDewatering
        {
            get { return isDewatering; }
            set { isDewatering = value; }
        }
        [Browsable(false)]
        public EndComponentType ComponentType
        {
            get { return componentType; }
            set { componentType = value; }
        }
        /// <summary>
        /// Needs both axis points and throws otherwise. It measures the manhole centre against the
        /// line through SecondPoint and ConnectingPoint with GeoTool and returns only the distance;
        /// the point passed by ref is discarded.
        /// </summary>
        public override double GetOffetToManholeCenter(GarvotorSchacht manhole)
        {
            if (pipeAxis3D.SecondPoint == null || pipeAxis3D.ConnectingPoint == null)
            {
                throw new Exception("Fehler an " + this.ToString() + " fehlt Achse");
            }

            GeometrieManager.GeoPoint dummy = new GeoPoint();
            double offset;
            GeoTool.Get().CheckPointOnLineDistance(pipeAxis3D.SecondPoint, pipeAxis3D.ConnectingPoint, manhole.Schachtmitte, ref dummy, out offset);
            return offset;
        }

        /// <summary>
        /// Updates the ground elevation at the connecting point in one of three ways, and only when
        /// a Haltung exists: the new top soil from the Haltung, the Haltung's pit-top height at
        /// Station for a root, or the parent's top soil for a child. The old value is kept so that
        /// changes can be reported.
        /// </summary>
        public void RefreshSoilElevation()
        {
            double oldElevation = pipeAxis3D.ConnectingPoint.GelHoehe;
            if (haltung != null)
            {
                if(isTopSoilNew == true)
                {
                    refreshTopSoilHeigth(true);
                }
                else if(parentConnector == null)
                {
                    // A result of exactly 0 is treated as "no elevation found": the user is asked
                    // about the top-soil option and the stored elevation stays as it was.
                    double checkElevation = haltung.GetPitTopHeightForConnector(Station);
                    if(checkElevation == 0)
                    {
                        DialogResult result = garvotorMessageBox.ShowMessage($"Es wurde im 'Hausanschluss' {this} keine gültige neue Geländeoberkante ermittelt. \nWurde für den Projektnamen die Option '<Geländeoberkante(alt)>' gewählt?", "?");
                    }
                    else
                    {
                        pipeAxis3D.ConnectingPoint.GelHoehe = checkElevation;
                    }
                                           
                }
                else
                {
                    // Children follow the parent's top soil at the connecting point's own station,
                    // not at this connector's Station.
                    pipeAxis3D.ConnectingPoint.GelHoehe = GetTopSoilAtStat_OfParent(pipeAxis3D.ConnectingPoint.Station);
                }
            }
            // Only changes above 5 mm are reported; for example, 101.230 becoming 101.236 differs
            // by 0.006 and is logged, while 101.234 is not.
            if (Math.Abs(oldElevation - pipeAxis3D.ConnectingPoint.GelHoehe) > 0.005)
            {
                GARVOTOR_errorList._Instance.addInfo("Achtung: für " + ToString() + " hat sich die Geländeoberkante verändert");
            }

        }
        /// <summary>
        /// Validates user-entered lengths without storing them. When the length is not
        /// user-defined, it accepts anything and leaves lenCalc at 0. Parsing uses the current
        /// culture, so the decimal separator has to match it.
        /// </summary>
        public bool testLength3D(string lPublic, string lPrivate, out double lenCalc, out string mssg)
        {
            mssg = "";
            lenCalc = 0;
            if (isUserLenght == true)
            {
                double testDouble = 0;
                if (!double.TryParse(lPublic, out testDouble))
                {
                    mssg = "Der Wert '" + lPublic + "' ist keine Zahl. Änderung wird verworfen";
                    return false;
                }
                // Values below 0.001 are rejected, so 0.001 itself passes here. setLength3D only
                // accepts values strictly above 0.001.
                if (testDouble < 0.001)
                {
                    mssg = "Der Wert '" + testDouble + "' ist zu klein. Änderung wird verworfen";
                    return false;
                }
                lenCalc = testDouble;
                // ermittle bei KTB-Trennung private Längen
                if (kostentraegerStation > 0.001)
                {
                    if (!double.TryParse(lPrivate, out testDouble))
                    {
                        mssg = "Der Wert '" + lPrivate + "' ist keine Zahl. Änderung wird verworfen";
                        return false;
                    }
                    if (testDouble < 0.001)
                    {
                        mssg = "Der Wert '" + testDouble + "' ist zu klein. Änderung wird verworfen";
                        return false;
                    }
                    lenCalc += testDouble;
                }

                return true;

            }
            return true;
        }
        /// <summary>
        /// In manual mode, stores the public length first and then the private one, so a failing
        /// private value returns false after the public value has already been written. Outside
        /// manual mode, the strings are ignored and the geometric length is recomputed.
        /// </summary>
        public bool setLength3D(string lPublic, string lPrivate, out string mssg)
        {
            mssg = "";
            if (isUserLenght == true)
            {
                double testDouble = 0;
                if (!double.TryParse(lPublic, out testDouble))
                {
                    mssg = "Der Wert '" + lPublic + "' ist keine Zahl. Änderung wird verworfen";
                    return false;
                }
                // Stricter than testLength3D: exactly 0.001 is rejected here.
                if (testDouble > 0.001)
                {
                    this.length3DpublicManual = testDouble;
                }
                else
                {
                    mssg = "Der Wert '" + testDouble + "' ist zu klein. Änderung wird verworfen";
                    return false;
                }
                // ermittle bei KTB-Trennung private Längen
                if (kostentraegerStation > 0.001)
                {
                    if (!double.TryParse(lPrivate, out testDouble))
                    {
                        mssg = "Der Wert '" + lPrivate + "' ist keine Zahl. Änderung wird verworfen";
                        return false;
                    }
                    if (testDouble > 0.001)
                    {
                        length3DprivateManual = testDouble;
                    }
                    else
                    {
                        mssg = "Der Wert '" + testDouble + "' ist zu klein. Änderung wird verworfen";
                        return false;
                    }
                }

                return true;

            }
            // Reached only when the length is not user-defined; the manual fields stay as they
            // were.
            length3Dgeom = getLength3D();
            return true;
        }
        public void setLength3D(double lenValue)
        {
            length3Dgeom = lenValue;
        }
        /// <summary>
        /// With testManual set and a user-defined length, the user is shown a message and
        /// length3Dgeom is left untouched. Otherwise the geometric length is always recomputed.
        /// </summary>
        public void setLength3D(bool testManual)
        {
            // manual==true --> testChange --> display Message
            // manual==false --> nur Länge berechnen
            if (testManual == true)
            {
                if (isUserLenght == true)
                {
                    DialogResult result = garvotorMessageBox.ShowMessage(this.ToString() + " wurde manuell verändert, möchten Sie eine Änderung zurück nehmen ?", "Achtung !");
                    return;
                }
            }
            length3Dgeom = getLength3D();
        }

        /// <summary>
        /// Rounds the station to millimetres in place and keeps only the first point pair per
        /// rounded station. For example, 12.3454 and 12.3451 both become 12.345, and the second is
        /// dropped. The 1 mm offset points added by createPit3D stay distinct because they are
        /// exactly one rounding step apart.
        /// </summary>
        private void AddStation(Dictionary<double, PointPairStation> statDict, PointPairStation ppS)
        {
            ppS.station = Math.Round(ppS.station, 3);
            if (!statDict.ContainsKey(ppS.station))
            {
                statDict.Add(ppS.station, ppS);
            }
        }

        /// <summary>
        /// One point pair per quantity station: the midpoint comes from the axis coordinates at
        /// that station, and the width and pit elevation come from the quantity object. Every pair
        /// is created with vertextyp.anfang.
        /// </summary>
        private PointPairStation createNewStatByQuantityStat(quantityObjAtStation qS)
        {
            PointPairStation tmpPpS = new PointPairStation(vertextyp.anfang);
            tmpPpS.station = qS.station;
            getCoordAtStation(qS.station, ref tmpPpS.midPoint);
            tmpPpS.wP = qS.PitWidth;
            tmpPpS.setPitElevation(qS.PitElevation);
            return tmpPpS;
        }

        public bool createPit3D(isl_interface_dgmHorizon destHorizon, isl_interface_dgmHorizon secondHorizon, bool isSituation, bool isVolume, bool isPlanum)
        {
            // The 3D quantities are cleared and the pit values recomputed before
            // quantityStationListCut is read, so the point pairs reflect the current pit.
            clear3DQuantityObjects();
            calcPitSub();
            IniPitValues();
            PointPairStation tmpPpS;
            Dictionary<double, PointPairStation> statDict = new Dictionary<double, PointPairStation>();
            quantityObjAtStation lastquantityObjAtStation = null;

            if (quantityStationListCut != null)
            {
                foreach (quantityObjAtStation qS in quantityStationListCut)
                {

                    // je Pfeiler ein Punktpaar
                    tmpPpS = createNewStatByQuantityStat(qS);
                    AddStation(statDict, tmpPpS);



                    // höhenbezogen breiter oder schmaler ?
                    // dann Zusatzpunkte
                    if (lastquantityObjAtStation != null)
                    {
                        // Where the total width jumps between two stations, an extra pair 1 mm
                        // before the current station keeps the previous width, so the pit steps
                        // sharply instead of tapering. For example, widths 1.0 then 1.4 at station
                        // 10.000 add a 1.0-wide pair at 9.999.
                        if (Math.Abs(qS.totalWidth - lastquantityObjAtStation.totalWidth) > 0.001)
                        {
                            quantityObjAtStation copyqS = qS.createCopy();
                            copyqS.station = qS.station - 0.001;
                            copyqS.PitWidth = lastquantityObjAtStation.PitWidth.createCopy();
                            tmpPpS = createNewStatByQuantityStat(copyqS);
                            AddStation(statDict, tmpPpS);
                        }

                    }

                    lastquantityObjAtStation = qS;
                }
            }
            // Break lines need at least two distinct rounded stations. With fewer, the user gets a
            // message and nothing is built.
            if (statDict.Values.Count < 2)
            {
                DialogResult resultX = garvotorMessageBox.ShowMessage("Es wurden keine Stationen berechnet, vermutlich ist der Abstand zwischen Schacht/Stutzen nahe kein", "!");
                return false;
            }

            // Dictionary order is not guaranteed, so the pairs are sorted by PointPairStation's
            // own comparison before break lines are derived from them.
            List<PointPairStation> myPpStationList = new List<PointPairStation>(statDict.Values);
            myPpStationList.Sort();


            GeoObjectPolyline convexHull = null;
            pitBreakLineContainer bl;
            bl = clsPipePitTools.getBreakLines(myPpStationList, true);
            convexHull = clsPipePitTools.getHullByBreaklines(bl);

            List<GeometrieManager.pitBreakLineContainer> myBreakLines = new List<pitBreakLineContainer>();
            myBreakLines.Add(bl);


            // The break lines and their hull form a new terrain horizon for the pit; isPlanum is
            // passed on to its creation.
            isl_interface_dgmHorizon myResultingHorizon_HanglagenVorhanden = InterfaceModuleDGM._Instance.IF_CreateNewDgmByPitContainer("Hanglagenhorizont " + ToString(), myBreakLines, convexHull, isPlanum);
            workflowMergeAction mergeHorizonAction = null;
            // With a second horizon, the merged result replaces destHorizon as the base for the
            // slope, cut and situation steps below. The merge is added to the project only for a
            // situation run.
            if (secondHorizon != null)
            {
                mergeHorizonAction = new workflowMergeAction();
                mergeHorizonAction.ActionName = "merge vorhandene Horizonte";
                mergeHorizonAction.creatInputConn(destHorizon, true);
                mergeHorizonAction.creatInputConn(secondHorizon, false);
                bool doCalcMergeAction = mergeHorizonAction.calculate();
                if (isSituation == true)
                {
                    mergeHorizonAction.AddResultsToProject();
                }
            }


            // neu berechnen
          
            workflowSlopeAction slopeHorizonAction = new workflowSlopeAction();
            if (mergeHorizonAction != null)
            {
                slopeHorizonAction.creatInputConn(mergeHorizonAction.getConnectorByType(HorizonResultType.oneAndOnly).myHorizon, true);
            }
            else
            {
                slopeHorizonAction.creatInputConn(destHorizon, true);
            }
            slopeHorizonAction.creatInputConn(myResultingHorizon_HanglagenVorhanden, false);
            bool doCalcIstAction = slopeHorizonAction.calculate();

            workflowCutAction cutHorizonAction = new workflowCutAction();
            if (mergeHorizonAction != null)
            {
                cutHorizonAction.creatInputConn(mergeHorizonAction.getConnectorByType(HorizonResultType.oneAndOnly).myHorizon, true);
            }
            else
            {
                cutHorizonAction.creatInputConn(destHorizon, true);
            }
            cutHorizonAction.creatInputConn(slopeHorizonAction.getConnectorByType(HorizonResultType.oneAndOnly).myHorizon, false);
            cutHorizonAction.calculate();

            // Volume mode compares the cut result with the slope result. Otherwise the slope
            // result is added to the project for a planum and the user is told the horizons exist.
            if (isVolume == true)
            {
                workflowVolumeAction volHorizonAction = new workflowVolumeAction();
                volHorizonAction.creatInputConn(cutHorizonAction.getConnectorByType(HorizonResultType.oneAndOnly).myHorizon, true);
                volHorizonAction.creatInputConn(slopeHorizonAction.getConnectorByType(HorizonResultType.oneAndOnly).myHorizon, false);
                volHorizonAction.VolumeName = "HABK at " + ToString();
                volHorizonAction.calculate();
            }
            else 
            {
                if (isPlanum == true)
                {
                    slopeHorizonAction.AddResultsToProject();
                }

                DialogResult resultX = garvotorMessageBox.ShowMessage("Natürlich kann für BlackBox auch ein Hanglageproblem importiert werden \n\n Horizonte wurden erzeugt", "!");
            }

            // For a situation, the base horizon and the slope result are merged and added to the
            // project as the final surface.
            if (isSituation == true)
            {
                workflowMergeAction resultMerge = new workflowMergeAction();
                resultMerge.ActionName = "Merge Situation und Hanglagenkörper";
                if (mergeHorizonAction != null)
                {
                    resultMerge.creatInputConn(mergeHorizonAction.getConnectorByType(HorizonResultType.oneAndOnly).myHorizon, true);
                }
                else
                {
                    resultMerge.creatInputConn(destHorizon, true);
                }
                resultMerge.creatInputConn(slopeHorizonAction.getConnectorByType(HorizonResultType.oneAndOnly).myHorizon, false);
                bool doCalcResultMerge = resultMerge.calculate();
                resultMerge.AddResultsToProject();
            }



            // Once enough stations exist, the method returns true whatever the workflow calculate
            // calls reported.
            return true;

        }

        /// <summary>
        /// Does nothing, not even store the flag, when there is no connecting point. The flag is
        /// stored even without a Haltung, but the elevation changes only with one, and the read
        /// height is rounded to millimetres.
        /// </summary>
        public void refreshTopSoilHeigth(bool isNewTopSoil)
        {
            if(this.PipeAxis3D.ConnectingPoint == null)
            {
                return;
            }
            this.isTopSoilNew = isNewTopSoil;
            if (haltung != null)
            {
                if (this.isTopSoilNew == true)
                {
                    pipeAxis3D.ConnectingPoint.GelHoehe = Math.Round(haltung.getNewTopSoilHeigthAtStation(pipeAxis3D.ConnectingPoint.Station),3);
                }
                else
                {
                    pipeAxis3D.ConnectingPoint.GelHoehe = Math.Round(haltung.GetTopSoilHeightAtStation(pipeAxis3D.ConnectingPoint.Station), 3);
                }
            }
        }

        /// <summary>
        /// Searches all connectors of WeldeLin.Get() for direct children by comparing _ObjectID,
        /// updates each child's manhole link, then this connector's own; grandchildren are not
        /// visited.
        /// </summary>
        public void TestAndSetManholeLinks()
        {
            List<GarvotorHausanschluss> myChilds = WeldeLin.Get()
                .dictConnectors.Values
                .Where(c => c.ParentConnector != null)
                .Where(c => c.ParentConnector._ObjectID.Equals(this._ObjectID))
                .ToList();
            foreach (GarvotorHausanschluss child in myChilds)
            {
                child.TestAndSetManholeLink();
            }
            this.TestAndSetManholeLink();
        }

        /// <summary>
        /// Does nothing for a root connector. A parent without an end manhole clears the link. A
        /// positive Station inside the manhole zone links to the parent's end manhole and keeps
        /// Station. Station 0 uses the straight-line distance and snaps Station to the parent's end
        /// when close enough. For example, with parent end station 50.0 and outer radius 0.6,
        /// Station 49.5 links, while 49.3 leaves ConnectedManhole as it was.
        /// </summary>
        public void TestAndSetManholeLink()
        {
            if (ParentConnector == null)
            {
                return;
            }
            if (ParentConnector.endManhole == null)
            {
                this.ConnectedManhole = null;
            }
            else if (Station > 0 && IsStationInsideOfEndManholeOfParent())
            {
                this.ConnectedManhole = ParentConnector.endManhole;
            }
            else if (Station == 0)
            {
                if (IsPointInsideOfEndManholeOfParent(GetDistanceToEndOfParent()))
                {
                    this.SetLinkToEndManhole();

                }
            }
        }
        /// <summary>
        /// Straight-line distance from this connecting point to the parent's axis end point; it
        /// throws without a parent.
        /// </summary>
        public double GetDistanceToEndOfParent()
        {
            if (ParentConnector == null)
            {
                throw new Exception("kein Elternstutzen vorhanden");
            }
            return GeoTool.Get().PointDistance(this.PipeAxis3D.ConnectingPoint, ParentConnector.PipeAxis3D.EndPoint);
        }

        /// <summary>
        /// Moves this connector's Station to the parent's end station and attaches it to the
        /// parent's end manhole.
        /// </summary>
        public void SetLinkToEndManhole()
        {
            if (ParentConnector == null)
            {
                throw new Exception("kein Elternstutzen vorhanden");
            }
            this.Station = ParentConnector.PipeAxis3D.EndPoint.vStation;
            this.ConnectedManhole = ParentConnector.endManhole;
        }

        public bool IsPointInsideOfEndManholeOfParent(double distToEnd)
        {
            if (ParentConnector == null)
            {
                throw new Exception("kein Elternstutzen vorhanden");
            }
            // Allows 0.1 beyond the parent's outer manhole radius; for example, a radius of 0.75
            // accepts distances below 0.85.
            if (distToEnd < (ParentConnector.ManholeOuterRadius + 0.1))
            {
                return true;
            }
            return false;
        }

        public bool IsStationInsideOfEndManholeOfParent()
        {
            if (ParentConnector == null)
            {
                throw new Exception("kein Elternstutzen vorhanden");
            }
            // Unlike the distance test, no extra tolerance is added: Station must be strictly
            // greater than the parent's end station minus the outer radius.
            if (this.Station > ParentConnector.PipeAxis3D.EndPoint.vStation-ParentConnector.ManholeOuterRadius)
            {
                return true;
            }
            return false;
        }
        #region
        /// <summary>
        /// Sets the cost unit on cLink first, then passes the same id to SetIdToGmObjekts with the
        /// flags false and true.
        /// </summary>
        public void SetCostUnitByUser(Guid costUnitID)
        {

            cLink.IF_SetKTID(costUnitID);
            SetIdToGmObjekts(costUnitID, false, true);
        }
        #endregion

        /// <summary>
        /// Returns a new container whose property list has been given the entries of
        /// GetGarvotorPropertyList through UnionWith.
        /// </summary>
        public selneVo.PropertyContainer GetPropertyContainer()
        {
            PropertyContainer pC = new PropertyContainer();
            pC.Get().ListOfProperties.UnionWith(GetGarvotorPropertyList());
            return pC;
        }

    }
}
