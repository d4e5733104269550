/*
 * Keeps the project consistent and recoverable: it reverses pipes whose flow direction is wrong,
 * saves and restores backup copies of the project file, reads profile stations for a pipe from a
 * table, and exports the program options as a one-row table. Backups are written to a Backup
 * folder beside the project file. A timestamped copy gives a history of backups, while the copy
 * named like the project is the one ReloadBackUp restores. Profile rows are matched to a pipe by
 * its number and added either to its new or to its existing station list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using talneRa;
using fennoNor;
using lorlaZa;
using DataTable = System.Data.DataTable;
using DataRow = System.Data.DataRow;
using DataColumn = System.Data.DataColumn;
using IF = talneRa.IF;
using System.Linq;

namespace WeldeLin
{
    public partial class WeldeLin : graphicInteractivePropertyDataBase
    {
        public int ChangeFlowDirection(bool isRename)
        {
            // Counts the pipes that were actually reversed, so the result is zero when every pipe
            // already flows the right way.
            int counter = 0;
            // The loop walks this snapshot rather than dictPipes, so it stays valid if reversing
            // or renaming a pipe changes dictPipes. Add throws if two pipes share a Nummer or a
            // Nummer is null.
            Dictionary<string, GarvotorHaltung> dictPipesBack = new Dictionary<string, GarvotorHaltung>();

            foreach (GarvotorHaltung pipe in dictPipes.Values)
            {
                dictPipesBack.Add(pipe.Nummer, pipe);
            }

            foreach (GarvotorHaltung pipe in dictPipesBack.Values)
            {
                if (pipe.IsWrongFlowDirection())
                {
                    counter += 1;
                    pipe.ChangeFlowDirection(isRename);
                    bool b;
                    // The bool result and the out flag are both discarded, so the call is made
                    // only for its effect on the reversed pipe.
                    Get().IsPipeInSection(pipe, false, out b, false);
                }
            }

            return counter;
        }

        private string getProjectBackUpPath()
        {
            // The folder is created on first use, so callers can write into it at once. For
            // example, a project at folder\net.xml gives folder\Backup.
            string path = System.IO.Path.GetDirectoryName(_moduleOptions.ProjectPath) + "\\Backup";
            if (!System.IO.Directory.Exists(path))
            {
                System.IO.Directory.CreateDirectory(path);
            }

            return path;
        }

        public void ReloadBackUp()
        {
            // This is the name saveBackUp uses when isCurrendbackUp is true, so only that
            // untimestamped copy is reloaded and timestamped copies are ignored.
            string backUpfileName = getProjectBackUpPath() + "\\" + System.IO.Path.GetFileName(_moduleOptions.ProjectPath);

            if (System.IO.File.Exists(backUpfileName))
            {
                // Existing data is cleared before the load so that objects from the backup are not
                // merged into the current project. The application is initialised only after the
                // load has finished.
                Get().clearAllData(true);
                kanalModuleInterface._Instance.LoadDataFromXmlFile(backUpfileName);
                kanalModuleInterface._Instance.iniApplication();
            }
        }

        /// <summary>
        /// Sichert die aktuelle Datei
        /// </summary>
        /// <returns>Umfangreicher Rückgabestring, der den Namen und Pfad der erstellten Sicherung enthält</returns>
        public string saveBackUp(bool isCurrendbackUp = false)
        {
            // In debug mode nothing is written, and callers get this message in place of a backup
            // path.
            if (IF.isDebugMode()) return "Sicherung wird im Entwicklungsmodus übersprungen";
            string fileName = System.IO.Path.GetFileName(_moduleOptions.ProjectPath);
            string fullPath = getProjectBackUpPath() + "\\";

            if (!isCurrendbackUp)
            {
                // Slashes in the date and colons in the time are replaced with hyphens because
                // Windows forbids both in file names. Two saves within the same minute produce the
                // same name.
                fullPath += DateTime.Now.ToShortDateString().Replace("/", "-") + "_" + DateTime.Now.ToShortTimeString().Replace(":", "-") + "_" + fileName;
            }
            else
            {
                // Without a timestamp the backup has the project's own file name, which is the
                // file ReloadBackUp looks for.
                fullPath += fileName;
            }

            // The returned text is built only after SaveProject returns, so an exception during
            // saving yields no message.
            sewerDataTools.SaveProject(fullPath);
            return "Sicherung in Datei: " + fullPath;
        }

        private void loadProfile(DataTable dT, GarvotorHaltung h, bool isNew)
        {
            // Single quotes in the pipe number are doubled so the DataTable filter expression
            // stays valid. For example, A'1 becomes Name = 'A''1'. Matching rows are appended and
            // existing stations are kept, so loading twice adds duplicates.
            foreach (DataRow dR in dT.Select("Name = '" + h.Nummer?.Replace("'", "''") + "'"))
            {
                GarvotorProfilStation profile = new GarvotorProfilStation();
                // Commas are turned into dots before an invariant-culture parse, so both "1,25"
                // and "1.25" give 1.25. A value that is still not numeric throws FormatException
                // and stops loading the remaining rows.
                profile.Hoehe = double.Parse(dR["Hoehe"].ToString().Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
                profile.Station = double.Parse(dR["Station"].ToString().Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);

                // isNew selects the target list: ListeProfilStationNeu for the new profile and
                // ListeProfilStation for the existing one.
                if (isNew)
                {
                    h.ListeProfilStationNeu.Add(profile);
                }
                else
                {
                    h.ListeProfilStation.Add(profile);
                }
            }
        }

        public DataTable GetDtProgrammOptions()
        {
            // Column names act as the option keys, and the result holds exactly one row. The
            // Reserve columns get no value below, so they stay DBNull in that row.
            DataTable dtOptions = new DataTable() { TableName = "ProgrammOptions" };
            DataColumn cAuflagerDickeRohr = dtOptions.Columns.Add("AuflagerDickeRohr", typeof(double));
            DataColumn cAuflagerDickeUebSchacht = dtOptions.Columns.Add("AuflagerDickeUebSchacht", typeof(double));
            DataColumn cAuflagerDickeHausanschl = dtOptions.Columns.Add("AuflagerDickeHausanschl", typeof(double));
            DataColumn cAuflagerDickeUebScheitel = dtOptions.Columns.Add("AuflagerDickeUebScheitel", typeof(double));
            DataColumn cAuflagerAR = dtOptions.Columns.Add("AuflagerAR", typeof(double));
            DataColumn cAuflagerAbDN = dtOptions.Columns.Add("AuflagerAbDN", typeof(double));
            dtOptions.Columns.Add("Reserve1", typeof(bool));
            DataColumn cAuflagerFreq = dtOptions.Columns.Add("AuflagerFlBasisStck", typeof(bool));
            DataColumn cMinDistOK = dtOptions.Columns.Add("AuflagerMinDistOK", typeof(double));
            DataColumn cKanalverlegungMaxVersatz = dtOptions.Columns.Add("KanalverlegungMaxVersatz", typeof(double));
            DataColumn cStandrdVBdicke = dtOptions.Columns.Add("Verbaustaerke", typeof(double));
            DataColumn cStandrdVBUe = dtOptions.Columns.Add("VerbauUeberstand", typeof(double));
            DataColumn cStandrdVBUe2 = dtOptions.Columns.Add("VerbauUeberstand2", typeof(double));
            DataColumn c4124Neu = dtOptions.Columns.Add("Is4124Neu", typeof(bool));
            DataColumn cPipeOZSections = dtOptions.Columns.Add("isPipeOZSections", typeof(bool));
            // These two limits are stored as short. They are cast to int when assigned, and the
            // DataRow converts them to the column type.
            DataColumn cUpperPCalcLimit = dtOptions.Columns.Add("UpperPipeCalcLimit", typeof(short));
            DataColumn cLowerPCalcLimit = dtOptions.Columns.Add("LowerPipeCalcLimit", typeof(short));
            DataColumn cConnInclElbow = dtOptions.Columns.Add("ConnInclElbow", typeof(bool));
            DataColumn cShoringType = dtOptions.Columns.Add("ShoringType", typeof(int));
            DataColumn cBoeschungNeg = dtOptions.Columns.Add("BoeschungNeg", typeof(double));
            DataColumn cRueckschnitt = dtOptions.Columns.Add("Rueckschnitt", typeof(double));
            DataColumn cAushubBreite = dtOptions.Columns.Add("AushubBreite", typeof(short));
            DataColumn cHorizontalCut = dtOptions.Columns.Add("HorizontalCut", typeof(bool));
            DataColumn cCutFromMidDepth = dtOptions.Columns.Add("CutFromMidDepth", typeof(bool));

            DataColumn cCoverFromMidDepth = dtOptions.Columns.Add("CoverFromMidDepth", typeof(bool));
            dtOptions.Columns.Add("Reserve2", typeof(bool));
            DataColumn cIsCoverInPipe = dtOptions.Columns.Add("CoverInPipe", typeof(bool));
            DataColumn cMeterAsSection = dtOptions.Columns.Add("MeterAsSection", typeof(bool));
            DataColumn cManholePit = dtOptions.Columns.Add("ManholePit", typeof(bool));
            DataColumn cManholePitConn = dtOptions.Columns.Add("ManholePitConn", typeof(bool));
            DataColumn cShoringEN = dtOptions.Columns.Add("isShoringEN", typeof(bool));
            DataColumn cSchacht = dtOptions.Columns.Add("SchachtSchaechte", typeof(bool));
            DataColumn cSchachtAnschl = dtOptions.Columns.Add("SchachtSchaechteAnschluesse", typeof(bool));
            DataColumn cAushubEbene = dtOptions.Columns.Add("AushubEbene", typeof(bool));
            dtOptions.Columns.Add("Reserve3", typeof(bool));
            dtOptions.Columns.Add("Reserve4", typeof(bool));
            DataColumn cFormStk = dtOptions.Columns.Add("cSetFormStck", typeof(bool));
            DataColumn cAuflagerTyp = dtOptions.Columns.Add("AuflagerTyp", typeof(short));
            DataColumn cAuflagerTypM90 = dtOptions.Columns.Add("auflagerTypHaDicke", typeof(bool));
            DataColumn cCoverType = dtOptions.Columns.Add("UmhuellungsTyp", typeof(string));
            DataColumn cSeparatorbreiteHaOK = dtOptions.Columns.Add("SeparatorbreiteHaOK", typeof(bool));
            DataColumn cPipeZoneDeduction = dtOptions.Columns.Add("PipeZoneDeduction", typeof(bool));
            DataColumn cSeparatesAuflager = dtOptions.Columns.Add("SeparatesAuflager", typeof(bool));
            DataColumn cSupportAngle90 = dtOptions.Columns.Add("SupportAngle90", typeof(bool));
            DataColumn cSeparateCover = dtOptions.Columns.Add("SeparateCover", typeof(bool));
            DataColumn cIsInFlowDirection = dtOptions.Columns.Add("IsInFlowDirection", typeof(bool));
            dtOptions.Columns.Add("Reserve5", typeof(bool));
            DataColumn cisPositionAtObjects = dtOptions.Columns.Add("isPositionAtObjects", typeof(bool));
            DataColumn cCoverAsBonus = dtOptions.Columns.Add("CoverAsBonus", typeof(bool));
            DataColumn cshoringDouble = dtOptions.Columns.Add("isShoringDouble", typeof(bool));
            DataColumn cManholeFill = dtOptions.Columns.Add("isManholeFill", typeof(bool));
            DataColumn cManholeSubstract = dtOptions.Columns.Add("isManholeSubstract", typeof(bool));
            DataColumn cPitSub = dtOptions.Columns.Add("PitSub", typeof(bool));
            DataColumn cVOBmode = dtOptions.Columns.Add("VOBmode", typeof(short));
            DataColumn cVOBfromDN = dtOptions.Columns.Add("VOBfromDN", typeof(double));
            DataColumn cRecessConnector = dtOptions.Columns.Add("ConsiderRecessConnector", typeof(bool));

            DataRow r = dtOptions.NewRow();
            r[cAuflagerDickeRohr] = optDickeAuflagerRohr;
            r[cAuflagerDickeUebSchacht] = optDickeAuflagerSchacht;
            r[cAuflagerDickeHausanschl] = optDickeAuflagerHausanschl;
            r[cAuflagerDickeUebScheitel] = optDickeUeberScheitel;
            r[cAuflagerAR] = optArbeitsraumSchacht;
            r[cAuflagerAbDN] = optFromDiameter;
            r[cAuflagerFreq] = basePartDynamic;
            r[cMinDistOK] = optMinDistOK;
            // Unlike the other values, this one comes from _moduleOptions rather than from a field
            // of this class.
            r[cKanalverlegungMaxVersatz] = _moduleOptions.MaxPipeHightDiff;
            r[cStandrdVBdicke] = optVerbaustaerke;
            r[cStandrdVBUe] = optVerbauUeberstand;
            r[cStandrdVBUe2] = optVerbauUeberstand2;
            r[c4124Neu] = is4124Neu;
            r[cPipeOZSections] = isPipeOZSections;
            // Enum-like limits are stored as their numeric value so the row keeps a plain number
            // rather than a type specific to this module.
            r[cUpperPCalcLimit] = (int)UpperPipeCalcLimit;
            r[cLowerPCalcLimit] = (int)LowerPipeCalcLimit;
            r[cConnInclElbow] = connInclElbow;
            r[cShoringType] = ManholeShoringType;
            r[cBoeschungNeg] = optPitSlope;
            r[cRueckschnitt] = optCutBack;
            // The default pit width is stored as a number in a short column, like the calculation
            // limits.
            r[cAushubBreite] = (int)PitWidthDef;
            r[cHorizontalCut] = IsHorizontalCut;
            r[cCutFromMidDepth] = isCutFromMidDepth;
            r[cCoverFromMidDepth] = isCoverFromMidDepth;
            r[cIsCoverInPipe] = isCoverInPipe;
            r[cMeterAsSection] = isMeterAsSection;
            r[cManholePit] = isManholePit;
            r[cManholePitConn] = isManholePitConn;
            r[cShoringEN] = isShoringEN;
            r[cAushubEbene] = optIsAushubNurBisSohle;
            // The value of optIsAushubWieHaltung is written to the SeparatorbreiteHaOK column, so
            // the column name and the field name differ.
            r[cSeparatorbreiteHaOK] = optIsAushubWieHaltung;
            r[cPipeZoneDeduction] = isPipeZoneDeduction;
            r[cSeparatesAuflager] = isSeparateSupport;
            r[cSupportAngle90] = isSupportAngle90;
            r[cSeparateCover] = isSeparateCover;
            r[cIsInFlowDirection] = isInFlowDirection;
            r[cisPositionAtObjects] = isPositionAtObjects;
            r[cshoringDouble] = isShoringDouble;
            r[cManholeFill] = isManholeFill;
            r[cManholeSubstract] = isManholeSubstract;
            r[cRecessConnector] = ConsiderRecessConnector;
            r[cFormStk] = SetFormStck;

            // Support types are stored as codes 1 to 4 in declaration order: staub 1, fuenftel 2,
            // dicke 3, liste 4. Any other value leaves AuflagerTyp as DBNull.
            switch (auflagerTyp)
            {
                case supportType.staub:
                    r[cAuflagerTyp] = 1;
                    break;
                case supportType.fuenftel:
                    r[cAuflagerTyp] = 2;
                    break;
                case supportType.dicke:
                    r[cAuflagerTyp] = 3;
                    break;
                case supportType.liste:
                    r[cAuflagerTyp] = 4;
                    break;
            }

            r[cAuflagerTypM90] = auflagerTypHaDicke;
            // The cover type is stored as its enum name, not its number, so reading it back needs
            // a parse by name.
            r[cCoverType] = ummantelungsTyp.ToString();
            r[cCoverAsBonus] = isCoverAsBonus;
            r[cPitSub] = isPitSub;
            // optVOBmode is cast to int and stored in a short column.
            r[cVOBmode] = (int)optVOBmode;
            r[cVOBfromDN] = optFromDN;
            // The row is added only after every value has been set, so the returned table never
            // holds a half-filled row.
            dtOptions.Rows.Add(r);

            return dtOptions;
        }
    }
}
