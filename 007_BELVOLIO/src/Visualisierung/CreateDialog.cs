/*
 * An input dialog that asks either for a new heading text or, in "TorhoeheVerzoegerung" mode, for
 * a number from 10 to 89 picked from a drop-down list. The constructor picks the mode. It hides
 * either the text box or the combo box and moves the visible one into row 2 of the layout grid. OK
 * checks the visible control and closes. Cancel or Escape set the cancelled flag and close. A
 * callback copies the combo selection into the hidden text box, so callers read TextboxValue and
 * IsCancelled after closing in either mode.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Drawing.Drawing2D;
using System.Linq;

namespace BELVOLIO.Visualisierung
{
	public class CreateDialog : System.Windows.Forms.Form
	{
		/// <summary>
		/// Receives the accepted value on OK: the trimmed combo text in "TorhoeheVerzoegerung"
		/// mode, otherwise the untrimmed text box text.
		/// </summary>
		private string actTextBoxContent="";
		private bool isCancelled=false;
		/// <summary>
		/// Stays false until Load, so Move events raised before the form has loaded leave the
		/// opacity unchanged.
		/// </summary>
		private bool canMove = false;
		/// <summary>
		/// Kept from the constructor so the OK handler knows whether to check the combo box or the
		/// text box.
		/// </summary>
		private string currentMode = "";
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Button buttonOKCreateDialog;
		private System.Windows.Forms.Button buttonCancelCreateDialog;
		private System.Windows.Forms.Label labelCreateDialog;
		private System.Windows.Forms.TextBox textBoxCreateDialog;
		private System.Windows.Forms.ComboBox comboBoxCreateDialog;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		
		public CreateDialog(string mode, easyQP mainForm)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			this.currentMode = mode;
			if (mode=="ÜberschriftDatenblatt"){
				Text = "Neue Überschrift für das Datenblatt erstellen...";
				labelCreateDialog.Text = "Überschrift neu:";
				comboBoxCreateDialog.Visible = false;

                // Column 1, row 2 with a span of 5 covers the columns between the two 8px margin
                // columns, in the second 27px row below the label.
                tableLayoutPanel1.SetCellPosition(textBoxCreateDialog, new TableLayoutPanelCellPosition(1, 2));
                tableLayoutPanel1.SetColumnSpan(textBoxCreateDialog, 5);
				textBoxCreateDialog.Dock = DockStyle.Fill;

                textBoxCreateDialog.TabIndex = 0;
				textBoxCreateDialog.Focus();
			}
			else if (mode==""){
				this.Text = "Überschrift erstellen...";
				labelCreateDialog.Text = "Neue Überschrift für das Tor ";
				comboBoxCreateDialog.Visible = false;

                tableLayoutPanel1.SetCellPosition(textBoxCreateDialog, new TableLayoutPanelCellPosition(1, 2));
                tableLayoutPanel1.SetColumnSpan(textBoxCreateDialog, 5);
                textBoxCreateDialog.Dock = DockStyle.Fill;

				textBoxCreateDialog.Select();
				textBoxCreateDialog.SelectionStart = textBoxCreateDialog.Text.Length;
				textBoxCreateDialog.ScrollToCaret();
				
			}
			else if (mode=="TorhoeheVerzoegerung"){
				this.Text = "Neue GNSS Torhöhe / Verzögerung erstellen...";
				labelCreateDialog.Text = "Hinweis zu Ursprung der digitalen Torhöhe";
				textBoxCreateDialog.Visible = false;

                tableLayoutPanel1.SetCellPosition(comboBoxCreateDialog, new TableLayoutPanelCellPosition(1, 2));
                tableLayoutPanel1.SetColumnSpan(comboBoxCreateDialog, 5);
                comboBoxCreateDialog.Dock = DockStyle.Fill;

                comboBoxCreateDialog.Items.Clear();
                DataTable actHorizontInformation = new DataTable();
				// When an axis is selected, only that axis's horizons are used; otherwise the
				// whole "WGLTorenTorhoehe" table is used.
				if (mainForm.ActSelectedAxisID!=""){
					actHorizontInformation = mainForm.TabV.getHorizonsOfCurrentAxis(mainForm.ActSelectedAxisID);
				}
				else{
					actHorizontInformation = mainForm.MainDataSet.Tables["WGLTorenTorhoehe"];
				}
				// This is the same object as MainDataSet, not a copy, so the table removed below
				// disappears from the main form's data set.
				DataSet filteredComboBoxDataSet = mainForm.MainDataSet;
				AchsManager.DistinctHelper regkm = new AchsManager.DistinctHelper(ref filteredComboBoxDataSet);
				DataTable regkmDistinctOnly = regkm.SelectDistinct("Wagenlage Rohdaten Zeitreihe", actHorizontInformation, "F_BZ");
				DataTable actTorhoeheInAchse = new DataTable();
				// Adds 80 entries, 10 through 89. If a "WGLTorenTorhoehe" row has F_BZ = 12 and
				// Info "abc", the entry reads "12 | abc"; otherwise it is just "12".
				for (int i = 10; i < 90; i++)
				{
					int j = 0;
					while (j < mainForm.MainDataSet.Tables["Wagenlage Rohdaten Zeitreihe"].Rows.Count)
					{
						if (mainForm.MainDataSet.Tables["Wagenlage Rohdaten Zeitreihe"].Rows[j]["F_BZ"].ToString() == i.ToString()) break;
						j++;
					}
					actTorhoeheInAchse = easyQP.Get().createFilteredSortedDataTable("WGLTorenTorhoehe", "F_BZ = " + i.ToString() + "", "", "", null);
					if (actTorhoeheInAchse.Rows.Count > 0)
					{
						this.comboBoxCreateDialog.Items.Add(i.ToString() + " | " + actTorhoeheInAchse.Rows[0]["Info"].ToString());
					}
					else this.comboBoxCreateDialog.Items.Add(i.ToString());
				}
				// DataTableCollection.Remove(string) throws if no table of that name exists, so it
				// must be present by this point.
				filteredComboBoxDataSet.Tables.Remove("Wagenlage Rohdaten Zeitreihe");
				
			}
			else{
				this.comboBoxCreateDialog.Visible = false;
			}
		}

		/// <summary>
		/// Set to true by the Cancel button or Escape and reset to false on a successful OK.
		/// </summary>
		public bool IsCancelled
		{
			get
			{
				return isCancelled;
			}
		}

		/// <summary>
		/// Reads the text box even in combo mode, where the combo selection callback has copied the
		/// chosen entry into it.
		/// </summary>
		public string TextboxValue
		{
			get
			{
				return this.textBoxCreateDialog.Text;
			}
			set
			{
				this.textBoxCreateDialog.Text = value;
			}
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// An empty or whitespace-only value shows a message and keeps the dialog open with the
		/// flag unchanged.
		/// </summary>
		private void buttonOKCreateDialog_Click(object sender, System.EventArgs e)
		{
			if (this.currentMode == "TorhoeheVerzoegerung")
			{
				if (this.comboBoxCreateDialog.Text.Trim() != "")
				{
					this.actTextBoxContent = this.comboBoxCreateDialog.Text.Trim();
					this.isCancelled = false;
					this.Close();
				}
				else
				{
					MessageBox.Show("Es wurde noch kein Wert angegeben.");
				}
			}
			else
			{
				if (this.textBoxCreateDialog.Text.Trim() != "")
				{
					this.actTextBoxContent = this.textBoxCreateDialog.Text;
					this.isCancelled = false;
					this.Close();
				}
				else
				{
					MessageBox.Show("Der angegebene Text darf nicht leer sein.");
				}
			}
		}

		private void buttonCancelCreateDialog_Click(object sender, System.EventArgs e)
		{
			this.isCancelled = true;
			this.Close();
		}

		/// <summary>
		/// Mirrors the selection, for example "12 | abc", into the hidden text box so that
		/// TextboxValue returns it.
		/// </summary>
		private void comboBoxCreateDialog_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.TextboxValue = this.comboBoxCreateDialog.Text.ToString();
		}

		private void CreateDialog_Load(object sender, System.EventArgs e)
		{
			this.canMove=true;
		}

		/// <summary>
		/// Dims the form to half opacity while it is dragged; the ResizeEnd event, raised when a
		/// move or resize finishes, restores full opacity.
		/// </summary>
		private void CreateDialog_Move(object sender, System.EventArgs e)
		{
			if(this.canMove)
				this.Opacity=.5;
		}

		private void CreateDialog_ResizeEnd(object sender, System.EventArgs e)
		{
			this.Opacity=1;
		}

		/// <summary>
		/// KeyPreview lets the form see these keys before the focused control does.
		/// </summary>
		private void CreateDialog_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode==Keys.Escape){
				this.isCancelled = true;
				this.Close();
			}
			// Runs the same validation as clicking OK, so Return on empty input only shows the
			// message.
			if (e.KeyCode == Keys.Return)
			{
				EventArgs d = new EventArgs();
				buttonOKCreateDialog_Click(buttonOKCreateDialog, d);
			}		
		}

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
			this.buttonOKCreateDialog = new System.Windows.Forms.Button();
			this.buttonCancelCreateDialog = new System.Windows.Forms.Button();
			this.labelCreateDialog = new System.Windows.Forms.Label();
			this.textBoxCreateDialog = new System.Windows.Forms.TextBox();
			this.comboBoxCreateDialog = new System.Windows.Forms.ComboBox();
            tableLayoutPanel1 = new TableLayoutPanel();
            tableLayoutPanel1.SuspendLayout();

            SuspendLayout();
			// 
			// buttonOKCreateDialog
			// 
			this.buttonOKCreateDialog.Dock = DockStyle.Fill;
			this.buttonOKCreateDialog.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.buttonOKCreateDialog.ForeColor = System.Drawing.Color.Black;
			this.buttonOKCreateDialog.Location = new System.Drawing.Point(45, 70);
			this.buttonOKCreateDialog.Margin = new System.Windows.Forms.Padding(0);
			this.buttonOKCreateDialog.Name = "buttonOKCreateDialog";
			this.buttonOKCreateDialog.Size = new System.Drawing.Size(82, 27);
			this.buttonOKCreateDialog.TabIndex = 2;
			this.buttonOKCreateDialog.Text = "OK";
			this.buttonOKCreateDialog.UseVisualStyleBackColor = true;
			this.buttonOKCreateDialog.Click += new System.EventHandler(this.buttonOKCreateDialog_Click);
			// 
			// buttonCancelCreateDialog
			// 
			this.buttonCancelCreateDialog.Dock = DockStyle.Fill;
			this.buttonCancelCreateDialog.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.buttonCancelCreateDialog.ForeColor = System.Drawing.Color.Black;
			this.buttonCancelCreateDialog.Location = new System.Drawing.Point(142, 70);
			this.buttonCancelCreateDialog.Margin = new System.Windows.Forms.Padding(0);
			this.buttonCancelCreateDialog.Name = "buttonCancelCreateDialog";
			this.buttonCancelCreateDialog.Size = new System.Drawing.Size(82, 27);
			this.buttonCancelCreateDialog.TabIndex = 3;
			this.buttonCancelCreateDialog.Text = "Abbrechen";
			this.buttonCancelCreateDialog.UseVisualStyleBackColor = true;
			this.buttonCancelCreateDialog.Click += new System.EventHandler(this.buttonCancelCreateDialog_Click);
			// 
			// labelCreateDialog
			// 
			this.labelCreateDialog.AutoSize = true;
			this.tableLayoutPanel1.SetColumnSpan(this.labelCreateDialog, 3);
			this.labelCreateDialog.Dock = DockStyle.Fill;
			this.labelCreateDialog.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelCreateDialog.ForeColor = System.Drawing.Color.Black;
			this.labelCreateDialog.Location = new System.Drawing.Point(11, 8);
			this.labelCreateDialog.Name = "labelCreateDialog";
			this.labelCreateDialog.Size = new System.Drawing.Size(128, 27);
			this.labelCreateDialog.TabIndex = 0;
			this.labelCreateDialog.Text = "Überschrift neu:";
			this.labelCreateDialog.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBoxCreateDialog
			// 
			this.textBoxCreateDialog.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.textBoxCreateDialog.Location = new System.Drawing.Point(227, 11);
			this.textBoxCreateDialog.Name = "textBoxCreateDialog";
			this.textBoxCreateDialog.Size = new System.Drawing.Size(29, 22);
			this.textBoxCreateDialog.TabIndex = 3;
			// 
			// comboBoxCreateDialog
			// 
			this.comboBoxCreateDialog.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxCreateDialog.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.comboBoxCreateDialog.ForeColor = System.Drawing.Color.Black;
			this.comboBoxCreateDialog.FormattingEnabled = true;
			this.comboBoxCreateDialog.Location = new System.Drawing.Point(145, 11);
			this.comboBoxCreateDialog.Name = "comboBoxCreateDialog";
			this.comboBoxCreateDialog.Size = new System.Drawing.Size(76, 21);
			this.comboBoxCreateDialog.TabIndex = 1;
			this.comboBoxCreateDialog.SelectedIndexChanged += new System.EventHandler(this.comboBoxCreateDialog_SelectedIndexChanged);

            tableLayoutPanel1.ColumnCount = 7;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 8F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 82F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 15F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 82F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 8F));
            tableLayoutPanel1.Controls.Add(this.buttonOKCreateDialog, 2, 4);
            tableLayoutPanel1.Controls.Add(this.textBoxCreateDialog, 5, 1);
            tableLayoutPanel1.Controls.Add(this.labelCreateDialog, 1, 1);
            tableLayoutPanel1.Controls.Add(this.buttonCancelCreateDialog, 4, 4);
            tableLayoutPanel1.Controls.Add(this.comboBoxCreateDialog, 4, 1);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(2);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 6;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 8F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 8F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 8F));
            tableLayoutPanel1.Size = new Size(269, 108);
            tableLayoutPanel1.TabIndex = 4;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(269, 108);
			this.ControlBox = false;
            Controls.Add(tableLayoutPanel1);
			this.HelpButton = true;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(285, 146);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(285, 146);
			this.Name = "CreateDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Überschrift erstellen...";
			this.Load += new System.EventHandler(this.CreateDialog_Load);
			this.ResizeEnd += new System.EventHandler(this.CreateDialog_ResizeEnd);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CreateDialog_KeyDown);
			this.Move += new System.EventHandler(this.CreateDialog_Move);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ResumeLayout(false);
			

		}
		#endregion
	}
}
