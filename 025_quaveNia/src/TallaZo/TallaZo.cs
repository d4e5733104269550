/*
 * Builds and evaluates a cross profile at one axis station as part of the partial class
 * dynamicCrossProfile. iniDataSet lays out the table schema used for import and export, and
 * loadOldMacro converts an older macro file into a macro object added to the construction objects.
 * calculate is the central pass. It rejects stations outside the range read by iniAxisStaions,
 * then computes pavements and cuts the globally visible DGM horizons. It can also derive a topsoil
 * base line from the ground horizon, then calculates the non-pavement construction objects and
 * attaches 3D macros. The lookup methods search listConstructionObjects or the horizons in
 * listOfActiveHorizons, and internalDGMHorizon pairs a DGM horizon with a visibility flag and a
 * horizon type.
 */
using static AchsManager.Data;
using solsaBex;
using solvino;
using zendeRa;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace TallaZo
{
    public sealed partial class dynamicCrossProfile
    {
        /// <summary>
        /// Reset to undefined at the start of every calculate call, before any pavement is
        /// computed.
        /// </summary>
        public enum pavementSlopeTypes { leftHigh, rightHigh, roof, undefined };        //Dachprofil (links hoch, rechts hoch, undefined)
        /// <summary>
        /// The four values cover every combination of whether a point and a reference exist: both,
        /// point only, reference only, or neither.
        /// </summary>
        public enum refPointTypeOutside { PointAndRef, PointNoRef, noPointButRef, noPointNoRef };

        #region Dataset (für Datenimport und -export)
        /// <summary>
        /// Erzeugung Dataset
        /// </summary>
        /// <param name="ds">zu belegendes Dataset</param>
        /// <returns>true wenn erfolgreich</returns>
        private bool iniDataSet(DataSet ds)
        {
            // Each table is described as a list of typed columns and handed, with its table name,
            // to talneRa.IF.initializeTableColumns, which receives the dataset by ref. listCDC is
            // reassigned to a fresh list for every table, so no columns carry over from one table
            // to the next. Any exception ends the whole setup, shows its message in a box and
            // returns false, so the caller cannot tell which table failed.
            try
            {
                //Tabelle "globalParameter"
                List<DataColumn> listCDC = new List<DataColumn>
                {
                    new DataColumn("artDesParameters",    Type.GetType("System.Int32")),     //Art des globalen Parameters
                    new DataColumn("Name",                Type.GetType("System.String")),    //Anzeigename
                    new DataColumn("wertDesParameters",   Type.GetType("System.Int32"))      //ggf. dazugehöriger Wert
                };
                // Column types are resolved by name through Type.GetType. The System type names
                // used here resolve without an assembly qualifier.
                talneRa.IF.initializeTableColumns(listCDC, ref ds, "globalParameter");

                //Tabelle "Undefined"
                listCDC = new List<DataColumn>
                {
                    new DataColumn("typ",                 Type.GetType("System.Int32")),
                    new DataColumn("Name",                Type.GetType("System.String")),
                    new DataColumn("userName",            Type.GetType("System.String")),
                    new DataColumn("pathName",            Type.GetType("System.String"))
                };
                talneRa.IF.initializeTableColumns(listCDC, ref ds, "undefined");

                //Tabelle "Pavements"
                listCDC = new List<DataColumn>
                {
                    new DataColumn("Name",                Type.GetType("System.String")),    //Anzeigename (Horizont-/Schichtbezeichnung)
                    new DataColumn("ref1Name",            Type.GetType("System.String")),    //Erster Bezugspunkt
                    new DataColumn("ref1Off",             Type.GetType("System.Double")),    //Offset vom ersten Bezugspunkt
                    new DataColumn("ref2Width",           Type.GetType("System.Double")),    //Breite (zweiter Bezugspunkt = +Breite)
                    new DataColumn("active",              Type.GetType("System.String"))     //derzeit aktiv
                };
                talneRa.IF.initializeTableColumns(listCDC, ref ds, "Pavements");

                //Tabelle "Macros" (Makroparameter-Zuweisung)
                listCDC = new List<DataColumn>()
                {
                    new DataColumn("Name",            Type.GetType("System.String")),		//automatisch generierter Name
                    new DataColumn("UserName",        Type.GetType("System.String")),		//Anzeigename des Makros
                    new DataColumn("Typ",             Type.GetType("System.String")),		//"Makro" oder "Profilpunkt"
                    new DataColumn("pathName",        Type.GetType("System.String")),		//"" oder Pfad zu den Makrodaten
                    new DataColumn("rightH",          Type.GetType("System.Int32")),		//Horizont rechts (Nummer als Integer)
                    new DataColumn("rightZ",          Type.GetType("System.Double")),		//Z-Wert auf dem Horizont rechts
                    new DataColumn("rightY",          Type.GetType("System.Double")),		//Y-Wert auf dem Horizont rechts
                    new DataColumn("rightP",          Type.GetType("System.Double")),		//P (Prozent) auf dem Horizont rechts
                };
                talneRa.IF.initializeTableColumns(listCDC, ref ds, "Macros");

                //Tabelle "fillConditions"
                listCDC = new List<DataColumn>
                {
                    new DataColumn("startWertPunktM",   Type.GetType("System.Double")),
                    new DataColumn("endeWertPunktO",    Type.GetType("System.Double"))
                };
                talneRa.IF.initializeTableColumns(listCDC, ref ds, "fillConditions");

                //Tabelle "globalHorizons"
                listCDC = new List<DataColumn>
                {
                    new DataColumn("name",              Type.GetType("System.String")),     //Anzeigename
                    new DataColumn("dgmName",           Type.GetType("System.String")),     //Wenn DGM-Horizont: Horizont-Name im DGM
                    new DataColumn("kz",                Type.GetType("System.Int32")),      //Kennziffer
                    new DataColumn("typ",               Type.GetType("System.String"))      //Horizonttyp
                };
                talneRa.IF.initializeTableColumns(listCDC, ref ds, "globalHorizons");

                #region Tabellen "ProfilePoints" und "Construction"
                // The profile point and construction tables are set up by a separate method in the
                // middle of the sequence. When it reports false, setup stops here and none of the
                // tables from conditions onward are added, leaving the dataset partly built.
                if (!iniDataSetPointAndConstruction(ds))
                {
                    return false;
                }
                #endregion

                //Tabelle "conditions"
                listCDC = new List<DataColumn>
                {
                    new DataColumn("conditionGuid",     Type.GetType("System.Guid")),       //Zuordnung der Konstruktionsbedingung zur einer Konstruktion
                    new DataColumn("msg",               Type.GetType("System.String")),     //Fehlermeldung
                    new DataColumn("conditionType",     typeof(conditionType)),             //Bedingungstyp
                    new DataColumn("conditionCompare",  typeof(conditionOperator)),         //Bedingungsoperator
                    new DataColumn("ref1Name",          Type.GetType("System.String")),     //1. Bezugspunkt Name
                    new DataColumn("ref2Name",          Type.GetType("System.String")),     //2. Bezugspunkt Name
                    new DataColumn("ref3Name",          Type.GetType("System.String")),     //3. Bezugspunkt Name
                    new DataColumn("errorText",         Type.GetType("System.String")),     //Errortext
                    new DataColumn("letterCode",        Type.GetType("System.Int16")),      //LetterCode für Hotspot
                    new DataColumn("condition",         Type.GetType("System.Double")),     //Bedingung
                    new DataColumn("performedValue",    Type.GetType("System.Double")),     //Performte Bedingung
                    new DataColumn("hotspotAt",         typeof(GARVOTOR_profileUnit))            //Bezug der Hotspot-Erzeugung
                };
                // Unlike the other tables, conditionType, conditionCompare and hotspotAt are typed
                // through typeof with the project's own types, so these columns hold values of
                // those types directly.
                talneRa.IF.initializeTableColumns(listCDC, ref ds, "conditions");

                //Tabelle "userParameters"
                listCDC = new List<DataColumn>
                {
                    new DataColumn("kz",                Type.GetType("System.Int32")),      //Kennziffer
                    new DataColumn("Name",              Type.GetType("System.String")),     //Bezeichnung
                    new DataColumn("typ",               Type.GetType("System.String"))      //Art (Punkt oder Makro)

                };
                talneRa.IF.initializeTableColumns(listCDC, ref ds, "userParameters");

                //Tabelle "userValues"
                listCDC = new List<DataColumn>
                {
                    new DataColumn("kz",                Type.GetType("System.Int32")),      //Kennziffer
                    new DataColumn("decimalPlace",      Type.GetType("System.String")),     //Anzahl der Nachkommastellen
                    new DataColumn("isEditable",        Type.GetType("System.Boolean"))     //Wert manuell änderbar
                };
                talneRa.IF.initializeTableColumns(listCDC, ref ds, "userValues");

                //Tabelle "3DMacros" (Daten der 3D-Makros)
                listCDC = new List<DataColumn>
                {
                    new DataColumn("minDistance",       Type.GetType("System.Double")),
                    new DataColumn("widthTest",         Type.GetType("System.Double"))
                };
                talneRa.IF.initializeTableColumns(listCDC, ref ds, "3DMacros");


                //Tabelle "pointLinking"
                listCDC = new List<DataColumn>
                {
                    new DataColumn("Name",              Type.GetType("System.Int32")),      //Punktname
                    new DataColumn("item",              Type.GetType("System.Double"))
                };
                talneRa.IF.initializeTableColumns(listCDC, ref ds, "pointLinking");

                //Tabelle "macroLinking"
                listCDC = new List<DataColumn>
                {
                    new DataColumn("pointName",         Type.GetType("System.Int32")),      //laufende Nummer
                    new DataColumn("Name",              Type.GetType("System.String")),     //Makroname
                    new DataColumn("x",                 Type.GetType("System.Double")),
                    new DataColumn("y",                 Type.GetType("System.Double")),
                    new DataColumn("c",                 Type.GetType("System.Int32"))
                };
                talneRa.IF.initializeTableColumns(listCDC, ref ds, "macroLinking");

                //Tabelle "statusMessage"
                listCDC = new List<DataColumn>
                {
                    new DataColumn("pointName3D",       Type.GetType("System.String")),
                    new DataColumn("horizonNumber",     Type.GetType("System.String")),
                    new DataColumn("statusString",     Type.GetType("System.String"))      //Fehlermeldung im Makro
                };
                talneRa.IF.initializeTableColumns(listCDC, ref ds, "statusMessage");

                //Tabelle "points"
                listCDC = new List<DataColumn>
                {
                    new DataColumn("item",              Type.GetType("System.Int32")),      //laufende Nummer
                    new DataColumn("Name",              Type.GetType("System.String")),     //Punktname
                    new DataColumn("x",                 Type.GetType("System.Double")),     //x-Koordinate des Punkts
                    new DataColumn("y",                 Type.GetType("System.Double")),     //y-Koordinate des Punkts
                    new DataColumn("c",                 Type.GetType("System.Int32")),      //Punktcode
                    new DataColumn("comulatedDistance", Type.GetType("System.Double"))
                };
                // points shares the x, y and c columns with macroLinking but adds a running item
                // number, a name string and a cumulated distance.
                talneRa.IF.initializeTableColumns(listCDC, ref ds, "points");

                //Tabelle "macros3D"
                listCDC = new List<DataColumn>
                {
                    new DataColumn("PointName",         Type.GetType("System.String")),     //Punktname (Key)
                    new DataColumn("MacroName1",        Type.GetType("System.String")),
                    new DataColumn("Macroname2",        Type.GetType("System.String"))      
                };
                talneRa.IF.initializeTableColumns(listCDC, ref ds, "macros3D");

                //Tabelle "curvePoints"
                listCDC = new List<DataColumn>
                {
                    new DataColumn("kz",                Type.GetType("System.Int32")),     //Kennziffer				
                    new DataColumn("isActive",          Type.GetType("System.Boolean")),
                };
                talneRa.IF.initializeTableColumns(listCDC, ref ds, "curvePoints");

                //Tabelle "curvePointPoints"
                listCDC = new List<DataColumn>
                {
                    new DataColumn("Promille",          Type.GetType("System.Double")),
                    new DataColumn("Horizontabstand",   Type.GetType("System.Double"))
                };
                talneRa.IF.initializeTableColumns(listCDC, ref ds, "curvePointPoints");

                //Tabelle "Construction"
                listCDC = new List<DataColumn>
                {
                    new DataColumn("activeIndex",       Type.GetType("System.Int16")),
                    new DataColumn("typ",               Type.GetType("System.String")),     //Konstruktionstyp
                    new DataColumn("Name",              Type.GetType("System.String")),     //Anzeigename
                    new DataColumn("features",          Type.GetType("System.String")),
                    new DataColumn("germaneParameter",  Type.GetType("System.String")),
                };
                talneRa.IF.initializeTableColumns(listCDC, ref ds, "Construction");

                // Reached only when every table was registered without an exception and the point
                // and construction step returned true.
                return true;
            }
            catch (Exception err)
            {
                // The dialog result is not used; the box only informs the user before false is
                // returned.
                DialogResult res = MessageBox.Show(err.Message);
                return false;
            }
        }   //Ende iniDataSet
        #endregion

        #region alten Makro einlesen (z.B. WBFang oder Endlager-Makro)
        /// <summary>
        /// Einlesen eines alten Makro (z.B. WB-Fang)
        /// </summary>
        /// <param name="fileName">Pfad zur Datei</param>
        /// <param name="messgText">Fehlermeldung wenn nicht erfolgreich</param>
        /// <param name="macroName">der Name des eingelesenen Makros (ist der Dateiname!)</param>
        /// <returns>true wenn erfolgreich</returns>
        public bool loadOldMacro(string fileName, out string messgText, out string macroName)
        {
            // messgText starts empty, so a successful import returns no message.
            messgText = "";
            // The macro name is the file name without folder or extension, e.g. "WBFang.mak" gives
            // "WBFang". This name is checked for clashes and passed to the converter.
            macroName = Path.GetFileNameWithoutExtension(fileName);

            // A point or macro with the same name blocks the import. messgText then holds the text
            // from isMacroOrPointExisting, and the file is not read.
            if (isMacroOrPointExisting(macroName, out messgText))
            {
                return false;
            }

            // The shared oldDataFormat instance converts the file into a GARVOTOR_ProfileMacro
            // that carries the file-derived name.
            GARVOTOR_ProfileMacro newMacro = oldDataFormat._Instance.transformOldMakroFromFile(fileName, macroName);

            bool succ = addConstruktionObject(newMacro);
            // The return value reflects only the name check; the result of addConstruktionObject
            // is kept in succ and does not change it.
            return true;
        }
        #endregion

        #region AuxilliaryTools
        /// <summary>
        /// das GGG ist immer Horizont mit besonderer Bedeutung
        /// </summary>
        /// <param name="groundHor">der GGG-Horizont</param>
        /// <param name="mssg">Fehlertext</param>
        /// <returns>true wenn erfolgreich</returns>
        public bool getGroundHorizon(out GARVOTOR_Horizon groundHor, out string mssg)
        {
            // Outputs start as null and empty, so every false return leaves groundHor null and
            // sets a message.
            groundHor = null;
            mssg = "";

            // The ground horizon is found by its type among the global horizon definitions; a KZ
            // of 0 marks that no such horizon is defined.
            int groundHorKZ = horizonTools._Instance.getHorizonKZbyType(zendeRa.lineSegment.GARVOTOR_horizonType.GGGHorizon);

            if (groundHorKZ == 0) //GGG-Horizont nicht vorhanden
            {
                mssg = "Problems detecting ground horizon";
                return false;
            }

            // Only a horizon flagged as DGM may serve as ground. The message quotes the KZ, e.g.
            // "Horizon '5' cannot be used as GGG...".
            if (!horizonTools._Instance.isDGMHorizon(groundHorKZ)) //der GGG-Horizont muss aus dem DGM stammen
            {
                mssg = "Horizon '" + groundHorKZ + "' cannot be used as GGG. GGG must be DGM horizon! (First check global horizons?)";
                return false;
            }

            // The horizon object itself comes from listOfActiveHorizons, keyed by KZ. That list is
            // cleared at the start of calculate and filled through addHorizon, so before horizons
            // are cut this method fails even when the definition is valid. Inside calculate it is
            // called only after the DGM horizon loop.
            if (listOfActiveHorizons.Values.Count > 0)  //wenn der Horizont bereits berechnet wurde, wird er aus der Horizontliste ausgelesen
            {
                if (listOfActiveHorizons.ContainsKey(groundHorKZ))  //enthält die Horizont-Liste den GGG?
                {
                    groundHor = listOfActiveHorizons[groundHorKZ];  //wenn ja: GGG zurückgeben
                }
                else
                {
                    mssg = "Problems detecting ground horizon '" + groundHorKZ + "'";   //wenn nein: Fehler
                    return false;
                }
            }
            else
            {
                // An empty active list and a missing key produce the same message text.
                mssg = "Problems detecting ground horizon '" + groundHorKZ + "'";
                return false;
            }

            return true;
        }

        /// <summary>
        /// Ermitteln der ersten und letzten Station
        /// </summary>
        /// <param name="mssg">Fehlermeldung</param>
        private void iniAxisStaions(ref string mssg)
        {
            // Results go into the fields firstAxisStation and lastAxisStation, which calculate
            // uses as the inclusive station range. mssg is not cleared: a failed first read
            // overwrites it and a failed last read appends to it, so both failures give one
            // combined text while success leaves the caller's text untouched.
            if (!mainAxis.getFirstAxisStationValue(out firstAxisStation))
            {
                mssg = "Cannot read first axis station!";
            }

            if (!mainAxis.getLastAxisStationValue(out lastAxisStation))
            {
                mssg = mssg + " Cannot read last axis station!";
            }
        }
        #endregion

        #region Berechnung (zentrale Funktion)
        /// <summary>
        /// Berechnung (Calculate) - Anstoß der einzelnen Berechnungstufen
        /// </summary>
        /// <returns></returns>
        public bool calculate()
        {
            // Old horizons and errors are cleared and the slope type reset before the station
            // check, so nothing from an earlier station remains, even when this station is
            // rejected.
            clearAllHorizons();
            clearOldErrors();
            pavementSlopeType = pavementSlopeTypes.undefined;

            // Both bounds are inclusive: with first station 0 and last station 1200, station 1200
            // is accepted and 1200.5 fails. This is the only case that returns false; later
            // problems are recorded as errors and the method still returns true.
            if ((activeStation > lastAxisStation) || (activeStation < firstAxisStation))
            {
                addGlobalError("station exceed from axis limits. Station is '" + activeStation.ToString() + "'");
                refreshErrorList();
                return false;
            }

            GARVOTOR_Horizon hor;

            //Pavement-Flächen berechnen zuerst
            foreach (GARVOTOR_Pavement currentPavement in pavements)
            {
                // Pavements are computed before any horizon or construction, and their individual
                // success flags are not evaluated.
                bool succ = currentPavement.calculate(activeStation);
            }

            //Horizonte erzeugen wenn global eingeschaltet
            foreach (globalHorizonTemplate vis in horizonTools._Instance._Horizons)
            {
                // Only templates switched on globally that carry a non-blank DGM name are cut;
                // visible templates with an empty or whitespace DGM name are skipped here.
                if (vis._visibleGlobal == true)
                {
                    if (vis._DgmName.Trim() != "")  //DGM-Horizont berechnen
                    {
                        try
                        {
                            isl_interface_dgmHorizon dgmHor = InterfaceModuleDGM._Instance.IF_GetHorizonByKennziffer(vis._KZ.ToString());
                            // The cut is taken at activeStation across breiteLinks and
                            // breiteRechts with the filter cut type. Name, type and KZ are then
                            // copied from the template, so the horizon is addressed by the
                            // template's KZ.
                            hor = mainAxis.getCutAtStation(dgmHor, activeStation, breiteLinks, breiteRechts, AchsManager.Data.dgmCutType.filter);

                            hor.HorizonName = vis._horizonName; //Horizontnamen aus den globalen Horizonten übernehmen
                            hor._Type = vis._Type;           //Horizont/Pavement "Form"
                            hor._HorizonKZ = vis._KZ;

                            hor.setHorizonPointTypeDGMandRound(); //DGM-Horizontpunkt; Nachkommstellen herausrunden

                            // A horizon with 0 or 1 sorted points is not added, and an error names
                            // its KZ; two points is the minimum for a line.
                            if (hor._ListOfHorizonPointsSortet.Count < 2) //eine Linie
                            {
                                addError("Line has less than 2 points. Horizon '" + vis._KZ.ToString() + "' not created because of this.", "", "");
                            }
                            else
                            {
                                bool succ = addHorizon(hor);
                                //Horizont mit der KZ wird automatisch überschrieben
                            }
                        }
                        catch (Exception err)
                        {
                            // An exception from the DGM interface or the cut is recorded as an
                            // error for this template only, and the loop goes on with the next
                            // template.
                            addError(err.Message, "", "");
                        }
                    }
                }
            }

            //Wenn Oberboden nicht im Profil: Berechnung Mächtigkeit aus der Tabelle (Parallel zum Geländeoberflächenhorizont)
            if (!isTopSoilDGM)
            {
                // When topsoil is not part of the DGM, its base line is rebuilt at every station,
                // and the old data is cleared before the new thickness is looked up.
                ukMuboTotalHorizon.clearHorizonData();

                double thickness = _Instance.getTopSoilThickness(activeStation);

                // A negative thickness skips the topsoil line, while 0 is accepted. The thickness
                // is negated for the parallel, e.g. 0.3 gives an offset of -0.3 from the ground
                // horizon.
                if (thickness >= 0)
                {
                    GARVOTOR_Horizon groundHor = null;

                    // On failure, the message from getGroundHorizon is written straight into the
                    // field globalErrorMssg before addGlobalError() is called without arguments.
                    if (!_Instance.getGroundHorizon(out groundHor, out globalErrorMssg))
                    {
                        addGlobalError();
                    }
                    else
                    {
                        //Parallele im Abstand der Oberbodenmächtigkeit
                        ukMuboTotalHorizon = groundHor.getParallelOfTotalHorizon(100, thickness * (-1), GARVOTOR_parallelType.thickness);   //für die neue Oberbodenberechnung
                    }
                }
            }

            //Berechnung der Constructions und Makros
            foreach (GARVOTOR_ProfileObject obj in listConstructionObjects.Values)
            {
                // The is-check also matches subclasses of GARVOTOR_ProfilePoint, so any
                // point-derived object whose point type is pavement is skipped.
                if (obj is GARVOTOR_ProfilePoint)
                {
                    if ((obj as GARVOTOR_ProfilePoint)._PointType == GARVOTOR_profilePointType.pavement)
                    {
                        continue;    //pavement-Punkte sind nicht zu berechnen
                    }
                }

                // This exact type comparison does not accept subclasses, unlike the is-check
                // above. Only plain profile points set activePointName; any other object, macros
                // included, is tracked through activeMakroName while it calculates.
                if (obj.GetType() == typeof(GARVOTOR_ProfilePoint))
                {
                    activePointName = obj._Name;
                    activeMakroName = "";
                }
                else
                {
                    activePointName = "";
                    activeMakroName = obj._Name;
                }

                // Objects are calculated at activeStation in dictionary order, with the active
                // names set just before each call. The per-object result is not checked.
                bool succ = obj.calculate(activeStation);
            }

            foreach (componentMacroConnector component in listMacros3D)
            {
                // 3D macro links are resolved only after all constructions have been calculated
                // for this station. Each failed link shows its own message box, and the loop
                // continues.
                if (!setMacroOnPoint(component))                //Punkte den Makro zuweisen (principal point)
                {
                    DialogResult hh = MessageBox.Show("Point for 3d-Macrolink not found!");
                }
            }

            if (!isTopSoilDGM)
            {
                // activeObject is switched to ukMubo before the topsoil cut. The cut uses the
                // first entry of ukMubo._Constructions, so ukMubo must hold at least one
                // construction, and it runs after every other construction.
                activeObject = ukMubo;
                bool succ = ukMubo._Constructions[0].calcTopSoilCut(ukMubo._HorizonKZ, activeStation);
            }

            // Errors and the sorted horizon list are refreshed last, after every stage has added
            // its horizons and errors.
            refreshErrorList();
            refreshSortedHorionList();

            return true;
        }   //Ende Calculate
        #endregion

        #region Public-Access-Functions
        /// <summary>
        /// Ermitteln des ersten Construktionsreferenzpunkts ("Bezugspunkt 1")
        /// </summary>
        /// <param name="pointName">Punktname</param>
        /// <returns></returns>
        public string getRefPoint1Name(string pointName)
        {
            // A direct hit in listConstructionObjects is cast to GARVOTOR_ProfilePoint, so an
            // entry of any other type throws InvalidCastException here.
            if (listConstructionObjects.ContainsKey(pointName))
            {
                return ((GARVOTOR_ProfilePoint)listConstructionObjects[pointName]).firstRefOfActiveContuction;
            }
            else
            {
                // Otherwise each macro's child points are searched in dictionary order, and the
                // first macro containing the name wins. "" is returned when nothing matches, so an
                // empty result does not distinguish a missing point from one whose first reference
                // is empty.
                using (Dictionary<string, GARVOTOR_ProfileObject>.ValueCollection.Enumerator pCount = listConstructionObjects.Values.GetEnumerator())
                {
                    while (pCount.MoveNext())
                    {

                        if (pCount.Current is GARVOTOR_ProfileMacro) //Unterpunkte im Makro
                        {
                            if ((pCount.Current as GARVOTOR_ProfileMacro)._DictPoints.ContainsKey(pointName))
                            {
                                return (pCount.Current as GARVOTOR_ProfileMacro)._DictPoints[pointName].firstRefOfActiveContuction;
                            }
                        }
                    }
                }
            }

            return "";
        }

        /// <summary>
        /// Punktobjekt (mit allen Settings) zurückgeben (variable Profilpunkte + Kindpunkte vom Makro)
        /// </summary>
        /// <param name="pointName">Punktname</param>
        /// <param name="errorMsg">Fehlertext wenn nicht erfolgreich</param>
        /// <returns>das Punktobjekt</returns>
        public GARVOTOR_ProfilePoint getPointObjektByName(string pointName, out string errorMsg)
        {
            // pointName must not be null because Trim is called on it; an empty or whitespace name
            // skips the search and falls through to the error text.
            errorMsg = "";

            if (pointName.Trim() != "")
            {
                // As in getRefPoint1Name, a direct entry is cast to GARVOTOR_ProfilePoint and
                // throws InvalidCastException if it is of another type.
                if (listConstructionObjects.ContainsKey(pointName))
                {
                    return (GARVOTOR_ProfilePoint)listConstructionObjects[pointName];
                }
                else
                {
                    // Macro child points are searched in dictionary order, and the first macro
                    // that holds the name wins.
                    using (Dictionary<string, GARVOTOR_ProfileObject>.ValueCollection.Enumerator pCount = listConstructionObjects.Values.GetEnumerator())
                    {
                        while (pCount.MoveNext())
                        {
                            if (pCount.Current is GARVOTOR_ProfileMacro) //Unterpunkte im Makro
                            {
                                if ((pCount.Current as GARVOTOR_ProfileMacro)._DictPoints.ContainsKey(pointName))
                                {
                                    return (pCount.Current as GARVOTOR_ProfileMacro)._DictPoints[pointName];
                                }
                            }
                        }
                    }
                }
            }

            // Reached for a blank name or no match; the caller gets null and a message such as
            // "Point 'P1' does not exist.".
            errorMsg = "Point '" + pointName + "' does not exist.";
            return null;
        }

        /// <summary>
        /// Ermitteln eines Horizont-Referenzpunkts (der erste gefundene wird zurückgeliefert)
        /// </summary>
        /// <param name="refPointName">Name des Referenzpunkts</param>
        /// <returns>Horizontpunktobjekt</returns>
        public GARVOTOR_HorizonPoint getRefPointByName(string refPointName)
        {
            // Horizon points are searched across the currently active horizons. If several
            // horizons hold the name, the first in enumeration order is returned.
            using (Dictionary<int, GARVOTOR_Horizon>.ValueCollection.Enumerator pCount = listOfActiveHorizons.Values.GetEnumerator())
            {
                while (pCount.MoveNext())
                {
                    if (pCount.Current._DictOfHorizonPoints.ContainsKey(refPointName))
                    {
                        return pCount.Current._DictOfHorizonPoints[refPointName];
                    }
                }
            }

            // A miss is logged as an error at activeStation on the current active object, if one
            // is set; null is returned either way.
            if (_ActiveObject != null)
            {
                _ActiveObject.addError(activeStation, "Point '" + refPointName + "' does not exist.", "", "dynamicCrossProfile.getRefPointByName");
            }

            return null;
        }

        /// <summary>
        /// Koordinaten des Referenzpunkts für Construction zurückgeben (y, z) - Referenzpunkt ist ein Horizontpunkt
        /// </summary>
        /// <param name="refPointName">Punktname</param>
        /// <param name="y">y-Koordinate des ersten gefundenen Punkts</param>
        /// <param name="z">z-Koordinate des ersten gefundenen Punkts</param>
        /// <returns>true wenn der Punkt gefunden wurde oder der Punkt der erste im Makro ist (ansonsten false)</returns>
        public bool getCoordinatesOfReferencePoint(string refPointName, out double y, out double z)
        {
            // Outputs default to 0 and 0 and keep those values on every path that does not find
            // the point.
            y = 0;
            z = 0;

            // A null name returns false at once; Dictionary.ContainsKey would otherwise throw
            // ArgumentNullException.
            if (refPointName == null)
            {
                return false;
            }

            using (Dictionary<int, GARVOTOR_Horizon>.ValueCollection.Enumerator curHor = listOfActiveHorizons.Values.GetEnumerator())
            {
                while (curHor.MoveNext())
                {
                    // The first active horizon containing the name supplies both coordinates;
                    // later horizons with the same point name are not looked at.
                    if (curHor.Current._DictOfHorizonPoints.ContainsKey(refPointName))
                    {
                        y = curHor.Current._DictOfHorizonPoints[refPointName].y;
                        z = curHor.Current._DictOfHorizonPoints[refPointName].z;
                        return true;
                    }
                }
            }

            // When the point is missing but isFirstPointInMacro is set, the method reports success
            // with y = 0 and z = 0, so callers cannot tell this case from a point found at the
            // origin.
            if (isFirstPointInMacro)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Horizont  eines Referenzpunkts ermitteln
        /// </summary>
        /// <param name="pName">Punktname</param>
        /// <returns>Horizontnummer (Kennzahl)</returns>
        public int getRefPointHorizon(string pName)
        {
            // Uses the same lookup order as getRefPoint1Name: the direct entry cast to
            // GARVOTOR_ProfilePoint, then macro child points. 0 is returned when no point matches,
            // the same KZ value getGroundHorizon treats as absent.
            if (listConstructionObjects.ContainsKey(pName))
            {
                return ((GARVOTOR_ProfilePoint)listConstructionObjects[pName])._HorizonKZ;
            }
            else
            {
                using (Dictionary<string, GARVOTOR_ProfileObject>.ValueCollection.Enumerator pCount = listConstructionObjects.Values.GetEnumerator())
                {
                    while (pCount.MoveNext())
                    {
                        if (pCount.Current is GARVOTOR_ProfileMacro)
                        {
                            GARVOTOR_ProfileMacro macro = (GARVOTOR_ProfileMacro)pCount.Current;
                            if (macro._DictPoints.ContainsKey(pName))
                            {
                                return macro._DictPoints[pName]._HorizonKZ;
                            }
                        }
                    }
                }
            }

            return 0;
        }

        /// <summary>
        /// Makro Parameter
        /// </summary>
        /// <param name="macroname">Name des Makros</param>
        /// <returns>das Makroobjekt</returns>
        public GARVOTOR_ProfileMacro getMacroByName(string macroname)
        {
            // There is no existence check. A missing name throws KeyNotFoundException and an entry
            // that is not a GARVOTOR_ProfileMacro throws InvalidCastException, so callers must
            // pass a known macro name.
            return (GARVOTOR_ProfileMacro)listConstructionObjects[macroname];
        }
        #endregion
    } //Ende Klasse "dynamicCrossProfile"

    #region emissionshorizonte
    /// <summary>
    /// A plain holder pairing a DGM horizon from the interface module with a visibility flag and a
    /// horizon type; all three fields are public and can be changed freely.
    /// </summary>
    public class internalDGMHorizon
    {
        public isl_interface_dgmHorizon horizon;    //der Dgm-Horizont
        /// <summary>
        /// These defaults apply to the parameterless constructor: visible, type none, and horizon
        /// left null until assigned.
        /// </summary>
        public bool isVisible = true;
        public zendeRa.lineSegment.GARVOTOR_horizonType type = zendeRa.lineSegment.GARVOTOR_horizonType.none;

        public internalDGMHorizon()
        {
        }

        /// <summary>
        /// Sets all three fields from the arguments, storing the newHorizon reference as given.
        /// </summary>
        public internalDGMHorizon(isl_interface_dgmHorizon newHorizon, bool visible, zendeRa.lineSegment.GARVOTOR_horizonType extType)
        {
            horizon = newHorizon;
            isVisible = visible;
            type = extType;
        }
    }
    #endregion
} //Ende namespace
