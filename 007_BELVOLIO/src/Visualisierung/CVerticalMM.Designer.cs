namespace BELVOLIO.Visualisierung
{
	partial class CVerticalMM
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

      private System.Windows.Forms.GroupBox groupBoxCVerticalKonstruktion;
      private System.Windows.Forms.Label lCVerticalKonstruktion;
      private System.Windows.Forms.GroupBox groupBoxCVerticalKoordinaten;
      private System.Windows.Forms.Label lCVerticalY;
      private System.Windows.Forms.Label lCVerticalX;
      private System.Windows.Forms.GroupBox groupBoxCVerticalDistance;
      private System.Windows.Forms.Label labelCVerticalStreckeUnit;
      private System.Windows.Forms.Label lCVerticalStrecke;
      private System.Windows.Forms.TextBox tbCVerticalStrecke;
      private System.Windows.Forms.Button buttonOK;
      private System.Windows.Forms.Button buttonCancel;
      private System.Windows.Forms.StatusStrip statusStripCVertical;
      private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelCVertical;
      private System.Windows.Forms.HelpProvider helpProviderVerticalMM;
      private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
      
		/// <summary>
		/// Cleans up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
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
         this.groupBoxCVerticalKonstruktion = new System.Windows.Forms.GroupBox();
         this.lCVerticalKonstruktion = new System.Windows.Forms.Label();
         this.groupBoxCVerticalKoordinaten = new System.Windows.Forms.GroupBox();
         this.lCVerticalY = new System.Windows.Forms.Label();
         this.lCVerticalX = new System.Windows.Forms.Label();
         this.groupBoxCVerticalDistance = new System.Windows.Forms.GroupBox();
         this.labelCVerticalStreckeUnit = new System.Windows.Forms.Label();
         this.lCVerticalStrecke = new System.Windows.Forms.Label();
         this.tbCVerticalStrecke = new System.Windows.Forms.TextBox();
         this.buttonOK = new System.Windows.Forms.Button();
         this.buttonCancel = new System.Windows.Forms.Button();
         this.statusStripCVertical = new System.Windows.Forms.StatusStrip();
         this.toolStripStatusLabelCVertical = new System.Windows.Forms.ToolStripStatusLabel();
         this.helpProviderVerticalMM = new System.Windows.Forms.HelpProvider();
         this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
         ((System.ComponentModel.ISupportInitialize)(this.dsConst)).BeginInit();
         this.groupBoxCVerticalKonstruktion.SuspendLayout();
         this.groupBoxCVerticalKoordinaten.SuspendLayout();
         this.groupBoxCVerticalDistance.SuspendLayout();
         this.statusStripCVertical.SuspendLayout();
         this.tableLayoutPanel1.SuspendLayout();
         this.SuspendLayout();
         // 
         // groupBoxCVerticalKonstruktion
         // 
         this.tableLayoutPanel1.SetColumnSpan(this.groupBoxCVerticalKonstruktion, 2);
         this.groupBoxCVerticalKonstruktion.Controls.Add(this.lCVerticalKonstruktion);
         this.groupBoxCVerticalKonstruktion.Dock = System.Windows.Forms.DockStyle.Fill;
         this.groupBoxCVerticalKonstruktion.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.groupBoxCVerticalKonstruktion.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
         this.groupBoxCVerticalKonstruktion.Location = new System.Drawing.Point(10, 11);
         this.groupBoxCVerticalKonstruktion.Name = "groupBoxCVerticalKonstruktion";
         this.groupBoxCVerticalKonstruktion.Size = new System.Drawing.Size(142, 57);
         this.groupBoxCVerticalKonstruktion.TabIndex = 6;
         this.groupBoxCVerticalKonstruktion.TabStop = false;
         this.groupBoxCVerticalKonstruktion.Text = "Construction";
         // 
         // lCVerticalKonstruktion
         // 
         this.lCVerticalKonstruktion.AutoSize = true;
         this.lCVerticalKonstruktion.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.lCVerticalKonstruktion.ForeColor = System.Drawing.SystemColors.ControlText;
         this.lCVerticalKonstruktion.Location = new System.Drawing.Point(12, 25);
         this.lCVerticalKonstruktion.Name = "lCVerticalKonstruktion";
         this.lCVerticalKonstruktion.Size = new System.Drawing.Size(93, 13);
         this.lCVerticalKonstruktion.TabIndex = 1;
         this.lCVerticalKonstruktion.Text = "[Constructioncheck]";
         // 
         // groupBoxCVerticalKoordinaten
         // 
         this.tableLayoutPanel1.SetColumnSpan(this.groupBoxCVerticalKoordinaten, 2);
         this.groupBoxCVerticalKoordinaten.Controls.Add(this.lCVerticalY);
         this.groupBoxCVerticalKoordinaten.Controls.Add(this.lCVerticalX);
         this.groupBoxCVerticalKoordinaten.Dock = System.Windows.Forms.DockStyle.Fill;
         this.groupBoxCVerticalKoordinaten.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.groupBoxCVerticalKoordinaten.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
         this.groupBoxCVerticalKoordinaten.Location = new System.Drawing.Point(172, 11);
         this.groupBoxCVerticalKoordinaten.Name = "groupBoxCVerticalKoordinaten";
         this.groupBoxCVerticalKoordinaten.Size = new System.Drawing.Size(142, 57);
         this.groupBoxCVerticalKoordinaten.TabIndex = 7;
         this.groupBoxCVerticalKoordinaten.TabStop = false;
         this.groupBoxCVerticalKoordinaten.Text = "Coordinates";
         // 
         // lCVerticalY
         // 
         this.lCVerticalY.AutoSize = true;
         this.lCVerticalY.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.lCVerticalY.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
         this.lCVerticalY.Location = new System.Drawing.Point(25, 34);
         this.lCVerticalY.Name = "lCVerticalY";
         this.lCVerticalY.Size = new System.Drawing.Size(15, 13);
         this.lCVerticalY.TabIndex = 4;
         this.lCVerticalY.Text = "Y:";
         // 
         // lCVerticalX
         // 
         this.lCVerticalX.AutoSize = true;
         this.lCVerticalX.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.lCVerticalX.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
         this.lCVerticalX.Location = new System.Drawing.Point(25, 17);
         this.lCVerticalX.Name = "lCVerticalX";
         this.lCVerticalX.Size = new System.Drawing.Size(15, 13);
         this.lCVerticalX.TabIndex = 3;
         this.lCVerticalX.Text = "X:";
         // 
         // groupBoxCVerticalDistance
         // 
         this.tableLayoutPanel1.SetColumnSpan(this.groupBoxCVerticalDistance, 5);
         this.groupBoxCVerticalDistance.Controls.Add(this.labelCVerticalStreckeUnit);
         this.groupBoxCVerticalDistance.Controls.Add(this.lCVerticalStrecke);
         this.groupBoxCVerticalDistance.Controls.Add(this.tbCVerticalStrecke);
         this.groupBoxCVerticalDistance.Dock = System.Windows.Forms.DockStyle.Fill;
         this.groupBoxCVerticalDistance.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.groupBoxCVerticalDistance.ForeColor = System.Drawing.Color.Black;
         this.groupBoxCVerticalDistance.Location = new System.Drawing.Point(10, 74);
         this.groupBoxCVerticalDistance.Name = "groupBoxCVerticalDistance";
         this.groupBoxCVerticalDistance.Size = new System.Drawing.Size(304, 127);
         this.groupBoxCVerticalDistance.TabIndex = 16;
         this.groupBoxCVerticalDistance.TabStop = false;
         this.groupBoxCVerticalDistance.Text = "Distance";
         // 
         // labelCVerticalStreckeUnit
         // 
         this.labelCVerticalStreckeUnit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.labelCVerticalStreckeUnit.ForeColor = System.Drawing.Color.Black;
         this.labelCVerticalStreckeUnit.Location = new System.Drawing.Point(159, 61);
         this.labelCVerticalStreckeUnit.Name = "labelCVerticalStreckeUnit";
         this.labelCVerticalStreckeUnit.Size = new System.Drawing.Size(24, 16);
         this.labelCVerticalStreckeUnit.TabIndex = 18;
         this.labelCVerticalStreckeUnit.Text = "[m]";
         this.labelCVerticalStreckeUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
         // 
         // lCVerticalStrecke
         // 
         this.lCVerticalStrecke.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.lCVerticalStrecke.ForeColor = System.Drawing.Color.Black;
         this.lCVerticalStrecke.Location = new System.Drawing.Point(12, 63);
         this.lCVerticalStrecke.Name = "lCVerticalStrecke";
         this.lCVerticalStrecke.Size = new System.Drawing.Size(40, 16);
         this.lCVerticalStrecke.TabIndex = 16;
         this.lCVerticalStrecke.Text = "Distance:";
         // 
         // tbCVerticalStrecke
         // 
         this.tbCVerticalStrecke.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.tbCVerticalStrecke.ForeColor = System.Drawing.Color.Black;
         this.helpProviderVerticalMM.SetHelpString(this.tbCVerticalStrecke, "Enter distance for vertical construction");
         this.tbCVerticalStrecke.Location = new System.Drawing.Point(67, 58);
         this.tbCVerticalStrecke.Name = "tbCVerticalStrecke";
         this.helpProviderVerticalMM.SetShowHelp(this.tbCVerticalStrecke, true);
         this.tbCVerticalStrecke.Size = new System.Drawing.Size(63, 22);
         this.tbCVerticalStrecke.TabIndex = 17;
         this.tbCVerticalStrecke.Text = "0";
         this.tbCVerticalStrecke.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         this.tbCVerticalStrecke.TextChanged += new System.EventHandler(this.tbCVerticalStrecke_TextChanged);
         // 
         // buttonOK
         // 
         this.buttonOK.Dock = System.Windows.Forms.DockStyle.Fill;
         this.buttonOK.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.buttonOK.ForeColor = System.Drawing.Color.Black;
         this.helpProviderVerticalMM.SetHelpString(this.buttonOK, "Close dialog & confirm input");
         this.buttonOK.Location = new System.Drawing.Point(85, 204);
         this.buttonOK.Margin = new System.Windows.Forms.Padding(0);
         this.buttonOK.Name = "buttonOK";
         this.helpProviderVerticalMM.SetShowHelp(this.buttonOK, true);
         this.buttonOK.Size = new System.Drawing.Size(70, 27);
         this.buttonOK.TabIndex = 17;
         this.buttonOK.Text = "OK";
         this.buttonOK.UseVisualStyleBackColor = true;
         this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
         // 
         // buttonCancel
         // 
         this.buttonCancel.Dock = System.Windows.Forms.DockStyle.Fill;
         this.buttonCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.buttonCancel.ForeColor = System.Drawing.Color.Black;
         this.helpProviderVerticalMM.SetHelpString(this.buttonCancel, "Close dialog");
         this.buttonCancel.Location = new System.Drawing.Point(169, 204);
         this.buttonCancel.Margin = new System.Windows.Forms.Padding(0);
         this.buttonCancel.Name = "buttonCancel";
         this.helpProviderVerticalMM.SetShowHelp(this.buttonCancel, true);
         this.buttonCancel.Size = new System.Drawing.Size(70, 27);
         this.buttonCancel.TabIndex = 18;
         this.buttonCancel.Text = "Cancel";
         this.buttonCancel.UseVisualStyleBackColor = true;
         this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
         // 
         // statusStripCVertical
         // 
         this.statusStripCVertical.AllowMerge = false;
         this.statusStripCVertical.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelCVertical});
         this.statusStripCVertical.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
         this.statusStripCVertical.Location = new System.Drawing.Point(0, 239);
         this.statusStripCVertical.Name = "statusStripCVertical";
         this.statusStripCVertical.Size = new System.Drawing.Size(324, 22);
         this.statusStripCVertical.SizingGrip = false;
         this.statusStripCVertical.TabIndex = 24;
         this.statusStripCVertical.Text = "statusStrip";
         // 
         // toolStripStatusLabelCVertical
         // 
         this.toolStripStatusLabelCVertical.AutoSize = false;
         this.toolStripStatusLabelCVertical.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.toolStripStatusLabelCVertical.ForeColor = System.Drawing.Color.Red;
         this.toolStripStatusLabelCVertical.Name = "toolStripStatusLabelCVertical";
         this.toolStripStatusLabelCVertical.Size = new System.Drawing.Size(255, 17);
         this.toolStripStatusLabelCVertical.Text = "[HelpText]";
         this.toolStripStatusLabelCVertical.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
         // 
         // tableLayoutPanel1
         // 
         this.tableLayoutPanel1.ColumnCount = 7;
         this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 7F));
         this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
         this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
         this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 14F));
         this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
         this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
         this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 7F));
         this.tableLayoutPanel1.Controls.Add(this.groupBoxCVerticalDistance, 1, 2);
         this.tableLayoutPanel1.Controls.Add(this.buttonOK, 2, 3);
         this.tableLayoutPanel1.Controls.Add(this.groupBoxCVerticalKoordinaten, 4, 1);
         this.tableLayoutPanel1.Controls.Add(this.groupBoxCVerticalKonstruktion, 1, 1);
         this.tableLayoutPanel1.Controls.Add(this.buttonCancel, 4, 3);
         this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
         this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
         this.tableLayoutPanel1.Name = "tableLayoutPanel1";
         this.tableLayoutPanel1.RowCount = 5;
         this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
         this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 63F));
         this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
         this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
         this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
         this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
         this.tableLayoutPanel1.Size = new System.Drawing.Size(324, 239);
         this.tableLayoutPanel1.TabIndex = 25;
         // 
         // CVerticalMM
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(324, 261);
         this.Controls.Add(this.tableLayoutPanel1);
         this.Controls.Add(this.statusStripCVertical);
         this.HelpButton = true;
         this.KeyPreview = true;
         this.MaximizeBox = false;
         this.MaximumSize = new System.Drawing.Size(340, 300);
         this.MinimizeBox = false;
         this.MinimumSize = new System.Drawing.Size(340, 300);
         this.Name = "CVerticalMM";
         this.ShowInTaskbar = false;
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
         this.Text = "Vertical Point";
         this.TopMost = true;
         this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CVerticalMM_FormClosing);
         this.Load += new System.EventHandler(this.CVertical_Load);
         this.ResizeEnd += new System.EventHandler(this.CVertical_ResizeEnd);
         this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CVerticalMM_KeyDown);
         this.Move += new System.EventHandler(this.CVertical_Move);
         ((System.ComponentModel.ISupportInitialize)(this.dsConst)).EndInit();
         this.groupBoxCVerticalKonstruktion.ResumeLayout(false);
         this.groupBoxCVerticalKonstruktion.PerformLayout();
         this.groupBoxCVerticalKoordinaten.ResumeLayout(false);
         this.groupBoxCVerticalKoordinaten.PerformLayout();
         this.groupBoxCVerticalDistance.ResumeLayout(false);
         this.groupBoxCVerticalDistance.PerformLayout();
         this.statusStripCVertical.ResumeLayout(false);
         this.statusStripCVertical.PerformLayout();
         this.tableLayoutPanel1.ResumeLayout(false);
         this.ResumeLayout(false);
         this.PerformLayout();
      }

		#endregion

	}
}
