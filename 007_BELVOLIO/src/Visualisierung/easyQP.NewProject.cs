/*
 * Creates a new project in the main form and gets the form ready to edit it. newProjektClick takes
 * the name and folder from the CreateProject dialog (or its silent createNewProject call) or from
 * its arguments, then builds the helper objects and loads the project DataSet ds and the
 * configuration DataSet dsCfg through tabV. It seeds rows, copies values from the configuration
 * into the project tables and writes a first XML file through storeXMLFile. It then resets the
 * tree, bindings, combo boxes and toolbars. getCurrentBackupDirSize reads projDir, which
 * newProjektClick sets, to size the project's Backup folder.
 */
#region Using directives
using System;
using System.IO;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;
using System.Windows.Forms;
using System.Resources;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
//
using System.Data;                         // DataSet, ...
// For using DataGrid
using gardeZo;
using fennoNor;
using telneDor.Client;
#endregion
namespace BELVOLIO.Visualisierung
{
    #region Class easyQP
    /// <summary>
    /// Summary description for easyQP.
    /// </summary>
    public partial class easyQP : System.Windows.Forms.Form
    {
        /// <summary>
        /// Method to create a new project.
        /// It can be dialog driven or called internally.
        /// </summary>
        /// <param name="newProjectFolderPath">Project Folder Path.</param>
        /// <param name="newProjectName">name of the new project.</param>
        public void newProjektClick(string newProjectFolderPath, string newProjectName)
        {
            // A fresh Versionsverwaltung is created on each call, and its directory check runs
            // before any project state changes.
            verV = new BELVOLIO.Datenhaltung.Versionsverwaltung();
            verV.checkForInvalidDirectoryEntries();

            // If a project is still unsaved, it is saved first so the field reset below does not
            // drop its data.
            if (hasUnstoredProject)
            {
                saveProjekt(false);
            }
            DataRow dataRow;
            // An empty name selects the dialog or silent path; any other name is taken as given
            // with newProjectFolderPath.
            if (newProjectName == "")
            {
                CreateProject createProject = new CreateProject(this, isExternalCall);
                if (!isExternalCall)
                {
                    // Display CreateProject form
                    DialogResult dialogResult = createProject.ShowDialog();
                }
                else
                {
                    // With an external call no dialog is shown, and createNewProject fills the
                    // same properties that the dialog would.
                    createProject.createNewProject();
                }

                // Set if user cacenled
                if (createProject.IsCancelled)
                {
                    // On cancel the method leaves before any field or table is touched, so the
                    // open project stays as it was.
                    return;
                }

                actProjName = createProject.ProjektName;
                tbRootName.Text = actProjName;
                actProjFileName = createProject.ProjektFileName;
                actProjDirName = createProject.ProjektDirName;
                projDir = actProjDirName;
                createProject.Dispose();
            }
            else
            {
                actProjName = newProjectName;
                tbRootName.Text = actProjName;
                // The file name comes from the project name alone, e.g. "Bruecke" gives
                // "Bruecke.xml" inside newProjectFolderPath.
                actProjFileName = newProjectName + ".xml";
                actProjDirName = newProjectFolderPath;
                projDir = actProjDirName;
            }
            //
            // Objekte anlegen
            //
            mber = new BELVOLIO.Fachkonzept.Mengenberechnung(this);
            konv = new BELVOLIO.Datenhaltung.Konvertierung(this);
            xmlV = new BELVOLIO.Datenhaltung.XMLVerwaltung(this);
            tabV = new BELVOLIO.Datenhaltung.Tabellenverwaltung(this);
            constructionErrorDialog = new ConstructionErrorDialog(this);
            // A null result ends the process at once through Environment.Exit with exit code 0, so
            // no later line runs without ds.
            ds = tabV.fillDataSet("", false, hasInvalidProjectFile, isProjLoaded, true);
            // Wenn Daten von xml-datei nicht korrekt geladen werden können, wird gleich easyQP geschlossen
            if (ds == null)
            {
                Environment.Exit(0);
            }

            // safety Step, why there are existing datarows at this point is not clear
            dataRow = ds.Tables["var_projektinfo"].NewRow();
            // This and the rows below give each single-row table a Rows[0] that later lines write
            // to without a count check.
            ds.Tables["var_projektinfo"].Rows.Add(dataRow);
            // Zeile für Datentabelle var_queraufnahme hinzufügen
            dataRow = ds.Tables["p_queraufnahme_allgemein"].NewRow();
            ds.Tables["p_queraufnahme_allgemein"].Rows.Add(dataRow);
            // Zeile für Datentabelle var_stationierung hinzufügen
            dataRow = ds.Tables["var_stationierung"].NewRow();
            // Both stationing tables start with Ausstattung set to "Standard".
            dataRow["Ausstattung"] = "Standard";
            ds.Tables["var_stationierung"].Rows.Add(dataRow);
            // Zeile für Datentabelle var_stationierungsfahrt hinzufügen
            dataRow = ds.Tables["var_stationierungsfahrt"].NewRow();
            dataRow["Ausstattung"] = "Standard";
            ds.Tables["var_stationierungsfahrt"].Rows.Add(dataRow);
            // Zeile für Datentabelle var_skizze hinzufügen
            dataRow = ds.Tables["var_skizze"].NewRow();
            ds.Tables["var_skizze"].Rows.Add(dataRow);
            // Zeile für Datentabelle var_versionstest hinzufügen
            dataRow = ds.Tables["var_versionstest"].NewRow();
            ds.Tables["var_versionstest"].Rows.Add(dataRow);

            // Relationen in ds anlegen
            DataColumn[] parentColums = new DataColumn[1];
            parentColums[0] = ds.Tables["p_punktaufnahme"].Columns["Quernummer"];
            // Setting a primary key makes Quernummer unique and non-null, and DataTable rejects
            // the key if existing rows break this.
            ds.Tables["p_punktaufnahme"].PrimaryKey = parentColums;

            DataColumn[] parentColums2 = new DataColumn[1];
            parentColums2[0] = ds.Tables["var_quernummern"].Columns["QuernummerUnique"];
            ds.Tables["var_quernummern"].PrimaryKey = parentColums2;
            // MappingType.Attribute makes WriteXml write this column as an XML attribute of the
            // row element instead of a child element.
            ds.Tables["var_quernummern"].Columns["QuernummerUnique"].ColumnMapping = MappingType.Attribute;

            // Einstellungen damit keine Fehler beim Schreiben der XML-Datei auftreten
            ds.Tables["p_querprofilkopf"].Columns["Querprofilname"].ColumnMapping = MappingType.Attribute;
            ds.Tables["p_punktaufnahme"].Columns["Quernummer"].ColumnMapping = MappingType.Attribute;
            ds.Tables["var_projektinfo"].Columns["Projektname"].ColumnMapping = MappingType.Attribute;

            // Marks ds as loaded for the rest of the form.
            isNullDS = false;

            // Konfigurationsdaten laden in Datatable dsCfg
            dsCfg = tabV.fillDataSet(configDir + "\\Cfg.xml", true, hasInvalidProjectFile, isProjLoaded, false);
            // Wenn Cfg-Datei nicht korrekt geladen werden kann, wird gleich easyQP geschlossen
            if (dsCfg == null)
            {
                // As with ds, a configuration that cannot be read ends the process.
                Environment.Exit(0);
            }
            // An empty system control table gets a default row with panel width 172, and Cfg.xml
            // is rewritten at once so the default persists.
            if (dsCfg.Tables["cfg_systemsteuerung"].Rows.Count == 0)
            {
                DataRow dataRow2 = dsCfg.Tables["cfg_systemsteuerung"].NewRow();
                dataRow2["Ausstattung"] = ("Standard");
                dataRow2["cb_cfgVal"] = 172;
                dsCfg.Tables["cfg_systemsteuerung"].Rows.Add(dataRow2);
                dsCfg.WriteXml(configDir + "\\Cfg.xml");
            }
            // The width is applied only when the value is non-empty and above zero, e.g. "0"
            // leaves panel2 unchanged; a non-numeric value makes int.Parse throw.
            if (dsCfg.Tables["cfg_systemsteuerung"].Rows[0]["cb_cfgVal"].ToString() != "")
            {
                if (int.Parse(dsCfg.Tables["cfg_systemsteuerung"].Rows[0]["cb_cfgVal"].ToString()) > 0)
                {
                    this.panel2.Width = int.Parse(dsCfg.Tables["cfg_systemsteuerung"].Rows[0]["cb_cfgVal"].ToString());
                }
            }

            // Werte für graphicControlMain initialisieren
            graphicControlMain.SetConstructionBarDock(dsCfg.Tables["cfg_bilddarstellung"].Rows[0]["cb_cfgVal"].ToString());
            // These settings read Rows[0] of their configuration tables, so each table needs at
            // least one row or the indexer throws.
            drawModePoints = dsCfg.Tables["cfg_puntdarstellung"].Rows[0]["cb_cfgVal"].ToString();
            stationSelectMode = dsCfg.Tables["cfg_bildverkehrszeichen"].Rows[0]["cb_cfgVal"].ToString();
            pointTextAppearance = dsCfg.Tables["cfg_bildtextdarstellung"].Rows[0]["cb_cfgVal"].ToString();

            // Konstruesset (Datatable//dataset) anlegen workaround für Fehler in einer Lieferung
            // damit gelöschte Bildelemente nicht wieder auftauchen
            dsConst.Clear();
            // dsConst is replaced by a fresh set loaded from KnstrSet.xml in the configuration
            // folder.
            dsConst = tabV.fillConstSetAtLoad(configDir + "\\KnstrSet.xml");

            // check if minimum version of the CfgFile
            string probExceptFile = dsCfg.Tables["cfg_Fix"].Rows[0]["cb_cfgVal"].ToString();
            // The message appears only when cfg_Fix holds neither "No Exceptions" nor
            // "CfgFile.Version not OK", and the value is then shown as the required minimum
            // version. The method carries on after the message.
            if (probExceptFile != "No Exceptions")
            {
                if (probExceptFile != "CfgFile.Version not OK")
                {
                    MessageBox.Show("Die Konfigurationsdatei Cfg.xml eignet sich nicht für diese easyQP- Version." +
                        "\nDie notwendige Mindestversion ist: '" + probExceptFile + "'." +
                        "\nEine Lösung finden Sie in der aktuellen Releaseinformation." +
                        "\n \n easyQP kann in dieser Konfiguration nicht arbeiten."
                    );
                }
            }



            // Projektname in Datatable var_projektinfo eintragen
            if (!isExternalCall)
            {
                // The tree root below is labelled from this value, so external calls use
                // externalCallProjektName rather than the chosen name.
                ds.Tables["var_projektinfo"].Rows[0]["Projektname"] = actProjName;
            }
            else
            {
                ds.Tables["var_projektinfo"].Rows[0]["Projektname"] = externalCallProjektName;
            }

            hasVersionTag = true;
            ds.Tables["var_projektinfo"].Rows[0]["ProgrammName"] = "easyQP"; // Programmname
            // Stores the file version of the running executable, the same value later formatted
            // for the title bar.
            ds.Tables["var_projektinfo"].Rows[0]["ProgrammVersion"] = FileVersionInfo.GetVersionInfo(Application.ExecutablePath).FileVersion.ToString(); // Programmversion

            // Projektinformation aus der Konfiguration in Datatable ds nachtragen
            ds.Tables["p_queraufnahme_allgemein"].Rows[0]["Erfassungsfirma"] = dsCfg.Tables["cfg_datenaufnahme"].Rows[0]["cb_cfgVal"].ToString();
            // Each field takes the single configured value of its matching configuration table as
            // a string.
            ds.Tables["p_queraufnahme_allgemein"].Rows[0]["Geraet"] = dsCfg.Tables["cfg_vermessungsgeraet"].Rows[0]["cb_cfgVal"].ToString();
            ds.Tables["p_queraufnahme_allgemein"].Rows[0]["Nummerierungsrichtung"] = dsCfg.Tables["cfg_numerierung"].Rows[0]["cb_cfgVal"].ToString();
            ds.Tables["p_queraufnahme_allgemein"].Rows[0]["Vermessungsrichtung"] = dsCfg.Tables["cfg_vermessungsrichtung"].Rows[0]["cb_cfgVal"].ToString();
            ds.Tables["p_queraufnahme_allgemein"].Rows[0]["Querprofilart"] = dsCfg.Tables["cfg_querprofilart"].Rows[0]["cb_cfgVal"].ToString();

            // Schablonendatatable var_zusaetzlicheGrafiken leeren
            ds.Tables["var_zusaetzlicheGrafiken"].Clear();

            // Struktur der Configurationsdatei: Name,Wert,Einheit -> in die Projektstruktur konvertieren und mit Werten in ds eintragen
            for (int i = 0; i < dsCfg.Tables["var_zusaetzlicheGrafiken"].Rows.Count; i++)
            {
                // Each configuration row becomes one project row with the same Element, Wert and
                // Bedingung, and Projektname is fixed to "Standard".
                DataRow dataRow2 = ds.Tables["var_zusaetzlicheGrafiken"].NewRow();
                dataRow2["Element"] = dsCfg.Tables["var_zusaetzlicheGrafiken"].Rows[i]["Element"].ToString();
                dataRow2["Wert"] = dsCfg.Tables["var_zusaetzlicheGrafiken"].Rows[i]["Wert"].ToString();
                dataRow2["Bedingung"] = dsCfg.Tables["var_zusaetzlicheGrafiken"].Rows[i]["Bedingung"].ToString();
                dataRow2["Projektname"] = ("Standard");
                ds.Tables["var_zusaetzlicheGrafiken"].Rows.Add(dataRow2);
            }

            //Logo laden
            try
            {
                // Any failure while reading or saving the image is caught and ignored, so a
                // missing logo does not stop project creation.
                Image imgg = Image.FromFile(dsCfg.Tables["cfg_querprofilart"].Rows[0]["cb_cfgVal"].ToString(), true);
                Bitmap imgb = new Bitmap(imgg);
                Graphics g = Graphics.FromImage(imgb);
                // The copy is cleared to white and the source drawn over it, so transparent areas
                // turn white before saving as JPEG.
                g.Clear(System.Drawing.Color.White);
                g.DrawImage(imgg, 0, 0, imgg.Width, imgg.Height);
                // The logo is written as Logo.jpg into the new project folder.
                imgb.Save(this.ActProjectDirName + "\\Logo.jpg", System.Drawing.Imaging.ImageFormat.Jpeg);
                //
                imgg.Dispose();
            }
            catch (Exception)
            {
                // do nothing here
            }

            Version varz = new Version(FileVersionInfo.GetVersionInfo(Application.ExecutablePath).FileVersion);
            String varString;
            varString = "V" + varz.Major.ToString() + "." + varz.Minor.ToString() + "." + varz.Build.ToString() + "." + varz.Revision.ToString();

            // Titelzeile ist abhängig von der Länge des Pfad String
            if (ActProjectDirName.Length + actProjFileName.Length > 200)
            {
                // For paths longer than 200 characters in total, only the part from the last
                // backslash onward is shown. For example, "D:\Daten\Projekte\A12" becomes "\A12\"
                // plus the file name.
                int i = ActProjectDirName.LastIndexOf(@"\");
                // With no backslash in a long path the title keeps its previous text.
                if (i > -1)
                {
                    this.Text = "easyQP " + varString + " - " + ActProjectDirName.Substring(i) + @"\" + actProjFileName;
                }
            }
            else
            {
                this.Text = "easyQP " + varString + " - " + ActProjectDirName + @"\" + actProjFileName;
            }

            //
            // Datatables clearen
            //
            ds.Tables["var_bildverkehrszeichen"].Clear();
            // After this block, of the tables seeded above only var_projektinfo,
            // p_queraufnahme_allgemein, var_stationierung, var_skizze and var_versionstest still
            // hold rows.
            ds.Tables["p_querprofilkopf"].Clear();
            ds.Tables["var_zusaetzlicheGrafiken"].Clear();

            ds.Tables["p_punktaufnahme"].Clear();
            ds.Tables["var_stationierungsfahrt"].Clear();
            ds.Tables["var_bildtext"].Clear();

            // Clearing var_projektinfo here deletes the row that received Projektname,
            // ProgrammName and ProgrammVersion above. Its values are added back as a new row at
            // once, so Rows[0] on the next lines still reads them.
            object[] projektinfoValues = ds.Tables["var_projektinfo"].Rows[0].ItemArray;
            ds.Tables["var_projektinfo"].Clear();
            ds.Tables["var_projektinfo"].Rows.Add(projektinfoValues);
            ds.Tables["var_quernummern"].Clear();
            ds.Tables["var_displayFeld"].Clear();
            ds.Tables["var_querraster"].Clear();
            ds.Tables["var_laengsraster"].Clear();
            ds.Tables["var_surfaceHorizon"].Clear();

            //
            // Querprofil-TV aufräumen
            //
            tvQuerprofil.Nodes.Clear();
            // The tree root shows the project name, and its Tag "ProjektName" marks it as the
            // root.
            rootNode = new TreeNode(ds.Tables["var_projektinfo"].Rows[0]["Projektname"].ToString());
            rootNode.Tag = "ProjektName";
            tvQuerprofil.Nodes.Add(rootNode);

            try
            {
                // Failures are reported in a message box and the method continues, so the rest of
                // the form is still prepared.
                storeXMLFile();  // erzeugt eine grobe Fassung der XML-Datei

            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show("('XmlDaten.xml') nicht gefunden:\n" + e.Message, "Die Datei muß im Projektverzeichnis abgelegt sein", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // The serialization container is pointed at the new project folder before Laden is
            // called, so it loads from there.
            sytaTec.SerializationContainer._Instance._DirectoryPath = actProjDirName;
            sytaTec.SerializationContainer._Instance.Laden();
            setMaskControlsByProjectValue();

            // UnterMenüEigenschaften einstellen
            tableLayoutPanelDA50.Visible = false;
            // All sub-menu panels start hidden for a new project.
            tableLayoutPanelPoints.Visible = false;
            tableLayoutPanelProjektSettings.Visible = false;
            tableLayoutPanelDA67.Visible = false;
            tableLayoutPanelDA68.Visible = false;
            tableLayoutPanelDA68Surface.Visible = false;

            bool res = false;
            // Both branches call newAxisClick, and its result decides below whether the toolbars
            // are switched on.
            if (!isExternalCall)
            {
                res = newAxisClick();
            }
            else
            {
                res = newAxisClick();
            }

            //
            // Tables für Datenbindung
            //

            // surfaceHorizonTable for Combobox-Entries
            surfaceHorizonTable = new DataTable();
            // One string column named Ebene holds the combo box entries.
            surfaceHorizonTable.Columns.Add("Ebene", typeof(string));

            // The bindings are set after ds is filled and reset, so they bind to the current rows.
            setDataBindingsFD();
            setDataBindingsPos();
            setDgSurfaceEntries();

            // NumeratedInput         Breitenangaben-Box
            comboBoxFDHO1Advanced.Items.Clear();
            // Each width box gets 80 entries, "10" through "89"; the same range fills the boxes
            // below.
            for (int i = 10; i < 90; i++)
                comboBoxFDHO1Advanced.Items.Add(i.ToString());

            // NumeratedInput        Breitenangaben-Box
            comboBoxFDHO2Advanced.Items.Clear();
            for (int i = 10; i < 90; i++)
                comboBoxFDHO2Advanced.Items.Add(i.ToString());

            // NumeratedInput        Breitenangaben-Box
            comboBoxFDHU1Advanced.Items.Clear();
            for (int i = 10; i < 90; i++)
                comboBoxFDHU1Advanced.Items.Add(i.ToString());

            // NumeratedInput        Breitenangaben-Box
            comboBoxFDHU2Advanced.Items.Clear();
            for (int i = 10; i < 90; i++)
                comboBoxFDHU2Advanced.Items.Add(i.ToString());

            // fix
            comboBoxFDHLAdvanced.Items.Clear();
            for (int i = 10; i < 90; i++)
                comboBoxFDHLAdvanced.Items.Add(i.ToString());

            // fix
            comboBoxFDHRAdvanced.Items.Clear();
            for (int i = 10; i < 90; i++)
                comboBoxFDHRAdvanced.Items.Add(i.ToString());

            // Graphik resetten
            resetSurfaceDraw();

            // Makes the form repaint fully on each resize.
            this.ResizeRedraw = true;

            enableRecentlyUsedMenuItems(actProjFileName, actProjDirName, false);
            // The new project counts as unsaved, so the next project change saves it first.
            hasUnstoredProject = true;

            // surfaceHorizonTable
            // Advanced
            surfaceHorizonTable = new DataTable();
            // surfaceHorizonTable is replaced by a new table with the same single Ebene column.
            DataColumn col1 = surfaceHorizonTable.Columns.Add("Ebene", typeof(string));
            createFilteredSortedDataTableSurf("Surface", "p_punktaufnahme", "", "EbenenPosition", "", null);
            // The simple and advanced surface fields now refer to the same DataTable object, so
            // changes to one show in the other.
            dataTableFlächeSimple = dataTableFlächeAdvanced;
            // End
            dgSurface.AutoGenerateColumns = false;
            // Columns are not generated from the data source, so dgSurface shows only the columns
            // it defines.
            dgSurface.DataSource = dataTableFlächeAdvanced;


            // The recorder and construction toolbars are switched on only when newAxisClick
            // returned true.
            if (res == true)
            {
                activateRecorderToolbar(2);
                activateConstructionToolbar(1);
                //
                enableToolStripButtons("ToolStripMenuItem18", "easyQP Grafikelemente", ref this.buttonArray, ref this.menuItemArray, false);
            }
        }

        // Method to calculate the current backup directory size, it is called only on project load so it does not effect performance
        private int getCurrentBackupDirSize()
        {
            // GetFiles throws DirectoryNotFoundException if projDir has no Backup subfolder.
            var dir = new DirectoryInfo(projDir + @"\Backup");
            // Only files ending in .cs are counted, and sorting by creation time does not change
            // the sum.
            var files = dir.GetFiles("*.cs")
              .OrderBy(p => p.CreationTime)
              .ToArray();
            double size = 0;
            foreach (FileInfo f in files)
            {
                size = size + f.Length;
            }
            // Bytes are turned into whole megabytes by truncation, e.g. 3,670,016 bytes (3.5 MB)
            // return 3.
            return (int)(size / (1024 * 1024));
        }
    }
    #endregion //easyQP Hauptklassendefinition
}
