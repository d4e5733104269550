/*
 * Imports horizon data from a sheet of an Excel file into the project DataSet of the main easyQP
 * window. The constructor fills the horizon and axis lists from that DataSet. Choosing a file
 * loads its sheets through the shared talneRa.ExcelData instance. Picking a sheet strips blank
 * rows and shows it in the grid, where the user assigns columns by double-click; the assignment
 * lives only in the column header texts. buttonStart_Click then reads the assigned columns into a
 * temporary table and reduces it to distinct stations. For each station it creates station,
 * horizon, points and tree node through mainForm.TabV, or, when only a station column in the first
 * position is assigned, inserts the stations alone, and finally saves the project.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;
using System.IO;
using gardeZo;
using BELVOLIO.Fachkonzept;
using SurfaceTool;
using System.Collections.Generic;

namespace BELVOLIO.Visualisierung
{
	/// <summary>
	/// Dialog zum Import von Horizontdaten aus einer Excel-Datei.
	/// </summary>
	public class ExcelImportDialog : System.Windows.Forms.Form
	{
		/// <summary>
		/// Starts true and is set to false by buttonStart_Click only once an import has been
		/// written, so the caller can tell from IsCancelled whether the project changed.
		/// </summary>
		private bool isCancelled = true;

		/// <summary>
		/// Grid column indexes of the assigned parameters, filled by buttonStart_Click from the
		/// header texts; -1 means the parameter is not assigned.
		/// </summary>
		int statCol = -1;
		int heigthCol = -1;
		int distCol = -1;
		int nameCol = -1;
		/// <summary>
		/// One table per sheet of the chosen Excel file; null until a file has been read.
		/// </summary>
		DataSet sheetDataSet = null;
        /// <summary>
        /// Verzeichnis und Dateiname zum EQP-Projekt
        /// </summary>
		static public string eqpProjektName = "";
		/// <summary>
		/// Replaced in openEQPFile by the main window's DataSet, so the helper tables ExcelMapping,
		/// HorPoints2 and HorPointsDistinctHelper are created inside the project data, which is why
		/// buttonStart_Click removes them again before saving.
		/// </summary>
		DataSet ds1 = new DataSet();
        /// <summary>
        /// Is the dialog cancelled
        /// </summary>
		public bool IsCancelled
		{
			get
			{
				return this.isCancelled;
			}
			set
			{
				this.isCancelled = value;
			}
		}
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button buttonSearchExcel;
		private System.Windows.Forms.TextBox textBoxExcel;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox comboBoxTabellen;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.DataGridView dataGridView1;
		private System.Windows.Forms.Button buttonStart;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox comboBoxAxis;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private System.Windows.Forms.ComboBox comboBoxHorizonSelect;
		private System.Windows.Forms.Button buttonResetCurrentMapping;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.MaskedTextBox maskedTextBoxRowsToDel;
		private System.Windows.Forms.HelpProvider helpProviderExcelImport;
		private System.Windows.Forms.Label label6;

		/// <summary>
		/// Creates a new Dialog to import a excel file from disk.
		/// </summary>
		/// <param name="mainForm">
		/// The mainWindow to which returns the added profile. Its dataset
		/// is used for the import.
		/// </param>
		public ExcelImportDialog(easyQP mainForm)
		{
			InitializeComponent();
			
			this.mainForm = mainForm;
			// The backslash is always inserted between directory and file name.
			eqpProjektName = (this.mainForm.ActProjectDirName + @"\" + this.mainForm.ActProjectFileName);
			if (eqpProjektName != "")
			{
				// The horizon and axis lists come from mainForm.MainDataSet; the path is used only
				// for this static field.
				this.openEQPFile(eqpProjektName);
			}
			else
			{
                MessageBox.Show("Es wurde kein Projekt geöffnet");
			}
		}

		private void buttonSearchExcel_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog t = new OpenFileDialog();
			
                t.Filter = "EXCEL Dateien |*.xls| Alle Dateien |*.*";
			// The dialog result is not read; a cancelled dialog leaves FileName empty, which the
			// next check catches.
			t.ShowDialog();
			
			if (t.FileName == "")
			{
				return;
			}
			string fileName = t.FileName; 
			// IndexOf > 0 matches only when "id.csv" occurs after the first character of the path.
			if (fileName.IndexOf("id.csv") > 0)
			{
				MessageBox.Show("Vermutlich falsch: directory_labels.csv muss im Ordner 'deedsatn' liegen, in dem auch die Kachel 'id.csv' ist: " + fileName);
				return;
			}
			string ExName = new FileInfo(t.FileName.ToString()).Name;
			this.textBoxExcel.Text = t.FileName;

			try
			{
                // The path is set on the shared instance first; its _DataSet is read afterwards as
                // the sheet data.
                talneRa.ExcelData._Instance._FilePath = fileName;
                this.sheetDataSet = new DataSet();
                this.sheetDataSet = talneRa.ExcelData._Instance._DataSet;
                
                if (this.sheetDataSet == null)
                {
                    return;
                }
				// Cleared so the sheets of a previously chosen file do not stay in the list.
				this.comboBoxTabellen.Items.Clear();
				foreach (DataTable dt in this.sheetDataSet.Tables)
				{
					int i = this.comboBoxTabellen.Items.Add(dt.TableName);
				}
				this.comboBoxTabellen.Enabled = true;
				// Right after filling, no sheet is selected and the combo's Text is empty, so this
				// call only detaches the grid and empties the mapping table; the sheet is loaded
				// when the user picks it, and that handler runs the load only once isLoaded is set
				// below.
				loadExcelTable();
				this.buttonResetCurrentMapping.Enabled = true;
				this.isLoaded = true;
			}
			catch (Exception ex)
			{
				DialogResult dr = MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// Load relevant excel tables into the dataGridView1, selected by the user.
		/// 
		/// You need to check, if sheetDataSet is not null before calling that method.
		/// </summary>
		private void loadExcelTable()
		{
			// The grid is detached before the bound table has rows removed from it.
			this.dataGridView1.DataSource = null;
			// Only the rows are cleared; the table stays, so the block further down that builds it
			// runs only on the first load.
			if (this.ds1.Tables["ExcelMapping"] != null)
			{
				this.ds1.Tables["ExcelMapping"].Clear();
			}
			string zeile = "";
			int delRows = 0;
			if (this.comboBoxTabellen.Text == "")
				return;
			// Runs from the last row down so that removing row i leaves the indexes of the rows
			// still to be checked unchanged; index 0 is not visited. Example: rows 0 to 4 with
			// rows 2 and 4 blank: row 4 is removed, then row 2, and delRows ends at 2.
			for (int i = this.sheetDataSet.Tables[this.comboBoxTabellen.Text].Rows.Count - 1; i > 0; i--)
			{
				zeile = "";
				for (int j = 0; j < this.sheetDataSet.Tables[this.comboBoxTabellen.Text].Columns.Count; j++)
				{
					// Joins the trimmed text of every cell; the row counts as blank only if all
					// cells give empty text.
					zeile += this.sheetDataSet.Tables[this.comboBoxTabellen.Text].Rows[i][j].ToString().Trim();
				}
				if (zeile.Trim() == "")
				{
					// Rows are removed from the sheet table itself, so the grid, the rows-to-skip
					// count and the import all see the shortened table.
					this.sheetDataSet.Tables[this.comboBoxTabellen.Text].Rows.Remove(this.sheetDataSet.Tables[this.comboBoxTabellen.Text].Rows[i]);
					delRows = delRows + 1;
				}
			}
			if (delRows > 0)
			{
				DialogResult dr = MessageBox.Show(delRows.ToString() + " leere Zeilen entfernt!");
			}
			// One mapping row per sheet column, holding the column name in its first field.
			if (this.ds1.Tables["ExcelMapping"] == null)
			{
				this.ds1.Tables.Add("ExcelMapping");
				this.ds1.Tables["ExcelMapping"].Columns.Add("Stat[m]", typeof(string));
                this.ds1.Tables["ExcelMapping"].Columns.Add("Hor.[m]", typeof(string));

                for (int i = 0; i < this.sheetDataSet.Tables[this.comboBoxTabellen.Text].Columns.Count; i++)
				{
					DataRow dr1 = this.ds1.Tables["ExcelMapping"].NewRow();
					dr1[0] = this.sheetDataSet.Tables[this.comboBoxTabellen.Text].Columns[i].ColumnName;
					this.ds1.Tables["ExcelMapping"].Rows.Add(dr1);				
				}
			}
			// The sheet table is bound directly, so grid row i is table row i.
			this.dataGridView1.DataSource = this.sheetDataSet.Tables[this.comboBoxTabellen.Text];

			// "_" marks a column as unassigned; double-click, reset and import all read the
			// assignment from HeaderText. Sorting is disabled so that the grid order stays the
			// table order the rows-to-skip count refers to.
			for (int k = 0; k < this.dataGridView1.Columns.Count; k++)
			{
				this.dataGridView1.Columns[k].HeaderText = "_";
				this.dataGridView1.Columns[k].SortMode = DataGridViewColumnSortMode.NotSortable;
			}
		}

		private void comboBoxTabellen_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Before a file has been read there is no sheet data to show.
			if (this.isLoaded)
			{
				loadExcelTable();
			}
			// Resets the rows-to-skip count, which fires its TextChanged handler.
			this.maskedTextBoxRowsToDel.Text = "0";
		}

		/// <summary>
		/// Fills the horizon names and the axes of the opened project into the selection lists.
		/// </summary>
		/// <param name="fileName">Directory and file name of the project</param>
		private void openEQPFile(string fileName)
		{
			new FileInfo(fileName.ToString());
			// The same object as the main window's DataSet; tables added to ds1 later land in the
			// project data.
			this.ds1 = this.mainForm.MainDataSet;
			ArrayList horizonNames = new ArrayList();
			for (int i = 0; i < this.ds1.Tables["Horizontnamen"].Rows.Count; i++)
			{
				// Entries take the form "Kennung_Bezeichnung"; buttonStart_Click parses the first
				// two characters as the horizon id, so "12_Ton" yields 12.
				horizonNames.Add(this.ds1.Tables["Horizontnamen"].Rows[i]["Kennung"].ToString() + "_" + this.ds1.Tables["Horizontnamen"].Rows[i]["Bezeichnung"].ToString());
			}
			horizonNames.Sort();
			float maxWidth = 0;
			// Measures every entry so the drop-down is as wide as the longest one; with no entries
			// the width of the combo box itself is used.
			Graphics g = this.CreateGraphics();
			for (int i = 0; i < horizonNames.Count; i++)
			{
				string entry = horizonNames[i].ToString();
				Font font = new Font("Arial", 8.25F);
				if (g.MeasureString(entry, font).Width > maxWidth)
				{
					maxWidth = g.MeasureString(entry, font).Width;
				}
			}
			if ((int)maxWidth > 0)
			{
				this.comboBoxHorizonSelect.DropDownWidth = (int)maxWidth;
			}
			else
			{
				this.comboBoxHorizonSelect.DropDownWidth = this.comboBoxHorizonSelect.Width;
			}
			this.comboBoxHorizonSelect.DataSource = horizonNames;
			// buttonStart_Click uses SelectedValue (Achse_Id) as the parent id of new stations and
			// Text (Name) as the first part of the tree path.
			this.comboBoxAxis.DataSource = this.ds1.Tables["Achsen"];
			this.comboBoxAxis.DisplayMember = "Name";
			this.comboBoxAxis.ValueMember = "Achse_Id";
		}

		/// <summary>
		/// Set after the first successful file load; gates the sheet change handler.
		/// </summary>
		private bool isLoaded = false;
		private easyQP mainForm;


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes designer components only on an explicit Dispose call.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExcelImportDialog));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.maskedTextBoxRowsToDel = new System.Windows.Forms.MaskedTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.buttonResetCurrentMapping = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxTabellen = new System.Windows.Forms.ComboBox();
            this.buttonSearchExcel = new System.Windows.Forms.Button();
            this.textBoxExcel = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.comboBoxHorizonSelect = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBoxAxis = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.buttonStart = new System.Windows.Forms.Button();
            this.helpProviderExcelImport = new System.Windows.Forms.HelpProvider();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.maskedTextBoxRowsToDel);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.buttonResetCurrentMapping);
            this.groupBox1.Controls.Add(this.dataGridView1);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.comboBoxTabellen);
            this.groupBox1.Controls.Add(this.buttonSearchExcel);
            this.groupBox1.Controls.Add(this.textBoxExcel);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.groupBox1.ForeColor = System.Drawing.Color.Black;
            this.groupBox1.Location = new System.Drawing.Point(9, 123);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox1.Size = new System.Drawing.Size(629, 298);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "1. Schritt: Excel Quelldatei mit Horizontwerten";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.label6.Location = new System.Drawing.Point(7, 275);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(411, 12);
            this.label6.TabIndex = 15;
            this.label6.Text = "2. Schritt: Spalteninhalt zu den Parametern Stat[m], Horizont und Mächtigkeit zuo" +
                "rden";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(11, 84);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(64, 13);
            this.label5.TabIndex = 10;
            this.label5.Text = "Zeilen löschen:";
            // 
            // maskedTextBoxRowsToDel
            // 
            this.maskedTextBoxRowsToDel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.maskedTextBoxRowsToDel.ForeColor = System.Drawing.Color.Black;
            this.helpProviderExcelImport.SetHelpString(this.maskedTextBoxRowsToDel, "Die angegebene Anzahl Zeilen wird vom Import gelöscht! Die Zeilennummer entsprich" +
                "t der unten angezeigten Reihenfolge der Zeilen.");
            this.maskedTextBoxRowsToDel.Location = new System.Drawing.Point(94, 84);
            this.maskedTextBoxRowsToDel.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.maskedTextBoxRowsToDel.Mask = "00";
            this.maskedTextBoxRowsToDel.Name = "maskedTextBoxRowsToDel";
            this.helpProviderExcelImport.SetShowHelp(this.maskedTextBoxRowsToDel, true);
            this.maskedTextBoxRowsToDel.Size = new System.Drawing.Size(42, 22);
            this.maskedTextBoxRowsToDel.TabIndex = 11;
            this.maskedTextBoxRowsToDel.Text = "0";
            this.maskedTextBoxRowsToDel.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.maskedTextBoxRowsToDel.TextChanged += new System.EventHandler(this.maskedTextBoxRowsToDel_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(139, 86);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(136, 13);
            this.label4.TabIndex = 12;
            this.label4.Text = "Eintrag übersetzen/löschen";
            // 
            // buttonResetCurrentMapping
            // 
            this.buttonResetCurrentMapping.Enabled = false;
            this.buttonResetCurrentMapping.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.buttonResetCurrentMapping.ForeColor = System.Drawing.Color.Black;
            this.helpProviderExcelImport.SetHelpString(this.buttonResetCurrentMapping, "Die aktuell angeklickte Spalte wird in ihre Ursprüngliche form zurückversetzt");
            this.buttonResetCurrentMapping.Location = new System.Drawing.Point(358, 81);
            this.buttonResetCurrentMapping.Name = "buttonResetCurrentMapping";
            this.helpProviderExcelImport.SetShowHelp(this.buttonResetCurrentMapping, true);
            this.buttonResetCurrentMapping.Size = new System.Drawing.Size(221, 23);
            this.buttonResetCurrentMapping.TabIndex = 13;
            this.buttonResetCurrentMapping.Text = "Aktuell gewählte Spalte rückgängig machen";
            this.buttonResetCurrentMapping.UseVisualStyleBackColor = true;
            this.buttonResetCurrentMapping.Click += new System.EventHandler(this.buttonResetCurrentMapping_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.helpProviderExcelImport.SetHelpString(this.dataGridView1, "DoppelKlick um eine Spalte den Parametern Stat[m], Horizont und Mächtigkeit zuord" +
                    "nen kann");
            this.dataGridView1.Location = new System.Drawing.Point(9, 109);
            this.dataGridView1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowTemplate.Height = 24;
            this.helpProviderExcelImport.SetShowHelp(this.dataGridView1, true);
            this.dataGridView1.Size = new System.Drawing.Size(604, 164);
            this.dataGridView1.TabIndex = 14;
            this.dataGridView1.DoubleClick += new System.EventHandler(this.dataGridView1_DoubleClick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(6, 58);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(239, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "Zu verwendende Datentabelle in Excel-Quelldatei:";
            // 
            // comboBoxTabellen
            // 
            this.comboBoxTabellen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTabellen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.comboBoxTabellen.ForeColor = System.Drawing.Color.Black;
            this.comboBoxTabellen.FormattingEnabled = true;
            this.helpProviderExcelImport.SetHelpString(this.comboBoxTabellen, "Auswahl des Tabellenblatts in dem die Horizontdaten stehen (z.B.: Sheet1, Sheet2" +
                    ")");
            this.comboBoxTabellen.Location = new System.Drawing.Point(358, 55);
            this.comboBoxTabellen.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.comboBoxTabellen.Name = "comboBoxTabellen";
            this.helpProviderExcelImport.SetShowHelp(this.comboBoxTabellen, true);
            this.comboBoxTabellen.Size = new System.Drawing.Size(221, 21);
            this.comboBoxTabellen.TabIndex = 9;
            this.comboBoxTabellen.SelectedIndexChanged += new System.EventHandler(this.comboBoxTabellen_SelectedIndexChanged);
            // 
            // buttonSearchExcel
            // 
            this.buttonSearchExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))) ;
            this.buttonSearchExcel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.buttonSearchExcel.ForeColor = System.Drawing.Color.Black;
            this.helpProviderExcelImport.SetHelpString(this.buttonSearchExcel, "Auswahl der Excel-Datei bei der die Datenerhebung mit depo enden muss");
            this.buttonSearchExcel.Location = new System.Drawing.Point(589, 24);
            this.buttonSearchExcel.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.buttonSearchExcel.Name = "buttonSearchExcel";
            this.helpProviderExcelImport.SetShowHelp(this.buttonSearchExcel, true);
            this.buttonSearchExcel.Size = new System.Drawing.Size(28, 20);
            this.buttonSearchExcel.TabIndex = 7;
            this.buttonSearchExcel.Text = "...";
            this.buttonSearchExcel.UseVisualStyleBackColor = true;
            this.buttonSearchExcel.Click += new System.EventHandler(this.buttonSearchExcel_Click);
            // 
            // textBoxExcel
            // 
            this.textBoxExcel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxExcel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.textBoxExcel.ForeColor = System.Drawing.Color.Black;
            this.textBoxExcel.Location = new System.Drawing.Point(8, 25);
            this.textBoxExcel.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.textBoxExcel.Name = "textBoxExcel";
            this.textBoxExcel.ReadOnly = true;
            this.textBoxExcel.Size = new System.Drawing.Size(571, 22);
            this.textBoxExcel.TabIndex = 6;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox2.Controls.Add(this.comboBoxHorizonSelect);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.comboBoxAxis);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.groupBox2.ForeColor = System.Drawing.Color.Black;
            this.groupBox2.Location = new System.Drawing.Point(9, 30);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox2.Size = new System.Drawing.Size(629, 68);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Parameter für den Horizontimport";
            // 
            // comboBoxHorizonSelect
            // 
            this.comboBoxHorizonSelect.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.comboBoxHorizonSelect.ForeColor = System.Drawing.Color.Black;
            this.comboBoxHorizonSelect.FormattingEnabled = true;
            this.helpProviderExcelImport.SetHelpString(this.comboBoxHorizonSelect, "Auswahl des Horizontspaltennamens: entspricht den letzten 3 Stellen der Spalten-" +
                    "ID aus Spring");
            this.comboBoxHorizonSelect.Location = new System.Drawing.Point(208, 26);
            this.comboBoxHorizonSelect.Name = "comboBoxHorizonSelect";
            this.helpProviderExcelImport.SetShowHelp(this.comboBoxHorizonSelect, true);
            this.comboBoxHorizonSelect.Size = new System.Drawing.Size(106, 21);
            this.comboBoxHorizonSelect.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(355, 29);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(115, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Achsenbasis/Polygonzug";
            // 
            // comboBoxAxis
            // 
            this.comboBoxAxis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAxis.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.comboBoxAxis.ForeColor = System.Drawing.Color.Black;
            this.comboBoxAxis.FormattingEnabled = true;
            this.helpProviderExcelImport.SetHelpString(this.comboBoxAxis, "Auswahl der Achse zu der die Bohrstellen des Horizonts geladen werden sollen");
            this.comboBoxAxis.Location = new System.Drawing.Point(473, 26);
            this.comboBoxAxis.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.comboBoxAxis.Name = "comboBoxAxis";
            this.helpProviderExcelImport.SetShowHelp(this.comboBoxAxis, true);
            this.comboBoxAxis.Size = new System.Drawing.Size(106, 21);
            this.comboBoxAxis.TabIndex = 4;
            this.comboBoxAxis.SelectedIndexChanged += new System.EventHandler(this.comboBoxAxis_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(6, 29);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(198, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Horizontspaltenname aus SPRiNG-DB";
            // 
            // buttonStart
            // 
            this.buttonStart.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.buttonStart.ForeColor = System.Drawing.Color.Black;
            this.helpProviderExcelImport.SetHelpString(this.buttonStart, "Starten des Imports");
            this.buttonStart.Location = new System.Drawing.Point(217, 432);
            this.buttonStart.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.buttonStart.Name = "buttonStart";
            this.helpProviderExcelImport.SetShowHelp(this.buttonStart, true);
            this.buttonStart.Size = new System.Drawing.Size(221, 24);
            this.buttonStart.TabIndex = 15;
            this.buttonStart.Text = "Import starten";
            this.buttonStart.UseVisualStyleBackColor = true;
            this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
            // 
            // ExcelImportDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(649, 464);
            this.Controls.Add(this.buttonStart);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExcelImportDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Import von Excel - easyQP";
            this.Load += new System.EventHandler(this.ExcelImportDialog_Load);
            this.Move += new System.EventHandler(this.ExcelImportDialog_Move);
            this.ResizeEnd += new System.EventHandler(this.ExcelImportDialog_ResizeEnd);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

		private void dataGridView1_DoubleClick(object sender, System.EventArgs e)
		{
			// Collects the names already assigned to other columns and hands them to frmSpalten.
			ArrayList sl = new ArrayList();
			for (int j = 0; j < this.dataGridView1.Columns.Count; j++)
			{
				if (this.dataGridView1.Columns[j].HeaderText != "_")
				{
					sl.Add(this.dataGridView1.Columns[j].HeaderText.Trim());
				}
			}
			// The column that receives the choice is the one holding the current cell.
			int i = this.dataGridView1.CurrentCell.ColumnIndex;
			frmSpalten dlg = new frmSpalten(sl);
			// IsCancelled is read right after construction, before the dialog is shown; only when
			// it is false is the dialog shown, and only a non-empty SelVal changes the header.
			if (!dlg.IsCancelled)
			{
				dlg.ShowDialog();
				string val = dlg.SelVal;
				if (val != "")
				{
					this.dataGridView1.Columns[i].HeaderText = val;
				}
			}
		}

		private void buttonStart_Click(object sender, System.EventArgs e)
		{
			int horizon;
			bool viaProfile = false;
			// Checks run in order: horizon chosen, its first two characters an integer from 10 to
			// 99, file chosen. "12_Ton" passes as 12; "7_Ton" fails because "7_" does not parse.
			if (this.comboBoxHorizonSelect.Text == "")
			{
				DialogResult dr = MessageBox.Show("Bitte Spaltennamen in SpringDB auswählen!");
				return;
			}
			if (!int.TryParse(this.comboBoxHorizonSelect.Text.Trim().Substring(0, 2), out horizon))
			{
				DialogResult dr = MessageBox.Show("Bitte eine 2-stellige Zahl als Horizontkennung eingeben");
				return;
			}
			else
			{
				if (horizon < 10 || horizon > 99)
				{
					DialogResult dr = MessageBox.Show("Bitte eine 2-stellige Zahl als Horizontkennung eingeben, diese Zahl muss größer gleich 10 und kleiner gleich 99 sein");
					return;
				}
			}
			if (this.textBoxExcel.Text == "")
			{
				MessageBox.Show("Bitte Excel-Quelldatei auswählen!");
				return;
			}
			// A name found on more than one column leaves the index of the last one.
			for (int i = 0; i < this.dataGridView1.Columns.Count; i++)
			{
				if (this.dataGridView1.Columns[i].HeaderText.Trim() == "Stat[m]")
				{
					this.statCol = i;
				}
				if (this.dataGridView1.Columns[i].HeaderText.Trim() == "Hor.[m]")
				{
					this.distCol = i;
				}
				if (this.dataGridView1.Columns[i].HeaderText.Trim() == "Mäch[cm]")
				{
					this.heigthCol = i;
				}
				if (this.dataGridView1.Columns[i].HeaderText.Trim() == "Name")
				{
					this.nameCol = i;
				}
			}
            // Station-only mode requires the station in grid column 0 with neither Hor.[m] nor
            // Mäch[cm] assigned; in every other case station, distance and thickness must all be
            // assigned, while Name stays optional.
            if (this.statCol == 0 && this.distCol < 0 && this.heigthCol < 0)
			{
				viaProfile = true;
			}
			else
			{
				viaProfile = false;
				if (this.statCol < 0)
				{
                    DialogResult dr = MessageBox.Show("'Stat[m]' Spalte muss im Mapping vertreten sein!");
					return;
				}
				else
				{
					if (this.distCol < 0)
					{
                        DialogResult dr = MessageBox.Show("'Hor.[m]' Spalte muss im Mapping vertreten sein!");
						return;
					}
					else
					{
						if (this.heigthCol < 0)
						{
                            DialogResult dr = MessageBox.Show("'Mäch[cm]' Spalte muss im Mapping vertreten sein!");
							return;
						}
					}
				}				
			}
			// Created with typed columns on the first run and only emptied on later runs.
			if (this.ds1.Tables["HorPoints2"] == null)
			{
				this.ds1.Tables.Add("HorPoints2");
                this.ds1.Tables["HorPoints2"].Columns.Add("Stat[m]", typeof(double));
                this.ds1.Tables["HorPoints2"].Columns.Add("Hor.[m]", typeof(double));
                this.ds1.Tables["HorPoints2"].Columns.Add("Mächtigk.[m]", typeof(double));
                this.ds1.Tables["HorPoints2"].Columns.Add("Name", typeof(string));
			}
			else
			{
				this.ds1.Tables["HorPoints2"].Clear();
			}
			int ImportedRows = 0;
			if (!viaProfile)
			{
				string logFileName = mainForm.LogDir + @"\Protokoll-Schichtimport-Excel.txt";
				// The log file is created anew on each import, replacing any earlier protocol.
				StreamWriter sw = new StreamWriter(logFileName);
				sw.WriteLine("Protokoll-Schichtimport von Excel!");

				double lastStat = 0;
				double rStat = 0;
				double height = 0;
				double dist = 0;
				string name = "";
				bool parseDistSuccess;
				bool parseHeightSuccess;
				int errRows = 0;
				string errString = "";
				int delRowsStart = 0;
				if (!int.TryParse(this.maskedTextBoxRowsToDel.Text.ToString(), out delRowsStart))
				{
                    DialogResult dr = MessageBox.Show("Zahl der Zeilen die gelöscht werden sollen ist keine Zahl");
					return;
				}
				// Starts after the number of rows entered in the rows-to-skip box, matching the
				// rows highlighted in yellow.
				for (int i = delRowsStart; i < this.sheetDataSet.Tables[this.comboBoxTabellen.Text.Trim()].Rows.Count; i++)
				{
					// A station cell that does not parse keeps the last station, so a station
					// written only in the first row of a group applies to the following rows.
					// Example with a comma-decimal culture: cells "10.5", "", "" give station 10.5
					// for all three rows.
					if (double.TryParse(this.sheetDataSet.Tables[this.comboBoxTabellen.Text.Trim()].Rows[i][this.statCol].ToString().Replace(".", ","), out rStat))
					{
						lastStat = rStat;
					}
					parseDistSuccess = double.TryParse(this.sheetDataSet.Tables[this.comboBoxTabellen.Text.Trim()].Rows[i][this.distCol].ToString(), out dist);
					parseHeightSuccess = double.TryParse(this.sheetDataSet.Tables[this.comboBoxTabellen.Text.Trim()].Rows[i][this.heigthCol].ToString(), out height);
					if (this.nameCol > 0)
					{
						name = this.sheetDataSet.Tables[this.comboBoxTabellen.Text.Trim()].Rows[i][this.nameCol].ToString();
					}
					else
					{
						name = @"nn";
					}
					
					// A row enters HorPoints2 only when distance and thickness both parse;
					// otherwise its table index is logged and the row is skipped.
					if (parseDistSuccess && parseHeightSuccess)
					{
                        DataRow dr = this.ds1.Tables["HorPoints2"].NewRow();
						dr["Stat[m]"] = lastStat;
						dr["Hor.[m]"] = dist;
						dr["Mächtigk.[m]"] = height;
						dr["Name"] = name;
						this.ds1.Tables["HorPoints2"].Rows.Add(dr);
						ImportedRows++;
					}
					else
					{
						errString = "Zeile " + i.ToString();
						errRows++;
						if (!parseDistSuccess)
						{
							errString = errString + " Spalte MÄCHTIGK";
						}
						if (!parseHeightSuccess)
						{
							errString = errString + " Spalte HOR.";
						}
						errString = errString + " konnte nicht zu Zahl konvertiert werden!";
						sw.WriteLine(errString);
						sw.WriteLine("##Vorgang wird ohne diese Zeile fortgesetzt##");
					}
				}
				sw.WriteLine();
				sw.WriteLine("Zusammenfassung:");
				sw.WriteLine(ImportedRows.ToString() + " Zeilen erfolgreich importiert!");
				sw.Close();
				// Cancel opens the protocol in Notepad and returns before any station or horizon
				// is written; OK continues with the rows that did parse.
				if (errRows > 0)
				{
                    if(MessageBox.Show("Es gab Probleme beim Import bitte beachten sie eventuelle fehler im Protokoll, klicken sie auf OK um fortzufahren oder auf Abbrechen das Protokolljournal zu öffnen","Fehler beim import",MessageBoxButtons.OKCancel,MessageBoxIcon.Warning) == DialogResult.Cancel)
                    {
                        System.Diagnostics.Process.Start("notepad.exe", logFileName);
                        return;
                    }
				}
			}
			else
			{
				// Station-only mode reads every row, ignoring the rows-to-skip count, and stores
				// only the station; rows whose station does not parse are dropped.
				for (int i = 0; i < this.sheetDataSet.Tables[this.comboBoxTabellen.Text.Trim()].Rows.Count; i++)
				{
					double stat = 0;
					if (double.TryParse(this.sheetDataSet.Tables[this.comboBoxTabellen.Text.Trim()].Rows[i][this.statCol].ToString().Replace(".", ","), out stat))
					{
						DataRow statRow = this.ds1.Tables["HorPoints2"].NewRow();
						statRow["Stat[m]"] = stat;
						this.ds1.Tables["HorPoints2"].Rows.Add(statRow);
					}
				}
			}
			// Removed first so SelectDistinct can create it again under the same name.
			if (this.ds1.Tables.Contains("HorPointsDistinctHelper"))
			{
				this.ds1.Tables.Remove("HorPointsDistinctHelper");
			}
			AchsManager.DistinctHelper helper = new AchsManager.DistinctHelper(ref ds1);

			if (this.ds1.Tables.Contains("HorPoints2"))
			{
				// The loops below read HorPointsDistinctHelper from ds1 and take column 0 of each
				// row as one station.
				DataTable tmpTable = helper.SelectDistinct("HorPointsDistinctHelper", this.ds1.Tables["HorPoints2"], "Stat[m]");
			}
			// Sorted by distance, so each station's points are handed over in ascending horizontal
			// position.
			DataView dv = new DataView(this.ds1.Tables["HorPoints2"]);
			dv.Sort = "Hor.[m]";
			
			string strHor = "";
			
			if (viaProfile)
			{
                MessageBox.Show("Es werden Stat[m] einzeln in die Datei übertragen!", "Import Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				ArrayList distList = new ArrayList();
				for (int j = 0; j < ds1.Tables["HorPointsDistinctHelper"].Rows.Count; j++)
				{
					distList.Add(ds1.Tables["HorPointsDistinctHelper"].Rows[j][0].ToString());
				}
				// Stations are passed with the axis name, not its id.
				mainForm.TabV.insertStationRangeToDataSet(this.comboBoxAxis.Text, distList);				
			}
			else
			{
				List<namedGeopoint> pl = new List<namedGeopoint>();
				double rDist = 0.0;
				double rHeight = 0.0;
				string pointID = "";
				string profileID = "";
				string horID = "";
				string strCase = "";
				bool foundHorizon = false;
				bool overWrite = true;
				bool overWriteAll = false;
				for (int i = 0; i < ds1.Tables["HorPointsDistinctHelper"].Rows.Count; i++)
				{
					horID = "";
					// strHor keeps the comma form for the double.Parse calls below.
					strHor = ds1.Tables["HorPointsDistinctHelper"].Rows[i][0].ToString().Replace(".", ",");
					if (ds1.Tables["HorPointsDistinctHelper"].Rows[i][0].ToString() != "")
					{                        						
						pl.Clear();
						// Restricts the view to the rows of the current station. The filter takes the
						// point form of strHor and the column name escaped in brackets.
						dv.RowFilter = "[Stat[m\\]] = " + strHor.Replace(",", ".");
						rDist = 0.0;
						rHeight = 0.0;
						string s = ds1.Tables["HorPointsDistinctHelper"].Rows[i][0].ToString();
						for (int j = 0; j < dv.Count; j++)
						{
							rDist = double.Parse(dv[j]["Hor.[m]"].ToString());
							rHeight = double.Parse(dv[j]["Mächtigk.[m]"].ToString());
							pl.Add(new namedGeopoint("", rDist, rHeight, dv[j]["Name"].ToString()));
						}
						// The selected axis id is the parent key used for station lookup and
						// insertion.
						pointID = comboBoxAxis.SelectedValue.ToString();
						strCase = this.comboBoxAxis.Text.ToString();
						// Stations are compared and stored as text with two decimals, e.g. 10.5
						// becomes "10.50" (separator from the current culture); a missing station
						// is inserted under the axis.
						profileID = mainForm.TabV.isItemExistingInParent("Stat[m]", "Achse", (double.Parse(strHor)).ToString("F02"), "Achsenstation", pointID, "Profilstation");
						if (profileID == "")
						{
							profileID = mainForm.TabV.insertStationToDataSet((double.Parse(strHor)).ToString("F02"), "", "", pointID);
						}
						// Looks for a horizon with the same two-digit id already under this
						// station.
						horID = mainForm.TabV.isItemExistingInParent("Horizont", "Name", comboBoxHorizonSelect.Text.Trim().Substring(0, 2), "Profilstation", profileID, "Horizontstation");
						if (horID != "")
						{
							foundHorizon = true;
							// The question repeats at each existing horizon until the user answers
							// Yes; a No skips only that station. After one Yes, all later existing
							// horizons are deleted and rebuilt without asking.
							if (overWrite && !overWriteAll)
							{
								if (MessageBox.Show("Es existiert bereits ein Horizont mit diesem Namen!\nMöchten Sie alle Horizonte mit diesem Namen überschreiben?", "Überschreiben?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
								{
									overWriteAll = true;
								}
							}
						}
						else
						{
							foundHorizon = false;
						}
                        if (foundHorizon)
                        {
                            if (!overWriteAll)
                            {
                                continue;
                            }
                            this.mainForm.TabV.deleteHorizonFromDataSet(horID);
                        }
						// The horizon is created, added to the tree under the path "axis\station"
						// and then filled with the station's points.
						horID = this.mainForm.TabV.insertHorizonToDataSet(this.comboBoxHorizonSelect.Text.Trim().Substring(0, 2), profileID);						
						this.mainForm.addNodeToTreeView(strCase + @"\" + (double.Parse(strHor)).ToString("F02"), new string[] { strCase, (double.Parse(strHor)).ToString("F02"), this.comboBoxHorizonSelect.Text.Trim().Substring(0, 2), horID}, "Horizont");
						this.mainForm.TabV.insertPointsToNewHorizonDataset(horID, pl);
					}
				}
			}
			this.isCancelled = false;
			// Read before the helper tables are removed below.
			int stationCount = this.ds1.Tables.Contains("HorPointsDistinctHelper") ? this.ds1.Tables["HorPointsDistinctHelper"].Rows.Count : 0;
			// The helper tables are taken out of the project DataSet before it is saved.
			if (this.mainForm.MainDataSet.Tables.Contains("HorPoints2"))
			{
				this.mainForm.MainDataSet.Tables.Remove("HorPoints2");
			}
			if (this.mainForm.MainDataSet.Tables.Contains("HorPointsDistinctHelper"))
			{
				this.mainForm.MainDataSet.Tables.Remove("HorPointsDistinctHelper");
			}
			if (this.mainForm.MainDataSet.Tables.Contains("ExcelMapping"))
			{
				this.mainForm.MainDataSet.Tables.Remove("ExcelMapping");
			}
			this.mainForm.storeXMLFile();
			this.mainForm.setCheckedHorizonItems(new List<string>() { "" }, false);
			if (!viaProfile)
			{
				// Reports parsed spreadsheet rows, not stations.
				DialogResult dr = MessageBox.Show(ImportedRows.ToString() + " Datensätze importiert!");
			}
			else
			{
				MessageBox.Show(stationCount.ToString() + " Profilstationen erfolgreich importiert!");
			}
			this.Close();
		}

		private void buttonResetCurrentMapping_Click(object sender, System.EventArgs e)
		{
			// Unassigns the column holding the current cell by restoring the "_" header.
			int i = this.dataGridView1.CurrentCell.ColumnIndex;
			this.dataGridView1.Columns[i].HeaderText = "_";
		}

		/// <summary>
		/// Marks the first N grid rows yellow as the rows the import skips; a text that does not
		/// parse or is below 1 only resets the grid's default colour. Example: 2 highlights rows 0
		/// and 1.
		/// </summary>
		private void maskedTextBoxRowsToDel_TextChanged(object sender, System.EventArgs e)
		{
			int rows = 0;
			this.dataGridView1.DefaultCellStyle.BackColor = Color.White;
			if (!int.TryParse(this.maskedTextBoxRowsToDel.Text, out rows))
			{
				return;
			}
			if (rows < 1)
				return;
			for (int i = 0; i < this.dataGridView1.Rows.Count; i++)
			{
				if (i < rows)
				{
                    this.dataGridView1.Rows[i].DefaultCellStyle.BackColor = Color.Yellow;
				}
				else
				{
					this.dataGridView1.Rows[i].DefaultCellStyle.BackColor = Color.White;
				}
			}
		}

		/// <summary>
		/// Set on Load so that Move events raised while the form is still being placed do not dim
		/// it.
		/// </summary>
		private bool canMove;
		/// <summary>
		/// Verschieben des Fensters zulassen
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ExcelImportDialog_Load(object sender, EventArgs e)
		{
			this.canMove = true;
		}

		private void ExcelImportDialog_Move(object sender, EventArgs e)
		{
			// Moving the window makes it half transparent; ResizeEnd, raised when the user ends a
			// move or resize, restores full opacity.
			if (this.canMove)
				this.Opacity = 0.5;
		}


		private void ExcelImportDialog_ResizeEnd(object sender, EventArgs e)
		{
			this.Opacity = 1.0;
		}

        private void comboBoxAxis_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }
    }
}
