namespace BELVOLIO.Visualisierung
{
    public partial class easyQP : System.Windows.Forms.Form
	{
		void InitializeComponentPart4()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(easyQP));
			this.buttonFDHU1Advanced.Dock = System.Windows.Forms.DockStyle.Fill;
			this.buttonFDHU1Advanced.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonFDHU1Advanced.Image = ((System.Drawing.Image)(resources.GetObject("buttonFDHU1Advanced.Image")));
			this.buttonFDHU1Advanced.Location = new System.Drawing.Point(359, 0);
			this.buttonFDHU1Advanced.Margin = new System.Windows.Forms.Padding(0);
			this.buttonFDHU1Advanced.Name = "buttonFDHU1Advanced";
			this.buttonFDHU1Advanced.Size = new System.Drawing.Size(38, 37);
			this.buttonFDHU1Advanced.TabIndex = 47;
			this.buttonFDHU1Advanced.UseVisualStyleBackColor = false;
			this.buttonFDHU1Advanced.Click += new System.EventHandler(this.buttonFDHU1Advanced_Click);

			this.maskedTextBoxDeltaZFDHU.Dock = System.Windows.Forms.DockStyle.Fill;
			this.maskedTextBoxDeltaZFDHU.Enabled = false;
			this.maskedTextBoxDeltaZFDHU.Location = new System.Drawing.Point(190, 109);
			this.maskedTextBoxDeltaZFDHU.Name = "maskedTextBoxDeltaZFDHU";
			this.maskedTextBoxDeltaZFDHU.Size = new System.Drawing.Size(166, 37);
			this.maskedTextBoxDeltaZFDHU.TabIndex = 55;

			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label16.Location = new System.Drawing.Point(3, 106);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(181, 59);
			this.label16.TabIndex = 54;
			this.label16.Text = "HU mit \nHaltung-Deck \\n Kanalhöhe:";
			this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comboBoxKFUAdvanced
			// 
			this.comboBoxKFUAdvanced.Dock = System.Windows.Forms.DockStyle.Fill;
			this.comboBoxKFUAdvanced.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxKFUAdvanced.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboBoxKFUAdvanced.FormattingEnabled = true;
			this.comboBoxKFUAdvanced.ImeMode = System.Windows.Forms.ImeMode.On;
			this.comboBoxKFUAdvanced.Items.AddRange(new object[] {
			"",
			"Kästchenfundamentuntergrund klein",
			"Kästchenfundamentuntergrund groß"});
			this.comboBoxKFUAdvanced.Location = new System.Drawing.Point(190, 74);
			this.comboBoxKFUAdvanced.Name = "comboBoxKFUAdvanced";
			this.comboBoxKFUAdvanced.Size = new System.Drawing.Size(166, 31);
			this.comboBoxKFUAdvanced.TabIndex = 52;
			this.comboBoxKFUAdvanced.SelectedIndexChanged += new System.EventHandler(this.comboBoxKFUAdvanced_SelectedIndexChanged);
			// 
			// labelFDHU1Advanced
			// 
			this.labelFDHU1Advanced.AutoSize = true;
			this.labelFDHU1Advanced.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelFDHU1Advanced.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelFDHU1Advanced.Location = new System.Drawing.Point(3, 0);
			this.labelFDHU1Advanced.Name = "labelFDHU1Advanced";
			this.labelFDHU1Advanced.Size = new System.Drawing.Size(181, 37);
			this.labelFDHU1Advanced.TabIndex = 4;
			this.labelFDHU1Advanced.Text = "HU mit Standard 1";
			this.labelFDHU1Advanced.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comboBoxFDHU1Advanced
			// 
			this.comboBoxFDHU1Advanced.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			this.comboBoxFDHU1Advanced.Dock = System.Windows.Forms.DockStyle.Fill;
			this.comboBoxFDHU1Advanced.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxFDHU1Advanced.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboBoxFDHU1Advanced.FormattingEnabled = true;
			this.comboBoxFDHU1Advanced.Location = new System.Drawing.Point(190, 3);
			this.comboBoxFDHU1Advanced.Name = "comboBoxFDHU1Advanced";
			this.comboBoxFDHU1Advanced.Size = new System.Drawing.Size(166, 31);
			this.comboBoxFDHU1Advanced.TabIndex = 38;
			// 
			// comboBoxFDHU2Advanced
			// 
			this.comboBoxFDHU2Advanced.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
			this.comboBoxFDHU2Advanced.Dock = System.Windows.Forms.DockStyle.Fill;
			this.comboBoxFDHU2Advanced.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxFDHU2Advanced.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboBoxFDHU2Advanced.FormattingEnabled = true;
			this.comboBoxFDHU2Advanced.Location = new System.Drawing.Point(190, 40);
			this.comboBoxFDHU2Advanced.Name = "comboBoxFDHU2Advanced";
			this.comboBoxFDHU2Advanced.Size = new System.Drawing.Size(166, 31);
			this.comboBoxFDHU2Advanced.TabIndex = 42;
			// 
			// labelFDKFUAdvanced
			// 
			this.labelFDKFUAdvanced.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelFDKFUAdvanced.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelFDKFUAdvanced.Location = new System.Drawing.Point(0, 71);
			this.labelFDKFUAdvanced.Margin = new System.Windows.Forms.Padding(0);
			this.labelFDKFUAdvanced.Name = "labelFDKFUAdvanced";
			this.labelFDKFUAdvanced.Size = new System.Drawing.Size(187, 35);
			this.labelFDKFUAdvanced.TabIndex = 35;
			this.labelFDKFUAdvanced.Text = "Kästchenfundamentuntergrund";
			this.labelFDKFUAdvanced.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelFDHU2Advanced
			// 
			this.labelFDHU2Advanced.AutoSize = true;
			this.labelFDHU2Advanced.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelFDHU2Advanced.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelFDHU2Advanced.Location = new System.Drawing.Point(3, 37);
			this.labelFDHU2Advanced.Name = "labelFDHU2Advanced";
			this.labelFDHU2Advanced.Size = new System.Drawing.Size(181, 34);
			this.labelFDHU2Advanced.TabIndex = 5;
			this.labelFDHU2Advanced.Text = "HU mit Standard 2";
			this.labelFDHU2Advanced.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// groupBoxHRAdvanced
			// 
			this.groupBoxHRAdvanced.Controls.Add(this.tableLayoutPanel24);
			this.groupBoxHRAdvanced.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxHRAdvanced.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBoxHRAdvanced.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.groupBoxHRAdvanced.Location = new System.Drawing.Point(420, 217);
			this.groupBoxHRAdvanced.Name = "groupBoxHRAdvanced";
			this.groupBoxHRAdvanced.Size = new System.Drawing.Size(403, 151);
			this.groupBoxHRAdvanced.TabIndex = 50;
			this.groupBoxHRAdvanced.TabStop = false;
			this.groupBoxHRAdvanced.Text = "HA oben ";
			// 
			// tableLayoutPanel24
			// 
			this.tableLayoutPanel24.ColumnCount = 3;
			this.tableLayoutPanel24.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 187F));
			this.tableLayoutPanel24.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel24.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 38F));
			this.tableLayoutPanel24.Controls.Add(this.buttonFDHRAdvanced, 2, 0);
			this.tableLayoutPanel24.Controls.Add(this.textBoxFDHRmAdvanced, 1, 1);
			this.tableLayoutPanel24.Controls.Add(this.labelFDHRmAdvanced, 0, 1);
			this.tableLayoutPanel24.Controls.Add(this.comboBoxFDHRAdvanced, 1, 0);
			this.tableLayoutPanel24.Controls.Add(this.labelFDHRAdvanced, 0, 0);
			this.tableLayoutPanel24.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel24.Location = new System.Drawing.Point(3, 33);
			this.tableLayoutPanel24.Name = "tableLayoutPanel24";
			this.tableLayoutPanel24.RowCount = 2;
			this.tableLayoutPanel24.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
			this.tableLayoutPanel24.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
			this.tableLayoutPanel24.Size = new System.Drawing.Size(397, 115);
			this.tableLayoutPanel24.TabIndex = 63;
			// 
			// buttonFDHRAdvanced
			// 
			this.buttonFDHRAdvanced.BackColor = System.Drawing.Color.RoyalBlue;
			this.buttonFDHRAdvanced.Dock = System.Windows.Forms.DockStyle.Fill;
			this.buttonFDHRAdvanced.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonFDHRAdvanced.Image = ((System.Drawing.Image)(resources.GetObject("buttonFDHRAdvanced.Image")));
			this.buttonFDHRAdvanced.Location = new System.Drawing.Point(359, 0);
			this.buttonFDHRAdvanced.Margin = new System.Windows.Forms.Padding(0);
			this.buttonFDHRAdvanced.Name = "buttonFDHRAdvanced";
			this.buttonFDHRAdvanced.Size = new System.Drawing.Size(38, 35);
			this.buttonFDHRAdvanced.TabIndex = 49;
			this.buttonFDHRAdvanced.UseVisualStyleBackColor = false;
			this.buttonFDHRAdvanced.Click += new System.EventHandler(this.buttonFDHRAdvanced_Click);
            
			// textBoxFDHRmAdvanced
			// 
			this.textBoxFDHRmAdvanced.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textBoxFDHRmAdvanced.Location = new System.Drawing.Point(190, 38);
			this.textBoxFDHRmAdvanced.Name = "textBoxFDHRmAdvanced";
			this.textBoxFDHRmAdvanced.Size = new System.Drawing.Size(166, 37);
			this.textBoxFDHRmAdvanced.TabIndex = 50;
			// 
			// labelFDHRmAdvanced
			// 
			this.labelFDHRmAdvanced.AutoSize = true;
			this.labelFDHRmAdvanced.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelFDHRmAdvanced.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelFDHRmAdvanced.Location = new System.Drawing.Point(3, 35);
			this.labelFDHRmAdvanced.Name = "labelFDHRmAdvanced";
			this.labelFDHRmAdvanced.Size = new System.Drawing.Size(181, 80);
			this.labelFDHRmAdvanced.TabIndex = 9;
			this.labelFDHRmAdvanced.Text = "HR Oberkante NN [m]:";
			this.labelFDHRmAdvanced.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comboBoxFDHRAdvanced
			// 
			this.comboBoxFDHRAdvanced.BackColor = System.Drawing.Color.RoyalBlue;
			this.comboBoxFDHRAdvanced.Dock = System.Windows.Forms.DockStyle.Fill;
			this.comboBoxFDHRAdvanced.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxFDHRAdvanced.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboBoxFDHRAdvanced.FormattingEnabled = true;
			this.comboBoxFDHRAdvanced.Location = new System.Drawing.Point(190, 3);
			this.comboBoxFDHRAdvanced.Name = "comboBoxFDHRAdvanced";
			this.comboBoxFDHRAdvanced.Size = new System.Drawing.Size(166, 31);
			this.comboBoxFDHRAdvanced.TabIndex = 40;
			// 
			// labelFDHRAdvanced
			// 
			this.labelFDHRAdvanced.AutoSize = true;
			this.labelFDHRAdvanced.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelFDHRAdvanced.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelFDHRAdvanced.Location = new System.Drawing.Point(3, 0);
			this.labelFDHRAdvanced.Name = "labelFDHRAdvanced";
			this.labelFDHRAdvanced.Size = new System.Drawing.Size(181, 35);
			this.labelFDHRAdvanced.TabIndex = 8;
			this.labelFDHRAdvanced.Text = "HA oben ";
			this.labelFDHRAdvanced.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// groupBoxHLAdvanced
			// 
			this.groupBoxHLAdvanced.Controls.Add(this.tableLayoutPanel23);
			this.groupBoxHLAdvanced.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxHLAdvanced.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBoxHLAdvanced.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.groupBoxHLAdvanced.Location = new System.Drawing.Point(3, 217);
			this.groupBoxHLAdvanced.Name = "groupBoxHLAdvanced";
			this.groupBoxHLAdvanced.Size = new System.Drawing.Size(403, 151);
			this.groupBoxHLAdvanced.TabIndex = 49;
			this.groupBoxHLAdvanced.TabStop = false;
			this.groupBoxHLAdvanced.Text = "HAUPTLEITUNG - Rohr (Unter-)";
			// 
			// tableLayoutPanel23
			// 
			this.tableLayoutPanel23.ColumnCount = 3;
			this.tableLayoutPanel23.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 187F));
			this.tableLayoutPanel23.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel23.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 38F));
			this.tableLayoutPanel23.Controls.Add(this.buttonFDHLAdvanced, 2, 0);
			this.tableLayoutPanel23.Controls.Add(this.textBoxFDHLmAdvanced, 1, 1);
			this.tableLayoutPanel23.Controls.Add(this.labelFDHLAdvanced, 0, 0);
			this.tableLayoutPanel23.Controls.Add(this.labelFDHLmAdvanced, 0, 1);
			this.tableLayoutPanel23.Controls.Add(this.comboBoxFDHLAdvanced, 1, 0);
			this.tableLayoutPanel23.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel23.Location = new System.Drawing.Point(3, 33);
			this.tableLayoutPanel23.Name = "tableLayoutPanel23";
			this.tableLayoutPanel23.RowCount = 2;
			this.tableLayoutPanel23.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
			this.tableLayoutPanel23.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
			this.tableLayoutPanel23.Size = new System.Drawing.Size(397, 115);
			this.tableLayoutPanel23.TabIndex = 62;
			// 
			// buttonFDHLAdvanced
			// 
			this.buttonFDHLAdvanced.BackColor = System.Drawing.Color.Gray;
			this.buttonFDHLAdvanced.Dock = System.Windows.Forms.DockStyle.Fill;
			this.buttonFDHLAdvanced.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonFDHLAdvanced.Image = ((System.Drawing.Image)(resources.GetObject("buttonFDHLAdvanced.Image")));
			this.buttonFDHLAdvanced.Location = new System.Drawing.Point(359, 0);
			this.buttonFDHLAdvanced.Margin = new System.Windows.Forms.Padding(0);
			this.buttonFDHLAdvanced.Name = "buttonFDHLAdvanced";
			this.buttonFDHLAdvanced.Size = new System.Drawing.Size(38, 35);
			this.buttonFDHLAdvanced.TabIndex = 48;
			this.buttonFDHLAdvanced.UseVisualStyleBackColor = false;
			this.buttonFDHLAdvanced.Click += new System.EventHandler(this.buttonFDHLAdvanced_Click);
			// 
			// textBoxFDHLmAdvanced
			// 
			this.textBoxFDHLmAdvanced.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textBoxFDHLmAdvanced.Location = new System.Drawing.Point(190, 38);
			this.textBoxFDHLmAdvanced.Name = "textBoxFDHLmAdvanced";
			this.textBoxFDHLmAdvanced.Size = new System.Drawing.Size(166, 37);
			this.textBoxFDHLmAdvanced.TabIndex = 49;
			// 
			// labelFDHLAdvanced
			// 
			this.labelFDHLAdvanced.AutoSize = true;
			this.labelFDHLAdvanced.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelFDHLAdvanced.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelFDHLAdvanced.Location = new System.Drawing.Point(3, 0);
			this.labelFDHLAdvanced.Name = "labelFDHLAdvanced";
			this.labelFDHLAdvanced.Size = new System.Drawing.Size(181, 35);
			this.labelFDHLAdvanced.TabIndex = 6;
			this.labelFDHLAdvanced.Text = "HAUPTLEITUNG - Rohr (Unter-)";
			this.labelFDHLAdvanced.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelFDHLmAdvanced
			// 
			this.labelFDHLmAdvanced.AutoSize = true;
			this.labelFDHLmAdvanced.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelFDHLmAdvanced.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelFDHLmAdvanced.Location = new System.Drawing.Point(3, 35);
			this.labelFDHLmAdvanced.Name = "labelFDHLmAdvanced";
			this.labelFDHLmAdvanced.Size = new System.Drawing.Size(181, 80);
			this.labelFDHLmAdvanced.TabIndex = 7;
			this.labelFDHLmAdvanced.Text = "HL Oberkante NN [m]:";
			this.labelFDHLmAdvanced.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comboBoxFDHLAdvanced
			// 
			this.comboBoxFDHLAdvanced.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.comboBoxFDHLAdvanced.Dock = System.Windows.Forms.DockStyle.Fill;
			this.comboBoxFDHLAdvanced.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxFDHLAdvanced.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboBoxFDHLAdvanced.FormattingEnabled = true;
			this.comboBoxFDHLAdvanced.Location = new System.Drawing.Point(190, 3);
			this.comboBoxFDHLAdvanced.Name = "comboBoxFDHLAdvanced";
			this.comboBoxFDHLAdvanced.Size = new System.Drawing.Size(166, 31);
			this.comboBoxFDHLAdvanced.TabIndex = 39;
			// 
			// tableLayoutPanelSimple
			// 
			this.tableLayoutPanelSimple.ColumnCount = 3;
			this.tableLayoutPanelSimple.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanelSimple.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
			this.tableLayoutPanelSimple.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanelSimple.Controls.Add(this.groupBoxFDHRSimple, 2, 2);
			this.tableLayoutPanelSimple.Controls.Add(this.groupBoxFDHLSimple, 0, 2);
			this.tableLayoutPanelSimple.Controls.Add(this.groupBoxFDHUSimple, 2, 0);
			this.tableLayoutPanelSimple.Controls.Add(this.groupBoxFDHOSimple, 0, 0);
			this.tableLayoutPanelSimple.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanelSimple.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanelSimple.Name = "tableLayoutPanelSimple";
			this.tableLayoutPanelSimple.RowCount = 3;
			this.tableLayoutPanelSimple.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanelSimple.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 7F));
			this.tableLayoutPanelSimple.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanelSimple.Size = new System.Drawing.Size(826, 371);
			this.tableLayoutPanelSimple.TabIndex = 59;
			this.tableLayoutPanelSimple.Visible = false;
			// 
			// groupBoxFDHRSimple
			// 
			this.groupBoxFDHRSimple.Controls.Add(this.tableLayoutPanel28);
			this.groupBoxFDHRSimple.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxFDHRSimple.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBoxFDHRSimple.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.groupBoxFDHRSimple.Location = new System.Drawing.Point(420, 192);
			this.groupBoxFDHRSimple.Name = "groupBoxFDHRSimple";
			this.groupBoxFDHRSimple.Size = new System.Drawing.Size(403, 176);
			this.groupBoxFDHRSimple.TabIndex = 51;
			this.groupBoxFDHRSimple.TabStop = false;
			this.groupBoxFDHRSimple.Text = "HA oben ";
			// 
			// tableLayoutPanel28
			// 
			this.tableLayoutPanel28.ColumnCount = 3;
			this.tableLayoutPanel28.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 176F));
			this.tableLayoutPanel28.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel28.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 38F));
			this.tableLayoutPanel28.Controls.Add(this.labelFDHRSimple, 0, 0);
			this.tableLayoutPanel28.Controls.Add(this.comboBoxFDHRSimple, 1, 0);
			this.tableLayoutPanel28.Controls.Add(this.buttonFDHRSimple, 2, 0);
			this.tableLayoutPanel28.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel28.Location = new System.Drawing.Point(3, 33);
			this.tableLayoutPanel28.Name = "tableLayoutPanel28";
			this.tableLayoutPanel28.RowCount = 1;
			this.tableLayoutPanel28.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel28.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 140F));
			this.tableLayoutPanel28.Size = new System.Drawing.Size(397, 140);
			this.tableLayoutPanel28.TabIndex = 60;
			// 
			// labelFDHRSimple
			// 
			this.labelFDHRSimple.AutoSize = true;
			this.labelFDHRSimple.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelFDHRSimple.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelFDHRSimple.Location = new System.Drawing.Point(3, 0);
			this.labelFDHRSimple.Name = "labelFDHRSimple";
			this.labelFDHRSimple.Size = new System.Drawing.Size(170, 140);
			this.labelFDHRSimple.TabIndex = 8;
			this.labelFDHRSimple.Text = "HA oben ";
			this.labelFDHRSimple.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comboBoxFDHRSimple
			// 
			this.comboBoxFDHRSimple.BackColor = System.Drawing.Color.RoyalBlue;
			this.comboBoxFDHRSimple.Dock = System.Windows.Forms.DockStyle.Fill;
			this.comboBoxFDHRSimple.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxFDHRSimple.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboBoxFDHRSimple.FormattingEnabled = true;
			this.comboBoxFDHRSimple.Location = new System.Drawing.Point(179, 3);
			this.comboBoxFDHRSimple.Name = "comboBoxFDHRSimple";
			this.comboBoxFDHRSimple.Size = new System.Drawing.Size(177, 31);
			this.comboBoxFDHRSimple.TabIndex = 40;
			// 
			// buttonFDHRSimple
			// 
			this.buttonFDHRSimple.BackColor = System.Drawing.Color.RoyalBlue;
			this.buttonFDHRSimple.Dock = System.Windows.Forms.DockStyle.Fill;
			this.buttonFDHRSimple.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonFDHRSimple.Image = ((System.Drawing.Image)(resources.GetObject("buttonFDHRSimple.Image")));
			this.buttonFDHRSimple.Location = new System.Drawing.Point(359, 0);
			this.buttonFDHRSimple.Margin = new System.Windows.Forms.Padding(0);
			this.buttonFDHRSimple.Name = "buttonFDHRSimple";
			this.buttonFDHRSimple.Size = new System.Drawing.Size(38, 140);
			this.buttonFDHRSimple.TabIndex = 49;
			this.buttonFDHRSimple.UseVisualStyleBackColor = false;
			this.buttonFDHRSimple.Click += new System.EventHandler(this.buttonFDHRSimple_Click);
			// 
			// groupBoxFDHLSimple
			// 
			this.groupBoxFDHLSimple.Controls.Add(this.tableLayoutPanel26);
			this.groupBoxFDHLSimple.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxFDHLSimple.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBoxFDHLSimple.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.groupBoxFDHLSimple.Location = new System.Drawing.Point(3, 192);
			this.groupBoxFDHLSimple.Name = "groupBoxFDHLSimple";
			this.groupBoxFDHLSimple.Size = new System.Drawing.Size(403, 176);
			this.groupBoxFDHLSimple.TabIndex = 50;
			this.groupBoxFDHLSimple.TabStop = false;
			this.groupBoxFDHLSimple.Text = "HAUPTLEITUNG - Rohr (Unter-)";
			// 
			// tableLayoutPanel26
			// 
			this.tableLayoutPanel26.ColumnCount = 3;
			this.tableLayoutPanel26.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 176F));
			this.tableLayoutPanel26.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel26.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 38F));
			this.tableLayoutPanel26.Controls.Add(this.labelFDHLSimple, 0, 0);
			this.tableLayoutPanel26.Controls.Add(this.buttonFDHLSimple, 2, 0);
			this.tableLayoutPanel26.Controls.Add(this.comboBoxFDHLSimple, 1, 0);
			this.tableLayoutPanel26.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel26.Location = new System.Drawing.Point(3, 33);
			this.tableLayoutPanel26.Name = "tableLayoutPanel26";
			this.tableLayoutPanel26.RowCount = 1;
			this.tableLayoutPanel26.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel26.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 140F));
			this.tableLayoutPanel26.Size = new System.Drawing.Size(397, 140);
			this.tableLayoutPanel26.TabIndex = 60;
			// 
			// labelFDHLSimple
			// 
			this.labelFDHLSimple.AutoSize = true;
			this.labelFDHLSimple.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelFDHLSimple.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelFDHLSimple.Location = new System.Drawing.Point(3, 0);
			this.labelFDHLSimple.Name = "labelFDHLSimple";
			this.labelFDHLSimple.Size = new System.Drawing.Size(170, 140);
			this.labelFDHLSimple.TabIndex = 6;
			this.labelFDHLSimple.Text = "HAUPTLEITUNG - Rohr (Unter-)";
			this.labelFDHLSimple.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// buttonFDHLSimple
			// 
			this.buttonFDHLSimple.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.buttonFDHLSimple.Dock = System.Windows.Forms.DockStyle.Fill;
			this.buttonFDHLSimple.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonFDHLSimple.Image = ((System.Drawing.Image)(resources.GetObject("buttonFDHLSimple.Image")));
			this.buttonFDHLSimple.Location = new System.Drawing.Point(359, 0);
			this.buttonFDHLSimple.Margin = new System.Windows.Forms.Padding(0);
			this.buttonFDHLSimple.Name = "buttonFDHLSimple";
			this.buttonFDHLSimple.Size = new System.Drawing.Size(38, 140);
			this.buttonFDHLSimple.TabIndex = 48;
			this.buttonFDHLSimple.UseVisualStyleBackColor = false;
			this.buttonFDHLSimple.Click += new System.EventHandler(this.buttonFDHLSimple_Click);
			// 
			// comboBoxFDHLSimple
			// 
			this.comboBoxFDHLSimple.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.comboBoxFDHLSimple.Dock = System.Windows.Forms.DockStyle.Fill;
			this.comboBoxFDHLSimple.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxFDHLSimple.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboBoxFDHLSimple.FormattingEnabled = true;
			this.comboBoxFDHLSimple.Location = new System.Drawing.Point(179, 3);
			this.comboBoxFDHLSimple.Name = "comboBoxFDHLSimple";
			this.comboBoxFDHLSimple.Size = new System.Drawing.Size(177, 31);
			this.comboBoxFDHLSimple.TabIndex = 39;
			// 
			// groupBoxFDHUSimple
			// 
			this.groupBoxFDHUSimple.Controls.Add(this.tableLayoutPanel27);
			this.groupBoxFDHUSimple.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxFDHUSimple.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBoxFDHUSimple.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.groupBoxFDHUSimple.Location = new System.Drawing.Point(420, 3);
			this.groupBoxFDHUSimple.Name = "groupBoxFDHUSimple";
			this.groupBoxFDHUSimple.Size = new System.Drawing.Size(403, 176);
			this.groupBoxFDHUSimple.TabIndex = 49;
			this.groupBoxFDHUSimple.TabStop = false;
			this.groupBoxFDHUSimple.Text = "HU mit Standard 1";
			// 
			// tableLayoutPanel27
			// 
			this.tableLayoutPanel27.ColumnCount = 3;
			this.tableLayoutPanel27.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 176F));
			this.tableLayoutPanel27.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel27.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 38F));
			this.tableLayoutPanel27.Controls.Add(this.labelFDHUSimple, 0, 0);
			this.tableLayoutPanel27.Controls.Add(this.buttonFDHUSimple, 2, 0);
			this.tableLayoutPanel27.Controls.Add(this.comboBoxFDHUSimple, 1, 0);
			this.tableLayoutPanel27.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel27.Location = new System.Drawing.Point(3, 33);
			this.tableLayoutPanel27.Name = "tableLayoutPanel27";
			this.tableLayoutPanel27.RowCount = 1;
			this.tableLayoutPanel27.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel27.Size = new System.Drawing.Size(397, 140);
			this.tableLayoutPanel27.TabIndex = 60;
			// 
			// labelFDHUSimple
			// 
			this.labelFDHUSimple.AutoSize = true;
			this.labelFDHUSimple.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelFDHUSimple.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelFDHUSimple.Location = new System.Drawing.Point(3, 0);
			this.labelFDHUSimple.Name = "labelFDHUSimple";
			this.labelFDHUSimple.Size = new System.Drawing.Size(170, 140);
			this.labelFDHUSimple.TabIndex = 4;
			this.labelFDHUSimple.Text = "HU mit Standard 1";
			this.labelFDHUSimple.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// buttonFDHUSimple
			// 
			this.buttonFDHUSimple.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			this.buttonFDHUSimple.Dock = System.Windows.Forms.DockStyle.Fill;
			this.buttonFDHUSimple.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonFDHUSimple.Image = ((System.Drawing.Image)(resources.GetObject("buttonFDHUSimple.Image")));
			this.buttonFDHUSimple.Location = new System.Drawing.Point(359, 0);
			this.buttonFDHUSimple.Margin = new System.Windows.Forms.Padding(0);
			this.buttonFDHUSimple.Name = "buttonFDHUSimple";
			this.buttonFDHUSimple.Size = new System.Drawing.Size(38, 140);
			this.buttonFDHUSimple.TabIndex = 47;
			this.buttonFDHUSimple.UseVisualStyleBackColor = false;
			this.buttonFDHUSimple.Click += new System.EventHandler(this.buttonFDHUSimple_Click);
			// 
			// comboBoxFDHUSimple
			// 
			this.comboBoxFDHUSimple.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			this.comboBoxFDHUSimple.Dock = System.Windows.Forms.DockStyle.Fill;
			this.comboBoxFDHUSimple.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxFDHUSimple.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboBoxFDHUSimple.FormattingEnabled = true;
			this.comboBoxFDHUSimple.Location = new System.Drawing.Point(179, 3);
			this.comboBoxFDHUSimple.Name = "comboBoxFDHUSimple";
			this.comboBoxFDHUSimple.Size = new System.Drawing.Size(177, 31);
			this.comboBoxFDHUSimple.TabIndex = 38;
			// 
			// groupBoxFDHOSimple
			// 
			this.groupBoxFDHOSimple.Controls.Add(this.tableLayoutPanel25);
			this.groupBoxFDHOSimple.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxFDHOSimple.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBoxFDHOSimple.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.groupBoxFDHOSimple.Location = new System.Drawing.Point(3, 3);
			this.groupBoxFDHOSimple.Name = "groupBoxFDHOSimple";
			this.groupBoxFDHOSimple.Size = new System.Drawing.Size(403, 176);
			this.groupBoxFDHOSimple.TabIndex = 48;
			this.groupBoxFDHOSimple.TabStop = false;
			this.groupBoxFDHOSimple.Text = "Kästchenfundamentuntergrund";
			// 
			// tableLayoutPanel25
			// 
			this.tableLayoutPanel25.ColumnCount = 3;
			this.tableLayoutPanel25.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 176F));
			this.tableLayoutPanel25.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel25.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 38F));
			this.tableLayoutPanel25.Controls.Add(this.labelFDHOSimple, 0, 0);
			this.tableLayoutPanel25.Controls.Add(this.comboBoxFDHOSimple, 1, 0);
			this.tableLayoutPanel25.Controls.Add(this.buttonFDHOSimple, 2, 0);
			this.tableLayoutPanel25.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel25.Location = new System.Drawing.Point(3, 33);
			this.tableLayoutPanel25.Name = "tableLayoutPanel25";
			this.tableLayoutPanel25.RowCount = 1;
			this.tableLayoutPanel25.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel25.Size = new System.Drawing.Size(397, 140);
			this.tableLayoutPanel25.TabIndex = 60;
			// 
			// labelFDHOSimple
			// 
			this.labelFDHOSimple.AutoSize = true;
			this.labelFDHOSimple.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelFDHOSimple.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelFDHOSimple.Location = new System.Drawing.Point(3, 0);
			this.labelFDHOSimple.Name = "labelFDHOSimple";
			this.labelFDHOSimple.Size = new System.Drawing.Size(170, 140);
			this.labelFDHOSimple.TabIndex = 2;
			this.labelFDHOSimple.Text = "Kästchenfundamentuntergrund";
			this.labelFDHOSimple.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comboBoxFDHOSimple
			// 
			this.comboBoxFDHOSimple.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
			this.comboBoxFDHOSimple.Dock = System.Windows.Forms.DockStyle.Fill;
			this.comboBoxFDHOSimple.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxFDHOSimple.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboBoxFDHOSimple.FormattingEnabled = true;
			this.comboBoxFDHOSimple.Location = new System.Drawing.Point(179, 3);
			this.comboBoxFDHOSimple.Name = "comboBoxFDHOSimple";
			this.comboBoxFDHOSimple.Size = new System.Drawing.Size(177, 31);
			this.comboBoxFDHOSimple.TabIndex = 37;
			this.comboBoxFDHOSimple.KeyUp += new System.Windows.Forms.KeyEventHandler(this.comboBoxFDHO1_KeyUp);
			// 
			// buttonFDHOSimple
			// 
			this.buttonFDHOSimple.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
			this.buttonFDHOSimple.Dock = System.Windows.Forms.DockStyle.Fill;
			this.buttonFDHOSimple.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonFDHOSimple.Image = ((System.Drawing.Image)(resources.GetObject("buttonFDHOSimple.Image")));
			this.buttonFDHOSimple.Location = new System.Drawing.Point(359, 0);
			this.buttonFDHOSimple.Margin = new System.Windows.Forms.Padding(0);
			this.buttonFDHOSimple.Name = "buttonFDHOSimple";
			this.buttonFDHOSimple.Size = new System.Drawing.Size(38, 140);
			this.buttonFDHOSimple.TabIndex = 46;
			this.buttonFDHOSimple.UseVisualStyleBackColor = false;
			this.buttonFDHOSimple.Click += new System.EventHandler(this.buttonFDHOSimple_Click);
			// 
			// tableLayoutPanelDA50
			// 
			this.tableLayoutPanelDA50.ColumnCount = 1;
			this.tableLayoutPanelDA50.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelDA50.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
			this.tableLayoutPanelDA50.Controls.Add(this.groupBoxDA50, 0, 0);
			this.tableLayoutPanelDA50.Location = new System.Drawing.Point(942, 277);
			this.tableLayoutPanelDA50.Name = "tableLayoutPanelDA50";
			this.tableLayoutPanelDA50.RowCount = 1;
			this.tableLayoutPanelDA50.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelDA50.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 156F));
			this.tableLayoutPanelDA50.Size = new System.Drawing.Size(167, 156);
			this.tableLayoutPanelDA50.TabIndex = 54;
			this.tableLayoutPanelDA50.Visible = false;
			// 
			// groupBoxDA50
			// 
			this.groupBoxDA50.Controls.Add(this.dgBauleiter);
			this.groupBoxDA50.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxDA50.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBoxDA50.Location = new System.Drawing.Point(3, 3);
			this.groupBoxDA50.Name = "groupBoxDA50";
			this.groupBoxDA50.Size = new System.Drawing.Size(161, 150);
			this.groupBoxDA50.TabIndex = 0;
			this.groupBoxDA50.TabStop = false;
			this.groupBoxDA50.Text = "Kurvenband";
			// 
			// dgBauleiter
			// 
			this.dgBauleiter.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			this.dgBauleiter.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgBauleiter.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.curveBandKurvenbandIDColumn,
			this.curveBandStAnfangColumn,
			this.curveBandStEndeColumn,
			this.curveBandRadiusColumn,
			this.curveBandParameterColumn});
			this.dgBauleiter.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgBauleiter.EnableHeadersVisualStyles = false;
			this.dgBauleiter.Location = new System.Drawing.Point(3, 27);
			this.dgBauleiter.Name = "dgBauleiter";
			this.dgBauleiter.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			this.dgBauleiter.RowHeadersWidth = 62;
			this.dgBauleiter.RowTemplate.Height = 24;
			this.dgBauleiter.Size = new System.Drawing.Size(155, 120);
			this.dgBauleiter.TabIndex = 0;
			this.dgBauleiter.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgBauleiter_CellFormatting);
			this.dgBauleiter.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgBauleiter_CellValidating);
			this.dgBauleiter.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgBauleiter_DataError);
			this.dgBauleiter.DefaultValuesNeeded += new System.Windows.Forms.DataGridViewRowEventHandler(this.dgBauleiter_DefaultValuesNeeded);
			this.dgBauleiter.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgBauleiter_RowEnter);
			this.dgBauleiter.RowValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgBauleiter_RowValidated);
			this.dgBauleiter.RowValidating += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgBauleiter_RowValidating);
			this.dgBauleiter.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgBauleiter_KeyDown);
			// 
			// curveBandKurvenbandIDColumn
			// 
			this.curveBandKurvenbandIDColumn.HeaderText = "ID";
			this.curveBandKurvenbandIDColumn.MinimumWidth = 8;
			this.curveBandKurvenbandIDColumn.Name = "curveBandKurvenbandIDColumn";
			this.curveBandKurvenbandIDColumn.Visible = false;
			this.curveBandKurvenbandIDColumn.Width = 150;
			// 
			// curveBandStAnfangColumn
			// 
			this.curveBandStAnfangColumn.HeaderText = "Stat. Anfang [m]";
			this.curveBandStAnfangColumn.MinimumWidth = 8;
			this.curveBandStAnfangColumn.Name = "curveBandStAnfangColumn";
			this.curveBandStAnfangColumn.Width = 150;
			// 
			// curveBandStEndeColumn
			// 
			this.curveBandStEndeColumn.HeaderText = "Stat. Ende [m]";
			this.curveBandStEndeColumn.MinimumWidth = 8;
			this.curveBandStEndeColumn.Name = "curveBandStEndeColumn";
			this.curveBandStEndeColumn.Width = 150;
			// 
			// curveBandRadiusColumn
			// 
			this.curveBandRadiusColumn.HeaderText = "Radius [m]";
			this.curveBandRadiusColumn.MinimumWidth = 8;
			this.curveBandRadiusColumn.Name = "curveBandRadiusColumn";
			this.curveBandRadiusColumn.Width = 150;
			// 
			// curveBandParameterColumn
			// 
			this.curveBandParameterColumn.HeaderText = "Parameter [m²]";
			this.curveBandParameterColumn.MinimumWidth = 8;
			this.curveBandParameterColumn.Name = "curveBandParameterColumn";
			this.curveBandParameterColumn.Width = 150;
			// 
			// menuStrip1
			// 
			this.menuStrip1.BackColor = System.Drawing.SystemColors.Control;
			this.menuStrip1.GripMargin = new System.Windows.Forms.Padding(2, 2, 0, 2);
			this.menuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.miFile,
			this.miConstruction,
			this.miStation,
			this.miRecorder,
			this.miExtras,
			this.toolStripMenuItem7});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(1201, 33);
			this.menuStrip1.TabIndex = 58;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// miFile
			// 
			this.miFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.miNeu,
			this.miOpen,
			this.miSave,
			this.miSaveAs,
			this.toolStripMenuItem8,
			this.miPrintL,
			this.miPrintHL,
			this.miPrintSurface,
			this.miPrintSurfaceElling,
			this.höhendifferenzRechnenToolStripMenuItem,
			this.miPrintP,
			this.miREBImport,
			this.miREBExport,
			this.mi3DPunktExport,
			this.miExcelImport,
			this.toolStripMenuItem9,
			this.miRUF,
			this.miRestoreBackup,
			this.miClose});
			this.miFile.Name = "miFile";
			this.miFile.Size = new System.Drawing.Size(69, 29);
			this.miFile.Text = "Datei";
            
			// 
			// miNeu
			// 
			this.miNeu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.projektErzeugenToolStripMenuItem,
			this.neuesProjektHinzufügenToolStripMenuItem});
			this.miNeu.Image = ((System.Drawing.Image)(resources.GetObject("miNeu.Image")));
			this.miNeu.Name = "miNeu";
			this.miNeu.Size = new System.Drawing.Size(394, 34);
			this.miNeu.Text = "Neues Projekt ...";
			this.miNeu.ToolTipText = "Neues Projekt erstellen";
			// 
			// projektErzeugenToolStripMenuItem
			// 
			this.projektErzeugenToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("projektErzeugenToolStripMenuItem.Image")));
			this.projektErzeugenToolStripMenuItem.Name = "projektErzeugenToolStripMenuItem";
			this.projektErzeugenToolStripMenuItem.Size = new System.Drawing.Size(391, 34);
			this.projektErzeugenToolStripMenuItem.Text = "Projekt anlegen und öffnen";
			this.projektErzeugenToolStripMenuItem.Click += new System.EventHandler(this.New_Click);
			// 
			// neuesProjektHinzufügenToolStripMenuItem
			// 
			this.neuesProjektHinzufügenToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("neuesProjektHinzufügenToolStripMenuItem.Image")));
			this.neuesProjektHinzufügenToolStripMenuItem.Name = "neuesProjektHinzufügenToolStripMenuItem";
			this.neuesProjektHinzufügenToolStripMenuItem.Size = new System.Drawing.Size(391, 34);
			this.neuesProjektHinzufügenToolStripMenuItem.Text = "vorherigen Datensatz hinzufügen";
			this.neuesProjektHinzufügenToolStripMenuItem.Click += new System.EventHandler(this.tbBNewOldDir_Click);
			// 
			// miOpen
			// 
			this.miOpen.Image = ((System.Drawing.Image)(resources.GetObject("miOpen.Image")));
			this.miOpen.Name = "miOpen";
			this.miOpen.Size = new System.Drawing.Size(394, 34);
			this.miOpen.Text = "Öffnen...";
			this.miOpen.ToolTipText = "Projekt öffnen";
			this.miOpen.Click += new System.EventHandler(this.Open_Click);
			// 
			// miSave
			// 
			this.miSave.Enabled = false;
			this.miSave.Image = ((System.Drawing.Image)(resources.GetObject("miSave.Image")));
			this.miSave.Name = "miSave";
			this.miSave.Size = new System.Drawing.Size(394, 34);
			this.miSave.Text = "Speichern";
			this.miSave.Click += new System.EventHandler(this.Save_Click);
			// 
			// miSaveAs
			// 
			this.miSaveAs.Enabled = false;
			this.miSaveAs.Image = ((System.Drawing.Image)(resources.GetObject("miSaveAs.Image")));
			this.miSaveAs.Name = "miSaveAs";
			this.miSaveAs.Size = new System.Drawing.Size(394, 34);
			this.miSaveAs.Text = "Speichern unter...";
			this.miSaveAs.ToolTipText = "Projekt unter einem neuen Namen speichern";
			this.miSaveAs.Click += new System.EventHandler(this.SaveAs_Click);
			// 
			// toolStripMenuItem8
			// 
			this.toolStripMenuItem8.Name = "toolStripMenuItem8";
			this.toolStripMenuItem8.Size = new System.Drawing.Size(391, 6);
			// 
			// miPrintL
			// 
			this.miPrintL.Enabled = false;
			this.miPrintL.Image = ((System.Drawing.Image)(resources.GetObject("miPrintL.Image")));
			this.miPrintL.Name = "miPrintL";
			this.miPrintL.Size = new System.Drawing.Size(394, 34);
			this.miPrintL.Text = "Freihandlung - Drucken";
			this.miPrintL.ToolTipText = "Formblatt drucken";
			this.miPrintL.Click += new System.EventHandler(this.PrintL_Click);
			// 
			// miPrintHL
			// 
			this.miPrintHL.Enabled = false;
			this.miPrintHL.Image = ((System.Drawing.Image)(resources.GetObject("miPrintHL.Image")));
			this.miPrintHL.Name = "miPrintHL";
		}
	}
}
