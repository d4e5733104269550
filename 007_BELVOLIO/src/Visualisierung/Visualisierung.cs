/*
 * Holds an options object whose attributed properties are shown in a property grid, and a dialog
 * that prints selected stations and horizons of the current axis to a PDF. The dialog takes the
 * main form's data set in its constructor. On load it fills two checked lists: one with the axis's
 * stations sorted by kilometre, one with the horizon names. On OK it turns the checked entries
 * into point names and horizon labels and builds a list of sections. It passes these, with several
 * result lists, to a Drucken object, which pdfTools.createPDF writes to the file picked in a save
 * dialog; the dialog then closes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using System.Drawing.Design;
using System.Collections;

using BELVOLIO.Fachkonzept;
using RalleVia;

namespace BELVOLIO.Visualisierung
{
    /// <summary>
    /// Holder for drawing and area-definition options; the Category, Description and ReadOnly
    /// attributes decide how each property is grouped and labelled in a property grid.
    /// </summary>
    public class PropertySettingsAdvanced
    {
        /// <summary>
        /// Starts at Kreis, the enum's first member, because enum fields default to zero.
        /// </summary>
        private DrawModePoint drawModePoint;
        private FDInsertMode fdInsertMode;
        private PrintPointNames printpointNames;
        private SelectStations selectStations;
        /// <summary>
        /// The snap radius is kept as text; nothing in this class checks that it parses as a
        /// number.
        /// </summary>
        private string fangRadius = "0.01";



        public PropertySettingsAdvanced()
        {
        }

        [ReadOnly(false)]
        [DefaultValue("Kreis")]
        [Category("Zeichenoptionen")]
        [Description("Art der Punktdarstellung")]
        public DrawModePoint PunktDarstellung
        {
            get
            {
                return this.drawModePoint;
            }


            set
            {
                this.drawModePoint = value;
            }
        }

        [Category("Zeichenoptionen")]
        [Description("Breite des Punktfanges")]
        [ReadOnly(false)]
        public string FangRadius
        {
            get { return this.fangRadius; }


            set { this.fangRadius = value; }
        }


        [ReadOnly(false)]
        [Description("Punktnamen auszeichnen für")]
        [Category("Zeichenoptionen")]
        public PrintPointNames Punktbeschriftung
        {
            get
            {
                return this.printpointNames;
            }


            set
            {
                this.printpointNames = value;
            }
        }

        [Description("Stationsnavigation setzt gewählte(n)")]
        [Category("Zeichenoptionen")]
        [ReadOnly(false)]
        public SelectStations Stationsauswahl
        {
            get
            {
                return this.selectStations;
            }


            set
            {
                this.selectStations = value;
            }
        }

        [ReadOnly(false)]
        [Description("Einfügemodus Flächendefinitionen")]
        [Category("Flächendefinitionen")]
        public FDInsertMode EinfügeModus
        {
            get
            {
                return this.fdInsertMode;
            }
            set
            {
                this.fdInsertMode = value;
            }
        }

        /// <summary>
        /// Choices offered by the properties above; PrintPointNames and SelectStations have the
        /// same members but are separate types.
        /// </summary>
        public enum DrawModePoint { Kreis, Kreuz, Diagonal }
        public enum FDInsertMode { einfach, erweitert }
        public enum PrintPointNames { Station, Horizont }
        public enum SelectStations { Station, Horizont }

    }


    /// <summary>
    /// Modal dialog: pick stations and horizons, choose vertical or horizontal layout, then write a
    /// PDF.
    /// </summary>
    public class PrintHorList : Form
    {
        private easyQP mainForm;

        /// <summary>
        /// Replaced in the constructor by the main form's data set.
        /// </summary>
        private System.Data.DataSet ds = new DataSet();

        /// <summary>
        /// Passed to Drucken as created here; nothing in this form adds to allData, allVolumes,
        /// controlValList or the missing-value lists.
        /// </summary>
        ArrayList allData = new ArrayList();
        ArrayList allVolumes = new ArrayList();

        /// <summary>
        /// Filled in the OK handler with the checked horizon labels and the point names of the
        /// checked stations.
        /// </summary>
        ArrayList alHorizons = new ArrayList();
        ArrayList alStations = new ArrayList();
        ArrayList controlValList = new ArrayList();
        /// <summary>
        /// Names of the sections to print, in order: Panel, one profile kind, Statistik.
        /// </summary>
        ArrayList DAList = new ArrayList();

        // liste mit Fehlwerten
        ArrayList missingList = new ArrayList();
        ArrayList missingSurfaceList = new ArrayList();

        // liste mit Kontrollwerten ohne Destination
        ArrayList posValuesList = new ArrayList();

        private System.Windows.Forms.CheckedListBox clbPHorListStat;
        private System.Windows.Forms.CheckedListBox clbPHorListHor;
        private System.Windows.Forms.CheckBox cbPHorListallStat;
        private System.Windows.Forms.CheckBox cbPHorListallHor;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button bPHorListOK;
        private System.Windows.Forms.Button bPHorListCancel;
        private System.Windows.Forms.ProgressBar proBPHorList;
        private System.Windows.Forms.Label lPHorListStat;
        private System.Windows.Forms.Label lPHorListHor;
        private HelpProvider PrintHorHelpProvider;
        private Label label1;
        private RadioButton rbHors;
        private RadioButton rbStats;
        private System.ComponentModel.Container components = null;

        public PrintHorList(easyQP mainForm)
        {
            this.mainForm = mainForm;
            // Read before the controls are built, so mainForm must already hold its data set.
            ds = this.mainForm.MainDataSet;
            InitializeComponent();
            easyQP.FormatForWinXP(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. Vertical layout is preselected. The cancel button carries
        /// DialogResult.Cancel and is the form's CancelButton, while OK only closes through its
        /// click handler. The progress bar starts at its minimum of 30. Load is wired to form_load,
        /// which fills the lists.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintHorList));
            this.clbPHorListStat = new System.Windows.Forms.CheckedListBox();
            this.clbPHorListHor = new System.Windows.Forms.CheckedListBox();
            this.cbPHorListallStat = new System.Windows.Forms.CheckBox();
            this.cbPHorListallHor = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbStats = new System.Windows.Forms.RadioButton();
            this.rbHors = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.lPHorListHor = new System.Windows.Forms.Label();
            this.lPHorListStat = new System.Windows.Forms.Label();
            this.bPHorListOK = new System.Windows.Forms.Button();
            this.bPHorListCancel = new System.Windows.Forms.Button();
            this.proBPHorList = new System.Windows.Forms.ProgressBar();
            this.PrintHorHelpProvider = new System.Windows.Forms.HelpProvider();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // clbPHorListStat
            // 
            this.clbPHorListStat.CheckOnClick = true;
            this.clbPHorListStat.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clbPHorListStat.ForeColor = System.Drawing.Color.Black;
            this.PrintHorHelpProvider.SetHelpString(this.clbPHorListStat, "Es können mehrere Stationen einer Slice gewählt werden.");
            this.clbPHorListStat.Location = new System.Drawing.Point(8, 40);
            this.clbPHorListStat.Name = "clbPHorListStat";
            this.clbPHorListStat.ScrollAlwaysVisible = true;
            this.PrintHorHelpProvider.SetShowHelp(this.clbPHorListStat, true);
            this.clbPHorListStat.Size = new System.Drawing.Size(152, 89);
            this.clbPHorListStat.TabIndex = 3;
            // 
            // clbPHorListHor
            // 
            this.clbPHorListHor.CheckOnClick = true;
            this.clbPHorListHor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clbPHorListHor.ForeColor = System.Drawing.Color.Black;
            this.PrintHorHelpProvider.SetHelpString(this.clbPHorListHor, "Es können mehrere Horizonte einer Slice gewählt werden.");
            this.clbPHorListHor.Location = new System.Drawing.Point(168, 40);
            this.clbPHorListHor.Name = "clbPHorListHor";
            this.clbPHorListHor.ScrollAlwaysVisible = true;
            this.PrintHorHelpProvider.SetShowHelp(this.clbPHorListHor, true);
            this.clbPHorListHor.Size = new System.Drawing.Size(152, 89);
            this.clbPHorListHor.TabIndex = 4;
            // 
            // cbPHorListallStat
            // 
            this.cbPHorListallStat.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbPHorListallStat.ForeColor = System.Drawing.Color.Black;
            this.PrintHorHelpProvider.SetHelpString(this.cbPHorListallStat, "Es können alle Stationen einer Slice gewählt werden.");
            this.cbPHorListallStat.Location = new System.Drawing.Point(8, 136);
            this.cbPHorListallStat.Name = "cbPHorListallStat";
            this.PrintHorHelpProvider.SetShowHelp(this.cbPHorListallStat, true);
            this.cbPHorListallStat.Size = new System.Drawing.Size(104, 16);
            this.cbPHorListallStat.TabIndex = 5;
            this.cbPHorListallStat.Text = "Alle auswählen";
            this.cbPHorListallStat.CheckedChanged += new System.EventHandler(this.allStatcheck_changed);
            // 
            // cbPHorListallHor
            // 
            this.cbPHorListallHor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbPHorListallHor.ForeColor = System.Drawing.Color.Black;
            this.PrintHorHelpProvider.SetHelpString(this.cbPHorListallHor, "Es können alle Horizonte einer Slice gewählt werden.");
            this.cbPHorListallHor.Location = new System.Drawing.Point(168, 136);
            this.cbPHorListallHor.Name = "cbPHorListallHor";
            this.PrintHorHelpProvider.SetShowHelp(this.cbPHorListallHor, true);
            this.cbPHorListallHor.Size = new System.Drawing.Size(104, 16);
            this.cbPHorListallHor.TabIndex = 6;
            this.cbPHorListallHor.Text = "Alle auswählen";
            this.cbPHorListallHor.CheckedChanged += new System.EventHandler(this.allHorCheck_changed);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbStats);
            this.groupBox1.Controls.Add(this.rbHors);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.lPHorListHor);
            this.groupBox1.Controls.Add(this.lPHorListStat);
            this.groupBox1.Controls.Add(this.clbPHorListStat);
            this.groupBox1.Controls.Add(this.clbPHorListHor);
            this.groupBox1.Controls.Add(this.cbPHorListallStat);
            this.groupBox1.Controls.Add(this.cbPHorListallHor);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.ForeColor = System.Drawing.Color.Black;
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(328, 184);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "1. Datenauswahl";
            // 
            // rbStats
            // 
            this.rbStats.Checked = true;
            this.rbStats.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbStats.ForeColor = System.Drawing.Color.Black;
            this.rbStats.Location = new System.Drawing.Point(247, 162);
            this.rbStats.Name = "rbStats";
            this.rbStats.Size = new System.Drawing.Size(81, 16);
            this.rbStats.TabIndex = 9;
            this.rbStats.TabStop = true;
            this.rbStats.Text = "vertikal";
            // 
            // rbHors
            // 
            this.rbHors.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbHors.ForeColor = System.Drawing.Color.Black;
            this.PrintHorHelpProvider.SetHelpString(this.rbHors, "Es können alle Horizonte einer Slice gewählt werden.");
            this.rbHors.Location = new System.Drawing.Point(168, 162);
            this.rbHors.Name = "rbHors";
            this.PrintHorHelpProvider.SetShowHelp(this.rbHors, true);
            this.rbHors.Size = new System.Drawing.Size(80, 16);
            this.rbHors.TabIndex = 8;
            this.rbHors.Text = "horizontal";
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(64, 162);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 16);
            this.label1.TabIndex = 7;
            this.label1.Text = "Layout:";
            // 
            // lPHorListHor
            // 
            this.lPHorListHor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lPHorListHor.ForeColor = System.Drawing.Color.Black;
            this.lPHorListHor.Location = new System.Drawing.Point(168, 24);
            this.lPHorListHor.Name = "lPHorListHor";
            this.lPHorListHor.Size = new System.Drawing.Size(100, 16);
            this.lPHorListHor.TabIndex = 2;
            this.lPHorListHor.Text = "Horizont";
            // 
            // lPHorListStat
            // 
            this.lPHorListStat.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lPHorListStat.ForeColor = System.Drawing.Color.Black;
            this.lPHorListStat.Location = new System.Drawing.Point(8, 24);
            this.lPHorListStat.Name = "lPHorListStat";
            this.lPHorListStat.Size = new System.Drawing.Size(100, 16);
            this.lPHorListStat.TabIndex = 1;
            this.lPHorListStat.Text = "Station";
            // 
            // bPHorListOK
            // 
            this.bPHorListOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bPHorListOK.ForeColor = System.Drawing.Color.Black;
            this.PrintHorHelpProvider.SetHelpString(this.bPHorListOK, "Layout (vertikal / horizontal) und PDF-Datei auswählen, Druck durchführen");
            this.bPHorListOK.Location = new System.Drawing.Point(56, 200);
            this.bPHorListOK.Name = "bPHorListOK";
            this.PrintHorHelpProvider.SetShowHelp(this.bPHorListOK, true);
            this.bPHorListOK.Size = new System.Drawing.Size(104, 24);
            this.bPHorListOK.TabIndex = 10;
            this.bPHorListOK.Text = "OK";
            this.bPHorListOK.Click += new System.EventHandler(this.bPHorListOK_Click);
            // 
            // bPHorListCancel
            // 
            this.bPHorListCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bPHorListCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bPHorListCancel.ForeColor = System.Drawing.Color.Black;
            this.PrintHorHelpProvider.SetHelpString(this.bPHorListCancel, "Druck abbrechen");
            this.bPHorListCancel.Location = new System.Drawing.Point(184, 200);
            this.bPHorListCancel.Name = "bPHorListCancel";
            this.PrintHorHelpProvider.SetShowHelp(this.bPHorListCancel, true);
            this.bPHorListCancel.Size = new System.Drawing.Size(104, 23);
            this.bPHorListCancel.TabIndex = 11;
            this.bPHorListCancel.Text = "Abbrechen";
            // 
            // proBPHorList
            // 
            this.proBPHorList.Location = new System.Drawing.Point(8, 247);
            this.proBPHorList.Minimum = 30;
            this.proBPHorList.Name = "proBPHorList";
            this.proBPHorList.Size = new System.Drawing.Size(328, 21);
            this.proBPHorList.TabIndex = 12;
            this.proBPHorList.Value = 30;
            // 
            // PrintHorList
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.bPHorListCancel;
            this.ClientSize = new System.Drawing.Size(341, 271);
            this.Controls.Add(this.proBPHorList);
            this.Controls.Add(this.bPHorListCancel);
            this.Controls.Add(this.bPHorListOK);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrintHorList";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Druck Stationen / Horizonte";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.form_load);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }



        private void form_load(object sender, EventArgs e)
        {
            // Rows of the current axis only, sorted by kilometre ascending, so the station list
            // appears in axis order.
            DataTable ListOrderedDataTable = mainForm.createFilteredSortedDataTable(easyQP.MainDataSetName,
                easyQP.tableActAxisParams + "[" + easyQP.fieldAxisID + "]='" + mainForm.ActSelectedAxisID + "'",
                                                          easyQP.fieldStatKmOnAxis + " ASC", "", null);

            ArrayList PointNameArray = new ArrayList();

            //Station
            for (int i = 0; i <= ListOrderedDataTable.Rows.Count - 1; i++)
            {
                // Each station number is shown with three decimals, e.g. 12.5 as "12.500". The OK
                // handler parses this text back with double.Parse to find the matching rows.
                clbPHorListStat.Items.Add(String.Format("{0:0.000}", double.Parse(ListOrderedDataTable.Rows[i][easyQP.fieldStatNr].ToString()), CheckState.Unchecked));
            }

            //Horizont
            ArrayList l = mainForm.getHorizonsOfStationRange(false, false, false, -1.0, -1.0, false);

            // For each horizon, look up its layer row and append the attachment text when it has
            // one, e.g. "Sand" with attachment "A" becomes "Sand - A".
            for (int i = 0; i < l.Count; i++)
            {
                for (int j = 0; j < ds.Tables[easyQP.tableSchichten].Rows.Count; j++)
                {
                    if (ds.Tables[easyQP.tableSchichten].Rows[j][easyQP.fieldSchichtName].ToString() == l[i].ToString()) 
                    {
                        // A matching row with an empty attachment does not end the scan, so a
                        // later row with the same name can still add a suffix.
                        if (ds.Tables[easyQP.tableSchichten].Rows[j][easyQP.fieldSchichtAnhang].ToString() != "")
                        {
                            l[i] = l[i].ToString() + " - " + ds.Tables[easyQP.tableSchichten].Rows[j][easyQP.fieldSchichtAnhang].ToString();
                            break;
                        }
                    }
                }

                // The cast needs every entry returned for the horizons to be a string.
                clbPHorListHor.Items.Add((string)l[i]);

            }
        }

        /// <summary>
        /// The select-all box overwrites every station's check state, so unchecking it also clears
        /// stations ticked by hand.
        /// </summary>
        private void allStatcheck_changed(object sender, EventArgs e)
        {
            if (cbPHorListallStat.Checked)
            {
                for (int i = 0; i < clbPHorListStat.Items.Count; i++)
                {
                    clbPHorListStat.SetItemChecked(i, true);
                }
            }
            else
            {
                for (int i = 0; i < clbPHorListStat.Items.Count; i++)
                {
                    clbPHorListStat.SetItemChecked(i, false);
                }
            }
        }
        /// <summary>
        /// Same as the station handler, for the horizon list.
        /// </summary>
        private void allHorCheck_changed(object sender, EventArgs e)
        {
            if (cbPHorListallHor.Checked)
            {
                for (int i = 0; i < clbPHorListHor.Items.Count; i++)
                {
                    clbPHorListHor.SetItemChecked(i, true);
                }
            }
            else
            {
                for (int i = 0; i < clbPHorListHor.Items.Count; i++)
                {
                    clbPHorListHor.SetItemChecked(i, false);
                }
            }
        }


        private void bPHorListOK_Click(object sender, System.EventArgs e)
        {
            // Both lists need at least one checked entry. A message box with only an OK button
            // returns OK, so the handler returns here and the dialog stays open.
            if (clbPHorListStat.CheckedItems.Count <= 0 || clbPHorListHor.CheckedItems.Count <= 0)
            {
                if (MessageBox.Show("Bitte wählen sie einen Stations- und einen Horizontebereich.", "Auswahl checken", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Warning) == DialogResult.OK)
                {
                    return;
                }
            }
            else
            {
                // Runs the same axis query as form_load so the checked texts can be matched back
                // to rows.
                DataTable ListOrderedDataTable = mainForm.createFilteredSortedDataTable(easyQP.MainDataSetName,
                easyQP.tableActAxisParams + "[" + easyQP.fieldAxisID + "]='" + mainForm.ActSelectedAxisID + "'",
                                                          easyQP.fieldStatKmOnAxis + " ASC", "", null);

                for (int i = 0; i < clbPHorListStat.CheckedItems.Count; i++)
                {
                    for (int j = 0; j < ListOrderedDataTable.Rows.Count; j++)
                    {
                        // Compares numbers rather than text. Every row whose station number equals
                        // the checked value adds its point name, so a duplicate number adds
                        // several names.
                        if (double.Parse(ListOrderedDataTable.Rows[j][easyQP.fieldStatNr].ToString()) == double.Parse(clbPHorListStat.CheckedItems[i].ToString()))
                        {
                            alStations.Add(ListOrderedDataTable.Rows[j][easyQP.fieldPunktName].ToString());
                        }
                    }
                }
            }

            for (int h = 0; h < clbPHorListHor.CheckedItems.Count; h++)
            {
                // Horizon labels are stored exactly as displayed, including any " - " attachment
                // suffix.
                alHorizons.Add(clbPHorListHor.CheckedItems[h].ToString());
            }




            // Exactly three entries are added: Panel, then Vertikalprofile or Horizontalprofile
            // depending on the layout radio button, then Statistik.
            int index = DAList.Add("Panel");
            if (rbStats.Checked)
                index = DAList.Add("Vertikalprofile");
            else
                DAList.Add("Horizontalprofile");
            index = DAList.Add("Statistik");

            System.Windows.Forms.SaveFileDialog svPdf = new SaveFileDialog();
            svPdf.DefaultExt = "pdf";
            // The default name is today's short date passed through mainForm.AdjustPath, with
            // ".pdf" added, placed in the project directory.
            svPdf.FileName = mainForm.AdjustPath(DateTime.Now.ToShortDateString()) + ".pdf";
            svPdf.Filter = "Adobe*.pdf-Datei|*.pdf";
            svPdf.InitialDirectory = mainForm.ActProjectDirName;
            svPdf.SupportMultiDottedExtensions = false;
            svPdf.Title = "Datei wählen";
            DialogResult svResult = svPdf.ShowDialog();

            // The PDF is only created when the dialog is confirmed with a file name.
            if (svResult == DialogResult.OK && svPdf.FileName != "")
            {
                // The axis name is read from the first row of the project-parameter table, so that
                // table must have at least one row; the form itself is passed to Drucken as well.
                string path = pdfTools.createPDF(
                    new Fachkonzept.Drucken(ds.Tables[easyQP.tableProjektParams].Rows[0][easyQP.fieldAxisName].ToString(), controlValList, missingList, missingSurfaceList, posValuesList, 
                                            alStations, alHorizons, ds, allData, allVolumes, DAList, this, mainForm.ActSelectedAxisID, mainForm, true, false, DateTime.Now, false),
                    svPdf.FileName, false, true);
            }
            // Closes whether or not a PDF was written, including when the save dialog was
            // cancelled.
            Close();

        }


    }
}
