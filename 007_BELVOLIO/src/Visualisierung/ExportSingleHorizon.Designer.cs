namespace BELVOLIO.Visualisierung
{
    partial class ExportSingleHorizon
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label labelHorizont;
        private System.Windows.Forms.ComboBox comboBoxHorizont;
        private System.Windows.Forms.Button buttonExport;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label labelMessage;
        private System.Windows.Forms.DataGridView dataGridViewSelectedStations;
        private System.Windows.Forms.Label labelStations;
        private System.Windows.Forms.CheckBox checkBoxSelectAll;
        private System.Windows.Forms.CheckedListBox checkedListBoxPoints;
        private System.Windows.Forms.Label labelPoints;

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

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle cellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            labelHorizont = new System.Windows.Forms.Label();
            comboBoxHorizont = new System.Windows.Forms.ComboBox();
            buttonExport = new System.Windows.Forms.Button();
            button2 = new System.Windows.Forms.Button();
            labelMessage = new System.Windows.Forms.Label();
            dataGridViewSelectedStations = new System.Windows.Forms.DataGridView();
            labelStations = new System.Windows.Forms.Label();
            checkBoxSelectAll = new System.Windows.Forms.CheckBox();
            checkedListBoxPoints = new System.Windows.Forms.CheckedListBox();
            labelPoints = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)dataGridViewSelectedStations).BeginInit();
            SuspendLayout();
            // 
            // labelHorizont
            // 
            labelHorizont.AutoSize = true;
            labelHorizont.Font = new System.Drawing.Font(DefaultFont.FontFamily, 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            labelHorizont.ForeColor = System.Drawing.Color.Black;
            labelHorizont.Location = new System.Drawing.Point(9, 6);
            labelHorizont.Name = "labelHorizont";
            labelHorizont.Size = new System.Drawing.Size(147, 13);
            labelHorizont.TabIndex = 14;
            labelHorizont.Text = "";
            labelHorizont.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBoxHorizont
            // 
            comboBoxHorizont.Font = new System.Drawing.Font(DefaultFont.FontFamily, 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            comboBoxHorizont.ForeColor = System.Drawing.Color.Black;
            comboBoxHorizont.FormattingEnabled = true;
            comboBoxHorizont.Location = new System.Drawing.Point(12, 22);
            comboBoxHorizont.Name = "comboBoxHorizont";
            comboBoxHorizont.Size = new System.Drawing.Size(378, 21);
            comboBoxHorizont.TabIndex = 15;
            // 
            // buttonExport
            // 
            buttonExport.Font = new System.Drawing.Font(DefaultFont.FontFamily, 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            buttonExport.ForeColor = System.Drawing.Color.Black;
            buttonExport.Location = new System.Drawing.Point(25, 497);
            buttonExport.Margin = new System.Windows.Forms.Padding(0);
            buttonExport.Name = "buttonExport";
            buttonExport.Size = new System.Drawing.Size(171, 28);
            buttonExport.TabIndex = 16;
            buttonExport.Text = "";
            buttonExport.UseVisualStyleBackColor = true;
            buttonExport.Click += new System.EventHandler(buttonExport_Click);
            // 
            // button2
            // 
            button2.Font = new System.Drawing.Font(DefaultFont.FontFamily, 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            button2.ForeColor = System.Drawing.Color.Black;
            button2.Location = new System.Drawing.Point(208, 497);
            button2.Margin = new System.Windows.Forms.Padding(0);
            button2.Name = "button2";
            button2.Size = new System.Drawing.Size(171, 28);
            button2.TabIndex = 17;
            button2.Text = "";
            button2.UseVisualStyleBackColor = true;
            button2.Click += new System.EventHandler(button2_Click_1);
            // 
            // labelMessage
            // 
            labelMessage.AutoSize = true;
            labelMessage.Dock = System.Windows.Forms.DockStyle.Bottom;
            labelMessage.Location = new System.Drawing.Point(0, 528);
            labelMessage.Name = "labelMessage";
            labelMessage.Size = new System.Drawing.Size(0, 13);
            labelMessage.TabIndex = 18;
            // 
            // dataGridViewSelectedStations
            // 
            dataGridViewSelectedStations.AllowUserToAddRows = false;
            dataGridViewSelectedStations.AllowUserToDeleteRows = false;
            dataGridViewSelectedStations.AllowUserToResizeColumns = false;
            dataGridViewSelectedStations.AllowUserToResizeRows = false;
            dataGridViewSelectedStations.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewSelectedStations.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewSelectedStations.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewSelectedStations.ColumnHeadersVisible = false;
            cellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = System.Drawing.SystemColors.Window;
            cellStyle.Font = new System.Drawing.Font(DefaultFont.FontFamily, 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            cellStyle.ForeColor = System.Drawing.Color.Black;
            cellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(101, 179, 58);
            cellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            cellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            dataGridViewSelectedStations.DefaultCellStyle = cellStyle;
            dataGridViewSelectedStations.GridColor = System.Drawing.Color.White;
            dataGridViewSelectedStations.Location = new System.Drawing.Point(12, 63);
            dataGridViewSelectedStations.Name = "dataGridViewSelectedStations";
            dataGridViewSelectedStations.RowHeadersVisible = false;
            dataGridViewSelectedStations.RowTemplate.Height = 20;
            dataGridViewSelectedStations.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            dataGridViewSelectedStations.Size = new System.Drawing.Size(378, 183);
            dataGridViewSelectedStations.TabIndex = 20;
            // 
            // labelStations
            // 
            labelStations.AutoSize = true;
            labelStations.Location = new System.Drawing.Point(9, 47);
            labelStations.Name = "labelStations";
            labelStations.Size = new System.Drawing.Size(57, 13);
            labelStations.TabIndex = 21;
            labelStations.Text = "";
            // 
            // checkBoxSelectAll
            // 
            checkBoxSelectAll.AutoSize = true;
            checkBoxSelectAll.Location = new System.Drawing.Point(12, 463);
            checkBoxSelectAll.Name = "checkBoxSelectAll";
            checkBoxSelectAll.Size = new System.Drawing.Size(124, 17);
            checkBoxSelectAll.TabIndex = 25;
            checkBoxSelectAll.Text = "";
            checkBoxSelectAll.UseVisualStyleBackColor = true;
            checkBoxSelectAll.CheckedChanged += new System.EventHandler(checkBoxSelectAll_CheckedChanged);
            // 
            // checkedListBoxPoints
            // 
            checkedListBoxPoints.CheckOnClick = true;
            checkedListBoxPoints.FormattingEnabled = true;
            checkedListBoxPoints.Location = new System.Drawing.Point(12, 288);
            checkedListBoxPoints.Name = "checkedListBoxPoints";
            checkedListBoxPoints.Size = new System.Drawing.Size(378, 174);
            checkedListBoxPoints.TabIndex = 24;
            // 
            // labelPoints
            // 
            labelPoints.AutoSize = true;
            labelPoints.Location = new System.Drawing.Point(9, 272);
            labelPoints.Name = "labelPoints";
            labelPoints.Size = new System.Drawing.Size(83, 13);
            labelPoints.TabIndex = 23;
            labelPoints.Text = "";
            // 
            // ExportSingleHorizon
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(402, 541);
            Controls.Add(checkBoxSelectAll);
            Controls.Add(buttonExport);
            Controls.Add(button2);
            Controls.Add(checkedListBoxPoints);
            Controls.Add(labelPoints);
            Controls.Add(labelStations);
            Controls.Add(dataGridViewSelectedStations);
            Controls.Add(labelMessage);
            Controls.Add(comboBoxHorizont);
            Controls.Add(labelHorizont);
            Font = new System.Drawing.Font(DefaultFont.FontFamily, 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            ForeColor = System.Drawing.Color.Black;
            MaximumSize = new System.Drawing.Size(1200, 1200);
            Name = "ExportSingleHorizon";
            Text = "";
            Load += new System.EventHandler(ExportSingleHorizon_Load);
            ((System.ComponentModel.ISupportInitialize)dataGridViewSelectedStations).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
