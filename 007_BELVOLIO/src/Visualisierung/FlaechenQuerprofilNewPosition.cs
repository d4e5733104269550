/*
 * A modal dialog for entering an ordinal (OZ), a description and an optional profile number for a
 * cross-section position. The constructor can prefill the fields, and it enables the catalogue
 * button only if the catalogue file exists in the project directory. A catalogue pick copies the
 * chosen position's OZ and short text into the fields. OK checks that the OZ is numeric. If the OZ
 * was edited, OK also looks for a duplicate on the selected axis, then stores the trimmed values
 * and closes. The caller reads IsCancelled and the position properties after the dialog has
 * closed.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BELVOLIO.Visualisierung
{
	
	public class FlaechenQuerprofilNewPosition : Form
	{

		private string actProjectDirName = "";
		/// <summary>
		/// Starts true, and only the OK path sets it false, so closing the window or pressing
		/// Cancel reports cancellation.
		/// </summary>
		private bool isCancelled = true;
		/// <summary>
		/// Set by typing in the OZ field or by a catalogue pick. If it is not set, a prefilled OZ
		/// is accepted on OK without the duplicate lookup.
		/// </summary>
		private bool isEditted = false;
		private bool isEditCall = false;
		private DataSet mainDataSet;
		private string positionOrdinal = "";
		private string positionNumber = "";
		private string positionMeaning = "";
		private ErrorProvider ordinalErrorProvider;
		private bool isLVPosition;
		private TableLayoutPanel tableLayoutPanel1;
		private TextBox textBoxFBNeuePositionNummer;
		private System.Windows.Forms.Label label1;
		private Button buttonCreateLV;
		private TextBox textBoxFBNeuePositionName;
		private System.Windows.Forms.Label labelFBNeuePositionName;
		private Button buttonLV;
		private System.Windows.Forms.Label labelFBNeuePositionOZ;
		private MaskedTextBox maskedTextBoxFBNeuePosition;
		private Button buttonCancel;
		private System.ComponentModel.IContainer components = null;
		
		public FlaechenQuerprofilNewPosition(DataSet mainDataSet, string actProjectDirName, string currentPosition, string currentPositionMeaning, string currentPositionNumber, bool isEditCall)
		{
			InitializeComponent();
			this.mainDataSet = mainDataSet;
			this.actProjectDirName = actProjectDirName;
			this.isEditCall = isEditCall;
			// Initialize the ErrorProvider.
			ordinalErrorProvider = new ErrorProvider();
			ordinalErrorProvider.SetIconAlignment(this.maskedTextBoxFBNeuePosition, ErrorIconAlignment.MiddleLeft);
			ordinalErrorProvider.SetIconPadding(this.maskedTextBoxFBNeuePosition, 3);
			// Prefilling happens only when a current position is given. The description and number
			// are taken over together with it.
			if (currentPosition != "")
			{
				this.maskedTextBoxFBNeuePosition.Text = currentPosition;
				this.textBoxFBNeuePositionName.Text = currentPositionMeaning;
				this.textBoxFBNeuePositionNummer.Text = currentPositionNumber;
			}
			// The path is built by plain string concatenation, so the separator between the
			// directory and the file name must come from one of the two parts.
			if(System.IO.File.Exists(actProjectDirName + BELVOLIOTerminology.Ausschreibungs.LVFullyQualifiedName))
			{
				this.buttonLV.Enabled = true;
			}
			else
			{
				this.buttonLV.Enabled = false;
			}

		}
		
		public bool IsCancelled
		{
			set{this.isCancelled = value;}
			get{return this.isCancelled;}
		}
		
		public string PositionNumber
		{
			set{this.positionNumber = value;}
			get{return this.positionNumber;}
		}
		
		public bool IsLVPosition
		{
			set{this.isLVPosition = value;}
			get{return this.isLVPosition;}
		}

		public string PositionOrdinal
		{
			set{this.positionOrdinal = value;}
			get{return this.positionOrdinal;}
		}
		
		public string PositionMeaning
		{
			set{this.positionMeaning = value;}
			get{return this.positionMeaning;}
		}
		#region internal
		private void buttonLV_Click(object sender, EventArgs e)
		{
			// The picker is built before the dialog opens so that its focused position can be read
			// after the dialog closes.
			pelveNo.xctrlPositionsauswahl editorPositionsauswahl = new pelveNo.xctrlPositionsauswahl(true);
			garvotorForm dialog = new garvotorForm("Position aus Leistungsverzeichnis", false, true);
			dialog.AddControl(editorPositionsauswahl);
			
			sytaTec.PositionStufe Position = null;
			
			try
			{
				dialog.TopMost = true;
				// Any exception while showing the picker is reported as a missing catalogue file,
				// and the form fields stay unchanged.
				DialogResult result = dialog.ShowDialog();
			}
			catch(Exception exception)
			{
				DialogResult result = MessageBox.Show("Ausschreibungsdatei nicht gefunden!");	
				return;
			}
			// The focused position is read no matter how the picker was closed. Null leaves the
			// fields as they were.
			Position = editorPositionsauswahl.getFocusedPosition();
			if(Position == null)
			{
				return;
			}
			maskedTextBoxFBNeuePosition.Text = Position.ValueOZ;
			// Marking the OZ as edited makes OK run the duplicate check for the imported ordinal.
			this.isEditted = true;
			textBoxFBNeuePositionName.Text = Position.Kurztext;
			// The imported OZ replaces whatever text the Leave check may have flagged, so the
			// error icon is removed.
			this.ordinalErrorProvider.Clear();
		}

		private void buttonCreateLV_Click(object sender, EventArgs e)
		{
			double test = 0;
			// Check you OZ
			if(this.maskedTextBoxFBNeuePosition.Text == "" || !double.TryParse(this.maskedTextBoxFBNeuePosition.Text, out test))
			{
				string test2 = MessageBox.Show("Sie müssen eine Ordnungszahl angeben.","Hinweis",MessageBoxButtons.OK,MessageBoxIcon.Stop).ToString();
				bool test3 = maskedTextBoxFBNeuePosition.Focus();
				return;
			}
			
			// Position existiert bereits
			if(this.maskedTextBoxFBNeuePosition.Text != "" && isEditted == true)
			{
				// With a number, a duplicate means a row with the same OZ, number and axis.
				// Example: OZ 2 with number A on axis 3 is rejected only if such a row exists.
				// Without a number, OZ and axis alone decide.
				if(this.textBoxFBNeuePositionNummer.Text != "")
				{
					// The filter is built by string concatenation. The number goes in quoted, with
					// its quotes doubled, so any text is compared as a value.
					if(easyQP.Get().createFilteredSortedDataTable(BQFELLTerminology.FBPositionen.TableName, BQFELLTerminology.FBPositionen.ColumnOZ + "='" + this.maskedTextBoxFBNeuePosition.Text.Trim() + "' AND " + BQFELLTerminology.FBPositionen.ColumnNummer + " = '" + this.textBoxFBNeuePositionNummer.Text.Replace("'", "''") + "' AND " + BQFELLTerminology.FBPositionen.ColumnAchsenID + "=" + easyQP.Get().ActSelectedAxisID + "", BQFELLTerminology.FBPositionen.ColumnOZ, "", null).Rows.Count > 0)
					{
						string test3 = MessageBox.Show("Es existiert bereits ein Querprofil an dieser Achse mit dieser Ordnungszahl und Nummer!",@"Doppelte Position",MessageBoxButtons.OK,MessageBoxIcon.Stop).ToString();
					return;}
				}
				else if(easyQP.Get().createFilteredSortedDataTable(BQFELLTerminology.FBPositionen.TableName, BQFELLTerminology.FBPositionen.ColumnOZ + "='" + this.maskedTextBoxFBNeuePosition.Text.Trim() + "' AND " + BQFELLTerminology.FBPositionen.ColumnAchsenID + "=" + easyQP.Get().ActSelectedAxisID + "", BQFELLTerminology.FBPositionen.ColumnOZ, "", null).Rows.Count > 0)
				{
					string test3 = MessageBox.Show("Es existiert bereits ein Querprofil an dieser Achse mit dieser Ordnungszahl!","Doppelte Position",MessageBoxButtons.OK,MessageBoxIcon.Stop).ToString();
				return;}
			}
			// The values are stored trimmed before the cancel flag is cleared, so a caller that
			// sees IsCancelled false finds them set.
			this.positionOrdinal = this.maskedTextBoxFBNeuePosition.Text.Trim();
			this.positionMeaning = this.textBoxFBNeuePositionName.Text.Trim();
			this.positionNumber = this.textBoxFBNeuePositionNummer.Text.Trim();
			this.isCancelled = false;
			this.Close();
		}

		private void maskedTextBoxFBNeuePosition_Leave(object sender, EventArgs e)
		{
			float test = 0;
			string positionValue = this.maskedTextBoxFBNeuePosition.Text.ToString();
			if(positionValue != "")
			{
				// Commas are removed first, so any remaining space marks the format as invalid.
				if(positionValue.Replace(",","").Contains(" "))
				{
					this.ordinalErrorProvider.SetIconAlignment(this.maskedTextBoxFBNeuePosition, ErrorIconAlignment.MiddleLeft);
					this.ordinalErrorProvider.SetError(this.maskedTextBoxFBNeuePosition, "Ungültiges Format der Ordnungszahl!");
				}
				else
				{
					// Dots are removed and the last character is dropped before parsing. Example:
					// "12.3." becomes "123" and then "12", which parses, so the error is cleared.
					// A single character leaves an empty string, which is accepted.
					string valueToCheck = positionValue.Replace(".","").Substring(0,positionValue.Replace(".","").Length - 1);
					if(valueToCheck != "")
					{
						if(float.TryParse(valueToCheck, out test) == false)
						{
						this.ordinalErrorProvider.SetIconAlignment(this.maskedTextBoxFBNeuePosition, ErrorIconAlignment.MiddleLeft);
						this.ordinalErrorProvider.SetError(this.maskedTextBoxFBNeuePosition, "Ungültiges Format der Ordnungszahl: nur Ganzzahlen vor den Punkten sind zulässig!");
						}
						else
						{
						this.ordinalErrorProvider.Clear();
						}							
					}
					else
					{
						this.ordinalErrorProvider.Clear();
					}
				}
			}
		// While an error is set on the OZ field, focus is requested back to it.
		if(this.ordinalErrorProvider.GetError(this.maskedTextBoxFBNeuePosition) != "")
		{
			bool test3 = this.maskedTextBoxFBNeuePosition.Focus();
		}

		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			// Closes without touching isCancelled, which is still true.
			this.Close();
		}

		private void maskedTextBoxFBNeuePosition_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Any character typed marks the OZ as edited, even if the text ends up unchanged.
			this.isEditted = true;
		}
		#endregion
		#region Vom Designer generierter Code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FlaechenQuerprofilNewPosition));
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.textBoxFBNeuePositionNummer = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.buttonCreateLV = new System.Windows.Forms.Button();
			this.textBoxFBNeuePositionName = new System.Windows.Forms.TextBox();
			this.labelFBNeuePositionName = new System.Windows.Forms.Label();
			this.buttonLV = new System.Windows.Forms.Button();
			this.labelFBNeuePositionOZ = new System.Windows.Forms.Label();
			this.maskedTextBoxFBNeuePosition = new System.Windows.Forms.MaskedTextBox();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 5;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 78F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 77F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.Controls.Add(this.textBoxFBNeuePositionNummer, 1, 3);
			this.tableLayoutPanel1.Controls.Add(this.label1, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this.buttonCreateLV, 1, 5);
			this.tableLayoutPanel1.Controls.Add(this.textBoxFBNeuePositionName, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.labelFBNeuePositionName, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.buttonLV, 4, 1);
			this.tableLayoutPanel1.Controls.Add(this.labelFBNeuePositionOZ, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.maskedTextBoxFBNeuePosition, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.buttonCancel, 3, 5);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 7;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(320, 153);
			this.tableLayoutPanel1.TabIndex = 1;
			// 
			// textBoxFBNeuePositionNummer
			// 
			this.tableLayoutPanel1.SetColumnSpan(this.textBoxFBNeuePositionNummer, 3);
			this.textBoxFBNeuePositionNummer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textBoxFBNeuePositionNummer.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBoxFBNeuePositionNummer.ForeColor = System.Drawing.Color.Black;
			this.textBoxFBNeuePositionNummer.Location = new System.Drawing.Point(81, 67);
			this.textBoxFBNeuePositionNummer.Name = "textBoxFBNeuePositionNummer";
			this.textBoxFBNeuePositionNummer.Size = new System.Drawing.Size(157, 22);
			this.textBoxFBNeuePositionNummer.TabIndex = 6;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.ForeColor = System.Drawing.Color.Black;
			this.label1.Location = new System.Drawing.Point(0, 64);
			this.label1.Margin = new System.Windows.Forms.Padding(0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(78, 28);
			this.label1.TabIndex = 5;
			this.label1.Text = "Profil Nummer:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// buttonCreateLV
			// 
			this.buttonCreateLV.Dock = System.Windows.Forms.DockStyle.Fill;
			this.buttonCreateLV.Location = new System.Drawing.Point(78, 100);
			this.buttonCreateLV.Margin = new System.Windows.Forms.Padding(0);
			this.buttonCreateLV.Name = "buttonCreateLV";
			this.buttonCreateLV.Size = new System.Drawing.Size(78, 28);
			this.buttonCreateLV.TabIndex = 7;
			this.buttonCreateLV.Text = "OK";
			this.buttonCreateLV.UseVisualStyleBackColor = true;
			this.buttonCreateLV.Click += new System.EventHandler(this.buttonCreateLV_Click);
			// 
			// textBoxFBNeuePositionName
			// 
			this.tableLayoutPanel1.SetColumnSpan(this.textBoxFBNeuePositionName, 3);
			this.textBoxFBNeuePositionName.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textBoxFBNeuePositionName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBoxFBNeuePositionName.ForeColor = System.Drawing.Color.Black;
			this.textBoxFBNeuePositionName.Location = new System.Drawing.Point(81, 39);
			this.textBoxFBNeuePositionName.Name = "textBoxFBNeuePositionName";
			this.textBoxFBNeuePositionName.Size = new System.Drawing.Size(157, 22);
			this.textBoxFBNeuePositionName.TabIndex = 4;
			// 
			// labelFBNeuePositionName
			// 
			this.labelFBNeuePositionName.AutoSize = true;
			this.labelFBNeuePositionName.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelFBNeuePositionName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelFBNeuePositionName.ForeColor = System.Drawing.Color.Black;
			this.labelFBNeuePositionName.Location = new System.Drawing.Point(0, 36);
			this.labelFBNeuePositionName.Margin = new System.Windows.Forms.Padding(0);
			this.labelFBNeuePositionName.Name = "labelFBNeuePositionName";
			this.labelFBNeuePositionName.Size = new System.Drawing.Size(78, 28);
			this.labelFBNeuePositionName.TabIndex = 3;
			this.labelFBNeuePositionName.Text = "Bezeichnung:";
			this.labelFBNeuePositionName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// buttonLV
			// 
			this.buttonLV.Dock = System.Windows.Forms.DockStyle.Fill;
			this.buttonLV.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonLV.ForeColor = System.Drawing.Color.Black;
			this.buttonLV.Image = ((System.Drawing.Image)(resources.GetObject("buttonLV.Image")));
			this.buttonLV.Location = new System.Drawing.Point(241, 8);
			this.buttonLV.Margin = new System.Windows.Forms.Padding(0);
			this.buttonLV.Name = "buttonLV";
			this.buttonLV.Size = new System.Drawing.Size(79, 28);
			this.buttonLV.TabIndex = 2;
			this.buttonLV.UseVisualStyleBackColor = true;
			this.buttonLV.Click += new System.EventHandler(this.buttonLV_Click);
			// 
			// labelFBNeuePositionOZ
			// 
			this.labelFBNeuePositionOZ.AutoSize = true;
			this.labelFBNeuePositionOZ.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelFBNeuePositionOZ.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelFBNeuePositionOZ.ForeColor = System.Drawing.Color.Black;
			this.labelFBNeuePositionOZ.Location = new System.Drawing.Point(3, 11);
			this.labelFBNeuePositionOZ.Margin = new System.Windows.Forms.Padding(3);
			this.labelFBNeuePositionOZ.Name = "labelFBNeuePositionOZ";
			this.labelFBNeuePositionOZ.Size = new System.Drawing.Size(72, 22);
			this.labelFBNeuePositionOZ.TabIndex = 0;
			this.labelFBNeuePositionOZ.Text = "OZ:";
			this.labelFBNeuePositionOZ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// maskedTextBoxFBNeuePosition
			// 
			this.tableLayoutPanel1.SetColumnSpan(this.maskedTextBoxFBNeuePosition, 3);
			this.maskedTextBoxFBNeuePosition.Dock = System.Windows.Forms.DockStyle.Fill;
			this.maskedTextBoxFBNeuePosition.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.maskedTextBoxFBNeuePosition.ForeColor = System.Drawing.Color.Black;
			this.maskedTextBoxFBNeuePosition.Location = new System.Drawing.Point(81, 11);
			this.maskedTextBoxFBNeuePosition.Name = "maskedTextBoxFBNeuePosition";
			this.maskedTextBoxFBNeuePosition.Size = new System.Drawing.Size(157, 22);
			this.maskedTextBoxFBNeuePosition.TabIndex = 1;
			this.maskedTextBoxFBNeuePosition.Leave += new System.EventHandler(this.maskedTextBoxFBNeuePosition_Leave);
			this.maskedTextBoxFBNeuePosition.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.maskedTextBoxFBNeuePosition_KeyPress);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.buttonCancel.Location = new System.Drawing.Point(164, 100);
			this.buttonCancel.Margin = new System.Windows.Forms.Padding(0);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(77, 28);
			this.buttonCancel.TabIndex = 8;
			this.buttonCancel.Text = "Abbrechen";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// FlaechenQuerprofilNewPosition
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(320, 153);
			this.Controls.Add(this.tableLayoutPanel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximumSize = new System.Drawing.Size(326, 177);
			this.Name = "FlaechenQuerprofilNewPosition";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Position anlegen";
			this.TopMost = true;
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		
	}
}
