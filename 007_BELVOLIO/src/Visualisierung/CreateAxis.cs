/*
 * Runs a modal dialog that collects an axis name, an optional integer ID and a station range, and
 * turns them into a list of station strings for the caller to read after the dialog closes. If the
 * project directory holds the station mapping XML, the constructor binds its axis table to a combo
 * box, so an existing axis can be picked and its stations preloaded. The TextChanged and
 * ValueChanged handlers record input errors in one shared ErrorProvider, and they enable the OK
 * button only while no tracked control has an error. The OK handler checks the errors again,
 * builds the final name, may overwrite a matching axis in the main data set, fills the station
 * list and range strings, and then closes the form.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;

namespace BELVOLIO.Visualisierung
{
	/// <summary>
	/// Callers show the form, then read AxisName, StationNames, VonStation, BisStation,
	/// DvACSStations and the flags once it has closed.
	/// </summary>
	public class CreateAxis : System.Windows.Forms.Form
	{
        /// <summary>
        /// Becomes true in CreateAxis_Load, so Move events raised before the form has loaded do not
        /// dim it.
        /// </summary>
        private bool canMove;
        /// <summary>
        /// Set to true only at the end of a successful OK click, and returned by the isCancelled
        /// property.
        /// </summary>
        private bool isNotCancelled;
        private bool isACSAxis;
        /// <summary>
        /// Reset to false at the start of each OK click, and set to true only when the axis name
        /// came from the combo box.
        /// </summary>
        private bool isACS;

        private easyQP mainForm;
        private System.Windows.Forms.Label lNewAxis;
		private System.Windows.Forms.TextBox tbNewAxis;
		private System.Windows.Forms.Button bNewAxisOK;
		private System.Windows.Forms.Button bNewAxisCancel;
        private System.Windows.Forms.GroupBox gbCreateAxis;
        private System.Windows.Forms.Label lAbstCreateAxis;
        private System.Windows.Forms.Label lBisStatCreateAxis;
        private System.Windows.Forms.Label lVonStatCreateAxis;
        private System.Windows.Forms.NumericUpDown nudIncrementAxis;
        private System.Windows.Forms.HelpProvider CreateAxisHelpProvider;
        private System.Windows.Forms.MaskedTextBox tbVonStatCreateAxis;
        private System.Windows.Forms.MaskedTextBox tbBisStatCreateAxis;
        private System.Windows.Forms.ComboBox comboBoxSelectAxis;
        private System.Windows.Forms.CheckBox checkBoxCreateAxisStations;
        private System.Windows.Forms.CheckBox checkBoxAchsverwaltung;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox tbNewAxisID;
        private System.Windows.Forms.Label label1;

        /// <summary>
        /// Filled from the mapping XML; the code reads its AXIS_ASSIGN and STATION_NAMES tables.
        /// </summary>
        private DataSet acsDataSet = new DataSet();
        /// <summary>
        /// View on STATION_NAMES, filtered by the AXIS_ID of the selected axis. On OK it is
        /// replaced by an empty view unless station import is checked.
        /// </summary>
        private DataView dvACSStations = new DataView();

        /// <summary>
        /// Range strings returned to the caller. In the equal-range case only VonStat is set, and
        /// it keeps the raw text.
        /// </summary>
        private string BisStat = "";
        private string VonStat = "";
        private string axisName = "";

        /// <summary>
        /// Station values as strings with three decimals. Contains checks on these strings keep
        /// duplicates out.
        /// </summary>
        private System.Collections.ArrayList stationNames = new System.Collections.ArrayList();
        private System.Collections.Generic.Dictionary<double, double> stationDict = new System.Collections.Generic.Dictionary<double, double>();
        /// <summary>
        /// One ErrorProvider for all inputs. A control counts as invalid while its error string is
        /// not empty.
        /// </summary>
        private System.Windows.Forms.ErrorProvider ep = new ErrorProvider();
        /// <summary>
        /// Controls that checkValidInput inspects. tbNewAxisID is not in this list, so its errors
        /// do not disable OK; the OK handler checks it separately.
        /// </summary>
        private System.Collections.ArrayList controlList = new System.Collections.ArrayList();
        private Controller controller = new Controller();
        private TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

		public CreateAxis(easyQP mainForm)
		{
            // Must run first, because it creates every control that the lines below use.
            InitializeComponent();
            this.mainForm = mainForm;
			easyQP.FormatForWinXP(this);
            controlList.Add(tbNewAxis);
            controlList.Add(tbBisStatCreateAxis);
            controlList.Add(tbVonStatCreateAxis);
            controlList.Add(nudIncrementAxis);
            // Makes each MaskedTextBox try to convert its text to float when it validates.
            tbVonStatCreateAxis.ValidatingType = typeof(float);
            tbBisStatCreateAxis.ValidatingType = typeof(float);
            // Without the mapping file, the else branch leaves only manual name entry enabled.
            if (System.IO.File.Exists(this.mainForm.ActProjectDirName + @"/Station_ACS_Mapping.xml"))
            {
                acsDataSet.ReadXml(this.mainForm.ActProjectDirName + @"/Station_ACS_Mapping.xml");
                DataView dv = new DataView(acsDataSet.Tables["AXIS_ASSIGN" ]);
                // An empty axis table also means manual entry only. Returning early leaves
                // checkBoxAchsverwaltung disabled, as it starts out.
                if (dv.Count == 0)
                {
                    tbNewAxis.Enabled = true;
                    comboBoxSelectAxis.Enabled = false;
                    checkBoxCreateAxisStations.Enabled = false;
                    checkBoxCreateAxisStations.Checked = false;  
                    isACSAxis = false;
                    return;
                }
                // The combo box shows NAME, and its SelectedValue yields ID, which later builds
                // the station RowFilter.
                comboBoxSelectAxis.DataSource = dv;
                comboBoxSelectAxis.DisplayMember = "NAME";
                comboBoxSelectAxis.ValueMember = "ID";
                if (dv.Count > 0)
                {
                    checkBoxAchsverwaltung.Enabled = true;
                    // Prefills the name from the first axis, and the station filter below matches
                    // that axis; for example, ID 3 gives "AXIS_ID=3".
                    tbNewAxis.Text = (dv[0]["NAME"]).ToString();
                    tbNewAxisID.Text = "";
                    dvACSStations = new DataView(acsDataSet.Tables["STATION_NAMES"]);
                    dvACSStations.RowFilter = "AXIS_ID=" + (dv[0]["ID"]).ToString() + "";
                }
                else
                {
                    checkBoxAchsverwaltung.Enabled = false;  
                    isACSAxis = false;
                    dvACSStations = new DataView(); 
                }
                isACSAxis = true; 
            }
            else
            {
                // No mapping file: only the free-text name is usable, and station import stays
                // off.
                tbNewAxis.Enabled = true;
                comboBoxSelectAxis.Enabled = false;
                checkBoxCreateAxisStations.Enabled = false;
                checkBoxCreateAxisStations.Checked = false;
                isACSAxis = false; 
            }
		}

        /// <summary>
        /// Lets the caller read the filtered stations of the chosen axis, or replace the view.
        /// </summary>
        public DataView DvACSStations
        {
            get
            {
                return dvACSStations;
            }
            set
            {
                dvACSStations = value;


            }
        }

        /// <summary>
        /// Returns the same field as ISACS: whether the OK click took the name from the combo box.
        /// </summary>
        public bool IsACSAxis
        {
            get
            {
                return isACS;

            }
        }

        /// <summary>
        /// True only after the OK click has run to its end. It stays false after Cancel, Escape or
        /// any early return.
        /// </summary>
        public bool isCancelled
        {
            get
            {
                return isNotCancelled;
            }
        }

        /// <summary>
        /// The final name, including the "ID_" prefix when an ID was entered.
        /// </summary>
        public string AxisName
        {
            get
            {
                return axisName;
            }
        }

        public bool ISACS
        {
            get
            {
                return isACS;
            }
        }
        /// <summary>
        /// Returns the field itself, so the caller sees the list that the OK click filled.
        /// </summary>
        public System.Collections.ArrayList StationNames
        {
            get
            {
                return stationNames;
            }
        }

        public string VonStation
        {
            get
            {
                return VonStat;
            }
        }

        public string BisStation
        {
            get
            {
                return BisStat;
            }
        }
		#region Vom Windows Form Designer generierter Code
		/// <summary>
		/// Bereinigung, nachdem der Window Form Designer den Designer angezeigt hat.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Releases the components container only on an explicit dispose, not during
			// finalization.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			// Always runs, so the Form base class can release its own resources.
			base.Dispose(disposing);
		}

		/// <summary>
		/// Erforderliche Methode fuer die Designerunterstuetzung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geaendert werden.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateAxis));
			this.lNewAxis = new System.Windows.Forms.Label();
			this.tbNewAxis = new System.Windows.Forms.TextBox();
			this.bNewAxisOK = new System.Windows.Forms.Button();
			this.bNewAxisCancel = new System.Windows.Forms.Button();
			this.gbCreateAxis = new System.Windows.Forms.GroupBox();
			this.tbBisStatCreateAxis = new System.Windows.Forms.MaskedTextBox();
			this.tbVonStatCreateAxis = new System.Windows.Forms.MaskedTextBox();
			this.lAbstCreateAxis = new System.Windows.Forms.Label();
			this.lBisStatCreateAxis = new System.Windows.Forms.Label();
			this.lVonStatCreateAxis = new System.Windows.Forms.Label();
			this.nudIncrementAxis = new System.Windows.Forms.NumericUpDown();
			this.CreateAxisHelpProvider = new System.Windows.Forms.HelpProvider();
			this.comboBoxSelectAxis = new System.Windows.Forms.ComboBox();
			this.tbNewAxisID = new System.Windows.Forms.TextBox();
			this.checkBoxCreateAxisStations = new System.Windows.Forms.CheckBox();
			this.checkBoxAchsverwaltung = new System.Windows.Forms.CheckBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.gbCreateAxis.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudIncrementAxis)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// lNewAxis
			// 
			this.tableLayoutPanel1.SetColumnSpan(this.lNewAxis, 5);
			this.lNewAxis.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lNewAxis.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lNewAxis.ForeColor = System.Drawing.Color.Black;
			this.lNewAxis.Location = new System.Drawing.Point(10, 8);
			this.lNewAxis.Name = "lNewAxis";
			this.lNewAxis.Size = new System.Drawing.Size(308, 27);
			this.lNewAxis.TabIndex = 0;
			this.lNewAxis.Text = "Neue Achse erstellen";
			this.lNewAxis.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbNewAxis
			// 
			this.tableLayoutPanel1.SetColumnSpan(this.tbNewAxis, 5);
			this.tbNewAxis.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tbNewAxis.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tbNewAxis.ForeColor = System.Drawing.Color.Black;
			this.CreateAxisHelpProvider.SetHelpString(this.tbNewAxis, "Geben Sie hier die Bezeichnung der Achse ein.");
			this.tbNewAxis.Location = new System.Drawing.Point(10, 38);
			this.tbNewAxis.Name = "tbNewAxis";
			this.CreateAxisHelpProvider.SetShowHelp(this.tbNewAxis, true);
			this.tbNewAxis.Size = new System.Drawing.Size(308, 22);
			this.tbNewAxis.TabIndex = 1;
			this.tbNewAxis.Text = "";
			// 
			// bNewAxisOK
			// 
			this.bNewAxisOK.Dock = System.Windows.Forms.DockStyle.Fill;
			this.bNewAxisOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.bNewAxisOK.ForeColor = System.Drawing.Color.Black;
			this.CreateAxisHelpProvider.SetHelpString(this.bNewAxisOK, "Klicken Sie hier, um die Achse zu erstellen.");
			this.bNewAxisOK.Location = new System.Drawing.Point(47, 291);
			this.bNewAxisOK.Margin = new System.Windows.Forms.Padding(0);
			this.bNewAxisOK.Name = "bNewAxisOK";
			this.CreateAxisHelpProvider.SetShowHelp(this.bNewAxisOK, true);
			this.bNewAxisOK.Size = new System.Drawing.Size(110, 27);
			this.bNewAxisOK.TabIndex = 9;
			this.bNewAxisOK.Text = "Übernehmen";
			this.bNewAxisOK.Click += new System.EventHandler(this.bNewAxisOK_Click);
			// 
			// bNewAxisCancel
			// 
			this.bNewAxisCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bNewAxisCancel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.bNewAxisCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.bNewAxisCancel.ForeColor = System.Drawing.Color.Black;
			this.CreateAxisHelpProvider.SetHelpString(this.bNewAxisCancel, "Klicken Sie hier, um den Vorgang abzubrechen.");
			this.bNewAxisCancel.Location = new System.Drawing.Point(171, 291);
			this.bNewAxisCancel.Margin = new System.Windows.Forms.Padding(0);
			this.bNewAxisCancel.Name = "bNewAxisCancel";
			this.CreateAxisHelpProvider.SetShowHelp(this.bNewAxisCancel, true);
			this.bNewAxisCancel.Size = new System.Drawing.Size(110, 27);
			this.bNewAxisCancel.TabIndex = 10;
			this.bNewAxisCancel.Text = "Abbrechen";
			this.bNewAxisCancel.Click += new System.EventHandler(this.bNewAxisCancel_Click);
			// 
			// gbCreateAxis
			// 
			this.tableLayoutPanel1.SetColumnSpan(this.gbCreateAxis, 5);
			this.gbCreateAxis.Controls.Add(this.tbBisStatCreateAxis);
			this.gbCreateAxis.Controls.Add(this.tbVonStatCreateAxis);
			this.gbCreateAxis.Controls.Add(this.lAbstCreateAxis);
			this.gbCreateAxis.Controls.Add(this.lBisStatCreateAxis);
			this.gbCreateAxis.Controls.Add(this.lVonStatCreateAxis);
			this.gbCreateAxis.Controls.Add(this.nudIncrementAxis);
			this.gbCreateAxis.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbCreateAxis.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbCreateAxis.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gbCreateAxis.ForeColor = System.Drawing.Color.Black;
			this.gbCreateAxis.Location = new System.Drawing.Point(7, 220);
			this.gbCreateAxis.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
			this.gbCreateAxis.Name = "gbCreateAxis";
			this.gbCreateAxis.Size = new System.Drawing.Size(314, 68);
			this.gbCreateAxis.TabIndex = 2;
			this.gbCreateAxis.TabStop = false;
			this.gbCreateAxis.Text = "Stationen";
			// 
			// tbBisStatCreateAxis
			// 
			this.tbBisStatCreateAxis.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tbBisStatCreateAxis.ForeColor = System.Drawing.Color.Black;
			this.CreateAxisHelpProvider.SetHelpString(this.tbBisStatCreateAxis, "Geben Sie eine Zahl ein, die von links nach rechts größer ist als auf \'Von Station");
			this.tbBisStatCreateAxis.Location = new System.Drawing.Point(119, 40);
			this.tbBisStatCreateAxis.Name = "tbBisStatCreateAxis";
			this.CreateAxisHelpProvider.SetShowHelp(this.tbBisStatCreateAxis, true);
			this.tbBisStatCreateAxis.Size = new System.Drawing.Size(71, 22);
			this.tbBisStatCreateAxis.TabIndex = 7;
			this.tbBisStatCreateAxis.TextChanged += new System.EventHandler(this.tbBisStatCreateAxis_TextChanged);
			// 
			// tbVonStatCreateAxis
			// 
			this.tbVonStatCreateAxis.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tbVonStatCreateAxis.ForeColor = System.Drawing.Color.Black;
			this.CreateAxisHelpProvider.SetHelpString(this.tbVonStatCreateAxis, "Geben Sie eine Zahl ein, die von links nach rechts kleiner ist als  auf \'Bis Static" +
					"ion\'.");
			this.tbVonStatCreateAxis.Location = new System.Drawing.Point(25, 40);
			this.tbVonStatCreateAxis.Name = "tbVonStatCreateAxis";
			this.CreateAxisHelpProvider.SetShowHelp(this.tbVonStatCreateAxis, true);
			this.tbVonStatCreateAxis.Size = new System.Drawing.Size(72, 22);
			this.tbVonStatCreateAxis.TabIndex = 6;
			this.tbVonStatCreateAxis.TextChanged += new System.EventHandler(this.tbVonStatCreateAxis_TextChanged);
			// 
			// lAbstCreateAxis
			// 
			this.lAbstCreateAxis.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lAbstCreateAxis.ForeColor = System.Drawing.Color.Black;
			this.lAbstCreateAxis.Location = new System.Drawing.Point(210, 21);
			this.lAbstCreateAxis.Name = "lAbstCreateAxis";
			this.lAbstCreateAxis.Size = new System.Drawing.Size(72, 16);
			this.lAbstCreateAxis.TabIndex = 5;
			this.lAbstCreateAxis.Text = "Abstand";
			this.lAbstCreateAxis.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lBisStatCreateAxis
			// 
			this.lBisStatCreateAxis.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lBisStatCreateAxis.ForeColor = System.Drawing.Color.Black;
			this.lBisStatCreateAxis.Location = new System.Drawing.Point(116, 21);
			this.lBisStatCreateAxis.Name = "lBisStatCreateAxis";
			this.lBisStatCreateAxis.Size = new System.Drawing.Size(74, 16);
			this.lBisStatCreateAxis.TabIndex = 4;
			this.lBisStatCreateAxis.Text = "Bis Station";
			this.lBisStatCreateAxis.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lVonStatCreateAxis
			// 
			this.lVonStatCreateAxis.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lVonStatCreateAxis.ForeColor = System.Drawing.Color.Black;
			this.lVonStatCreateAxis.Location = new System.Drawing.Point(25, 21);
			this.lVonStatCreateAxis.Name = "lVonStatCreateAxis";
			this.lVonStatCreateAxis.Size = new System.Drawing.Size(72, 16);
			this.lVonStatCreateAxis.TabIndex = 3;
			this.lVonStatCreateAxis.Text = "Von Station";
			this.lVonStatCreateAxis.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// nudIncrementAxis
			// 
			this.nudIncrementAxis.DecimalPlaces = 3;
			this.nudIncrementAxis.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.nudIncrementAxis.ForeColor = System.Drawing.Color.Black;
			this.CreateAxisHelpProvider.SetHelpString(this.nudIncrementAxis, "Geben Sie hier einen positiven Abstand ein");
			this.nudIncrementAxis.Increment = new System.Decimal(new int[] {
            5,
            0,
            0,
            0});
			this.nudIncrementAxis.Location = new System.Drawing.Point(213, 40);
			this.nudIncrementAxis.Maximum = new System.Decimal(new int[] {
            1000,
            0,
            0,
            0});
			this.nudIncrementAxis.Minimum = new System.Decimal(new int[] {
            1,
            0,
            0,
            196608});
			this.nudIncrementAxis.Name = "nudIncrementAxis";
			this.CreateAxisHelpProvider.SetShowHelp(this.nudIncrementAxis, true);
			this.nudIncrementAxis.Size = new System.Drawing.Size(69, 22);
			this.nudIncrementAxis.TabIndex = 8;
			this.nudIncrementAxis.Value = new System.Decimal(new int[] {
            20,
            0,
            0,
            0});
			this.nudIncrementAxis.ValueChanged += new System.EventHandler(this.nudIncrementAxis_ValueChanged);
			// 
			// comboBoxSelectAxis
			// 
			this.comboBoxSelectAxis.Enabled = false;
			this.comboBoxSelectAxis.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboBoxSelectAxis.ForeColor = System.Drawing.Color.Black;
			this.comboBoxSelectAxis.FormattingEnabled = true;
			this.CreateAxisHelpProvider.SetHelpString(this.comboBoxSelectAxis, "\r\nViewersettingseditor");
			this.comboBoxSelectAxis.Location = new System.Drawing.Point(8, 19);
			this.comboBoxSelectAxis.Name = "comboBoxSelectAxis";
			this.CreateAxisHelpProvider.SetShowHelp(this.comboBoxSelectAxis, true);
			this.comboBoxSelectAxis.Size = new System.Drawing.Size(296, 21);
			this.comboBoxSelectAxis.TabIndex = 12;
			this.comboBoxSelectAxis.SelectedIndexChanged += new System.EventHandler(this.comboBoxSelectAxis_SelectedIndexChanged);
			// 
			// tbNewAxisID
			// 
			this.tableLayoutPanel1.SetColumnSpan(this.tbNewAxisID, 5);
			this.tbNewAxisID.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tbNewAxisID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tbNewAxisID.ForeColor = System.Drawing.Color.Black;
			this.CreateAxisHelpProvider.SetHelpString(this.tbNewAxisID, "Geben Sie hier die Bezeichnung der Achse ein.");
			this.tbNewAxisID.Location = new System.Drawing.Point(10, 92);
			this.tbNewAxisID.Name = "tbNewAxisID";
			this.CreateAxisHelpProvider.SetShowHelp(this.tbNewAxisID, true);
			this.tbNewAxisID.Size = new System.Drawing.Size(308, 22);
			this.tbNewAxisID.TabIndex = 17;
			this.tbNewAxisID.Text = "";
			this.tbNewAxisID.TextChanged += new System.EventHandler(this.tbNewAxisID_TextChanged);
			// 
			// checkBoxCreateAxisStations
			// 
			this.checkBoxCreateAxisStations.AutoSize = true;
			this.checkBoxCreateAxisStations.Enabled = false;
			this.checkBoxCreateAxisStations.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.checkBoxCreateAxisStations.ForeColor = System.Drawing.Color.Black;
			this.checkBoxCreateAxisStations.Location = new System.Drawing.Point(6, 46);
			this.checkBoxCreateAxisStations.Name = "checkBoxCreateAxisStations";
			this.checkBoxCreateAxisStations.Size = new System.Drawing.Size(169, 17);
			this.checkBoxCreateAxisStations.TabIndex = 13;
			this.checkBoxCreateAxisStations.Text = "Achsstationen hinzufügen";
			this.checkBoxCreateAxisStations.UseVisualStyleBackColor = true;
			// 
			// checkBoxAchsverwaltung
			// 
			this.checkBoxAchsverwaltung.AutoSize = true;
			this.tableLayoutPanel1.SetColumnSpan(this.checkBoxAchsverwaltung, 5);
			this.checkBoxAchsverwaltung.Dock = System.Windows.Forms.DockStyle.Fill;
			this.checkBoxAchsverwaltung.Enabled = false;
			this.checkBoxAchsverwaltung.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.checkBoxAchsverwaltung.ForeColor = System.Drawing.Color.Black;
			this.checkBoxAchsverwaltung.Location = new System.Drawing.Point(10, 119);
			this.checkBoxAchsverwaltung.Name = "checkBoxAchsverwaltung";
			this.checkBoxAchsverwaltung.Size = new System.Drawing.Size(308, 21);
			this.checkBoxAchsverwaltung.TabIndex = 14;
			this.checkBoxAchsverwaltung.Text = "Achsverwaltung benutzen";
			this.checkBoxAchsverwaltung.UseVisualStyleBackColor = true;
			this.checkBoxAchsverwaltung.CheckedChanged += new System.EventHandler(this.checkBoxAchsverwaltung_CheckedChanged);
			// 
			// groupBox1
			// 
			this.tableLayoutPanel1.SetColumnSpan(this.groupBox1, 5);
			this.groupBox1.Controls.Add(this.comboBoxSelectAxis);
			this.groupBox1.Controls.Add(this.checkBoxCreateAxisStations);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox1.Location = new System.Drawing.Point(7, 146);
			this.groupBox1.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(314, 68);
			this.groupBox1.TabIndex = 15;
			this.groupBox1.TabStop = false;
			// 
			// label1
			// 
			this.tableLayoutPanel1.SetColumnSpan(this.label1, 5);
			this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.ForeColor = System.Drawing.Color.Black;
			this.label1.Location = new System.Drawing.Point(10, 62);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(308, 27);
			this.label1.TabIndex = 16;
			this.label1.Text = "ID:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 7;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 7F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 14F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
			this.tableLayoutPanel1.Controls.Add(this.lNewAxis, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.bNewAxisCancel, 4, 8);
			this.tableLayoutPanel1.Controls.Add(this.gbCreateAxis, 1, 7);
			this.tableLayoutPanel1.Controls.Add(this.bNewAxisOK, 2, 8);
			this.tableLayoutPanel1.Controls.Add(this.groupBox1, 1, 6);
			this.tableLayoutPanel1.Controls.Add(this.tbNewAxisID, 1, 4);
			this.tableLayoutPanel1.Controls.Add(this.checkBoxAchsverwaltung, 1, 5);
			this.tableLayoutPanel1.Controls.Add(this.tbNewAxis, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.label1, 1, 3);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 10;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(329, 326);
			this.tableLayoutPanel1.TabIndex = 18;
			// 
			// CreateAxis
			// 
			this.AcceptButton = this.bNewAxisOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.bNewAxisCancel;
			this.ClientSize = new System.Drawing.Size(329, 326);
			this.Controls.Add(this.tableLayoutPanel1);
			this.HelpButton = true;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(345, 365);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(345, 365);
			this.Name = "CreateAxis";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Neue Achse erstellen";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.CreateAxis_Load);
			this.ResizeEnd += new System.EventHandler(this.CreateAxis_ResizeEnd);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CreateAxis_KeyDown);
			this.Move += new System.EventHandler(this.CreateAxis_Move);
			this.gbCreateAxis.ResumeLayout(false);
			this.gbCreateAxis.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudIncrementAxis)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Validates the input, settles the name, handles an existing axis with the same name,
		/// builds stationNames, and marks the dialog confirmed. Any early return leaves
		/// isNotCancelled false and the form open.
		/// </summary>
		private void bNewAxisOK_Click(object sender, System.EventArgs e)
		{
			string TheName = "";
            // Cleared first, so an earlier aborted attempt cannot leave the flag set.
            this.isACS = false;

            // Checks again here because the Return key path in CreateAxis_KeyDown calls this
            // handler directly, whether or not the button is enabled. It also covers the ID box,
            // which is not in controlList.
            if (this.ep.GetError(this.tbNewAxis) != "" || this.ep.GetError(tbNewAxisID) != "" || this.ep.GetError(tbVonStatCreateAxis) != "" || this.ep.GetError(tbBisStatCreateAxis) != "")
            {
                MessageBox.Show("Bitte korrigieren Sie zuerst die markierten Eingaben.");
                return;
            }

            // A typed name wins while its box is enabled. With axis management on, that box is
            // disabled, so the combo text is used instead.
            if (this.tbNewAxis.Text != "" && this.tbNewAxis.Enabled)
            {
                TheName = this.tbNewAxis.Text.Trim();
            }
            else
            {
                if (this.comboBoxSelectAxis.Enabled)
                {
                    TheName = this.comboBoxSelectAxis.Text.Trim();
                    this.isACS = true;
                }
                else
                {
                    DialogResult Result = MessageBox.Show("Bitte geben Sie eine Bezeichnung für die Achse ein.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.tbNewAxis.Focus();
                    return;
                }
            }

            // Adds the ID in front of the name, so ID "12" with name "Nord" gives "12_Nord". The
            // ID box is disabled in combo mode.
            if (this.tbNewAxisID.Text != "" && this.tbNewAxisID.Enabled)
            {
                TheName = this.tbNewAxisID.Text.Trim() + "_" + TheName;
            }
            if (this.tbVonStatCreateAxis.Text == "" || this.tbBisStatCreateAxis.Text == "")
            {
                MessageBox.Show("Bitte geben Sie 'Von Station' und 'Bis Station' ein.",
                    "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Looks for a Calibration row whose ComponentID equals the name. If the user confirms,
            // it deletes that axis by its MachineID and saves. It stops at the first match.
            for (int i = 0; i < mainForm.MainDataSet.Tables["Calibration"].Rows.Count; i++)
            {
                if (mainForm.MainDataSet.Tables["Calibration"].Rows[i]["ComponentID"].ToString() == TheName)
                {
                    if (MessageBox.Show("Die Achse '" +
                        TheName + "' wird bereits verwendet! Soll diese Achse überschrieben werden?",
                        "Achse erstellen", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        return;
                    }
                    // If the deletion fails, the dialog stays open and nothing is saved.
                    if (!mainForm.TabV.deleteAxisInDataSet(mainForm.MainDataSet.Tables["Calibration"].Rows[i]["MachineID"].ToString()))
                    {
                        MessageBox.Show("Die Achse '" + 
                            TheName + "'kann nicht gelöscht werden\r\n" +
                            "wahrscheinlich ist der Wert in den " +
                            "Auswertungecharacteristics noch gesetzt", "Fehler",
                             MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                        return;
                    }
                    // Writes the changed main data set to disk before the new axis is built.
                    mainForm.storeXMLFile();
                    break;
                } 
            }

            this.axisName = TheName;

            // Cleared before refilling, so each OK attempt starts from an empty list.
            stationNames.Clear();
            // When station import is checked, the stored ACS stations come first. Each stored
            // value has "." replaced by "," before double.Parse, which uses the current culture;
            // for example, "12.5" becomes "12,500" under a culture with a comma as decimal
            // separator.
            if (checkBoxCreateAxisStations.Checked)
            {
                for (int i = 0; i < dvACSStations.Count; i++)
                {
                    if (!stationNames.Contains(string.Format("{0:0.000}", double.Parse(dvACSStations[i]["STATION"].ToString().Replace(".", ",")))))
                    {
                        stationNames.Add(string.Format("{0:0.000}", double.Parse(dvACSStations[i]["STATION"].ToString().Replace(".", ","))));

                    }
                }
            }
            
            if (this.tbVonStatCreateAxis.Text != "" && this.tbBisStatCreateAxis.Text != "") 
			{
                // Equal start and end give a single station.
                if (this.tbVonStatCreateAxis.Text == this.tbBisStatCreateAxis.Text)
                {
                    if (!stationNames.Contains(string.Format("{0:0.000}", double.Parse(this.tbVonStatCreateAxis.Text))))
                    {
                        stationNames.Add(string.Format("{0:0.000}", double.Parse(string.Format("{0:0.000}", double.Parse(this.tbVonStatCreateAxis.Text)))));
                        this.VonStat = this.tbVonStatCreateAxis.Text;
                    }
                }
                else
                {
                    // Adds the start station before stepping toward the end.
                    if (!stationNames.Contains(string.Format("{0:0.000}", double.Parse(this.tbVonStatCreateAxis.Text))))
                    {
                        int id = stationNames.Add(string.Format("{0:0.000}", double.Parse(this.tbVonStatCreateAxis.Text)));
                    }

                    this.axisName = TheName;

                    double start = double.Parse(this.tbVonStatCreateAxis.Text);
                    double bis = double.Parse(this.tbBisStatCreateAxis.Text);
                    double increment = double.Parse(this.nudIncrementAxis.Value.ToString());

                    while (start + increment < bis)
                    {
                        start = start + increment;
                        if (!this.stationNames.Contains(string.Format("{0:0.000}", start).Replace(".", ",")))
                        {
                            int id = stationNames.Add(string.Format("{0:0.000}", start));
                        }
                    }
                    // The end station is always tried last, even when the last step falls short of
                    // it.
                    if (!this.stationNames.Contains(string.Format("{0:0.000}", bis).Replace(".", ",")))
                    {
                        int id = stationNames.Add(string.Format("{0:0.000}", bis));
                    }
                    // Returns both range ends normalized to three decimals.
                    this.VonStat = string.Format("{0:0.000}", double.Parse(this.tbVonStatCreateAxis.Text));
                    this.BisStat = string.Format("{0:0.000}", double.Parse(this.tbBisStatCreateAxis.Text));
                }
            }
			else
			{
                DialogResult Result = MessageBox.Show("Bitte geben Sie 'Von Station' und 'Bis Station' ein.",
                    "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
			}

            // Without station import, the caller receives an empty view instead of the filtered
            // ACS stations.
            if (!checkBoxCreateAxisStations.Checked)
            {
                this.dvACSStations = new DataView(); 
            }
            // This is the only place where the confirmed flag is set, and it is set just before
            // closing.
            this.isNotCancelled = true;
            this.Close();
		}

		private void bNewAxisCancel_Click(object sender, System.EventArgs e)
		{
            // The button's DialogResult is Cancel, so ShowDialog reports Cancel and isNotCancelled
            // stays false.
            this.Close();
		}

        private void textBoxCreateAxis_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Lets controller swap the typed character first. Setting Handled to true swallows the
            // key when validateInput returns true.
            e.KeyChar = controller.substituteCharacter(e.KeyChar);
            e.Handled = controller.validateInput(((TextBox)sender).Text,
                                                 ((TextBox)sender).SelectionStart,
                                                 ((TextBox)sender).SelectionLength,
                                                 e.KeyChar, false);
        }

        /// <summary>
        /// Enables the given button only if no control in the list has a non-empty error. It stops
        /// at the first error it finds; an empty list leaves the button enabled.
        /// </summary>
        private void checkValidInput(System.Collections.ArrayList controlList, Button calculateButton)
        {
            bool isValidInput = true;
            for (int i = 0; i < controlList.Count; i++)
            {
                if (this.ep.GetError((Control)controlList[i]) != "")
                {
                    isValidInput = false;
                    break;
                }
            }
            if (isValidInput)
            {
                calculateButton.Enabled = true;
            }
            else
            {
                calculateButton.Enabled = false;
            }
        }

        /// <summary>
        /// Checks Von in this order: numeric format through mainForm.validateNumericInput, then the
        /// 999999 limit, then Von below Bis when Bis has text.
        /// </summary>
        private void tbVonStatCreateAxis_TextChanged(object sender, System.EventArgs e)
        {
            // An empty message means the text passed, which the float.Parse below relies on.
            string ErrorMessage = this.mainForm.validateNumericInput(((Control)sender).Text);
            if (ErrorMessage != "")
            {
                // Keeps focus on the invalid box until it is corrected.
                this.ep.SetError((Control)sender, ErrorMessage);
                this.ep.SetIconAlignment((Control)sender, ErrorIconAlignment.MiddleLeft);
                this.ep.SetIconPadding((Control)sender, 5);
                ((Control)sender).Focus();
                
            }else if (float.Parse(((Control)sender).Text) > 999999)
            {
                this.ep.SetIconAlignment((Control)sender, ErrorIconAlignment.MiddleLeft);
                this.ep.SetIconPadding((Control)sender, 5);
                this.ep.SetError((Control)sender, "Der Wert darf nicht größer als 999999 sein.");
            }
            else if (this.tbBisStatCreateAxis.Text != "")
            {
                double tempDouble;
                if (!double.TryParse(this.tbBisStatCreateAxis.Text, out tempDouble))
                {
                    // If Bis does not parse, Von's own error is cleared; Bis holds its own error.
                    this.ep.SetError((Control)sender, "");
                }
                else
                {
                    // For example, Von "60" against Bis "50" puts an error on Von.
                    if (double.Parse(((Control)sender).Text) >= double.Parse(this.tbBisStatCreateAxis.Text))
                    {
                        this.ep.SetIconAlignment((Control)sender, ErrorIconAlignment.MiddleLeft);
                        this.ep.SetIconPadding((Control)sender, 5);
                        this.ep.SetError((Control)sender, "'Von Station' muss kleiner als 'Bis Station' sein.");
                    }
                    else
                    {
                        // Also clears Bis, because the pair error may have been set on Bis by its
                        // own handler. Changing Von to "10" in the example above clears both
                        // boxes.
                        this.ep.SetError((Control)sender, "");
                        this.ep.SetError((Control)this.tbBisStatCreateAxis, "");
                    }
                }
            }
            else
            {
                this.ep.SetError((Control)sender, "");
            }
            // Recomputes the OK button state after every edit.
            checkValidInput(controlList, this.bNewAxisOK);
        }

        /// <summary>
        /// Mirrors the Von handler, with Bis as the box being edited.
        /// </summary>
        private void tbBisStatCreateAxis_TextChanged(object sender, System.EventArgs e)
        {
            string ErrorMessage = this.mainForm.validateNumericInput(((Control)sender).Text);
            if (ErrorMessage != "")
            {
                this.ep.SetError((Control)sender, ErrorMessage);
                this.ep.SetIconAlignment((Control)sender, ErrorIconAlignment.MiddleLeft);
                this.ep.SetIconPadding((Control)sender, 5);
                bool Focus = ((Control)sender).Focus();
            }
            else if (float.Parse(((Control)sender).Text) > 999999)
            {
                this.ep.SetIconAlignment((Control)sender, ErrorIconAlignment.MiddleLeft);
                this.ep.SetIconPadding((Control)sender, 5);
                this.ep.SetError((Control)sender, "Der Wert darf nicht größer als 999999 sein.");
            }
            else if (this.tbBisStatCreateAxis.Text != "")
            {
                double tempDouble;
                if (!double.TryParse(this.tbVonStatCreateAxis.Text, out tempDouble))
                {
                    this.ep.SetError((Control)sender, "");
                }
                else
                {
                    // Equal values also count as an error, so the range must rise strictly.
                    if (double.Parse(this.tbVonStatCreateAxis.Text) >= double.Parse(((Control)sender).Text))
                    {
                        this.ep.SetIconAlignment((Control)sender, ErrorIconAlignment.MiddleLeft);
                        this.ep.SetIconPadding((Control)sender, 5);
                        this.ep.SetError((Control)sender, "'Von Station' muss kleiner als 'Bis Station' sein.");
                    }
                    else
                    {
                        this.ep.SetError((Control)sender, "");
                        // Clears a pair error that an earlier Von edit left on the Von box.
                        this.ep.SetError((Control)this.tbVonStatCreateAxis, "");
                    }
                }
            }
            else
            {
                this.ep.SetError((Control)sender, "");
            }
            checkValidInput(controlList, this.bNewAxisOK);
        }

        private void nudIncrementAxis_ValueChanged(object sender, System.EventArgs e)
        {
            // A step of zero is flagged because the station loop in the OK handler needs a
            // positive step to end.
            if (((NumericUpDown)sender).Value == 0)
            {
                this.ep.SetIconAlignment((Control)sender, ErrorIconAlignment.MiddleLeft);
                this.ep.SetIconPadding((Control)sender, 5);
                this.ep.SetError((Control)sender, "Der Abstand muss größer als 0 sein.");
            }
            else
            {
                this.ep.SetError((Control)sender, "");
            }
            checkValidInput(controlList, this.bNewAxisOK);
        }

        private void CreateAxis_Load(object sender, System.EventArgs e)
        {
            // Dimming on move is allowed only from this point on.
            canMove = true;
            
        }

        private void CreateAxis_Move(object sender, System.EventArgs e)
        {
            if (canMove)
            {
                // Dims the form while it is being dragged. ResizeEnd, which WinForms also raises
                // when a move ends, restores it.
                this.Opacity = 0.5;
            }
        }

        private void CreateAxis_ResizeEnd(object sender, System.EventArgs e)
        {
            // Restores full opacity after a move or resize ends.
            this.Opacity = 1;
        }

        private void CreateAxis_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Escape closes without confirming, so isNotCancelled stays false.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
            if (e.KeyCode == Keys.Return)
            {
                EventArgs ee = new EventArgs();
                // Runs the full OK logic, including its own error checks.
                bNewAxisOK_Click(this.bNewAxisOK, ee);
            }
        }

        private void buttonSelectAxis_Click(object sender, System.EventArgs e)
        {
            
        }

        private void comboBoxSelectAxis_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Mirrors the chosen axis name, then filters stations to its ID. The first and last
            // rows in view order fill Von and Bis, which runs their validation handlers.
            this.tbNewAxis.Text = comboBoxSelectAxis.Text; 
            dvACSStations.RowFilter = "AXIS_ID=" + comboBoxSelectAxis.SelectedValue.ToString() + "";
            if (dvACSStations.Count > 0)
            {
                // Empty station values are skipped, so a blank first or last row leaves that box
                // unchanged.
                if (dvACSStations[0]["STATION"].ToString().Length > 0)
                {
                    this.tbVonStatCreateAxis.Text = string.Format("{0:0.000}", double.Parse(dvACSStations[0]["STATION"].ToString().Replace(".", ",")));
                }
                if (dvACSStations[dvACSStations.Count - 1]["STATION"].ToString().Length > 0)
                {
                    this.tbBisStatCreateAxis.Text = string.Format("{0:0.000}", double.Parse(dvACSStations[dvACSStations.Count - 1]["STATION"].ToString().Replace(".", ",")));
                }
            }
        }

        private void checkBoxAchsverwaltung_CheckedChanged(object sender, EventArgs e)
        {
            // Switches to managed mode: manual name and ID are locked, and station import is
            // unchecked, so the user opts in each time.
            if (checkBoxAchsverwaltung.Checked)
            {
                this.tbNewAxis.Enabled = false;
                this.tbNewAxisID.Enabled = false;
                this.comboBoxSelectAxis.Enabled = true;
                this.checkBoxCreateAxisStations.Enabled = true;
                checkBoxCreateAxisStations.Checked = false;
                // With no axes bound there is no SelectedValue, so the prefill is skipped.
                if (comboBoxSelectAxis.Items.Count > 0)
                {
                    this.tbNewAxis.Text = comboBoxSelectAxis.Text;
                    dvACSStations.RowFilter = "AXIS_ID=" + comboBoxSelectAxis.SelectedValue.ToString() + "";
                    if (dvACSStations.Count > 0)
                    {
                        if (dvACSStations[0]["STATION"].ToString().Length > 0)
                        {
                            this.tbVonStatCreateAxis.Text = string.Format("{0:0.000}", double.Parse(dvACSStations[0]["STATION"].ToString().Replace(".", ",")));
                        }
                        if (dvACSStations[dvACSStations.Count - 1]["STATION"].ToString().Length > 0)
                        {
                            this.tbBisStatCreateAxis.Text = string.Format("{0:0.000}", double.Parse(dvACSStations[dvACSStations.Count - 1]["STATION"].ToString().Replace(".", ",")));
                        }
                    }
                }
            }
            else
            {
                // Back to manual mode. ResetText clears both range boxes, which raises their
                // TextChanged validation.
                this.tbNewAxis.Enabled = true;
                this.tbNewAxisID.Enabled = true;
                this.comboBoxSelectAxis.Enabled = false;  
                this.checkBoxCreateAxisStations.Enabled = false;
                checkBoxCreateAxisStations.Checked = false;  
                this.tbVonStatCreateAxis.ResetText();
                this.tbBisStatCreateAxis.ResetText();
            }
            
        }

        /// <summary>
        /// An empty ID is allowed and clears the error. Non-integer text is an error. An integer is
        /// compared as text with each AXIS_ASSIGN ID, so "7" matches ID 7 and is rejected as
        /// already taken.
        /// </summary>
        private void tbNewAxisID_TextChanged(object sender, EventArgs e)
        {
            int id = -1;
            bool isRepeatingID = false;
            if (!int.TryParse(((TextBox)sender).Text.ToString(), out id))
            {
                if (((TextBox)sender).Text.ToString().Trim() != "")
                {
                    this.ep.SetError((Control)sender, "Die ID muss eine ganze Zahl sein.");
                    this.ep.SetIconAlignment((Control)sender, ErrorIconAlignment.MiddleLeft);
                    this.ep.SetIconPadding((Control)sender, 5);
                    bool Focus = ((Control)sender).Focus();
                }
                else
                {
                    this.ep.SetError((Control)sender, "");
                }
            }
            else
            {
                // Builds a fresh view on each change, so it always checks the current axis table.
                DataView dv = new DataView(acsDataSet.Tables["AXIS_ASSIGN"]);
                for (int i = 0; i < dv.Count; i++)
                {
                    if (this.tbNewAxisID.Text.Trim() == dv[i]["ID"].ToString())
                    {
                        this.ep.SetError((Control)sender, "Diese ID ist bereits vergeben.");
                        this.ep.SetIconAlignment((Control)sender, ErrorIconAlignment.MiddleLeft);
                        this.ep.SetIconPadding((Control)sender, 5);
                        bool Focus = ((Control)sender).Focus();
                        isRepeatingID = true;
                        break;
                    }
                }
                // Clears the error only when no existing ID matched.
                if (!isRepeatingID)
                {
                    this.ep.SetError((Control)sender, "");
                }
            }
        }
    }
}
