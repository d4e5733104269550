/*
 * Part of the WeldeLin class that writes the network's settings into one DataSet row and clears
 * references to a work drawing (AZ) on manholes, pipes, connectors and breakups. It also records
 * soil depth positions, checks the network before a calculation, finds the earliest and latest
 * finalization dates, writes DA11 files for each connector and fills in missing manhole heights
 * from the attached pipe ends. Several methods open modal dialogs while they work, so they need a
 * running WinForms UI. The soil tables, the object dictionaries and the shared exporter instance
 * are the state these methods read and change.
 */
using DevExpress.XtraVerticalGrid;
using System;
using System.Data;
using System.Windows.Forms;
using solvino;
using DevExpress.XtraTreeList.Nodes;
using talneRa;
using System.IO;
using GeometrieManager;
using sytaTec;
using lorlaZa;

namespace WeldeLin
{
    /// <summary>
    /// Klasse für die GAEB-Kanalstruktur - bezeichnet ein Kanalnetz als Ganzes (Die Datenbasis befindet sich im ArbeitsKanalnetz.CurrentKanalnetz)
    /// </summary>
    public partial class WeldeLin : graphicInteractivePropertyDataBase
    {
        /// <summary>
        /// Daten des Kanalnetzes für das DS durchreichen
        /// </summary>
        /// <param name="dsSave"></param>
        public void saveProjectData(ref DataSet dsSave)
        {
            // NewRow only gives a detached row with the table's schema; nothing is visible in the
            // table until Rows.Add at the end. Each call appends another row and never removes
            // earlier ones.
            DataRow drNew = dsSave.Tables[KMNames.t__kKanal__Kanal__].NewRow(); //Aktuell nur ein einmaliges Versenden eines Kanalnetzes vorgesehen (das Sammelnetz)

            drNew[KMNames.c_Title] = _moduleOptions.InternalProjectTitle;
            drNew[KMNames.c_VzrKanal] = _moduleOptions.ProjectPath;
            drNew[KMNames.c_kdbVersion] = KDB_VERSION_RELEASE;
            drNew[KMNames.oZMask] = oZMask;

            drNew[KMNames.textHeightManhole] = _moduleOptions.TextHeightManhole;
            drNew[KMNames.textHeightPipe] = _moduleOptions.TextHeightPipe;
            drNew[KMNames.textHeightConnector] = _moduleOptions.TextHeightConnector;
            drNew[KMNames.textHeightCrossing] = _moduleOptions.TextHeightCrossing;
            drNew[KMNames.textSizeStation] = _moduleOptions.TextSizeStation;
            drNew[KMNames.textSizeMassTable] = _moduleOptions.TextSizeMassTable;

            // Booleans are stored as strings through ToString ("True"/"False"), and colors as
            // their ARGB integer in decimal text (opaque red becomes "-65536"). The code that
            // reads these columns back has to parse those forms, while numeric options above are
            // stored as raw values.
            drNew[KMNames.isDisplayManholeTextBackground] = _moduleOptions.DisplayManholeTextBackground.ToString();
            drNew[KMNames.manholeTextBackgroundColor] = _moduleOptions.ManholeTextBackgroundColor.ToArgb().ToString();

            drNew[KMNames.textSizeManholeProfile] = _moduleOptions.TextSizeManholeProfile;
            drNew[KMNames.arrowLength] = _moduleOptions.ArrowLength;
            drNew[KMNames.isSignPositiveDirection] = _moduleOptions.SignDirectionPositive.ToString();
            drNew[KMNames.printScale] = _moduleOptions.PrintScale;

            drNew[KMNames.lengthDIN] = _moduleOptions.LengthDIN;
            drNew[KMNames.isPrintMode] = _moduleOptions.IsPrintMode;
            drNew[KMNames.lineWidthPipe] = _moduleOptions.LineWidthPipe;
            drNew[KMNames.lineWidthManhole] = _moduleOptions.LineWidthManhole;
            drNew[KMNames.lineWidthConnector] = _moduleOptions.LineWidthConnector;
            drNew[KMNames.lineWidthCrossroad] = _moduleOptions.LineWidthCrossroad;
            drNew[KMNames.isTextColorLikeObject] = _moduleOptions.IsTextColorLikeObject.ToString();
            drNew[KMNames.isPrintFullDetail] = _moduleOptions.IsPrintBaseDetails.ToString();
            drNew[KMNames.isConnectorOnlyOneText] = _moduleOptions.IsConnectorOnlyOneText.ToString();
            drNew[KMNames.isConnectorHeightsText] = _moduleOptions.IsConnectorHeightsText.ToString();
            drNew[KMNames.isInventoryBlack] = _moduleOptions.IsInventoryBlack.ToString();
            // Unlike the other line widths, the crossing line width is stored as a string.
            drNew[KMNames.crossingLineWidth] = _moduleOptions.CrossingLineWidth.ToString();
            drNew[KMNames.crossingLineColor] = _moduleOptions.CrossingLineColor.ToArgb().ToString();
            drNew[KMNames.isFictiveManholeText] = _moduleOptions.IsFictiveManholeText.ToString();
            drNew[KMNames.isExtendedManholeText] = _moduleOptions.ExtendedManholeText.ToString();
            drNew[KMNames.isAutomaticManholeFall] = _moduleOptions.IsAutomaticManholeFall.ToString();
            drNew[KMNames.allowNegativeHeight] = _moduleOptions.AllowNegativeHeight.ToString();
            drNew[KMNames.isConnectorEndText] = _moduleOptions.IsConnectorEndText.ToString();
            drNew[KMNames.isConnectorStationText] = _moduleOptions.IsConnectorStationText.ToString();
            drNew[KMNames.isManholeText] = _moduleOptions.IsManholeText.ToString();

            drNew[KMNames.saveBackupAfterLoad] = _moduleOptions.SaveBackupAfterLoad.ToString();
            drNew[KMNames.saveBackupAfterConstruction] = _moduleOptions.SaveBackupAfterConstruction.ToString();

            drNew[KMNames.drawMode] = _moduleOptions.IsDrawParts.ToString();

            drNew[KMNames.displayPipeNumber] = _moduleOptions.DisplayPipeNumber.ToString();
            drNew[KMNames.displayPipeLength] = _moduleOptions.DisplayPipeLength.ToString();
            drNew[KMNames.displayPipeSlope] = _moduleOptions.DisplayPipeSlope.ToString();
            drNew[KMNames.pipeSlopeUnit] = _moduleOptions.PipeSlopeUnit.ToString();
            drNew[KMNames.displayPipeDimension] = _moduleOptions.DisplayPipeDimension.ToString();
            drNew[KMNames.displayPipeMaterial] = _moduleOptions.DisplayPipeMaterial.ToString();
            drNew[KMNames.displayPipeMaterialAbbreviation] = _moduleOptions.DisplayPipeMaterialAbbreviation.ToString();
            drNew[KMNames.displayPipeProfileType] = _moduleOptions.DisplayPipeProfileType.ToString();

            drNew[KMNames.displayConnectorNumber] = _moduleOptions.DisplayConnectorNumber.ToString();
            drNew[KMNames.displayConnectorDescription] = _moduleOptions.DisplayConnectorDescription.ToString();
            drNew[KMNames.displayConnectorLength2D] = _moduleOptions.DisplayConnectorLength2D.ToString();
            drNew[KMNames.displayConnectorLength3D] = _moduleOptions.DisplayConnectorLength3D.ToString();
            drNew[KMNames.displayConnectorLengthMeasured] = _moduleOptions.DisplayConnectorLengthMeasured.ToString();
            drNew[KMNames.displayConnectorDimension] = _moduleOptions.DisplayConnectorDimension.ToString();
            drNew[KMNames.displayConnectorMaterial] = _moduleOptions.DisplayConnectorMaterial.ToString();
            drNew[KMNames.displayConnectorMaterialAbbreviation] = _moduleOptions.DisplayConnectorMaterialAbbreviation.ToString();

            drNew[KMNames.backupCounterLimit] = _moduleOptions.BackupCounterLimit;
            drNew[KMNames.groundID] = _moduleOptions.GroundID;
            drNew[KMNames.Precision] = Precision;

            drNew[KMNames.SammelID] = SammelID;
            drNew[KMNames.AufbrID] = AufbrID;
            drNew[KMNames.AufbrUmrID] = AufbrUmrID;

            // The three lengths are stored as strings, not numbers.
            drNew[KMNames.pipeLength] = pipeLength.ToString();
            drNew[KMNames.supportLength] = supportLength.ToString();
            drNew[KMNames.coverLength] = coverLength.ToString();


            // The row is added only after every column is filled. If a column name does not exist,
            // the indexer throws first and the table is left unchanged.
            dsSave.Tables[KMNames.t__kKanal__Kanal__].Rows.Add(drNew);
        }

        #region <Abschnitt VerwendungAZ>

        /// <summary>
        /// Eine gegebene GARVOTOR-ArbeitsZeichnung ist im Kanalnetz eingebunden
        /// </summary>
        /// <param name="azID"></param>
        /// <returns></returns>
        public bool isAZinUse(string azID)
        {
            // Scans manholes, pipes, connectors and breakups in that order with ordinal string
            // equality and returns true at the first match. False means no object in any of the
            // four collections refers to azID.
            foreach (GarvotorSchacht mn in dictManholes.Values)
            {
                if (mn.AzID == azID) return true;
            }
            foreach (GarvotorHaltung pi in dictPipes.Values)
            {
                if (pi.AzID == azID) return true;
            }
            foreach (GarvotorHausanschluss hs in dictConnectors.Values)
            {
                if (hs.AzID == azID) return true;
            }
            foreach (GARVOTOR_Aufbruch auf in listeAufbrueche)
            {
                if (auf._AZ == azID) return true;
            }

            return false;
        }

        /// <summary>
        /// Eine einzelne GARVOTOR-ArbeitsZeichnung wird im Kanalnetz ausbedingt (ohne Löschung).
        /// Im Kanalnetz werden damit Referenzen auf diese GARVOTOR-ArbeitsZeichnung beseitigt.
        /// </summary>
        /// <param name="azID"></param>
        public void delAZ(string azID)
        {
            // A reference is cleared by setting it to an empty string, so the drawing itself is
            // kept and only the link is removed.
            foreach (GarvotorSchacht mn in dictManholes.Values)
            {
                if (mn.AzID == azID)
                    mn.AzID = "";
            }
            foreach (GarvotorHaltung pi in dictPipes.Values)
            {
                // Pipes clear the reference through their own DeleteAZ call, so pipes are not
                // compared here and each one is handed the id.
                pi.DeleteAZ(azID);
            }
            foreach (GarvotorHausanschluss hs in dictConnectors.Values)
            {
                if (hs.AzID == azID)
                    hs.AzID = "";
            }
            foreach (GARVOTOR_Aufbruch auf in listeAufbrueche)
            {
                if (auf._AZ == azID)
                    auf._AZ = "";
            }
            // The object tables are refreshed before saving, so the cleared references are both
            // shown and persisted.
            refreshAllObjecttables();
            saveAllData();
        }

        /// <summary>
        /// Alle GARVOTOR-ArbeitsZeichnungen im Kanalnetz werden ausbedingt (ohne Löschung)
        /// </summary>
        public void delAllAZ()
        {
            // Each object is cleared without a comparison, so every drawing reference in the
            // network is removed.
            foreach (GarvotorSchacht mn in dictManholes.Values)
            {
                mn.AzID = "";
            }
            foreach (GarvotorHaltung pi in dictPipes.Values)
            {
                // Pipes are given an empty id through the same DeleteAZ call that delAZ uses for a
                // single drawing.
                pi.DeleteAZ("");
            }
            foreach (GarvotorHausanschluss hs in dictConnectors.Values)
            {
                hs.AzID = "";
            }
            foreach (GARVOTOR_Aufbruch auf in listeAufbrueche)
            {
                auf._AZ = "";
            }
            // The refresh-then-save order is the same as in delAZ.
            refreshAllObjecttables();
            saveAllData();
        }

        #endregion

        #region <Abschnitt Böden>


        /// <summary>
        /// Einzelnen Eintrag in die Datenbasis der Bodenstationen einarbeiten (für alle Haltungen gleichermaßen)
        /// </summary>
        /// <param name="ozMw">OZ des Mehraushubs im Regelgrabenbereich</param>
        /// <param name="ozRw">OZ  des Raumes in den Aufwallungsbereichen</param>
        /// <param name="ozSw">OZ für den Unterfüllungsbereich</param>
        /// <param name="toDepth">Tiefe (Station, bis zu der dieser Bodeneintrag zutreffend ist)</param>
        /// <param name="shortText">Bodenklasse, Grundwasserklasse</param>
        public void AddSoilPosition(string ozMw, string ozRw, string ozSw, double toDepth, string shortText, bool isManhole = false)
        {
            // Rows go to the pipe soil table from Get() by default; isManhole = true sends the row
            // to the manhole table instead.
            DataTable locTable = Get().dtSoilPositions;
            if (isManhole)
                locTable = Get().dtSoilPositionsManhole;
            DataRow drNew = locTable.NewRow();
            // Every row gets a fresh Guid, so two calls with identical arguments produce two
            // separate rows. No check is made for an existing entry with the same depth.
            drNew[KMNames.c_ID] = Guid.NewGuid();
            drNew[KMNames.c_OZMw] = ozMw;
            drNew[KMNames.c_OZSw] = ozSw;
            drNew[KMNames.c_OZRw] = ozRw;
            drNew[KMNames.c_kurztext] = shortText;
            // toDepth is the lower limit of the range this soil entry covers.
            drNew[KMNames.c_toDepth] = toDepth;
            locTable.Rows.Add(drNew);
        }

        /// <summary>
        /// Einzelnen Eintrag in die Datenbasis der Bodenstationen einarbeiten (nur für Verbinder).
        /// </summary>
        /// <param name="ozMw">OZ des Mehraushubs im Regelgrabenbereich</param>
        /// <param name="ozRw">OZ  des Raumes in den Aufwallungsbereichen</param>
        /// <param name="ozSw">OZ für den Unterfüllungsbereich</param>
        /// <param name="ozSa">OZ für den Sa-Bereich</param>
        /// <param name="toDepth">Tiefe (Station, bis zu der dieser Bodeneintrag zutreffend ist)</param>
        public void AddSoilPositionConnector(string ozMw, string ozRw, string ozSw, string ozSa, double toDepth)
        {
            // Connector soil rows go to dtConnectorDepth directly, not through Get(). This is the
            // table that maxDepthLV_Conn scans for its maximum depth.
            DataRow drNew = dtConnectorDepth.NewRow();
            drNew[KMNames.c_ID] = Guid.NewGuid();
            drNew[KMNames.c_OZMw] = ozMw;
            drNew[KMNames.c_OZSw] = ozSw;
            drNew[KMNames.c_OZRw] = ozRw;
            drNew[KMNames.c_OZSa] = ozSa;
            drNew[KMNames.c_toDepth] = toDepth;
            dtConnectorDepth.Rows.Add(drNew);
        }
        #endregion

        #region <Abschnitt Berechnungen>

        /// <summary>
        /// Es erfolgt ein Test der Kanalnetzinhalte - findet ein Abruch statt, wird FALSE 
        /// zurückgegegeben, bei der Nacharbeitung sind dannn alle Objekte zu deaktivieren
        /// </summary>
        /// <returns>false wenn die Routine abgebrochen wird (Fehlerfall)</returns>
        /// <returns>true im Normalfall</returns>
        public bool testCalcVal()
        {
            // An empty pipe soil table gets one default row with depth 10.0 and the t1026 text, so
            // later steps always find at least one entry.
            if (dtSoilPositions.Rows.Count == 0)
            {
                AddSoilPosition("", "", "", 10.0, KMTexts.t1026, false);
            }

            // Evaluated after the default row may have been added. An empty table combined with a
            // horizontal cut therefore becomes one row here, and the check shows the error and
            // aborts with false.
            if ((dtSoilPositions.Rows.Count == 1 && IsHorizontalCut) )
            {
                DialogResult dlg = garvotorMessageBox.ShowMessage(KMTexts.t1127, GeneralText.error, null);
                return false;
            }
            // Only reached when the soil check passed. Manhole parts are checked before the
            // four-stripe pit width prompts.
            testAndSetManholeParts();
           
            // The pit width dialogs for end manholes are shown only for four-stripe shoring.
            if (ManholeShoringType == ManholeShoringTypes.fourStripes)
            {
                testStartManholes();
            }
            return true;
        }


        /// <summary>
        /// Abfrage des frühsten Beginns der Arbeiten
        /// </summary>
        /// <returns></returns>
        public DateTime getAzStartTime()
        {
            // The start value is a sentinel 1000 days in the future. If no manhole qualifies, that
            // sentinel is returned, so callers get a date about 1000 days ahead instead of an
            // error.
            DateTime retTime = DateTime.Now.AddDays(1000);
            foreach (GarvotorSchacht mn in dictManholes.Values)
            { 
                // Only manholes with a real finalization and no drawing assigned (blank after
                // Trim) are considered. Among them the earliest TotalFinalizationReal wins.
                if (mn.IsFinalizedReal)
                {
                    if (mn.AzID.Trim() == "")
                    {
                        if (mn.TotalFinalizationReal < retTime) retTime = mn.TotalFinalizationReal;
                    } 
                }
            }
            return retTime;
        }

        /// <summary>
        /// Abfrage des spätesten Ende der Arbeiten
        /// </summary>
        /// <returns></returns>
        public DateTime getAzEndTime()
        {
            // The mirror of getAzStartTime. The sentinel lies 1000 days in the past, and the
            // latest qualifying finalization replaces it.
            DateTime retTime = DateTime.Now.AddDays(-1000);
            foreach (GarvotorSchacht mn in dictManholes.Values)
            {   
                if (mn.IsFinalizedReal)
                {
                    if (mn.AzID.Trim() == "")
                    {
                        if (mn.TotalFinalizationReal > retTime) retTime = mn.TotalFinalizationReal;
                    }
                }
            }
            return retTime;
        }

        /// <summary>
        /// Setzen der Anfangsschachtmaße im 4-Streifenverbau - wenn IsEndSchacht-Dialog noch nicht erfasst wurde.
        /// </summary>
        private void testStartManholes()
        {
            // For each new (not existing) end manhole without a user-set pit width, a dialog shows
            // the manhole number and depth. An answer is kept so the same manhole is skipped on
            // later calls.
            foreach (GarvotorSchacht mn in dictManholes.Values)
            {
                if ((mn.IsEndManhole) && (!mn.IsExisting))
                {
                    if (!mn._HasUserSetPitWidth)
                    {
                        frmIsEndSchachtDevEx myFrm = new frmIsEndSchachtDevEx();
                        myFrm._GroupBoxtext = KMTexts.t1132 + mn.Nummer;
                        myFrm._Depth = mn.Schachttiefe;
                        DialogResult dr = myFrm.ShowDialog();
                        // Cancelling stores -1 as the pit width and leaves the flag unset, so the
                        // dialog appears again on the next call.
                        if (myFrm.isCanceled)
                            mn._NextPitWidth = -1;
                        else
                        {
                            mn._NextPitWidth = myFrm._PitWidth;
                            mn._HasUserSetPitWidth = true;
                        }
                    }
                }
                else mn._HasUserSetPitWidth = false;
            }
        }
        /// <summary>
        /// Suchen aller Leistungsverzeichnispositionen (Regelgrabenposition) eines Hausanschlusses nach GARVOTOR-Einheitlen und Überprüfu ng ihrer spezifischen Wichte
        /// </summary>
        /// <param name="OZ"></param>
        private void testAndSetWeigthByOZ(string OZ)
        {
            // A blank OZ means there is nothing to look up. A lookup that returns null is handled
            // by the null check in testAndSetWeigthByPosition.
            if (OZ.Trim() == "") return;    //  keine automatische Einstellung der  OZ vorhanden
            PositionStufe aStufe = Leistungsverzeichnis.Instance.GetStufe(OZ);
            testAndSetWeigthByPosition(ref aStufe);
        }

        /// <summary>
        /// Überprüfung einer Einheitszeile nach zugeteilter Einheit eines Hausanschlusses - m und t benötigen in etwa das gleiche Lagergewicht im Grabennetz.
        /// </summary>
        /// <param name="tempStufe"></param>
        private void testAndSetWeigthByPosition(ref PositionStufe tempStufe)
        {
            if (tempStufe != null)
            {
                // Only positions measured in tonnes need a specific weight. Other units pass
                // through unchanged.
                if (tempStufe.Einheit._GARVOTOR_Einheit == solvino.Einheiten.Einheit.t)
                {
                    // A value below 0.001 is treated as not yet set, so 0.0005 still triggers the
                    // prompt.
                    if (tempStufe.SpezifischesGewicht < 0.001) //Optionsfeld
                    {
                        callator.frmSpecificWeight frmSpez = new callator.frmSpecificWeight(tempStufe.Kurztext);
                        DialogResult dr = frmSpez.ShowDialog();

                        // The entered weight is written back whatever DialogResult the form
                        // returns.
                        tempStufe.SpezifischesGewicht = frmSpez.specWeight;
                    }
                }
            }
        }

        /// <summary>
        /// Checks the cost bearer assigned to an object and resets the object's cost id to
        /// Guid.Empty when the basis found for that id has an empty name. A lookup whose basis has
        /// a name leaves the assignment in place.
        /// </summary>
        private void testOrResetKTID(weldelinObjekt kO)
        {
            Guid elementarID = kO.GetSignificantCostBearerID(false);
            //  testen, ob die Kanalbasis auch zu dem zugeschriebenen Kostentaeger passt
            //  wird die Datenbank verändert, wird dieser Bezug währscheinlich verloren gehen....
            var kt=Kostentraeger._Instance.FindBasis(elementarID);
            string firmaName = kt.Name;
            
            if (Kostentraeger._Instance.FindBasis(elementarID).Name == String.Empty)
            {
                kO.SetSignificantCostID(Guid.Empty, false);
            }
            
        }

        #endregion

        #region <Abschnitt DA11-Export direkt am Kanalnetz - neu, Febr 2015 wegen der Hausanschlüsse>

        /// <summary>
        /// Ausgabe  DA11-Dateien für einzelne Hausanschlüsse.
        /// </summary>
        public void ExportD11ConnectorsSingle()
        {
            // The filter dialog comes first. Cancelling it ends the export before any folder is
            // chosen or any file is written.
            xFrmDa11Filter Frm = new xFrmDa11Filter(false);
            DialogResult dr = Frm.ShowDialog();
            if (Frm.isCanceled) return;

            FolderBrowserDialog fbTrg = new FolderBrowserDialog();
            // The folder dialog opens at the directory of the project file, and its SelectedPath
            // becomes the target for all files.
            fbTrg.SelectedPath = Path.GetDirectoryName(_moduleOptions.ProjectPath);
            DialogResult dr1 = fbTrg.ShowDialog();
            string exportFilePath = fbTrg.SelectedPath;

            string maskString = Leistungsverzeichnis.Instance.OZMask.ToString();
            int counter = 0;
            // Connectors are taken from the navigation tool's filtered list. Each one is processed
            // independently with its own exporter reset and quantity calculation before writing.
            foreach (GarvotorHausanschluss locCon in clsNavigationToolPipe.FilterListConn)
            {
                callator.exportD11._Instance.iniExportLocal(true);
                callator.exportD11._Instance.hasKM_data = true;
                locCon.CalculateQuantities();

                // The public part goes to "<number>.11l". For connector HA5 with
                // KostentraegerStation 3.5, this writes HA5.11l and then, through the branch
                // below, HA5.11k.
                startExport(locCon, counter, exportD11Option.notPrivatePart, exportFilePath + @"\" + locCon.Nummer + @".11l", maskString, false);
                // A private-part file is written only when the cost bearer station is positive.
                // The exporter is reset first so the private file does not also contain the public
                // quantities.
                if (locCon.KostentraegerStation > 0.0)
                {
                    callator.exportD11._Instance.iniExportLocal(true);
                    startExport(locCon, counter, exportD11Option.privatePart, exportFilePath + @"\" + locCon.Nummer + @".11k",maskString,false);
                }
                // counter counts connectors, not files, so the message shows the number of
                // connectors processed. Its value 0 also marks the first connector for
                // startExport.
                counter++;
            }
            DialogResult dr2 = garvotorMessageBox.ShowMessage("In " + counter.ToString() + " einzelnen Dateien ist der DA11-Export " + @" nach " + exportFilePath + @"\ " + @".11 erfolgt.", "Export DA11", null);
        }

        /// <summary>
        /// Adds the connector's quantities for the chosen part, logs the connector on the shared
        /// exporter and then writes the file. The third argument of the exporter's startExport is
        /// true only for the public part of the first connector (counter 0) and false for every
        /// other call.
        /// </summary>
        private void startExport( GarvotorHausanschluss con, int counter, exportD11Option option, string  exportFilePath, string maskString, bool isPDF) 
        {
            // isPDF only affects how quantities are gathered. The final argument of the exporter
            // call is always false here.
            AddConnectorQuatitiesToList(con, option, isPDF);
            //Meldung im Meldungsbuch einer Datei des Protokollnetzes
            callator.exportD11._Instance.AddSewerObject(string.Format("GARVOTOR-Kanal.exe: DA11-Export für Hausanschluss {0}", con), con.cLink);
            if (option ==  exportD11Option.notPrivatePart)
            {
                if (counter == 0)
                {
                    callator.exportD11._Instance.startExport(exportFilePath, maskString, true, false);
                    return;
                }
            }
            
            callator.exportD11._Instance.startExport(exportFilePath, maskString, false, false);
           
        }

        #endregion

        #region <Abschnitt Misc>

        /// <summary>
        /// Bestimmung, ob für eine Einzelhaltung,  ein Schacht oder einen Verbinder Leistungsverzeichnispositionen im aktuellen Kanalnetz zugeordnet worden sind
        /// </summary>
        /// <returns></returns>
        public bool hasPosAtOobject()
        {
            // Returns true at the first pipe, manhole or connector with any assigned OZ. For
            // connectors, the end manhole is also checked when one is set.
            foreach (GarvotorHaltung locPi in dictPipes.Values)
            {
                if (locPi.OzList.Count > 0) return true;
            }
            foreach (GarvotorSchacht locMN in dictManholes.Values)
            {
                if (locMN.OzList.Count > 0) return true;
            }
            foreach (GarvotorHausanschluss locHa in dictConnectors.Values)
            {
                if (locHa.OzList.Count > 0) return true;
                if (locHa.endManhole !=null)
                {
                    if (locHa.endManhole.OzList.Count > 0) return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Bestimmung der maximal zur Verfügung zu stelenden höhen
        /// </summary>
        /// <returns></returns>
        private double maxDepthLV_Conn()
        {
            // Returns the largest toDepth in the connector soil table. It starts at 0, so an empty
            // table yields 0 and negative depths never win.
            double retD = 0;
            double temp=0;
            foreach (DataRow dr in dtConnectorDepth.Rows)
            {
                // A value that fails to parse leaves temp at 0 and so counts as depth 0. For rows
                // "2.5", "x" and "4.0" the result is 4.0.
                bool flag = double.TryParse(dr[KMNames.c_toDepth].ToString(), out temp);
                if (temp > retD) retD = temp;
            }

            return retD;
        }

        #endregion

        /// <summary>
        ///  Schächte ohne Höhe übernehmen die tiefste Höhe der angeschlossenen Haltungsenden.
        /// </summary>
        /// <param name="isSingleCall"> falls die Fehlerliste zurückgesetzt und das Ergebnis angezeigt werden soll</param>

        public void checkManholeBottoms(bool isSingleCall = false)
        {
            // The error list is cleared only for a single call. Batch callers keep adding to an
            // existing list and show it themselves.
            if (isSingleCall)
                solvino.GARVOTOR_errorList._Instance.clearErrors();
            double tiefsterPunkt=Double.MaxValue;
            string pi1ID="";
            foreach (GarvotorSchacht in1 in dictManholes.Values)
            {
                // A height below 0.001, including any negative value, counts as missing.
                if (in1.Schachtmitte.Z < 0.001)
                {
                    if (in1.ConnectedPipeList.Count > 0)
                    {
                        // The minimum is reset for each manhole so values do not carry over
                        // between manholes. pi1ID keeps the name of the pipe that supplied the
                        // current lowest height.
                        tiefsterPunkt=Double.MaxValue;
                        foreach (GarvotorHaltung aPi in in1.ConnectedPipeList)
                        {
                            // The pipe end touching this manhole is chosen: the pipe start when
                            // this manhole is Manhole1, otherwise the pipe end. With ends at 101.2
                            // and 100.8, the manhole gets 100.8.
                            if (in1.Equals(aPi.Manhole1))
                            {
                                if (aPi.Haltungsanfang.Z < tiefsterPunkt)
                                {
                                    tiefsterPunkt = aPi.Haltungsanfang.Z;
                                    pi1ID = aPi.ToString();
                                } 

                            }
                            else
                            {
                                if (aPi.Haltungsende.Z < tiefsterPunkt)
                                {
                                    tiefsterPunkt = aPi.Haltungsende.Z;
                                    pi1ID = aPi.ToString();
                                }
                            }
                        }
                        // The 3D symbol is rebuilt after the height changes so the drawing matches
                        // the new value.
                        in1.Schachtmitte.Z = tiefsterPunkt;
                        in1.CreateSymbolic3D();
                        GARVOTOR_errorList._Instance.addInfo("Schachthöhe für Schacht " +  in1.ToString() + " übernommen von " + pi1ID + " interpoliert aus Leitungsdaten.");
                    }
                    else 
                    {
                        // A manhole without connected pipes keeps its height, and only an info
                        // entry is added.
                        GARVOTOR_errorList._Instance.addInfo("Schachthöhe für Schacht " + in1.ToString() + " nicht interpolierbar. "); }
                    }        
            }

            // The result dialog appears only for a single call, and only if any message was
            // recorded.
            if (isSingleCall)
            {
                if (solvino.GARVOTOR_errorList._Instance.hasMessages)
                {
                    frmErrorMessg frmEm = new frmErrorMessg("Automatische Schachtkorrekturen", "Automatische Schachtseitenkorrekturen", true);
                    frmEm.SetCancelButtonInvisible();
                    DialogResult dr = frmEm.ShowDialog();
                }
            }
        }


    }

}
