/*
 * Collects every OZ value the project data refers to and checks each one against the clsBRZ
 * catalogue before a DA11 export; each OZ not found becomes an error in GARVOTOR_errorList, and
 * the errors are shown at the end. Depending on isPositionAtObjects, the OZ values come either
 * from the position DataTables and building layers or from the OZ lists on each manhole, pipe and
 * connector object. Crossings, connector extra objects, manhole parts, manhole extra positions and
 * user formulas are added in both cases. testTable and testSingleRow feed single rows into the
 * same usedOZ dictionary, keyed by OZ and holding a text that says where the OZ came from. The
 * file also holds the shared pre-export check, the export finish step that clears AZ data and
 * saves, and the project save and counter-based backup routines.
 */
using lorlaZa;
using braleVex;
using WelvaNix;
using zendaZa;
using solsaBex;
using solvino;
using sytaTec;
using caltaBex;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using callator;
using talneRa;
using System.Data.SqlClient;
using System.Collections;
using static lorlaZa.graphicDataSourceModule;
using ixderen;
using zendaZa.Properties;
using Control = System.Windows.Forms.Control;
using gardeZo;
using DevExpress.XtraPrinting;

namespace WeldeLin
{
    public partial class WeldeLin : graphicInteractivePropertyDataBase
    {
        #region da11Export

        /// <summary>
        /// Returns false only when no OZ filter is set. In every other case it returns true, and
        /// any problems reach the user through the error list shown at the end of the file-mode
        /// branch.
        /// </summary>
        public bool testDA11_Export()
        {
            // Stops before anything is collected, so no progress bar is started and the error list
            // is left as it is.
            if (OZMask == "")
            {
                DialogResult dr = garvotorMessageBox.ShowMessage("DA11-Export kann nicht ausgeführt werden. Unter Optionen->Export muss der OZ-Filter voreingestellt sein",
                    "Exportabbruch", (IWin32Window) null);
                return false;
            }
            // Collection and catalogue checking run only in FILE mode; in any other mode the
            // method returns true without checks.
            if (exportD11._Instance.GeneralMode == generalExportMode.FILE)
            {
                // A new dictionary for every run, so OZ values from an earlier check are never
                // carried over into this one.
                usedOZ = new Dictionary<string, string>();
                // Started before the try and stopped after the catch, so an exception during
                // collection cannot leave the progress bar running.
                baseModuleInterface._Instance.graphicConnection.StartProgressBar("Export", (string) null, (Form) null,
                    (ProgressBarCancelCallback) null);

                // If any step throws, its message is shown and collection stops there, but the OZ
                // values already gathered are still checked against the catalogue below.
                try
                {
                    //bounds for export
                    //_dtPositions: all main pipe positions
                    if (!isPositionAtObjects)
                    {
                        // With allOZ true, testTable also reads OZ_Einbau and OZ_Ausbau; with
                        // false it reads only the OZ column. The given column supplies the
                        // description text.
                        testTable(usedOZ, dtPositions, "LTXT", true);
                        //_dtPositionsExtra: all extra positions for main pipes
                        testTable(usedOZ, dtPositionsExtra, "LTXT", false);
                        //_dtSoilPositions: soil of main pipes
                        testTable(usedOZ, dtSoilPositions, "OZ_Text", true);
                        //_dtSoilPositionsManhole: soil of manholes
                        testTable(usedOZ, dtSoilPositionsManhole, "OZ_Text", true);
                        //_dtCoverPositions: cover positions of main pipes
                        testTable(usedOZ, dtCoverPositions, "OZ_Text", true);
                        //_dtCoverPositionsManhole: cover positions of manholes
                        testTable(usedOZ, dtCoverPositionsManhole, "OZ_Text", true);
                        //_dtPositionsExtra: all extra positions manholes
                        testTable(usedOZ, dtPositionsExtra, "EZ_Bezeichnung", false);
                        //_dtManholeDepth: depth for each manhole
                        testTable(usedOZ, dtManholeDepth, "Tiefe", true);
                        //_dtConnectorDepth: depth for each connector
                        testTable(usedOZ, dtConnectorDepth, "Tiefe", true);
                        // Adds each connector depth row's OZ a second time, now described by
                        // EZ_Bezeichnung instead of the Tiefe text used one line above.
                        foreach (DataRow row in dtConnectorDepth.Rows)
                        {
                            testSingleRow(usedOZ, row, row["OZ"].ToString(), "EZ_Bezeichnung");
                        }
                        //layer positions
                        testTable(usedOZ, dtLayers, "Positionsbezeichnung", true);
                        //_dtPosition: Layers of buildings
                        IEnumerable<garvotor_interface_oberbauten3D_oberbau> lstOberbauten =
                            InterfaceModuleOBERBAUTEN3D._Instance.GetOberbauten();
                        if (lstOberbauten.Count() > 0)
                        {
                            List<garvotor_interface_DA11_lvPosition> checkListSchichten;
                            List<garvotor_interface_DA11_lvPosition> checkListPositions;
                            List<garvotor_interface_DA11_lvPosition> checkListExtraPositions;
                            List<garvotor_interface_DA11_lvPosition> checkListExtraPositionsSchichten;

                            foreach (garvotor_interface_oberbauten3D_oberbau oberbau in lstOberbauten)
                            {
                                List<garvotor_interface_oberbauten3D_schicht> lstSchicht = oberbau.IF_GetSchichten();
                                foreach (garvotor_interface_oberbauten3D_schicht schicht in lstSchicht)
                                {
                                    // Fills the four lists through out parameters for this layer;
                                    // only the first three are read below.
                                    schicht.IF_GetPositionLists(out checkListSchichten, out checkListPositions,
                                        out checkListExtraPositions, out checkListExtraPositionsSchichten);
                                    //check positions
                                    if (checkListSchichten.Count > 0)
                                    {
                                        // Only the first entry of the layer list is checked, while
                                        // the position and extra position lists are checked in
                                        // full. Its description path has the form
                                        // "Bauwerk_Schichten --> building --> layer -->
                                        // Schichten".
                                        addOZtoTestDict(usedOZ, checkListSchichten[0].IF_GetOZ(),
                                            "Bauwerk_Schichten --> " + oberbau.Name + " --> " + schicht.IF_GetName() +
                                            " --> Schichten");
                                    }

                                    foreach (garvotor_interface_DA11_lvPosition LVPos in checkListPositions)
                                    {
                                        garvotor_interface_DA11_lvPosition checkPos = LVPos;
                                        addOZtoTestDict(usedOZ, checkPos.IF_GetOZ(),
                                            "Bauwerk_Schichten --> " + oberbau.Name + " --> " + schicht.IF_GetName() +
                                            " --> Positionen");
                                    }

                                    foreach (garvotor_interface_DA11_lvPosition LVPos in checkListExtraPositions)
                                    {
                                        garvotor_interface_DA11_lvPosition checkPos = LVPos;
                                        addOZtoTestDict(usedOZ, checkPos.IF_GetOZ(),
                                            "Bauwerk_Schichten --> " + oberbau.Name + " --> " + schicht.IF_GetName() +
                                            " --> Extrapositionen");
                                    }
                                }
                            }
                        }

                        //pipe options as single rows
                        //sewer options pipe
                        string tableNameOption = "";
                        // Rows with an empty OZ are skipped. The description joins three columns
                        // with "__", so index 12, pipe string "A-B" and list code "K1" give
                        // "12__A-B__K1".
                        foreach (DataRow pipelistRow in dtOptionsPipeList.Rows)
                        {
                            tableNameOption = pipelistRow["OZ"].ToString();
                            if (tableNameOption != string.Empty)
                            {
                                string sourceString = pipelistRow["InternalObjectIndex"].ToString() + "__" +
                                                      pipelistRow["PipeString"].ToString() + "__" +
                                                      pipelistRow["Garvotor_Listcode"].ToString();
                                addOZtoTestDict(usedOZ, tableNameOption, sourceString);
                            }
                        }

                        //pipe branches
                        foreach (DataRow pipeBranchRow in dtOptionsPipeBranches.Rows)
                        {
                            tableNameOption = pipeBranchRow["OZ"].ToString();
                            if (tableNameOption != string.Empty)
                            {
                                string sourceString = pipeBranchRow["InternalObjectIndex"].ToString() + "__" +
                                                      pipeBranchRow["PipeString"].ToString() + "__" +
                                                      pipeBranchRow["Garvotor_Listcode"].ToString();
                                addOZtoTestDict(usedOZ, tableNameOption, sourceString);
                            }
                        }
                    }
                    else
                    {
                        //manholes
                        foreach (var manPair in dictManholes.Values)
                        {
                            // In object mode each manhole carries its own OZ list. The description
                            // is the object's ToString text, then "__", then the OZ link type.
                            foreach (var OZElement in manPair.OzList)
                            {
                                if (OZElement.OZ != string.Empty)
                                {
                                    addOZtoTestDict(usedOZ, OZElement.OZ, manPair.ToString() + "__" + OZElement.typ);
                                }
                            }
                        }

                        //pipes
                        foreach (var pipePair in dictPipes.Values)
                        {
                            foreach (var OZElement in pipePair.OzList)
                            {
                                if (OZElement.OZ != string.Empty)
                                {
                                    addOZtoTestDict(usedOZ, OZElement.OZ, pipePair.ToString() + "__" + OZElement.typ);
                                }
                            }
                        }

                        //connectors
                        foreach (var conPair in dictConnectors.Values)
                        {
                            foreach (garvotorOzLink OZElement in conPair.OzList)
                            {
                                if (OZElement.OZ != string.Empty)
                                {
                                    addOZtoTestDict(usedOZ, OZElement.OZ, conPair.ToString() + "__" + OZElement.typ);
                                }
                            }
                        }

                    }

                    //garvotor interfaces and custom positions
                    //pipes
                    foreach (var pipePair in dictPipes.Values)
                    {
                        // Crossings are collected in both modes, since this part runs after the
                        // isPositionAtObjects branch.
                        foreach (GarvotorQuerung querung in pipePair.ListeQuerungen)
                        {
                            if (querung.Oz != string.Empty)
                            {
                                addOZtoTestDict(usedOZ, querung.Oz, "querung" + "__" + querung.Bezeichnung);
                            }
                        }
                    }

                    //connectors custom positions
                    foreach (GarvotorHausanschluss hausanschluss in dictConnectors.Values)
                    {
                        // Each extra object can add two OZ values, one for installation and one
                        // for removal, and both get the same connector-plus-description text.
                        foreach (connectorObjects anschlussObject in hausanschluss.extraObjects.ObjectList)
                        {
                            if (anschlussObject.OZ_Einbau != string.Empty)
                            {
                                addOZtoTestDict(usedOZ, anschlussObject.OZ_Einbau, hausanschluss + "__" + anschlussObject.Beschreibung);
                            }

                            if (anschlussObject.OZ_Ausbau != string.Empty)
                            {
                                addOZtoTestDict(usedOZ, anschlussObject.OZ_Ausbau, hausanschluss + "__" + anschlussObject.Beschreibung);
                            }
                        }
                    }

                    // Manhole parts are checked in both modes, with all three OZ columns.
                    testTable(usedOZ, dtSchachtbauteile, "OZ", true);

                    //manholes extra
                    foreach (var manPair in dictManholes.Values)
                    {
                        // Manholes without an extra position container add nothing here.
                        if (manPair.MepContainer != null)
                        {
                            foreach (manholeExtraPosition manholeExtra in manPair.MepContainer.posList)
                            {
                                if (manholeExtra.OZ != string.Empty)
                                {
                                    addOZtoTestDict(usedOZ, manholeExtra.OZ, manholeExtra.Description);
                                }
                            }
                        }
                    }

                    //user formulas
                    foreach (GARVOTOR_UserFormula userForm in userFormulas)
                    {
                        // Unlike the other sources, user formula OZ values are passed on without a
                        // check for an empty string.
                        addOZtoTestDict(usedOZ, userForm.OZ, userForm.Name);
                    }
                }
                catch (Exception err)
                {
                    DialogResult dr = garvotorMessageBox.ShowMessage(err.Message, (IWin32Window) null);
                }

                //Test usedOZ vs. ozKatalog
                foreach (string OZ in usedOZ.Keys)
                {
                    // Each OZ missing from the catalogue becomes an error of type Fehler. The
                    // message includes the stored description, so the user can find where the OZ
                    // is used.
                    if (!clsBRZ._Instance.existsOZ(OZ))
                    {
                        GARVOTOR_errorList._Instance.addError("OZ: " + OZ + " im Baugrubenkataloge nicht vorhanden! \r\n   " + usedOZ[OZ] + "\r\n   existiert zwar im Kanal-Projekt, kann vom DA11-Export aber nicht verarbeitet werden.", ISL_ErrorTyp.Fehler);
                    }
                }

                baseModuleInterface._Instance.graphicConnection.StopProgressBar();
                // Shows everything gathered in the error list, including errors that other checks
                // added earlier.
                errorTool.ShowErrors("Es wurden folgende Probleme gefunden", "Exportabbruch", true, false, false, true);
            }

            return true;
        }

        /// <summary>
        /// Requires an OZ column in dT and, when allOZ is true, OZ_Einbau and OZ_Ausbau as well,
        /// plus nameCol. A missing column makes the DataRow indexer throw, and that exception ends
        /// up in the catch of testDA11_Export.
        /// </summary>
        private void testTable(Dictionary<string, string> usedOZ, DataTable dT, string nameCol, bool allOZ)
        {
            //main OZ
            foreach (DataRow row in dT.Rows)
            {
                // The main OZ is tested for every row, whatever the allOZ flag is.
                testSingleRow(usedOZ, row, row["OZ"].ToString(), nameCol);
                if (allOZ)
                {
                    testSingleRow(usedOZ, row, row["OZ_Einbau"].ToString(), nameCol);
                    testSingleRow(usedOZ, row, row["OZ_Ausbau"].ToString(), nameCol);
                }
            }
        }

        /// <summary>
        /// Empty OZ strings are skipped. Because a DBNull cell's ToString gives an empty string,
        /// null cells are skipped too.
        /// </summary>
        private void testSingleRow(Dictionary<string, string> usedOZ, DataRow dr, string OZ, string nameCol)
        {
            if (OZ != string.Empty)
            {
                // The description is read only for rows that have an OZ, so nameCol is accessed
                // only for those rows.
                string description = dr[nameCol].ToString();
                addOZtoTestDict(usedOZ, OZ, description);
            }
        }

        #endregion

        #region baseExport

        /// <summary>
        /// Clears the error list first, so later checks, including the DA11 check, report only this
        /// run. Returns false when there are no manholes or the calculation check fails; what
        /// TestPosOZ finds does not decide the result.
        /// </summary>
        public bool testBothExports()
        {
            GARVOTOR_errorList._Instance.clearErrors();

            //Manholes Anzahl
            if (!HasManholes())
            {
                return false;
            }

            //gehäuse OZ überprüfen
            TestPosOZ();

            //Ergebnis der Berechnung überprüfen
            if (!testCalcVal())
            {
                return false;
            }

            //AZ überprüfen
            string newAZ = "";
            string currentAZ = "";
            newAZ = GARVOTOR_Abrechnungszeitraume._Instance.getLastAZID(out currentAZ);

            return true;
        }

        /// <summary>
        /// Before saving, for pipes that are not existing and only while the object filter is set
        /// to finalized, moves the AZ id from the link into the open finalization section and
        /// resets the link's finalization fields. It then saves the project, writes the external
        /// GAEB list file and refreshes the object tables.
        /// </summary>
        public void finishExport(string newAZ)
        {
            #region Abrechnungszeitraum in der Explorerliste entfernen

            // The link changes are made before saveAllData, so they are written with the project.
            foreach (GarvotorHaltung pipe in clsNavigationToolPipe.FilterListPipe)
            {
                if (!pipe.IsExisting)
                {
                    // The filter type is the same for every pipe but is read again for each one.
                    if (Get().ObjectFilterType == ObjectFilterTypes.finalized)
                    {
                        //existing only and finalized only
                        GARVOTOR_FinalizationReal finalAbbr;
                        // Pipes without an open section, or whose section comes back null, keep
                        // their link values unchanged.
                        if (pipe.HasOpenSection(out finalAbbr))
                        {
                            if (finalAbbr != null)
                            {
                                // The AZ id is copied into the section before the link field is
                                // blanked, otherwise it would be lost.
                                finalAbbr.Azid = pipe.cLink.Azid;
                                //new feature 03.11.2021
                                //revert public value of the AZ in link layer only for conservation
                                //bauabschnitt object contains the object title of the AZ
                                pipe.cLink.Azid = "";
                                // DateTime.MinValue together with the false flag marks the link as
                                // having no real finalization.
                                pipe.cLink.FinalisationReal = DateTime.MinValue;
                                pipe.cLink.IsFinalizedReal = false;
                            }
                        }
                    }
                }
            }

            #endregion
            //save objects
            Get().saveAllData();
            //save extern list file for GAEB
            bool externFileSaved = projectManagermentInterface._Instance.CurrentMasterProject.GaebConnection.SaveToExternalFile();
            //refresh talbes for datasets
            Get().refreshAllObjecttables();
        }
        #endregion
        /// <summary>
        /// An empty ProjectPath skips the save with no message. Exceptions are shown rather than
        /// rethrown, so finishExport goes on to the GAEB file and table refresh even when saving
        /// fails.
        /// </summary>
        public void saveAllData()
        {
            try
            {
                if (_moduleOptions.ProjectPath.Length > 0)
                {
                    sewerDataTools.SaveProject(_moduleOptions.ProjectPath);
                }
            }
            catch (Exception ex)
            {
                var result = garvotorMessageBox.ShowMessage(ex.Message, "exception", (IWin32Window) null);
            }
        }
        /// <summary>
        /// Saves a backup only on every (BackupCounterLimit + 1)th call after data is loaded. With
        /// a limit of 3, calls one to three raise the counter to 1, 2 and 3, and the fourth call
        /// resets it to 0 and saves. A limit of 0 saves on every call.
        /// </summary>
        public void SaveCurrentBackup()
        {
           if (!isDataLoaded) return;
            if (backUpCounter < _moduleOptions.BackupCounterLimit)
            {
                backUpCounter += 1;
                return;
            }
            // The counter is reset before the save is tried, so a failed directory creation still
            // starts a new count.
            backUpCounter = 0;
            //ja
            if (_moduleOptions.SaveBackupAfterConstruction == garvotor_Decision.ja)
            {
                // The backup name is the cleaned project title, "__" and the original file name;
                // title "Nord" and file "projekt.dat" give "BauBetrBackup\Nord__projekt.dat" under
                // the configuration path.
                string fileNameOriginal = Path.GetFileName(_moduleOptions.ProjectPath);

                string directory = Pfade._Instance._Konfigurationspfad + "\\BauBetrBackup";
                // The folder is created on first use; if that fails, a message is shown and no
                // backup is written.
                if (!Directory.Exists(directory))
                {
                    try
                    {
                        DirectoryInfo dirFil = Directory.CreateDirectory(directory);
                    }
                    catch (Exception err)
                    {
                        var result = garvotorMessageBox.ShowMessage(err.Message, "exception", (IWin32Window) null);
                        return;
                    }
                }

                // The cleaned title is written back into the options, so later uses see the
                // cleaned value as well.
                _moduleOptions.InternalProjectTitle =
                    dataFunctions.CleanFileName(_moduleOptions.InternalProjectTitle);
                sewerDataTools.SaveProject(directory + "\\" + _moduleOptions.InternalProjectTitle + "__" + fileNameOriginal);
            }
            //nein
            else
            {
                // When backups after construction are turned off, saveBackUp(true) is called
                // instead, and the string it returns is not read.
                string savesuccess = saveBackUp(true);
            }
        }
    }
}
