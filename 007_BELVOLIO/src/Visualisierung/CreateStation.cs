/*
 * Collects either one station name or a From/Until range with an increment, and adds the resulting
 * names to the axis currently selected in the main form. Each key press in the text boxes goes
 * through the Controller to be substituted and validated. Each text change re-checks the value
 * range and then refreshes the OK button from the ErrorProvider's error texts. The radio buttons
 * switch which inputs are active and clear the inactive ones. On OK, stationNames is filled,
 * passed to the main form's table view, stored as XML and emptied again.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BELVOLIO.Datenhaltung;
using DevExpress.XtraEditors;

namespace BELVOLIO.Visualisierung
{
	/// <summary>
	/// Dialog to create a single station or a range of stations on the selected axis.
	/// </summary>
	public class CreateStation : Form
	{
		/// <summary>
		/// Stays false until Load, so Move events raised before the form has loaded leave the
		/// opacity unchanged.
		/// </summary>
		private bool canMove = false;
		private easyQP main;
		private DataSet ds = new DataSet();
		private XMLVerwaltung xmlV;
		private string axisName = "";
		/// <summary>
		/// Filled only inside the OK handler and cleared after each insertion, so StationNames is
		/// normally empty once OK has finished.
		/// </summary>
		private ArrayList stationNames = new ArrayList();
		private ErrorProvider ep = new ErrorProvider();
		private Controller controller = new Controller();
		/// <summary>
		/// The three text boxes whose ErrorProvider entries checkValidInput scans. They are added
		/// after InitializeComponent because the fields are null before it runs.
		/// </summary>
		private ArrayList controlList = new ArrayList();
		private System.Windows.Forms.GroupBox gbCreateStation;
		private System.Windows.Forms.Button bNewStationCancel;
		private System.Windows.Forms.Button bNewStationOK;
		private System.Windows.Forms.TextBox tbNewStation;
		private System.Windows.Forms.Label lBisStatCreateStation;
		private System.Windows.Forms.TextBox tbBisStatCreateStation;
		private System.Windows.Forms.Label lAbstCreateStation;
		private System.Windows.Forms.RadioButton rbSingleStatCreateStation;
		private System.Windows.Forms.RadioButton rbMultiStatCreateStation;
		private System.Windows.Forms.NumericUpDown nudIncrement;
		private System.Windows.Forms.HelpProvider CreateStationHelpProvider;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private System.Windows.Forms.TextBox tbVonStatCreateStation;
		private System.Windows.Forms.Label lVonStatCreateStation;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public CreateStation()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			controlList.Add( tbVonStatCreateStation );
			controlList.Add( tbBisStatCreateStation );
			controlList.Add( tbNewStation );
		}

		/// <summary>
		/// Chains to the parameterless constructor, so the controls and controlList exist before
		/// main, ds and xmlV are assigned.
		/// </summary>
		public CreateStation(easyQP mainForm, DataSet ds) : this()
		{
			this.main = mainForm;
			this.ds = ds;
			this.xmlV = new XMLVerwaltung(main);

			easyQP.FormatForWinXP(this);
		}

		public ArrayList StationNames 
		{
			get 
			{
				return this.stationNames;
			}
		}

		public string AxisName 
		{
			get 
			{
				return this.axisName;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.gbCreateStation = new System.Windows.Forms.GroupBox();
			this.nudIncrement = new System.Windows.Forms.NumericUpDown();
			this.lAbstCreateStation = new System.Windows.Forms.Label();
			this.rbSingleStatCreateStation = new System.Windows.Forms.RadioButton();
			this.tbBisStatCreateStation = new System.Windows.Forms.TextBox();
			this.lBisStatCreateStation = new System.Windows.Forms.Label();
			this.tbVonStatCreateStation = new System.Windows.Forms.TextBox();
			this.rbMultiStatCreateStation = new System.Windows.Forms.RadioButton();
			this.lVonStatCreateStation = new System.Windows.Forms.Label();
			this.tbNewStation = new System.Windows.Forms.TextBox();
			this.bNewStationCancel = new System.Windows.Forms.Button();
			this.bNewStationOK = new System.Windows.Forms.Button();
			this.CreateStationHelpProvider = new System.Windows.Forms.HelpProvider();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.gbCreateStation.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudIncrement)).BeginInit();
			this.tableLayoutPanel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbCreateStation
			// 
			this.tableLayoutPanel2.SetColumnSpan(this.gbCreateStation, 5);
			this.gbCreateStation.Controls.Add(this.nudIncrement);
			this.gbCreateStation.Controls.Add(this.lAbstCreateStation);
			this.gbCreateStation.Controls.Add(this.tbNewStation);
			this.gbCreateStation.Controls.Add(this.rbSingleStatCreateStation);
			this.gbCreateStation.Controls.Add(this.lVonStatCreateStation);
			this.gbCreateStation.Controls.Add(this.tbBisStatCreateStation);
			this.gbCreateStation.Controls.Add(this.rbMultiStatCreateStation);
			this.gbCreateStation.Controls.Add(this.lBisStatCreateStation);
			this.gbCreateStation.Controls.Add(this.tbVonStatCreateStation);
			this.gbCreateStation.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbCreateStation.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbCreateStation.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.gbCreateStation.ForeColor = System.Drawing.Color.Black;
			this.gbCreateStation.Location = new System.Drawing.Point(11, 3);
			this.gbCreateStation.Name = "gbCreateStation";
			this.gbCreateStation.Size = new System.Drawing.Size(472, 136);
			this.gbCreateStation.TabIndex = 0;
			this.gbCreateStation.TabStop = false;
			this.gbCreateStation.Text = "Create new station";
			// 
			// nudIncrement
			// 
			this.nudIncrement.DecimalPlaces = 3;
			this.nudIncrement.Enabled = false;
			this.nudIncrement.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.nudIncrement.ForeColor = System.Drawing.Color.Black;
			this.CreateStationHelpProvider.SetHelpString(this.nudIncrement, "New station distance");
			this.nudIncrement.Increment = new System.Decimal(new int[] {
																		   5,
																		   0,
																		   0,
																		   0});
			this.nudIncrement.Location = new System.Drawing.Point(323, 89);
			this.nudIncrement.Maximum = new System.Decimal(new int[] {
																		 200,
																		 0,
																		 0,
																		 0});
			this.nudIncrement.Name = "nudIncrement";
			this.CreateStationHelpProvider.SetShowHelp(this.nudIncrement, true);
			this.nudIncrement.Size = new System.Drawing.Size(120, 22);
			this.nudIncrement.TabIndex = 10;
			this.nudIncrement.Value = new System.Decimal(new int[] {
																	   20,
																	   0,
																	   0,
																	   0});
			// 
			// lAbstCreateStation
			// 
			this.lAbstCreateStation.Enabled = false;
			this.lAbstCreateStation.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lAbstCreateStation.ForeColor = System.Drawing.Color.Black;
			this.lAbstCreateStation.Location = new System.Drawing.Point(320, 65);
			this.lAbstCreateStation.Name = "lAbstCreateStation";
			this.lAbstCreateStation.Size = new System.Drawing.Size(72, 20);
			this.lAbstCreateStation.TabIndex = 9;
			this.lAbstCreateStation.Text = "Increment";
			this.lAbstCreateStation.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// rbSingleStatCreateStation
			// 
			this.rbSingleStatCreateStation.Checked = true;
			this.rbSingleStatCreateStation.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rbSingleStatCreateStation.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rbSingleStatCreateStation.ForeColor = System.Drawing.Color.Black;
			this.CreateStationHelpProvider.SetHelpString(this.rbSingleStatCreateStation, "Check if a single station should be created.");
			this.rbSingleStatCreateStation.Location = new System.Drawing.Point(6, 21);
			this.rbSingleStatCreateStation.Name = "rbSingleStatCreateStation";
			this.CreateStationHelpProvider.SetShowHelp(this.rbSingleStatCreateStation, true);
			this.rbSingleStatCreateStation.Size = new System.Drawing.Size(140, 18);
			this.rbSingleStatCreateStation.TabIndex = 2;
			this.rbSingleStatCreateStation.TabStop = true;
			this.rbSingleStatCreateStation.Text = "Create a single station";
			this.rbSingleStatCreateStation.CheckedChanged += new System.EventHandler(this.rbSingleStat_checkchanged);
			// 
			// tbBisStatCreateStation
			// 
			this.tbBisStatCreateStation.Enabled = false;
			this.tbBisStatCreateStation.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tbBisStatCreateStation.ForeColor = System.Drawing.Color.Black;
			this.CreateStationHelpProvider.SetHelpString(this.tbBisStatCreateStation, "Station to create range.");
			this.tbBisStatCreateStation.Location = new System.Drawing.Point(177, 89);
			this.tbBisStatCreateStation.Name = "tbBisStatCreateStation";
			this.CreateStationHelpProvider.SetShowHelp(this.tbBisStatCreateStation, true);
			this.tbBisStatCreateStation.Size = new System.Drawing.Size(120, 22);
			this.tbBisStatCreateStation.TabIndex = 8;
			this.tbBisStatCreateStation.TextChanged += new System.EventHandler(this.textBoxCreateStation_TextChanged);
			this.tbBisStatCreateStation.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxCreateStation_KeyPress);
			// 
			// lBisStatCreateStation
			// 
			this.lBisStatCreateStation.Enabled = false;
			this.lBisStatCreateStation.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lBisStatCreateStation.ForeColor = System.Drawing.Color.Black;
			this.lBisStatCreateStation.Location = new System.Drawing.Point(177, 65);
			this.lBisStatCreateStation.Name = "lBisStatCreateStation";
			this.lBisStatCreateStation.Size = new System.Drawing.Size(73, 20);
			this.lBisStatCreateStation.TabIndex = 7;
			this.lBisStatCreateStation.Text = "Until";
			this.lBisStatCreateStation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbVonStatCreateStation
			// 
			this.tbVonStatCreateStation.Enabled = false;
			this.tbVonStatCreateStation.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tbVonStatCreateStation.ForeColor = System.Drawing.Color.Black;
			this.CreateStationHelpProvider.SetHelpString(this.tbVonStatCreateStation, "Station to create range.");
			this.tbVonStatCreateStation.Location = new System.Drawing.Point(26, 89);
			this.tbVonStatCreateStation.Name = "tbVonStatCreateStation";
			this.CreateStationHelpProvider.SetShowHelp(this.tbVonStatCreateStation, true);
			this.tbVonStatCreateStation.Size = new System.Drawing.Size(120, 22);
			this.tbVonStatCreateStation.TabIndex = 6;
			this.tbVonStatCreateStation.TextChanged += new System.EventHandler(this.textBoxCreateStation_TextChanged);
			this.tbVonStatCreateStation.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxCreateStation_KeyPress);
			// 
			// rbMultiStatCreateStation
			// 
			this.rbMultiStatCreateStation.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rbMultiStatCreateStation.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rbMultiStatCreateStation.ForeColor = System.Drawing.Color.Black;
			this.CreateStationHelpProvider.SetHelpString(this.rbMultiStatCreateStation, "Check if a station range should be created.");
			this.rbMultiStatCreateStation.Location = new System.Drawing.Point(6, 45);
			this.rbMultiStatCreateStation.Name = "rbMultiStatCreateStation";
			this.CreateStationHelpProvider.SetShowHelp(this.rbMultiStatCreateStation, true);
			this.rbMultiStatCreateStation.Size = new System.Drawing.Size(183, 18);
			this.rbMultiStatCreateStation.TabIndex = 4;
			this.rbMultiStatCreateStation.Text = "Create a range of stations";
			this.rbMultiStatCreateStation.CheckedChanged += new System.EventHandler(this.rbMultiStat_checkchangd);
			// 
			// lVonStatCreateStation
			// 
			this.lVonStatCreateStation.Enabled = false;
			this.lVonStatCreateStation.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lVonStatCreateStation.ForeColor = System.Drawing.Color.Black;
			this.lVonStatCreateStation.Location = new System.Drawing.Point(26, 66);
			this.lVonStatCreateStation.Name = "lVonStatCreateStation";
			this.lVonStatCreateStation.Size = new System.Drawing.Size(120, 20);
			this.lVonStatCreateStation.TabIndex = 5;
			this.lVonStatCreateStation.Text = "From";
			this.lVonStatCreateStation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbNewStation
			// 
			this.tbNewStation.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tbNewStation.ForeColor = System.Drawing.Color.Black;
			this.CreateStationHelpProvider.SetHelpString(this.tbNewStation, "Name of the new station.");
			this.tbNewStation.Location = new System.Drawing.Point(180, 21);
			this.tbNewStation.Name = "tbNewStation";
			this.CreateStationHelpProvider.SetShowHelp(this.tbNewStation, true);
			this.tbNewStation.Size = new System.Drawing.Size(117, 22);
			this.tbNewStation.TabIndex = 3;
			this.tbNewStation.TextChanged += new System.EventHandler(this.textBoxCreateStation_TextChanged);
			this.tbNewStation.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxCreateStation_KeyPress);
			// 
			// bNewStationCancel
			// 
			this.bNewStationCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bNewStationCancel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.bNewStationCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bNewStationCancel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bNewStationCancel.ForeColor = System.Drawing.Color.Black;
			this.CreateStationHelpProvider.SetHelpString(this.bNewStationCancel, "Cancel creation of the new station.");
			this.bNewStationCancel.Location = new System.Drawing.Point(254, 142);
			this.bNewStationCancel.Margin = new System.Windows.Forms.Padding(0);
			this.bNewStationCancel.Name = "bNewStationCancel";
			this.CreateStationHelpProvider.SetShowHelp(this.bNewStationCancel, true);
			this.bNewStationCancel.Size = new System.Drawing.Size(120, 27);
			this.bNewStationCancel.TabIndex = 12;
			this.bNewStationCancel.Text = "Cancel";
			this.bNewStationCancel.Click += new System.EventHandler(this.bNewStationCancel_Click);
			// 
			// bNewStationOK
			// 
			this.bNewStationOK.Dock = System.Windows.Forms.DockStyle.Fill;
			this.bNewStationOK.Enabled = false;
			this.bNewStationOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bNewStationOK.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bNewStationOK.ForeColor = System.Drawing.Color.Black;
			this.CreateStationHelpProvider.SetHelpString(this.bNewStationOK, "Got to step \'Validation of Inspection Plan\'");
			this.bNewStationOK.Location = new System.Drawing.Point(120, 142);
			this.bNewStationOK.Margin = new System.Windows.Forms.Padding(0);
			this.bNewStationOK.Name = "bNewStationOK";
			this.CreateStationHelpProvider.SetShowHelp(this.bNewStationOK, true);
			this.bNewStationOK.Size = new System.Drawing.Size(120, 27);
			this.bNewStationOK.TabIndex = 11;
			this.bNewStationOK.Text = "OK";
			this.bNewStationOK.Click += new System.EventHandler(this.bNewStationOK_Click);
			// 
			// tableLayoutPanel2
			// 
			this.tableLayoutPanel2.ColumnCount = 7;
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 14F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
			this.tableLayoutPanel2.Controls.Add(this.bNewStationOK, 2, 1);
			this.tableLayoutPanel2.Controls.Add(this.gbCreateStation, 1, 0);
			this.tableLayoutPanel2.Controls.Add(this.bNewStationCancel, 4, 1);
			this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 3;
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
			this.tableLayoutPanel2.Size = new System.Drawing.Size(494, 177);
			this.tableLayoutPanel2.TabIndex = 13;
			// 
			// CreateStation
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(494, 177);
			this.Controls.Add(this.tableLayoutPanel2);
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(510, 215);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(510, 215);
			this.Name = "CreateStation";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Create an InspectionPlan";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.CreateStation_Load);
			this.Move += new System.EventHandler(this.CreateStation_Move);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CreateStation_KeyDown);
			this.ResizeEnd += new System.EventHandler(this.CreateStation_ResizeEnd);
			this.gbCreateStation.ResumeLayout(false);
			this.gbCreateStation.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudIncrement)).EndInit();
			this.tableLayoutPanel2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void rbMultiStat_checkchangd(object sender, System.EventArgs e)
		{
			if(this.rbMultiStatCreateStation.Checked == true)
			{
				this.ep.Clear();
				this.lAbstCreateStation.Enabled = true;
				this.tbVonStatCreateStation.Enabled = true;
				this.tbBisStatCreateStation.Enabled = true;
				this.lVonStatCreateStation.Enabled = true;
				this.lBisStatCreateStation.Enabled = true;
				this.nudIncrement.Enabled = true;
			
				this.tbNewStation.Enabled = false;
				// TextChanged is detached while the box is cleared, so the reset runs no
				// validation. OK is then disabled explicitly because no range input has been
				// checked yet.
				this.tbNewStation.TextChanged -= new EventHandler(this.textBoxCreateStation_TextChanged);
				this.tbNewStation.ResetText();
				this.tbNewStation.TextChanged += new EventHandler(this.textBoxCreateStation_TextChanged);
				this.bNewStationOK.Enabled = false;
			}
			else
			{
				this.ep.Clear();
			}
		}

		private void rbSingleStat_checkchanged(object sender, System.EventArgs e)
		{
			if(this.rbSingleStatCreateStation.Checked == true)
			{
				// Both range boxes are detached before ResetText and reattached afterwards,
				// mirroring the single-to-range switch above.
				this.tbVonStatCreateStation.TextChanged -= new EventHandler(this.textBoxCreateStation_TextChanged);
				this.tbBisStatCreateStation.TextChanged -= new EventHandler(this.textBoxCreateStation_TextChanged);
				this.ep.Clear();
				this.lAbstCreateStation.Enabled = false;
				this.tbVonStatCreateStation.Enabled = false;
				this.tbBisStatCreateStation.Enabled = false;
				this.lVonStatCreateStation.Enabled = false;
				this.lBisStatCreateStation.Enabled = false;
				this.nudIncrement.Enabled = false;
			
				this.tbNewStation.Enabled = true;
				this.tbVonStatCreateStation.ResetText();
				this.tbBisStatCreateStation.ResetText();
				this.tbVonStatCreateStation.TextChanged += new EventHandler(this.textBoxCreateStation_TextChanged);
				this.tbBisStatCreateStation.TextChanged += new EventHandler(this.textBoxCreateStation_TextChanged);
				this.bNewStationOK.Enabled = false;
			}
			else
			{
				this.ep.Clear();
			}
		}

		private void bNewStationOK_Click(object sender, System.EventArgs e)
		{
			// Single mode adds the raw text unchanged, as one entry.
			if(rbSingleStatCreateStation.Checked == true)
			{
				axisName = this.main.ActSelectedAxisName;
				this.stationNames.Add(tbNewStation.Text);
			}
			else
			{
				this.tbNewStation.Text = this.tbNewStation.Text.Trim().Replace('.', ',');
				// The increment must be at least 0.001, which guarantees the loop below advances.
				// With Maximum 200 and three decimal places, the usable range is 0.001 to 200.
				if((double.Parse(this.tbVonStatCreateStation.Text) <= double.Parse(this.tbBisStatCreateStation.Text))
					&& (((double)this.nudIncrement.Value) >= 0.001))
				{
					stationNames.Add( tbVonStatCreateStation.Text );
					this.axisName = this.main.ActSelectedAxisName;
					double d = double.Parse(tbVonStatCreateStation.Text);
					double e2 = double.Parse(this.tbBisStatCreateStation.Text);
					// Converts the decimal to double by formatting and re-parsing it; both steps
					// use the current culture.
					double nud = double.Parse(this.nudIncrement.Value.ToString());
					// Worked example: From "0", Until "50", increment 20 gives "0", "20.000",
					// "40.000" and "50.000". The loop stops because 40+20 is not below 50. If From
					// equals Until, two entries are added: the raw From text and the formatted
					// Until value.
					while((d + nud) < e2)
					{
						d += nud;
						this.stationNames.Add(string.Format("{0:F3}", d));
					}
					stationNames.Add(String.Format( "{0:F3}", e2 ) );
				}
				else
				{
					System.Windows.Forms.MessageBox.Show("The format of the station range was not well-defined." + "\n" 
						+ "Please check whether \"From\" equals a lower or equal number than \"Until\", " + "\n" 
						+ "and the increment between the stations is not lower than 0.001.", 
						"Create Station", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
			}
			// Inserting comes before storing so the XML file includes the new stations. Clearing
			// afterwards means a second OK in the same dialog starts from an empty list.
			this.main.TabV.insertStationRangeToDataSet(this.axisName, this.stationNames);
			this.main.storeXMLFile();
			this.stationNames.Clear();
		}

		private void bNewStationCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void textBoxCreateStation_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			TextBox tb = ((TextBox)sender);
			e.KeyChar = controller.substituteCharacter(e.KeyChar);
			// The character is substituted first, then validated against the current text and
			// selection. Handled = true suppresses the key.
			e.Handled = controller.validateInput(tb.Text, tb.SelectionStart, tb.SelectionLength, e.KeyChar, false);
		}

		private void textBoxCreateStation_TextChanged(object sender, System.EventArgs e)
		{
			controller.checkValueRange(sender, ep, "");
			checkValidInput(controlList, bNewStationOK);
		}

		/// <summary>
		/// OK is enabled only when none of the watched boxes carries error text and every box used
		/// by the active mode is non-blank after trimming.
		/// </summary>
		private void checkValidInput(ArrayList controlList, Button calculateButton)
		{
			bool control = true;
			for(int i = 0; i < controlList.Count; i++)
			{
				if(ep.GetError((Control)controlList[i]) != "")
				{
					control = false;
					break;
				}
			}
			if(rbSingleStatCreateStation.Checked == true)
			{
				if(control == true)
				{
					if(tbNewStation.Text.Trim() != "")
					{
						calculateButton.Enabled = true;
					}
					else
					{
						calculateButton.Enabled = false;
					}
				}
				else
				{
					calculateButton.Enabled = false;
				}
			}
			else
			{
				if((control == true) && (tbVonStatCreateStation.Text.Trim() != "") && (tbBisStatCreateStation.Text.Trim() != ""))
				{
					calculateButton.Enabled = true;
				}
				else
				{
					calculateButton.Enabled = false;
				}
			}
		}

		private void CreateStation_Load(object sender, System.EventArgs e)
		{
			this.canMove = true;
		}

		private void CreateStation_Move(object sender, System.EventArgs e)
		{
			if(canMove == true)
			{
				// The form is dimmed to half opacity while it is being dragged.
				this.Opacity = .5;
			}
		}

		private void CreateStation_ResizeEnd(object sender, System.EventArgs e)
		{
			// ResizeEnd is raised when a move or resize drag finishes, which restores full
			// opacity.
			this.Opacity = 1;
		}

		private void CreateStation_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == System.Windows.Forms.Keys.Escape)
			{
				Close();
			}
			// Return calls the OK handler directly, whatever the button's Enabled state.
			if(e.KeyCode == System.Windows.Forms.Keys.Return)
			{
				System.EventArgs ea = new System.EventArgs();
				this.bNewStationOK_Click(this.bNewStationOK, ea);
			}
		}
	}
}
