/*
 * Sets up and checks the project's DataTables and starts a new project. iniData runs once per
 * instance. It builds the column schemas and table names for the position, soil, cover, pipe-list,
 * manhole-depth and connector tables, and sets option defaults for a new project. The testAndFill
 * and testAndAdd methods add any columns a loaded table lacks. testDepthSteps checks the step
 * values that iniData's schemas define. createNewProject moves a status form through table
 * loading, template loading and a modal options dialog. All methods share the class's DataTable
 * fields and the isInitOk and isPipeTableChange flags.
 */
using DevExpress.CodeParser;
using DevExpress.Utils;
using gardeZo;
using WelvaNix;
using DevExpress.XtraBars;
using zendaZa;
using solvino;
using lorlaZa;
using fennoNor;
using System;
using System.Data;
using System.Windows.Forms;
using veltaNia;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraLayout;
using Newtonsoft.Json;

namespace WeldeLin
{
    public partial class WeldeLin : lorlaZa.graphicInteractivePropertyDataBase
    {
        /// <summary>
        /// Returns true as soon as it finds a pipe in dictPipes with IsPitSlope set. Returns false
        /// when no pipe has it, including when dictPipes is empty.
        /// </summary>
        public bool isAnySlope()
        {
            foreach (GarvotorHaltung actNode in this.dictPipes.Values)
            {
                if (actNode.IsPitSlope)
                {
                    return true;
                }
            }
            return false;
        } 
        // end of isAnySlope


        public void createNewProject(string projectpath)
        {
            // The status form is shown before any loading, so status 1 is visible while the pipe
            // and manhole part tables load.
            frmProjectAssistantDevEx frmStatus = new frmProjectAssistantDevEx();
            frmStatus.Show();
            frmStatus.setStatus(1);
            loadPipeTable(true, false);
            loadManholePartsTable();

            // If the template fails to load, the status form is closed and the method returns.
            // ProjectPath then keeps its previous value and the options dialog never opens.
            if (!loadTemplate(projectpath))
            {
                frmStatus.Close();
                return;
            }
            frmStatus.setStatus(2);
            // The project path is stored only after the template has loaded.
            this._moduleOptions.ProjectPath = projectpath;

            garvotorForm frmOpt = new garvotorForm("Hydraulischer Nachweis", false, false, true);
            xCtrlSewerOptions userOpt = new xCtrlSewerOptions(true);
            frmOpt.AddControl(userOpt);
            frmOpt.StartPosition = FormStartPosition.CenterScreen;
            // ShowDialog is modal, so status 3 and closing the status form happen only after the
            // user closes the options dialog. The flow is the same whatever DialogResult comes
            // back.
            DialogResult savedResult = frmOpt.ShowDialog();
            frmStatus.setStatus(3);
            frmStatus.Close();
        }//end of createNewProject


        /// <summary>
        /// Each column is added only when IndexOf returns -1, so calling this again on a table that
        /// already has the columns changes nothing.
        /// </summary>
        public void testAndFillDtManholePartCols()
        {
            // Tabelle: dtSchachtbauteile

            if (dtSchachtbauteile.Columns.IndexOf("Beschreibung") < 0)
            {
                DataColumn dc = dtSchachtbauteile.Columns.Add("Beschreibung", typeof(String));
            }
            if (dtSchachtbauteile.Columns.IndexOf("Typ") < 0)
            {
                DataColumn dc = dtSchachtbauteile.Columns.Add("Typ", typeof(String));
            }
            // Only the absence of isTemplate decides whether agsTemplate is added as well;
            // agsTemplate is not checked on its own.
            if (dtSchachtbauteile.Columns.IndexOf("isTemplate") < 0)
            {
                dtSchachtbauteile.Columns.Add("isTemplate", typeof(bool));
                DataColumn dc = dtSchachtbauteile.Columns.Add("agsTemplate", typeof(String));

                // Rows already in the table get false, so isTemplate is not DBNull for them. Rows
                // added later take whatever value the caller sets.
                foreach (DataRow actPartRow in dtSchachtbauteile.Rows)
                {
                    actPartRow["isTemplate"] = false;
                }
            }
            if (dtSchachtbauteile.Columns.IndexOf("Hersteller") < 0)
            {
                dtSchachtbauteile.Columns.Add("Hersteller", typeof(String));
                // Only rows present when the column is created get the fixed manufacturer string.
                // Later rows start as DBNull.
                foreach (DataRow actPartRow in dtSchachtbauteile.Rows)
                {
                    actPartRow["Hersteller"] = "GARVOTOR";
                }
            }
        }//end of testAndFillDtManholePartCols


        public bool testDepthSteps()
        {
            // Both checks always run, even when the first fails, so each table can show its own
            // message box.
            bool depthOk = testConnectorDepth(dtConnectorDepth, "Haltung", "TiefeStep");
            // For the cover table the value checked is the deckelBreit column, not TiefeStep.
            if (!testConnectorDepth(dtCoverPositions, "Deckel", "deckelBreit"))
            {
                depthOk = false;
            }


            return depthOk;
        }//end of testDepthSteps


        /// <summary>
        /// Returns false and shows one message box when the table has no rows, or when any row's
        /// value in colName reads as zero. An empty table gets the general message; a zero value
        /// gets the more specific one.
        /// </summary>
        public bool testConnectorDepth(DataTable dTab, string typStr, string colName)
        {
            bool isOk = true;
            string msgTxt = "Die Terminvorgaben für die "+ typStr + " sind nicht zulässig, bitte gehen Sie in die Vorgaben und geben die Tiefe und die Stufe ein";

            if (dTab.Rows.Count == 0)
            {
                isOk = false;
            }
            else
            {
                // TryParse overwrites tiefeStep on every row and writes 0 when parsing fails. A
                // DBNull cell becomes an empty string, fails to parse and so counts as zero.
                // Negative values pass the check.
                double tiefeStep = 0;
                foreach (DataRow dRow in dTab.Rows)
                {
                    double.TryParse(dRow[colName].ToString(), out tiefeStep);
                    if(tiefeStep == 0)
                    {
                        msgTxt = "Die Angaben der Tiefe oder die Angabe der Stufe berübrt sich bei einer "+ typStr + " sind nicht zulässig, bitte gehen Sie in die Vorgaben und geben die Tiefe und die Stufe ein";
                        isOk = false;
                        // The loop stops at the first zero row, so only one message is shown even
                        // if several rows are zero.
                        break;
                    }
                }
            }
            if (!isOk)
            {
                // The message box result is not used; the return value alone reports the outcome.
                var result = garvotorMessageBox.ShowMessage(msgTxt, "Deckel Tiefe oder Einfügestufe");
            }
            return isOk;
        }//end of testConnectorDepth


        public void testAndFillDtPositionsCols()
        {
            // Only dtPositions gets the Art column here. The other five tables depend on iniData
            // having created it.
            if (dtPositions.Columns.IndexOf("Art")<0)
            {
                DataColumn dc = dtPositions.Columns.Add("Art", typeof(string));
            }
            // dtPositions gets no agsSoilGuid column. The soil, cover and connector tables each
            // get one if it is missing.
            testAndFillTable(dtPositions, false);
            testAndFillTable(dtSoilPositions, true);
            testAndFillTable(dtSoilPositionsManhole, true);
            testAndFillTable(dtCoverPositions, true);
            testAndFillTable(dtCoverPositionsManhole, true);
            testAndFillTable(dtConnectorDepth, true);
        }//end of testPositionsCols 


        /// <summary>
        /// Adds Beschreibung and Typ as strings when missing. When addIdCol is true it also adds
        /// agsSoilGuid with type Guid. Existing columns are never replaced or retyped.
        /// </summary>
        private void testAndFillTable(DataTable actTab, bool addIdCol)
        {
            if (actTab.Columns.IndexOf("Beschreibung") < 0)
            {
                DataColumn dc = actTab.Columns.Add("Beschreibung", typeof(String));
            }
            if (actTab.Columns.IndexOf("Typ") < 0)
            {
                DataColumn dc = actTab.Columns.Add("Typ", typeof(String));
            }

            if (addIdCol)
            {
                if (actTab.Columns.IndexOf("agsSoilGuid") < 0)
                {
                    DataColumn dc = actTab.Columns.Add("agsSoilGuid", typeof(Guid));
                }
            }
        }//end of testAndFillTable


        public void iniData(bool isNew)
        {
            // isInitOk is set before any work, so a second call returns at once even if the first
            // call threw partway through.
            if (isInitOk) return;
            isInitOk = true;
            systemConfigPath = Pfade._Instance._Konfigurationspfad; 

            //Bodendaten
            DataTable dtLayerNew = clsSoilLayers._Instance.iniDataTable(this.dtLayers);

            //Material table
            //build new table
            System.Data.DataColumn newCol = this.dtOptionsMaterials.Columns.Add("Leitungsart", typeof(String));
            // These two material columns and the two fitting columns are added without checking
            // whether they already exist. The isInitOk guard keeps this to one run per instance.
            System.Data.DataColumn newCost = this.dtOptionsMaterials.Columns.Add("Koordinate", typeof(String));
            this.dtOptionsMaterials.TableName = "dtKanalRohrMaterialien";
            System.Data.DataColumn newForm = this.dtFormstuecke.Columns.Add("Bezeichnung", typeof(String));
            System.Data.DataColumn newMat = this.dtFormstuecke.Columns.Add("Position", typeof(String));
            this.dtFormstuecke.TableName = "dtKanalRohrFormstuecke";
            //ini when is new, when is okay then fill if nessesary
            if (isNew)
            {
                // A new project fills the material table and sets the bedding, cover,
                // working-space and shoring option values to fixed defaults.
                fillMaterialTable();
                this.optDickeAuflagerRohr = 0.15;
                this.optDickeAuflagerSchacht = 0.15;
                this.optDickeAuflagerHausanschl = 0.1;
                this.optDickeUeberScheitel = 0.3;
                this.optArbeitsraumSchacht = 0.4;
                this.optVerbaustaerke = 0.1;
                this.optVerbauUeberstand = 0.05;
                this.optVerbauUeberstand2 = 0.10;
            }
            else
            {
                // An existing project keeps its option values and refills the material table only
                // when it has no rows.
                if (dtOptionsMaterials.Rows.Count == 0) fillMaterialTable();
            }
            //fill data in main difinition table 
            if (this.dtPositions.Columns.Count == 0)
            {
                // The position schema is built only when the table has no columns, so a loaded
                // dtPositions keeps its own columns.
                DataColumn dc = this.dtPositions.Columns.Add("keyWord", typeof(string));
                dc = this.dtPositions.Columns.Add("Art", typeof(string));
                dc = this.dtPositions.Columns.Add("Beschreibung", typeof(string));
                dc = this.dtPositions.Columns.Add("Typ", typeof(string));
                // The position numbers (OZ) the position checks, the take-off and the DA11 export read.
                foreach (string oz in new[] { "OZ", resources.OZ_RW, resources.OZ_SW, "OZ_Einbau", "OZ_Ausbau", Constants.jobColumn, Constants.jobObjectColumn, Constants.jobPositionColumn })
                    dtPositions.Columns.Add(oz, typeof(string));
                dtPositions.TableName = "dtHaltungenObjectDefinition";
            }
            FillEmptyTableBillOfQuantities();
            if (this.dtPositionsExtra.Columns.Count == 0)
            {
                DataColumn dc = this.dtPositionsExtra.Columns.Add("keyWord", typeof(string));
                dc = this.dtPositionsExtra.Columns.Add("VOB_Pos_Nr", typeof(string));
                dc = this.dtPositionsExtra.Columns.Add("OZ", typeof(string));
                dc = this.dtPositionsExtra.Columns.Add("Menge", typeof(double));
                dc = this.dtPositionsExtra.Columns.Add("Art", typeof(string));
                dtPositionsExtra.TableName = "dtHaltungenObjectDefinitionExtra";
            }
            // The clone is taken after dtPositions has its schema, so dtTempPositions gets the
            // same columns without copying any rows.
            if (this.dtTempPositions.Columns.Count == 0)
            {
                this.dtTempPositions = this.dtPositions.Clone();
            }
            
            // Unlike dtPositions, the soil position schema is cleared and rebuilt on every init,
            // whatever was loaded.
            dtSoilPositions.Columns.Clear();
            DataColumn newExt = dtSoilPositions.Columns.Add("Art", typeof(string));
            newExt = dtSoilPositions.Columns.Add("Typ", typeof(string));
            newExt = dtSoilPositions.Columns.Add("Beschreibung", typeof(string));
            newExt = dtSoilPositions.Columns.Add("Abstand", typeof(string));
            newExt = dtSoilPositions.Columns.Add("Tiefe", typeof(double));
            newExt = dtSoilPositions.Columns.Add("deckelBreit", typeof(double));
            newExt = dtSoilPositions.Columns.Add("FaktorMitte", typeof(double));
            newExt = dtSoilPositions.Columns.Add("isBodenart", typeof(bool));
            newExt = dtSoilPositions.Columns.Add("agsSoilGuid", typeof(Guid));
            // The row's ID, its position numbers by drainage type and its bounds, as the soil
            // positions are written (AddSoilPosition) and read (take-off, checks, DA11 export).
            newExt = dtSoilPositions.Columns.Add(KMNames.c_ID, typeof(Guid));
            foreach (string oz in new[] { KMNames.c_OZMw, KMNames.c_OZRw, KMNames.c_OZSw, "OZ", "OZ_Einbau", "OZ_Ausbau" })
                dtSoilPositions.Columns.Add(oz, typeof(string));
            newExt = dtSoilPositions.Columns.Add("NurZulage", typeof(bool));
            newExt = dtSoilPositions.Columns.Add("DN", typeof(double));
            dtSoilPositions.TableName = "dtHaltungenObjectqProfilBodenarten";
            
            // Clear acts on the previous manhole table object. The field then points to a clone of
            // the soil schema, so both tables share the same columns and differ only in name.
            dtSoilPositionsManhole.Columns.Clear();
            dtSoilPositionsManhole = dtSoilPositions.Clone();
            dtSoilPositionsManhole.TableName = "dtSchachtObjectqProfilBodenarten";

            // The cover table is rebuilt the same way. Its manhole counterpart below is cloned
            // from it after the rebuild.
            dtCoverPositions.Columns.Clear();
            DataColumn newCov = dtCoverPositions.Columns.Add("Art", typeof(string));
            newCov = dtCoverPositions.Columns.Add("Typ", typeof(string));
            newCov = dtCoverPositions.Columns.Add("Beschreibung", typeof(string));
            newCov = dtCoverPositions.Columns.Add("Abstand", typeof(string));
            newExt = dtCoverPositions.Columns.Add("deckelBreit", typeof(double));
            newExt = dtCoverPositions.Columns.Add("agsSoilGuid", typeof(Guid));
            dtCoverPositions.TableName = "dtSchachtObjectqProfilDeckel";
            
            dtCoverPositionsManhole.Columns.Clear();
            dtCoverPositionsManhole = dtCoverPositions.Clone();
            dtCoverPositionsManhole.TableName = "dtSchachtObjectqProfilDeckelAlt";

            // The trench table is built only when it has no columns. Passing false means the
            // columns go into the existing instance.
            if (dtOptionsTrenchWidth.Columns.Count == 0) iniTrenchWidth(false);

            //PipeLists 
            System.Data.DataColumn id;
            // The pipe list schema is always rebuilt. Its later columns hold the catalogue values
            // written and selected on elsewhere.
            dtOptionsPipeList.Columns.Clear();
            id = dtOptionsPipeList.Columns.Add("DN", typeof(System.Int32));
            id = dtOptionsPipeList.Columns.Add("Leitungsart", typeof(System.String));
            id = dtOptionsPipeList.Columns.Add("Systemname", typeof(System.String));
            id = dtOptionsPipeList.Columns.Add("Leitungsmaterial", typeof(System.String));
            id = dtOptionsPipeList.Columns.Add("innenHoeheMin", typeof(System.Int32));
            id = dtOptionsPipeList.Columns.Add("innenHoeheMax", typeof(System.Int32));
            id = dtOptionsPipeList.Columns.Add("innenStep", typeof(Double));
            id = dtOptionsPipeList.Columns.Add("innenBreiteMin", typeof(Double));
            id = dtOptionsPipeList.Columns.Add("innenBreiteMax", typeof(Double));
            id = dtOptionsPipeList.Columns.Add("innenDicke", typeof(Double));
            id = dtOptionsPipeList.Columns.Add("auflagerHoehe", typeof(Double));
            id = dtOptionsPipeList.Columns.Add("auflagerBreite", typeof(Double));
            id = dtOptionsPipeList.Columns.Add("auflagerDicke", typeof(Double));
            id = dtOptionsPipeList.Columns.Add("mantelBreite", typeof(Double));
            id = dtOptionsPipeList.Columns.Add("mantelDicke", typeof(Double));
            id = dtOptionsPipeList.Columns.Add("mantelHoehePlus", typeof(Double));
            id = dtOptionsPipeList.Columns.Add("isHaus", typeof(bool));
            id = dtOptionsPipeList.Columns.Add("MaxStepForm", typeof(Double));
            id = dtOptionsPipeList.Columns.Add("Art", typeof(String));
            // The catalogue columns that AddPipeToList writes and clsPipeTools selects on.
            id = dtOptionsPipeList.Columns.Add("ID", typeof(System.Int32));
            id = dtOptionsPipeList.Columns.Add("Material", typeof(System.String));
            id = dtOptionsPipeList.Columns.Add("Typ", typeof(System.String));
            id = dtOptionsPipeList.Columns.Add("Breite", typeof(Double));
            id = dtOptionsPipeList.Columns.Add("Hoehe", typeof(Double));
            id = dtOptionsPipeList.Columns.Add("wstKaempf", typeof(Double));
            id = dtOptionsPipeList.Columns.Add("wstSo", typeof(Double));
            id = dtOptionsPipeList.Columns.Add("wstSch", typeof(Double));
            id = dtOptionsPipeList.Columns.Add("pipeType", typeof(String));
            dtOptionsPipeList.TableName = "dtPipelists";
            // The handler is attached after all columns exist. Because of the isInitOk guard it is
            // attached once per instance.
            dtOptionsPipeList.ColumnChanged += new DataColumnChangeEventHandler(Column_Changed);

            pipeOZTool.iniDataTable();
            //branch list
            iniBranchTable();

            // The manhole depth table is cleared and rebuilt with its step in TiefeStep. The depth
            // threshold vonTiefe is stored as Int32.
            dtManholeDepth.Columns.Clear();
            DataColumn newChild = dtManholeDepth.Columns.Add("Art", typeof(System.String));
            newChild = dtManholeDepth.Columns.Add("Beschreibung", typeof(System.String));
            newChild = dtManholeDepth.Columns.Add("Typ", typeof(System.String));
            newChild = dtManholeDepth.Columns.Add("vonTiefe", typeof(System.Int32));
            newChild = dtManholeDepth.Columns.Add("Systemname", typeof(System.String));
            newChild = dtManholeDepth.Columns.Add("TiefeStep", typeof(double));
            newChild = dtManholeDepth.Columns.Add("agsSoilGuid", typeof(System.Guid));
            dtManholeDepth.TableName = "dtSchachtObjectqTypen";

            // dtConnectorDepth's TiefeStep column is the one testDepthSteps checks, so zero or
            // empty steps here make that check fail.
            dtConnectorDepth.Columns.Clear();
            DataColumn newKonn = dtConnectorDepth.Columns.Add("Art", typeof(string));
            newKonn = dtConnectorDepth.Columns.Add("Beschreibung", typeof(string));
            newKonn = dtConnectorDepth.Columns.Add("Typ", typeof(string));
            newKonn = dtConnectorDepth.Columns.Add("Material", typeof(string));
            newKonn = dtConnectorDepth.Columns.Add("TiefeStep", typeof(double));
            newKonn = dtConnectorDepth.Columns.Add("agsSoilGuid", typeof(System.Guid));
            dtConnectorDepth.TableName = "dtAnschlussObjectqSteps";

            // Both tables are built only when they have no columns, so loaded templates and
            // profile text rows keep their schema.
            if (dtSchachtbauteile.Columns.Count == 0) { sewerDataTools.createBauteiltableColumns(dtSchachtbauteile, "dtSchacht_templates");}
            if (dtProfileTextRows.Columns.Count == 0) { createProfileTextColumns(); }

            // Six fitting names are appended to formStueckListeBoegen, never replaced. Only the
            // once-per-instance guard keeps them from being added twice.
            addFormstueckeToSelectList("45° Boegen");
            addFormstueckeToSelectList("30° Boegen");
            addFormstueckeToSelectList("22,5° Boegen");
            addFormstueckeToSelectList("15° Boegen");
            addFormstueckeToSelectList("11,25° Boegen");
            addFormstueckeToSelectList("enges Abzweigen");

        }//end of iniData

        private void addFormstueckeToSelectList(string name)
        {
            // Each entry is a new formstuecke with only Bezeichnung set.
            formstuecke newFormPart = new formstuecke();
            newFormPart.Bezeichnung = name;
            this.formStueckListeBoegen.Add(newFormPart);
        }//end of addFormstueckeToSelectList


        /// <summary>
        /// Sets isPipeTableChange when innenStep, innenBreiteMin, innenBreiteMax or Systemname
        /// changes in the pipe list. This code only ever sets the flag to true and never resets it.
        /// Edits to other columns leave it as it is.
        /// </summary>
        private void Column_Changed(object sender, DataColumnChangeEventArgs e)
        {
            if (e.Column.ColumnName == "innenStep") isPipeTableChange = true;
            if (e.Column.ColumnName == "innenBreiteMin") isPipeTableChange = true;
            if (e.Column.ColumnName == "innenBreiteMax") isPipeTableChange = true;
            if (e.Column.ColumnName == "Systemname") isPipeTableChange = true;
            return;
        }

        private void iniTrenchWidth(bool delColums)
        {
              
            // With true, a fresh table replaces the field before columns are added. With false,
            // columns go into the current instance, which iniData does only when that table has no
            // columns.
            if (delColums)
            {
                this.dtOptionsTrenchWidth = new System.Data.DataTable();
            }
            //establishe the colmun var
            this.dtOptionsTrenchWidth.Columns.Add("DN", typeof(int));
            this.dtOptionsTrenchWidth.Columns.Add("vonTiefe", typeof(double));
            System.Data.DataColumn newCost = this.dtOptionsTrenchWidth.Columns.Add("Leitungsart", typeof(System.String));
            this.dtOptionsTrenchWidth.Columns.Add("innenHoeheMin", typeof(Double));
            System.Data.DataColumn newObj = this.dtOptionsTrenchWidth.Columns.Add("LietungsMantelBreite", typeof(Double));
            System.Data.DataColumn newObjHeig = this.dtOptionsTrenchWidth.Columns.Add("LietungsMantelHoehe", typeof(Double));
            this.dtOptionsTrenchWidth.Columns.Add("technBauraum", typeof(Double));
            System.Data.DataColumn newTempDatumENDE = this.dtOptionsTrenchWidth.Columns.Add("technSicherheit", typeof(Double));
            this.dtOptionsTrenchWidth.Columns.Add("LietungsMantelUeberProAchse", typeof(Double));
            System.Data.DataColumn newUeberbreite = this.dtOptionsTrenchWidth.Columns.Add("NoetigeArbeitsBreite", typeof(Double));
            // The columns are added in a fixed order and the table is named dtWidth; its column
            // names are used exactly as spelled.
            this.dtOptionsTrenchWidth.TableName = "dtWidth";

        }//end Trench table

        /// <summary>
        /// Adds NoetigeArbeitsBreite and LietungsMantelBreite as Double to a loaded trench table
        /// only when each is missing. Existing columns and rows are left unchanged.
        /// </summary>
        public void testAndAddTrenchWidthColumns()
        {
            if (dtOptionsTrenchWidth.Columns.IndexOf("NoetigeArbeitsBreite") < 0)
            {
                System.Data.DataColumn newUeberbreite = this.dtOptionsTrenchWidth.Columns.Add("NoetigeArbeitsBreite", typeof(Double));
            }
            if (dtOptionsTrenchWidth.Columns.IndexOf("LietungsMantelBreite") < 0)
            {
                System.Data.DataColumn newMantelBreite = this.dtOptionsTrenchWidth.Columns.Add("LietungsMantelBreite", typeof(Double));
            }
        }//end of testAndAddTrenchWidthColumns


        public void SetBaseApplicationData(string path, string project)
        {
            // Both values are stored as given, with no checks.
            BaseApplicationPath = path;
            BaseApplicationProject = project;
        }//end of SetBaseApplicationData

        /// <summary>
        /// Returns the _bodenAuftrag_id of the last row plus one, not the highest id in the table.
        /// For example, if the last row holds 4, it returns 5 even if an earlier row holds 9. An
        /// empty table returns 0.
        /// </summary>
        public int getlastIndexFromLayers()
        {
            if (this.dtLayers.Rows.Count > 0)
            {
                // The cast to int needs a boxed Int32 in that cell, so a DBNull or any other
                // stored type throws InvalidCastException.
                return (int)dtLayers.Rows[this.dtLayers.Rows.Count-1]["_bodenAuftrag_id"] + 1;
            }
            else
            {
                return 0;
            }

        }//end of getlastIndexFromLayers
    }//end of Class
}
