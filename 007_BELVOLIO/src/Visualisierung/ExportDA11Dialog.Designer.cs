namespace BELVOLIO.Visualisierung
{
    partial class ExportDA11Dialog
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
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
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportDA11Dialog));
            this.label2 = new System.Windows.Forms.Label();
            this.maskedTextBoxPageNumber = new System.Windows.Forms.MaskedTextBox();
            this.buttonExportDA11OK = new System.Windows.Forms.Button();
            this.checkBoxDA11 = new System.Windows.Forms.CheckBox();
            this.checkBoxSegmentList = new System.Windows.Forms.CheckBox();
            this.helpProviderExportDA11 = new System.Windows.Forms.HelpProvider();
            this.checkBoxExportDA54 = new System.Windows.Forms.CheckBox();
            this.groupBoxDA54 = new System.Windows.Forms.GroupBox();
            this.maskedTextBoxD = new System.Windows.Forms.MaskedTextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.maskedTextBoxKWRW = new System.Windows.Forms.MaskedTextBox();
            this.maskedTextBoxKOAY = new System.Windows.Forms.MaskedTextBox();
            this.maskedTextBoxKWZ = new System.Windows.Forms.MaskedTextBox();
            this.maskedTextBoxKWY = new System.Windows.Forms.MaskedTextBox();
            this.maskedTextBoxKWF = new System.Windows.Forms.MaskedTextBox();
            this.maskedTextBoxKWX = new System.Windows.Forms.MaskedTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.radioButtonREB1979 = new System.Windows.Forms.RadioButton();
            this.radioButtonREB2009 = new System.Windows.Forms.RadioButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxDA54.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.label2, 2);
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(35, 35);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(114, 27);
            this.label2.TabIndex = 1;
            this.label2.Text = "Blattnummer:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // maskedTextBoxPageNumber
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.maskedTextBoxPageNumber, 2);
            this.maskedTextBoxPageNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.maskedTextBoxPageNumber.Enabled = false;
            this.maskedTextBoxPageNumber.ForeColor = System.Drawing.Color.Black;
            this.helpProviderExportDA11.SetHelpString(this.maskedTextBoxPageNumber, "Die 3-stellige Blattnummer von 001 (dreimal Null) bis 999. Kann ausgeschaltet bz" +
        "w. eingeschaltet werden.");
            this.maskedTextBoxPageNumber.Location = new System.Drawing.Point(165, 38);
            this.maskedTextBoxPageNumber.Mask = "000";
            this.maskedTextBoxPageNumber.Name = "maskedTextBoxPageNumber";
            this.helpProviderExportDA11.SetShowHelp(this.maskedTextBoxPageNumber, true);
            this.maskedTextBoxPageNumber.Size = new System.Drawing.Size(114, 22);
            this.maskedTextBoxPageNumber.TabIndex = 2;
            this.maskedTextBoxPageNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // buttonExportDA11OK
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.buttonExportDA11OK, 3);
            this.buttonExportDA11OK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonExportDA11OK.ForeColor = System.Drawing.Color.Black;
            this.helpProviderExportDA11.SetHelpString(this.buttonExportDA11OK, "Bestätigen oder abbrechen des Dialoges");
            this.buttonExportDA11OK.Location = new System.Drawing.Point(122, 279);
            this.buttonExportDA11OK.Margin = new System.Windows.Forms.Padding(0);
            this.buttonExportDA11OK.Name = "buttonExportDA11OK";
            this.helpProviderExportDA11.SetShowHelp(this.buttonExportDA11OK, true);
            this.buttonExportDA11OK.Size = new System.Drawing.Size(70, 26);
            this.buttonExportDA11OK.TabIndex = 20;
            this.buttonExportDA11OK.Text = "OK";
            this.buttonExportDA11OK.UseVisualStyleBackColor = true;
            this.buttonExportDA11OK.Click += new System.EventHandler(this.buttonExportDA11OK_Click);
            // 
            // checkBoxDA11
            // 
            this.checkBoxDA11.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.checkBoxDA11, 7);
            this.checkBoxDA11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxDA11.ForeColor = System.Drawing.Color.Black;
            this.helpProviderExportDA11.SetHelpString(this.checkBoxDA11, "Legt fest, ob eine Protokolldatei mit den Ausgleichsergebnissen des Blocks im Fo" +
        "rmat des Dokumentes DA11 erzeugt werden soll.");
            this.checkBoxDA11.Location = new System.Drawing.Point(10, 11);
            this.checkBoxDA11.Name = "checkBoxDA11";
            this.helpProviderExportDA11.SetShowHelp(this.checkBoxDA11, true);
            this.checkBoxDA11.Size = new System.Drawing.Size(294, 21);
            this.checkBoxDA11.TabIndex = 0;
            this.checkBoxDA11.Text = "Exportiere DA11";
            this.checkBoxDA11.UseVisualStyleBackColor = true;
            this.checkBoxDA11.CheckedChanged += new System.EventHandler(this.checkBoxDA11_CheckedChanged);
            // 
            // checkBoxSegmentList
            // 
            this.checkBoxSegmentList.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.checkBoxSegmentList, 7);
            this.checkBoxSegmentList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxSegmentList.ForeColor = System.Drawing.Color.Black;
            this.helpProviderExportDA11.SetHelpString(this.checkBoxSegmentList, "Legt fest, ob eine Protokolldatei mit den Ausgleichsergebnissen der Segment- und" +
        " Absteckkoordinaten des Blocks gemäß dem Dokument DA13 erzeugt werden soll.");
            this.checkBoxSegmentList.Location = new System.Drawing.Point(10, 92);
            this.checkBoxSegmentList.Name = "checkBoxSegmentList";
            this.helpProviderExportDA11.SetShowHelp(this.checkBoxSegmentList, true);
            this.checkBoxSegmentList.Size = new System.Drawing.Size(294, 21);
            this.checkBoxSegmentList.TabIndex = 5;
            this.checkBoxSegmentList.Text = "Exportiere Segment- und Absteckkoordinaten";
            this.checkBoxSegmentList.UseVisualStyleBackColor = true;
            this.checkBoxSegmentList.CheckedChanged += new System.EventHandler(this.checkBoxSegmentList_CheckedChanged);
            // 
            // checkBoxExportDA54
            // 
            this.checkBoxExportDA54.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.checkBoxExportDA54, 7);
            this.checkBoxExportDA54.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxExportDA54.ForeColor = System.Drawing.Color.Black;
            this.checkBoxExportDA54.Location = new System.Drawing.Point(10, 119);
            this.checkBoxExportDA54.Name = "checkBoxExportDA54";
            this.checkBoxExportDA54.Size = new System.Drawing.Size(294, 21);
            this.checkBoxExportDA54.TabIndex = 6;
            this.checkBoxExportDA54.Text = "Exportiere DA54 Basis Datei";
            this.checkBoxExportDA54.UseVisualStyleBackColor = true;
            this.checkBoxExportDA54.CheckedChanged += new System.EventHandler(this.checkBoxDA54_CheckedChanged);
            // 
            // groupBoxDA54
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.groupBoxDA54, 7);
            this.groupBoxDA54.Controls.Add(this.maskedTextBoxD);
            this.groupBoxDA54.Controls.Add(this.label8);
            this.groupBoxDA54.Controls.Add(this.maskedTextBoxKWRW);
            this.groupBoxDA54.Controls.Add(this.maskedTextBoxKOAY);
            this.groupBoxDA54.Controls.Add(this.maskedTextBoxKWZ);
            this.groupBoxDA54.Controls.Add(this.maskedTextBoxKWY);
            this.groupBoxDA54.Controls.Add(this.maskedTextBoxKWF);
            this.groupBoxDA54.Controls.Add(this.maskedTextBoxKWX);
            this.groupBoxDA54.Controls.Add(this.label7);
            this.groupBoxDA54.Controls.Add(this.label6);
            this.groupBoxDA54.Controls.Add(this.label5);
            this.groupBoxDA54.Controls.Add(this.label4);
            this.groupBoxDA54.Controls.Add(this.label3);
            this.groupBoxDA54.Controls.Add(this.label1);
            this.groupBoxDA54.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxDA54.Enabled = false;
            this.groupBoxDA54.ForeColor = System.Drawing.Color.Black;
            this.groupBoxDA54.Location = new System.Drawing.Point(10, 146);
            this.groupBoxDA54.Name = "groupBoxDA54";
            this.groupBoxDA54.Size = new System.Drawing.Size(294, 130);
            this.groupBoxDA54.TabIndex = 7;
            this.groupBoxDA54.TabStop = false;
            this.groupBoxDA54.Text = "Einstellungen DA54 Basis Datei";
            // 
            // maskedTextBoxD
            // 
            this.maskedTextBoxD.ForeColor = System.Drawing.Color.Black;
            this.maskedTextBoxD.Location = new System.Drawing.Point(62, 102);
            this.maskedTextBoxD.Name = "maskedTextBoxD";
            this.maskedTextBoxD.Size = new System.Drawing.Size(66, 22);
            this.maskedTextBoxD.TabIndex = 23;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(15, 105);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(35, 13);
            this.label8.TabIndex = 22;
            this.label8.Text = "Dritte";
            // 
            // maskedTextBoxKWRW
            // 
            this.maskedTextBoxKWRW.ForeColor = System.Drawing.Color.Black;
            this.maskedTextBoxKWRW.Location = new System.Drawing.Point(200, 77);
            this.maskedTextBoxKWRW.Name = "maskedTextBoxKWRW";
            this.maskedTextBoxKWRW.Size = new System.Drawing.Size(66, 22);
            this.maskedTextBoxKWRW.TabIndex = 21;
            // 
            // maskedTextBoxKOAY
            // 
            this.maskedTextBoxKOAY.ForeColor = System.Drawing.Color.Black;
            this.maskedTextBoxKOAY.Location = new System.Drawing.Point(200, 51);
            this.maskedTextBoxKOAY.Name = "maskedTextBoxKOAY";
            this.maskedTextBoxKOAY.Size = new System.Drawing.Size(66, 22);
            this.maskedTextBoxKOAY.TabIndex = 15;
            // 
            // maskedTextBoxKWZ
            // 
            this.maskedTextBoxKWZ.ForeColor = System.Drawing.Color.Black;
            this.maskedTextBoxKWZ.Location = new System.Drawing.Point(62, 77);
            this.maskedTextBoxKWZ.Name = "maskedTextBoxKWZ";
            this.maskedTextBoxKWZ.Size = new System.Drawing.Size(66, 22);
            this.maskedTextBoxKWZ.TabIndex = 17;
            // 
            // maskedTextBoxKWY
            // 
            this.maskedTextBoxKWY.ForeColor = System.Drawing.Color.Black;
            this.maskedTextBoxKWY.Location = new System.Drawing.Point(62, 51);
            this.maskedTextBoxKWY.Name = "maskedTextBoxKWY";
            this.maskedTextBoxKWY.Size = new System.Drawing.Size(66, 22);
            this.maskedTextBoxKWY.TabIndex = 13;
            // 
            // maskedTextBoxKWF
            // 
            this.maskedTextBoxKWF.ForeColor = System.Drawing.Color.Black;
            this.maskedTextBoxKWF.Location = new System.Drawing.Point(200, 24);
            this.maskedTextBoxKWF.Name = "maskedTextBoxKWF";
            this.maskedTextBoxKWF.Size = new System.Drawing.Size(66, 22);
            this.maskedTextBoxKWF.TabIndex = 11;
            // 
            // maskedTextBoxKWX
            // 
            this.maskedTextBoxKWX.ForeColor = System.Drawing.Color.Black;
            this.maskedTextBoxKWX.Location = new System.Drawing.Point(62, 24);
            this.maskedTextBoxKWX.Name = "maskedTextBoxKWX";
            this.maskedTextBoxKWX.Size = new System.Drawing.Size(66, 22);
            this.maskedTextBoxKWX.TabIndex = 9;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(148, 81);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(42, 13);
            this.label7.TabIndex = 18;
            this.label7.Text = "KWRW";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(148, 55);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(33, 13);
            this.label6.TabIndex = 14;
            this.label6.Text = "KOAY";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(148, 28);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(30, 13);
            this.label5.TabIndex = 10;
            this.label5.Text = "KWF";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(15, 80);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(30, 13);
            this.label4.TabIndex = 16;
            this.label4.Text = "KWZ";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(15, 54);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 13);
            this.label3.TabIndex = 12;
            this.label3.Text = "KWY";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(15, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(30, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "KWX";
            // 
            // radioButtonREB1979
            // 
            this.radioButtonREB1979.AutoSize = true;
            this.radioButtonREB1979.Checked = true;
            this.tableLayoutPanel1.SetColumnSpan(this.radioButtonREB1979, 2);
            this.radioButtonREB1979.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radioButtonREB1979.Enabled = false;
            this.radioButtonREB1979.ForeColor = System.Drawing.Color.Black;
            this.radioButtonREB1979.Location = new System.Drawing.Point(35, 65);
            this.radioButtonREB1979.Name = "radioButtonREB1979";
            this.radioButtonREB1979.Size = new System.Drawing.Size(114, 21);
            this.radioButtonREB1979.TabIndex = 3;
            this.radioButtonREB1979.TabStop = true;
            this.radioButtonREB1979.Text = "REB 1979";
            this.radioButtonREB1979.UseVisualStyleBackColor = true;
            // 
            // radioButtonREB2009
            // 
            this.radioButtonREB2009.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.radioButtonREB2009, 2);
            this.radioButtonREB2009.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radioButtonREB2009.Enabled = false;
            this.radioButtonREB2009.ForeColor = System.Drawing.Color.Black;
            this.radioButtonREB2009.Location = new System.Drawing.Point(165, 65);
            this.radioButtonREB2009.Name = "radioButtonREB2009";
            this.radioButtonREB2009.Size = new System.Drawing.Size(114, 21);
            this.radioButtonREB2009.TabIndex = 4;
            this.radioButtonREB2009.Text = "REB 2009";
            this.radioButtonREB2009.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.radioButtonREB2009.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 9;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 7F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 7F));
            this.tableLayoutPanel1.Controls.Add(this.checkBoxDA11, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.groupBoxDA54, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxExportDA54, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxSegmentList, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.radioButtonREB1979, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.label2, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.maskedTextBoxPageNumber, 5, 2);
            this.tableLayoutPanel1.Controls.Add(this.buttonExportDA11OK, 3, 7);
            this.tableLayoutPanel1.Controls.Add(this.radioButtonREB2009, 5, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 9;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 11F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(314, 316);
            this.tableLayoutPanel1.TabIndex = 21;
            // 
            // ExportDA11Dialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(314, 316);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Black;
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(330, 355);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(330, 355);
            this.Name = "ExportDA11Dialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Ausgleichsergebnisse in DA11 bzw. gemäß DA13 exportieren";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.ExportDA11Dialog_Load);
            this.ResizeEnd += new System.EventHandler(this.ExportDA11Dialog_ResizeEnd);
            this.Move += new System.EventHandler(this.ExportDA11Dialog_Move);
            this.groupBoxDA54.ResumeLayout(false);
            this.groupBoxDA54.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxPageNumber;
        private System.Windows.Forms.Button buttonExportDA11OK;
        private System.Windows.Forms.CheckBox checkBoxDA11;
        private System.Windows.Forms.CheckBox checkBoxSegmentList;
        private System.Windows.Forms.HelpProvider helpProviderExportDA11;
        private System.Windows.Forms.CheckBox checkBoxExportDA54;
        private System.Windows.Forms.GroupBox groupBoxDA54;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxKWX;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxKOAY;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxKWZ;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxKWY;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxKWF;
        private System.Windows.Forms.RadioButton radioButtonREB1979;
        private System.Windows.Forms.RadioButton radioButtonREB2009;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxKWRW;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxD;
        private System.Windows.Forms.Label label8;
    }
}
