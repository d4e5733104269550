/*
 * Builds and stores the option tables that drive trench, pipe, position and manhole-part settings
 * of the WeldeLin class. A template is a DataSet written with its schema to a .kdb file in the
 * config folder, optionally with a same-named .xml copy of the project's
 * projektLeistungsverzeichnis.xml. Loading reads that DataSet back, points each table field at a
 * copy of the matching named table, and then runs test-and-repair helpers that add missing columns
 * or migrate old rows. Pipe and manhole-part tables come from the single .ptb or .mdb file in the
 * config folder, or from a file the user picks when there is not exactly one.
 */
using System.Windows.Forms;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.IO;

using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Grid;

using DevExpress.XtraLayout;

using lorlaZa;
using zendaZa;
using sytaTec;
using gardeZo;
using caltaBex;
using fenreNo;
using System.Runtime.CompilerServices;

namespace WeldeLin
{
    public partial class WeldeLin:graphicInteractivePropertyDataBase
    {
        #region Baugraben



        /// <summary>
        /// Rebuilds dtOptionsTrenchWidth with one row per distinct width and material among pipes
        /// whose width equals their height, each row holding the trench width the pipe computes
        /// from its standards.
        /// </summary>
        public void createWidthTable()
        {
            // Keyed by width text plus material, so the first pipe seen for each pair stands for
            // the rest; two pipes of width 0.3 and the same material give one key and one row.
            Dictionary<string, GarvotorHaltung> col = new Dictionary<string, GarvotorHaltung>();
            string matMit500mmWidth = "";
            foreach (GarvotorHaltung ih in dictPipes.Values)
            {
                // Only pipes whose width and height differ by less than 0.001 are used, so a pipe
                // of width 0.3 and height 0.5 gets no row.
                if (Math.Abs(ih.Breite - ih.Hoehe) < 0.001)
                {
                    matMit500mmWidth = ih.Breite.ToString() + "_" + ih.Material;
                    if (!col.ContainsKey(matMit500mmWidth))
                    {
                        col.Add(matMit500mmWidth, ih);
                    }
                }
            }

            // Old rows are dropped before refilling, so the table never mixes old and new entries.
            dtOptionsTrenchWidth.Clear();

            // Both values stay zero, so GetTrenchWidthByStandards is called with 0 and 0 for every
            // row.
            double sohlHoeheNN = 0;
            double deckelHoeheNN = 0;
            WidthPair wp = null;
            foreach (GarvotorHaltung ih in col.Values)
            {
                DataRow dr = dtOptionsTrenchWidth.NewRow();
                dr["Breite"] = ih.Breite;
                dr["Material"] = ih.Material;
                wp = ih.GetTrenchWidthByStandards(sohlHoeheNN, deckelHoeheNN);
                dr["Totalweite"] = wp.TotalWidth;
                dr["WidthPair"] = wp;
                dtOptionsTrenchWidth.Rows.Add(dr);
            }
        }

        #endregion

        #region Template
        /// <summary>
        /// Asks for a template name, writes trench and program options, and optionally further
        /// tables, as one XML DataSet to a .kdb file, then optionally copies the project's
        /// projektLeistungsverzeichnis.xml beside it under the same name with .xml.
        /// </summary>
        public void saveTepmlate()
        {
            frmTemplateNameDevEx frmTN = new frmTemplateNameDevEx();
            DialogResult drTN = frmTN.ShowDialog();
            // Cancelling the name dialog leaves all files untouched.
            if (frmTN.isCanceled)
            {
                return;
            }
            string pathToSaveFile = systemConfigPath + @"\ConfigFiles\" + frmTN.templateName + @".kdb";

            // Overwriting an existing .kdb needs the user's consent; answering No ends the method
            // before anything is written, including the .xml copy.
            if (System.IO.File.Exists(pathToSaveFile))
            {
                if (garvotorMessageBox.ShowMessage(@"Eine Datei mit dem Namen " + frmTN.templateName + " existiert schon - überschreiben?", (IWin32Window)null) == DialogResult.No)
                {
                    return;
                }
            }

            DataSet ds_Template = new DataSet();

            // Tables are added as copies because a DataTable can belong to only one DataSet.
            ds_Template.Tables.Add(dtOptionsTrenchWidth.Copy());
            DataTable dtO = GetDtProgrammOptions();
            // The release number goes into a new KMVersion column on the first options row;
            // loadTemplate reads it back and assumes 814 when the column is absent. The options
            // table must have at least one row here.
            DataColumn dcKDB_Version = dtO.Columns.Add("KMVersion", typeof(int));
            dtO.Rows[0]["KMVersion"] = KDB_VERSION_RELEASE;
            ds_Template.Tables.Add(dtO);

            // Only with SaveOZ set are the pipe list, position, soil, cover, depth, layer,
            // manhole-part and connector tables stored; loadTemplate picks each up by table name
            // when present.
            if (frmTN.SaveOZ == true)
            {
                ds_Template.Tables.Add(dtOptionsPipeList.Copy());
                ds_Template.Tables.Add(dtPositions.Copy());
                ds_Template.Tables.Add(dtSoilPositions.Copy());
                ds_Template.Tables.Add(dtSoilPositionsManhole.Copy());
                ds_Template.Tables.Add(dtCoverPositions.Copy());
                ds_Template.Tables.Add(dtCoverPositionsManhole.Copy());
                ds_Template.Tables.Add(dtManholeDepth.Copy());
                ds_Template.Tables.Add(dtLayers.Copy());
                ds_Template.Tables.Add(getDtSchachtbauteileCopy());
                ds_Template.Tables.Add(dtConnectorDepth.Copy());
            }
            try
            {
                // WriteSchema stores column types with the data, so ReadXml restores typed columns
                // rather than plain strings.
                ds_Template.WriteXml(pathToSaveFile,XmlWriteMode.WriteSchema);
            }
            catch (Exception saveEx)
            {
                // A write failure is only reported; the method still goes on to the .xml copy.
                DialogResult diares = garvotorMessageBox.ShowMessage(@"__Fehler_____" + pathToSaveFile + "__________" + saveEx.Message, "Fehler");
            }

            if (frmTN.SaveLV == true)
            {
                // The .xml shares the template's name, which is how loadTemplate finds it from the
                // chosen .kdb file.
                pathToSaveFile = systemConfigPath + @"\ConfigFiles\" + frmTN.templateName + @".xml";
                string existProjectLV = System.IO.Path.GetDirectoryName(_moduleOptions.ProjectPath) + @"\projektLeistungsverzeichnis.xml";
                
                // An existing target is deleted first because File.Copy without the overwrite flag
                // throws when the target exists; if the delete fails, the copy fails as well and
                // both errors are shown.
                if (System.IO.File.Exists(pathToSaveFile))
                {
                    try
                    {
                        System.IO.File.Delete(pathToSaveFile);
                    }
                    catch (Exception eDel)
                    {
                        var result = garvotorMessageBox.ShowMessage("Fehler_____nicht möglich zu löschen____________" + eDel.Message, "Fehler");
                    };
                }

                try
                {
                    System.IO.File.Copy(existProjectLV, pathToSaveFile);
                }
                catch (Exception eCopy)
                {
                    var result = garvotorMessageBox.ShowMessage("Fehler_____nicht möglich zu kopieren____________" + eCopy.Message, "Fehler");
                };
            }
        }
        #endregion



        #region Pipes

        /// <summary>
        /// Removes the row numbered STGM-0017 and hands every row whose number contains OZSTGM to
        /// changeOldSTGM_row before removing it.
        /// </summary>
        void testAndRepairDtPositions()
        {
            // Only the last matching index is kept, so with duplicate STGM-0017 rows just the last
            // one is removed.
            int rowIndex = -1;
            for (int i = 0; i < dtPositions.Rows.Count; i++)
            {
                if (dtPositions.Rows[i]["PositionsNr"].ToString() == "STGM-0017")
                {
                    rowIndex = i;
                }
            }
            if (rowIndex > -1)
            {
                dtPositions.Rows.RemoveAt(rowIndex);
            }
            // Indexes are collected first and removed from the end backwards, so each removal
            // shifts only rows already visited and the stored indexes stay valid.
            List<int> col=new List<int>();
            for (int i=0; i < dtPositions.Rows.Count; i++)
            {
                if (dtPositions.Rows[i]["PositionsNr"].ToString().Contains("OZSTGM"))
                {
                    col.Add(i);
                }
            }
            for (int i = dtPositions.Rows.Count-1; i > -1; i--)
            {
                if (col.Contains(i))
                {
                    // The row is handed on before removal, since changeOldSTGM_row reads its
                    // values.
                    changeOldSTGM_row(dtPositions.Rows[i]);
                    dtPositions.Rows.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Passes one row's Oberkante, Unterkante and Durchmesser texts, together with a number
        /// parsed from its first column, to clsManholeAsMeterTool.addOldOZ.
        /// </summary>
        void changeOldSTGM_row(DataRow dr)
        {
            double hstg = 0;
            string ok = dr["Oberkante"].ToString();
            string uk = dr["Unterkante"].ToString();
            string dd = dr["Durchmesser"].ToString();
            // Rows with all three texts empty are not handed on.
            if (ok != "" || uk != "" || dd != "")
            {
                string puf = dr[0].ToString();
                // The number is the text after the first 22 characters: a 25-character value
                // yields its last three characters. Values of 22 characters or fewer, or tails
                // that do not parse as a double in the current culture, are skipped.
                if(puf.Length > 22)
                {
                    if (double.TryParse(puf.Substring(22), out hstg))
                    {
                        clsManholeAsMeterTool.addOldOZ(hstg, ok, uk, dd);
                    }
                }
            }
        }
        

        /// <summary>
        /// Copies Durchmesser, Unterkante and Oberkante from the template's positions into rows of
        /// dtPositions with the same PositionsNr; template rows without a match are ignored, never
        /// added.
        /// </summary>
        void fillPositionTable(DataSet tempDS)
        {
            DataTable ozT = getPositions(tempDS);
            DataRow[] fr;
            string puf = "";
            foreach (DataRow ozR in ozT.Rows)
            {
                puf = ozR["PositionsNr"].ToString();
                      // Single quotes are doubled so a number containing a quote still forms a
                      // valid Select filter.
                      fr = dtPositions.Select("PositionsNr = '" + puf.Replace("'", "''") + "'");
                if (fr.Length != 0)
                {
                    // With duplicate numbers only the first match is updated.
                    DataRow fr1 = fr[0];
                    fr1["Durchmesser"] = ozR["Durchmesser"].ToString();
                    fr1["Unterkante"] = ozR["Unterkante"].ToString();
                    fr1["Oberkante"] = ozR["Oberkante"].ToString();                    
                }
            }
        }

        /// <summary>
        /// Lets the user pick a .kdb template, resets trench and data tables, then replaces each
        /// table found in the file. Returns false on cancel or a missing file, otherwise true, also
        /// when the fallback read in the catch was used.
        /// </summary>
        public bool loadTemplate(string locProjectpath)
        {
            frmSearchConfigFileDevEx frmSF = new frmSearchConfigFileDevEx(systemConfigPath + @"\ConfigFiles", "kdb","Bitte KDB Datei für Kanal auswählen");
            DialogResult drISO = frmSF.ShowDialog();
            if (frmSF._isCanceled)
            {
                return false;
            }

            // The reset runs before the file check, so a chosen file that no longer exists still
            // leaves the tables reinitialised.
            iniTrenchWidth(true);
            iniData(true);

            if (!System.IO.File.Exists(frmSF._fileName))
            {
                garvotorMessageBox.ShowMessage("Achtung Datei_____" + frmSF._fileName + @"___konnte nicht gelesen werden_______ Programming exit", "Hinweis");
                return false;
            }

            DataSet tempDS = new DataSet();

            try
            {
                int kmVersion = 814;
                var readStatus = tempDS.ReadXml(frmSF._fileName);
                // A file without a Baugrabenbreite or ProgrammOptions table makes the indexer
                // return null, so the next access throws and control jumps to the catch; tables
                // replaced before the throw stay replaced.
                dtOptionsTrenchWidth = tempDS.Tables["Baugrabenbreite"].Copy();
                if (tempDS.Tables["ProgrammOptions"].Columns.Contains("KMVersion"))
                {
                    kmVersion = int.Parse(tempDS.Tables["ProgrammOptions"].Rows[0]["KMVersion"].ToString());
                }
                setProgrammOptions(tempDS.Tables["ProgrammOptions"], kmVersion);

                if (tempDS.Tables.IndexOf("CheckListTable") > -1)
                {
                    fillPositionTable(tempDS);
                    // Only when the specification holds no positions is the template's same-named
                    // .xml copied over the project's projektLeistungsverzeichnis.xml;
                    // LoadFromExternalFile runs whether or not a copy happened.
                    if (Leistungsverzeichnis.Instance.GetPositionCount() < 1)
                    {
                        string gaebLocFile = systemConfigPath + @"\ConfigFiles\" + System.IO.Path.GetFileNameWithoutExtension(frmSF._fileName) + @".xml";
                        if (System.IO.File.Exists(gaebLocFile))
                        {
                            if(System.IO.File.Exists(System.IO.Path.GetDirectoryName(locProjectpath) + @"\projektLeistungsverzeichnis.xml"))
                            {
                                // The old file is deleted first because File.Copy without
                                // overwrite throws when the target exists.
                                System.IO.File.Delete(System.IO.Path.GetDirectoryName(locProjectpath) + @"\projektLeistungsverzeichnis.xml");
                            }
                            System.IO.File.Copy(gaebLocFile, System.IO.Path.GetDirectoryName(locProjectpath) + @"\projektLeistungsverzeichnis.xml");
                        }
                        projectManagermentInterface._Instance.CurrentMasterProject.GaebConnection.LoadFromExternalFile(true);
                    }
                    // Runs after the positions were filled, so changeOldSTGM_row receives the
                    // values just taken from the template.
                    testAndRepairDtPositions();
                }


                if (tempDS.Tables.IndexOf("Rohre") > -1)
                {
                    clsPipeTools.copyOZ(tempDS.Tables["Rohre"]);
                }

                if (tempDS.Tables.IndexOf("Abzweige") > -1)
                {
                    // The branch columns are rebuilt before copying, so the schema follows
                    // iniBranchTable whatever the file held.
                    iniBranchTable();
                    copyPipeTable(tempDS.Tables["Abzweige"], dtOptionsPipeBranches);
                }

                if (tempDS.Tables.IndexOf("SoilTable") > -1)
                {
                    // The old table instance is emptied before the field points at the copy, so
                    // anything still holding the old instance sees no rows.
                    dtSoilPositions.Clear();
                    dtSoilPositions = tempDS.Tables["SoilTable"].Copy();
                }

                if (tempDS.Tables.IndexOf("SoilTableManhole") > 0)
                {
                    dtSoilPositionsManhole.Clear();
                    dtSoilPositionsManhole = tempDS.Tables["SoilTableManhole"].Copy();
                }

                if (tempDS.Tables.IndexOf("CoverTable") > -1)
                {
                    dtCoverPositions.Clear();
                    dtCoverPositions = tempDS.Tables["CoverTable"].Copy();
                    if (dtCoverPositions.Columns.Contains("Material")) dtCoverPositions.Columns.Remove("Material");
                }

                if (tempDS.Tables.IndexOf("CoverTableManhole") > -1)
                {
                    dtCoverPositionsManhole.Clear();
                    dtCoverPositionsManhole = tempDS.Tables["CoverTableManhole"].Copy();
                    if (dtCoverPositions.Columns.Contains("Material")) dtCoverPositions.Columns.Remove("Material");
                }

                if (tempDS.Tables.IndexOf("dtSchachtbauteile") > -1)
                {
                    dtSchachtbauteile.Clear();
                    dtSchachtbauteile = tempDS.Tables["dtSchachtbauteile"].Copy();
                    testAndFillDtManholePartCols();
                }
                if (tempDS.Tables.IndexOf("CoverTable") > -1)
                {
                    dtCoverPositions.Clear();
                    dtCoverPositions = tempDS.Tables["CoverTable"].Copy();
                }
                if (tempDS.Tables.IndexOf("CoverTableManhole") > -1)
                {
                    dtCoverPositionsManhole.Clear();
                    dtCoverPositionsManhole = tempDS.Tables["CoverTableManhole"].Copy();
                }

                if (tempDS.Tables.IndexOf("HoeheTable") > -1)
                {
                    dtManholeDepth.Clear();
                    dtManholeDepth = tempDS.Tables["HoeheTable"].Copy();
                }

                if (tempDS.Tables.IndexOf("stutzenHoehe") > -1)
                {
                    dtConnectorDepth.Clear();
                    dtConnectorDepth = tempDS.Tables["stutzenHoehe"].Copy();
                }

                if (tempDS.Tables.IndexOf("LayerTable") > -1)
                {
                    dtLayers.Clear();
                    dtLayers = tempDS.Tables["LayerTable"].Copy();
                    // testSoilLayers takes the field by ref, so it may replace the table object
                    // itself.
                    testSoilLayers(ref dtLayers);
                }

                // Both soil tables are checked whether or not the template held them.
                testSoilLayers(ref dtSoilPositions);
                testSoilLayers(ref dtSoilPositionsManhole);

                // These checks run after every replacement, so they act on the loaded copies
                // rather than on the instances those copies replaced.
                testAndAddTrenchWidthColumns();

                testAndFillDtPositionsCols();
            }
            catch
            {
                // probably it is the old trench table
                var readStatus = dtOptionsTrenchWidth.ReadXml(frmSF._fileName);
            }
            // Runs after both the normal path and the fallback read.
            RefreshPartBonus();
            return true;
        }




        /// <summary>
        /// Adds columns in two groups; the first column of each group stands for the whole group,
        /// so Neigung_Grad is added only when Neigung_Prozent is missing.
        /// </summary>
        public void testPipeList()
        {
            if (dtOptionsPipeList.Columns.IndexOf(@"Neigung_Prozent") < 0)
            {
                DataColumn dcNKp = dtOptionsPipeList.Columns.Add(@"Neigung_Prozent", typeof(double));
                DataColumn dcNGrad = dtOptionsPipeList.Columns.Add(@"Neigung_Grad", typeof(double));
            }

            if (dtOptionsPipeList.Columns.IndexOf(@"ReduzierungFaktor") < 0)
            {
                DataColumn dcDNa = dtOptionsPipeList.Columns.Add(@"ReduzierungFaktor", typeof(double));
                DataColumn dcDNa_Beiwert = dtOptionsPipeList.Columns.Add(@"DNa_Beiwert", typeof(double));
                
                DataColumn dcDNi0 = dtOptionsPipeList.Columns.Add(@"DNi0", typeof(double));
                DataColumn dcDNi0_Beiwert = dtOptionsPipeList.Columns.Add(@"DNi0_Beiwert", typeof(double));
                
                DataColumn dcMitAlpha = dtOptionsPipeList.Columns.Add(@"MitAlpha", typeof(double));
            }
        }

        /// <summary>
        /// Drops all columns of dtOptionsPipeBranches and recreates a fixed set of 13; the name
        /// Abzweige is the one loadTemplate looks for in a template.
        /// </summary>
        public void iniBranchTable()
        {
            dtOptionsPipeBranches.Columns.Clear();
            DataColumn dcId = dtOptionsPipeBranches.Columns.Add(@"ID", typeof(Guid));
            DataColumn dcName = dtOptionsPipeBranches.Columns.Add(@"Name", typeof(string));
            DataColumn dcfromName = dtOptionsPipeBranches.Columns.Add(@"Von Schacht", typeof(string));
            DataColumn dctoName = dtOptionsPipeBranches.Columns.Add(@"Nach Schacht", typeof(string));
            DataColumn dcMat = dtOptionsPipeBranches.Columns.Add(@"Ausgewähltes Material", typeof(string));
            DataColumn dcCalcMat = dtOptionsPipeBranches.Columns.Add("berechnete Ausschreibung", typeof(string));
            DataColumn dcCalcMatchedMaterial = dtOptionsPipeBranches.Columns.Add("MatchedMaterial", typeof(string));
            DataColumn dcBool = dtOptionsPipeBranches.Columns.Add(@"Abzweig übernehmen", typeof(bool));
            DataColumn dcout = dtOptionsPipeBranches.Columns.Add(@"Wanddicke_Aussen", typeof(double));
            DataColumn dcin = dtOptionsPipeBranches.Columns.Add(@"Wanddicke_Innen", typeof(double));
            DataColumn dcdn = dtOptionsPipeBranches.Columns.Add(@"Durchmesser", typeof(double));
            DataColumn dcanschlLaenge = dtOptionsPipeBranches.Columns.Add(@"AnschlussLaenge", typeof(double));
            DataColumn dcneigung = dtOptionsPipeBranches.Columns.Add(@"Neigung", typeof(double));
            dtOptionsPipeBranches.TableName = "Abzweige";
        }
        
        /// <summary>
        /// Returns the full path of the file with the given extension in ConfigFiles only when
        /// exactly one exists; with none or several it returns an empty string, which callers take
        /// as the cue to show a file chooser.
        /// </summary>
        public string getPipeOrPartDbFile(string fExt)
        {
            string fp = "";
            DirectoryInfo dirInfo = new DirectoryInfo(systemConfigPath + @"\ConfigFiles");
            FileInfo[] fInfo = dirInfo.GetFiles("*." + fExt);
            if (fInfo.Count() == 1)
            {
                fp = fInfo[0].FullName;
            }
            return fp;
        }

        /// <summary>
        /// Reads dtSchachtbauteile with DataTable.ReadXml from the single .mdb file in ConfigFiles
        /// or a chosen one, so that file must hold XML, then runs the column check.
        /// </summary>
        public void loadManholePartsTable()
        {
            string sPath = getPipeOrPartDbFile("mdb");
            
            bool isCanceled = false;
            if (sPath == string.Empty)
            {
                frmSearchConfigFileDevEx frmSF = new frmSearchConfigFileDevEx(systemConfigPath + @"\ConfigFiles", "mdb",
            "Bitte MDB Datei für Schachtbauteile auswählen");
            DialogResult drISO = frmSF.ShowDialog();
                isCanceled = frmSF._isCanceled;
                sPath = frmSF._fileName;
            }
                        

            if (!isCanceled)
            {
                if (System.IO.File.Exists(sPath))
                {
                    // The table is emptied only when the file exists; a failed read then leaves it
                    // empty after the error is shown.
                    dtSchachtbauteile.Clear();

                    try
                    {
                        dtSchachtbauteile.ReadXml(sPath);
                    }
                    catch (Exception e1)
                    {
                        DialogResult errDia = garvotorMessageBox.ShowMessage(e1.Message,"Fehler",IconTypes.Error);
                    }
                }
            }
            // Runs on every path, including cancel and a missing file.
            testAndFillDtManholePartCols();
        }

        /// <summary>
        /// Loads dtOptionsPipeList from the single .ptb file or a chosen one; clearOZ then blanks
        /// OZ in every row and reSetPipeID resets pipe IDs through clsPipeTools.
        /// </summary>
        public void loadPipeTable(bool clearOZ, bool reSetPipeID)
        {
            string sPath = getPipeOrPartDbFile("ptb");
            
            if (sPath == string.Empty)
            {
                frmSearchConfigFileDevEx frmSF = new frmSearchConfigFileDevEx(systemConfigPath + @"\ConfigFiles", "ptb",
            "Bitte Rohrtabelle auswählen");
                DialogResult drISO = frmSF.ShowDialog();
                if (frmSF._isCanceled)
                {
                    // Cancel returns before the OZ clearing and ID reset.
                    return;
                }
                sPath = frmSF._fileName;
            }
            
            if (System.IO.File.Exists(sPath))
            {
                dtOptionsPipeList.Clear();

                try
                {
                    // The file is read into a separate table and copied through copyPipeTable, so
                    // the dtOptionsPipeList field keeps its own object.
                    DataTable ptbTab = new DataTable();
                    var readStatus = ptbTab.ReadXml(sPath);
                    copyPipeTable(ptbTab, dtOptionsPipeList);
                    // A source with a Breite column is written straight back through
                    // savePipeTable, so the file on disk changes during the load.
                    if(ptbTab.Columns.IndexOf("Breite") > -1)
                    {
                        // ist zur Korrektur alter Parametrierungen, damit die Werte innerhalb der Toleranz sind.
                        // Soll ändern, ohne dass der Aufwand zu gros wird.
                        savePipeTable(sPath);
                    }

                    testPipeList();
                }
                catch (Exception e1)
                {
                    DialogResult errDia = garvotorMessageBox.ShowMessage(e1.Message, "Fehler bei Datei", IconTypes.Error);
                }
            }

            // Clearing and ID reset also run when the file was missing or unreadable, acting on
            // whatever rows remain; the OZ column must exist or the assignment throws.
            if (clearOZ)
            {
                foreach(DataRow dr in dtOptionsPipeList.Rows)
                {
                    dr["OZ"] = "";
                }
            }
            if (reSetPipeID)
            {
                clsPipeTools.resetID(false, false);
            }
        }


        #endregion
        /// <summary>
        /// Returns a new list of every pipe in dictPipes whose IsWrongFlowDirection is true; empty
        /// when none.
        /// </summary>
        public List<GarvotorHaltung> GetAllPipesWithWrongFlowDirection()
        {
            List<GarvotorHaltung> col = new List<GarvotorHaltung>();
            foreach (GarvotorHaltung ih in dictPipes.Values)
            {
                if (ih.IsWrongFlowDirection())
                {
                    col.Add(ih);
                }
            }
            return col;
        }
    }
}
