/*
 * Asks the user for a left or right insertion point and exposes the result through SelIndicator
 * once the form has closed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BELVOLIO.Visualisierung
{
	public class CVerticalPoint : Form
	{
		Label tbFirstLabel;

		RadioButton rbLeftInsert;
		RadioButton rbRightInsert;

		Button bOK;
		Button bCancel;

		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Empty until a button sets it, so closing by Escape or the close box leaves it empty.
		/// </summary>
		private string selIndicator = "";

		private CheckBox checkBox;
		private HelpProvider helpProviderVerticalPoints;
		private TableLayoutPanel tableLayoutPanel1;
		/// <summary>
		/// Set on Load so Move events raised while the form is placed do not dim it.
		/// </summary>
		private bool canMove;

		public CVerticalPoint(bool showMultiConstructionOption)
		{
			//
			// Erforderlich für die Unterstützung des Windows Form-Designers
			//
			InitializeComponent();

			if (showMultiConstructionOption)
			{
				this.checkBox.Visible = true;
			}
			else
			{
				this.checkBox.Visible = false;
			}
		}

		public string SelIndicator
		{
			get
			{
				return this.selIndicator;
			}
		}

		public bool ShowVerticalDialog
		{
			get
			{
				// True unless the user ticked the checkbox, which the constructor shows only when
				// asked to.
				return !this.checkBox.Checked;
			}
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.tbFirstLabel = new Label();
			this.rbLeftInsert = new RadioButton();
			this.rbRightInsert = new RadioButton();
			this.bOK = new Button();
			this.bCancel = new Button();
			this.checkBox = new CheckBox();
			this.helpProviderVerticalPoints = new HelpProvider();
			this.tableLayoutPanel1 = new TableLayoutPanel();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// tbFirstLabel
			// 
			this.tableLayoutPanel1.SetColumnSpan(this.tbFirstLabel, 5);
			this.tbFirstLabel.Dock = DockStyle.Fill;
			this.tbFirstLabel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
			this.tbFirstLabel.ForeColor = Color.Black;
			this.tbFirstLabel.Location = new Point(10, 8);
			this.tbFirstLabel.Name = "tbFirstLabel";
			this.tbFirstLabel.Size = new Size(308, 27);
			this.tbFirstLabel.TabIndex = 0;
			this.tbFirstLabel.Text = "Select insertion point";
			this.tbFirstLabel.TextAlign = ContentAlignment.MiddleLeft;

			this.rbLeftInsert.Checked = true;
			this.rbLeftInsert.Dock = DockStyle.Fill;
			this.rbLeftInsert.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
			this.rbLeftInsert.ForeColor = Color.Black;
			this.helpProviderVerticalPoints.SetHelpString(this.rbLeftInsert, "Please select the insertion point.");
			this.rbLeftInsert.Location = new Point(70, 38);
			this.rbLeftInsert.Name = "rbLeftInsert";
			this.helpProviderVerticalPoints.SetShowHelp(this.rbLeftInsert, true);
			this.rbLeftInsert.Size = new Size(84, 21);
			this.rbLeftInsert.TabIndex = 1;
			this.rbLeftInsert.TabStop = true;
			this.rbLeftInsert.Text = "left";
			this.rbLeftInsert.TextAlign = ContentAlignment.MiddleCenter;

			this.rbRightInsert.Dock = DockStyle.Fill;
			this.rbRightInsert.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
			this.rbRightInsert.ForeColor = Color.Black;

			this.rbRightInsert.Location = new Point(174, 38);
			this.rbRightInsert.Name = "rbRightInsert";
			this.rbRightInsert.Size = new Size(84, 21);
			this.rbRightInsert.TabIndex = 2;
			this.rbRightInsert.Text = "right";
			this.rbRightInsert.TextAlign = ContentAlignment.MiddleCenter;

			this.bOK.Dock = DockStyle.Fill;
			this.bOK.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
			this.bOK.ForeColor = Color.Black;
			this.helpProviderVerticalPoints.SetHelpString(this.bOK, "Confirm selection.");
			this.bOK.Location = new Point(67, 62);
			this.bOK.Margin = new Padding(0);
			this.bOK.Name = "bOK";
			this.helpProviderVerticalPoints.SetShowHelp(this.bOK, true);
			this.bOK.Size = new Size(90, 27);
			this.bOK.TabIndex = 3;
			this.bOK.Text = "OK";
			this.bOK.Click += new EventHandler(this.bOK_Click);

			this.bCancel.Dock = DockStyle.Fill;
			this.bCancel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
			this.bCancel.ForeColor = Color.Black;
			this.helpProviderVerticalPoints.SetHelpString(this.bCancel, "Define no insertion point and close dialog.");
			this.bCancel.Location = new Point(171, 62);
			this.bCancel.Margin = new Padding(0);
			this.bCancel.Name = "bCancel";
			this.helpProviderVerticalPoints.SetShowHelp(this.bCancel, true);
			this.bCancel.Size = new Size(90, 27);
			this.bCancel.TabIndex = 4;
			this.bCancel.Text = "Cancel";
			this.bCancel.Click += new EventHandler(this.bCancel_Click);

			this.checkBox.AutoSize = true;
			this.tableLayoutPanel1.SetColumnSpan(this.checkBox, 5);
			this.checkBox.Dock = DockStyle.Fill;
			this.checkBox.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
			this.checkBox.ForeColor = Color.Black;
			this.helpProviderVerticalPoints.SetHelpString(this.checkBox, "Press OK to make multiple constructions of the same type in the same place. In this case, select the vertical type once.");
			this.checkBox.Location = new Point(10, 92);
			this.checkBox.Name = "checkBox";
			this.helpProviderVerticalPoints.SetShowHelp(this.checkBox, true);
			this.checkBox.Size = new Size(308, 21);
			this.checkBox.TabIndex = 5;
			this.checkBox.Text = "Don\'t show again in this session";
			this.checkBox.UseVisualStyleBackColor = true;

			this.tableLayoutPanel1.ColumnCount = 7;
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 7F));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90F));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 14F));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90F));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 7F));
			this.tableLayoutPanel1.Controls.Add(this.tbFirstLabel, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.checkBox, 1, 4);
			this.tableLayoutPanel1.Controls.Add(this.rbLeftInsert, 2, 2);
			this.tableLayoutPanel1.Controls.Add(this.bCancel, 4, 3);
			this.tableLayoutPanel1.Controls.Add(this.rbRightInsert, 4, 2);
			this.tableLayoutPanel1.Controls.Add(this.bOK, 2, 3);
			this.tableLayoutPanel1.Dock = DockStyle.Fill;
			this.tableLayoutPanel1.Location = new Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 6;
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 8F));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 8F));
			this.tableLayoutPanel1.Size = new Size(329, 127);
			this.tableLayoutPanel1.TabIndex = 6;
			// 
			// CVerticalPoint
			// 
			this.AutoScaleBaseSize = new Size(5, 13);
			this.ClientSize = new Size(329, 127);
			this.Controls.Add(this.tableLayoutPanel1);
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MaximumSize = new Size(345, 165);
			this.MinimizeBox = false;
			this.MinimumSize = new Size(345, 165);
			this.Name = "CVerticalPoint";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Vertical Type Definition";
			this.TopMost = true;
			this.Load += new EventHandler(this.CVerticalPoint_Load);
			this.Move += new EventHandler(this.CVerticalPoint_Move);
			this.KeyDown += new KeyEventHandler(this.CVerticalPoint_KeyDown);
			this.ResizeEnd += new EventHandler(this.CVerticalPoint_ResizeEnd);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);
		}

		private void bOK_Click(object sender, EventArgs e)
		{
			if (this.rbLeftInsert.Checked)
				this.selIndicator = "LEFT";
			else
				this.selIndicator = "RIGHT";

			this.Close();
		}

		private void bCancel_Click(object sender, EventArgs e)
		{
			this.selIndicator = "NONE";
			this.Close();
		}

		private void CVerticalPoint_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				this.Close();
			}

			// Return acts like OK; left is checked by default.
			if (e.KeyCode == Keys.Return)
			{
				EventArgs ea = new EventArgs();
				this.bOK_Click(this.bOK, ea);
			}
		}

		private void CVerticalPoint_Load(object sender, EventArgs e)
		{
			this.canMove = true;
		}

		private void CVerticalPoint_Move(object sender, EventArgs e)
		{
			if (this.canMove)
			{
				// Dimmed while dragged; ResizeEnd, also raised when a move ends, restores full
				// opacity.
				this.Opacity = 0.5;
			}
		}

		private void CVerticalPoint_ResizeEnd(object sender, EventArgs e)
		{
			this.Opacity = 1;
		}
	}
}
