namespace BELVOLIO.Visualisierung
{
    partial class ExportDA11DialogElling
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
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
            this.gbPListMain = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxDA54 = new System.Windows.Forms.GroupBox();
            this.maskedTextBoxKWRW = new System.Windows.Forms.MaskedTextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.maskedTextBoxKOAY = new System.Windows.Forms.MaskedTextBox();
            this.maskedTextBoxKWZ = new System.Windows.Forms.MaskedTextBox();
            this.maskedTextBoxKWY = new System.Windows.Forms.MaskedTextBox();
            this.maskedTextBoxKWF = new System.Windows.Forms.MaskedTextBox();
            this.maskedTextBoxKWX = new System.Windows.Forms.MaskedTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.checkBoxExportDA54 = new System.Windows.Forms.CheckBox();
            this.gbPListData = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.cbListFlaechenAll = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.lPListStat = new System.Windows.Forms.Label();
            this.cblastStat = new System.Windows.Forms.ComboBox();
            this.clbPrintEllingFlaechen = new System.Windows.Forms.CheckedListBox();
            this.lBisStation = new System.Windows.Forms.Label();
            this.rbStatAll = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.cbfirstStat = new System.Windows.Forms.ComboBox();
            this.rbStatPart = new System.Windows.Forms.RadioButton();
            this.lPListPos = new System.Windows.Forms.Label();
            this.dateTimePickerElling = new System.Windows.Forms.DateTimePicker();
            this.checkBoxCorrectionFactor = new System.Windows.Forms.CheckBox();
            this.gbPListDA = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.checkBoxDA11 = new System.Windows.Forms.CheckBox();
            this.radioButtonREB1979 = new System.Windows.Forms.RadioButton();
            this.label15 = new System.Windows.Forms.Label();
            this.maskedTextBoxPageNumber = new System.Windows.Forms.MaskedTextBox();
            this.radioButtonREB2009 = new System.Windows.Forms.RadioButton();
            this.bPrintEllingCancel = new System.Windows.Forms.Button();
            this.bPrintEllingGenerate = new System.Windows.Forms.Button();
            this.gbPListMain.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.groupBoxDA54.SuspendLayout();
            this.gbPListData.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.gbPListDA.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbPListMain
            // 
            this.gbPListMain.Controls.Add(this.groupBox1);
            this.gbPListMain.Controls.Add(this.gbPListData);
            this.gbPListMain.Controls.Add(this.gbPListDA);
            this.gbPListMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbPListMain.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.gbPListMain.Location = new System.Drawing.Point(1, 0);
            this.gbPListMain.Name = "gbPListMain";
            this.gbPListMain.Size = new System.Drawing.Size(329, 663);
            this.gbPListMain.TabIndex = 1;
            this.gbPListMain.TabStop = false;
            this.gbPListMain.Text = "Listenausgabe";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tableLayoutPanel2);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.groupBox1.Location = new System.Drawing.Point(11, 153);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(310, 184);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Linke Messkette, A54";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 9;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 7F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 7F));
            this.tableLayoutPanel2.Controls.Add(this.groupBoxDA54, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.checkBoxExportDA54, 1, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 21);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 4;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 12F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(304, 160);
            this.tableLayoutPanel2.TabIndex = 22;
            // 
            // groupBoxDA54
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.groupBoxDA54, 7);
            this.groupBoxDA54.Controls.Add(this.maskedTextBoxKWRW);
            this.groupBoxDA54.Controls.Add(this.label8);
            this.groupBoxDA54.Controls.Add(this.maskedTextBoxKOAY);
            this.groupBoxDA54.Controls.Add(this.maskedTextBoxKWZ);
            this.groupBoxDA54.Controls.Add(this.maskedTextBoxKWY);
            this.groupBoxDA54.Controls.Add(this.maskedTextBoxKWF);
            this.groupBoxDA54.Controls.Add(this.maskedTextBoxKWX);
            this.groupBoxDA54.Controls.Add(this.label7);
            this.groupBoxDA54.Controls.Add(this.label6);
            this.groupBoxDA54.Controls.Add(this.label4);
            this.groupBoxDA54.Controls.Add(this.label3);
            this.groupBoxDA54.Controls.Add(this.label2);
            this.groupBoxDA54.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxDA54.Enabled = false;
            this.groupBoxDA54.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.groupBoxDA54.ForeColor = System.Drawing.Color.Black;
            this.groupBoxDA54.Location = new System.Drawing.Point(10, 38);
            this.groupBoxDA54.Name = "groupBoxDA54";
            this.groupBoxDA54.Size = new System.Drawing.Size(284, 107);
            this.groupBoxDA54.TabIndex = 7;
            this.groupBoxDA54.TabStop = false;
            this.groupBoxDA54.Text = "Variante A";
            // 
            // maskedTextBoxKWRW
            // 
            this.maskedTextBoxKWRW.ForeColor = System.Drawing.Color.Black;
            this.maskedTextBoxKWRW.Location = new System.Drawing.Point(200, 77);
            this.maskedTextBoxKWRW.Mask = "000.0000";
            this.maskedTextBoxKWRW.Name = "maskedTextBoxKWRW";
            this.maskedTextBoxKWRW.Size = new System.Drawing.Size(66, 25);
            this.maskedTextBoxKWRW.TabIndex = 21;
            this.maskedTextBoxKWRW.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(147, 80);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(48, 17);
            this.label8.TabIndex = 20;
            this.label8.Text = "2717:";
            // 
            // maskedTextBoxKOAY
            // 
            this.maskedTextBoxKOAY.ForeColor = System.Drawing.Color.Black;
            this.maskedTextBoxKOAY.Location = new System.Drawing.Point(200, 51);
            this.maskedTextBoxKOAY.Name = "maskedTextBoxKOAY";
            this.maskedTextBoxKOAY.Size = new System.Drawing.Size(66, 25);
            this.maskedTextBoxKOAY.TabIndex = 15;
            this.maskedTextBoxKOAY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // maskedTextBoxKWZ
            // 
            this.maskedTextBoxKWZ.ForeColor = System.Drawing.Color.Black;
            this.maskedTextBoxKWZ.Location = new System.Drawing.Point(62, 77);
            this.maskedTextBoxKWZ.Name = "maskedTextBoxKWZ";
            this.maskedTextBoxKWZ.Size = new System.Drawing.Size(66, 25);
            this.maskedTextBoxKWZ.TabIndex = 17;
            this.maskedTextBoxKWZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // maskedTextBoxKWY
            // 
            this.maskedTextBoxKWY.ForeColor = System.Drawing.Color.Black;
            this.maskedTextBoxKWY.Location = new System.Drawing.Point(62, 51);
            this.maskedTextBoxKWY.Name = "maskedTextBoxKWY";
            this.maskedTextBoxKWY.Size = new System.Drawing.Size(66, 25);
            this.maskedTextBoxKWY.TabIndex = 13;
            this.maskedTextBoxKWY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // maskedTextBoxKWF
            // 
            this.maskedTextBoxKWF.ForeColor = System.Drawing.Color.Black;
            this.maskedTextBoxKWF.Location = new System.Drawing.Point(200, 24);
            this.maskedTextBoxKWF.Name = "maskedTextBoxKWF";
            this.maskedTextBoxKWF.Size = new System.Drawing.Size(66, 25);
            this.maskedTextBoxKWF.TabIndex = 19;
            this.maskedTextBoxKWF.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // maskedTextBoxKWX
            // 
            this.maskedTextBoxKWX.ForeColor = System.Drawing.Color.Black;
            this.maskedTextBoxKWX.Location = new System.Drawing.Point(62, 24);
            this.maskedTextBoxKWX.Name = "maskedTextBoxKWX";
            this.maskedTextBoxKWX.Size = new System.Drawing.Size(66, 25);
            this.maskedTextBoxKWX.TabIndex = 9;
            this.maskedTextBoxKWX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(148, 27);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(34, 17);
            this.label7.TabIndex = 18;
            this.label7.Text = "2710";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(148, 55);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(39, 17);
            this.label6.TabIndex = 14;
            this.label6.Text = "2707:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(15, 80);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(35, 17);
            this.label4.TabIndex = 16;
            this.label4.Text = "meassurements_z0";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(15, 54);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 17);
            this.label3.TabIndex = 12;
            this.label3.Text = "meassurements_y0";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(15, 27);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(36, 17);
            this.label2.TabIndex = 8;
            this.label2.Text = "meassurements_x0";
            // 
            // checkBoxExportDA54
            // 
            this.checkBoxExportDA54.AutoSize = true;
            this.tableLayoutPanel2.SetColumnSpan(this.checkBoxExportDA54, 7);
            this.checkBoxExportDA54.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxExportDA54.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.checkBoxExportDA54.ForeColor = System.Drawing.Color.Black;
            this.checkBoxExportDA54.Location = new System.Drawing.Point(10, 11);
            this.checkBoxExportDA54.Name = "checkBoxExportDA54";
            this.checkBoxExportDA54.Size = new System.Drawing.Size(284, 21);
            this.checkBoxExportDA54.TabIndex = 6;
            this.checkBoxExportDA54.Text = "A54 (linke Messkette) exportieren";
            this.checkBoxExportDA54.UseVisualStyleBackColor = true;
            this.checkBoxExportDA54.CheckedChanged += new System.EventHandler(this.checkBoxExportDA54_CheckedChanged);
            // 
            // gbPListData
            // 
            this.gbPListData.Controls.Add(this.tableLayoutPanel3);
            this.gbPListData.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.gbPListData.Location = new System.Drawing.Point(11, 343);
            this.gbPListData.Name = "gbPListData";
            this.gbPListData.Size = new System.Drawing.Size(310, 314);
            this.gbPListData.TabIndex = 6;
            this.gbPListData.TabStop = false;
            this.gbPListData.Text = "Stationsbereich und Ellingungsflächen";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 9;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 7F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 7F));
            this.tableLayoutPanel3.Controls.Add(this.cbListFlaechenAll, 3, 6);
            this.tableLayoutPanel3.Controls.Add(this.label9, 2, 7);
            this.tableLayoutPanel3.Controls.Add(this.lPListStat, 2, 1);
            this.tableLayoutPanel3.Controls.Add(this.cblastStat, 3, 4);
            this.tableLayoutPanel3.Controls.Add(this.clbPrintEllingFlaechen, 3, 5);
            this.tableLayoutPanel3.Controls.Add(this.lBisStation, 2, 4);
            this.tableLayoutPanel3.Controls.Add(this.rbStatAll, 2, 2);
            this.tableLayoutPanel3.Controls.Add(this.label1, 2, 3);
            this.tableLayoutPanel3.Controls.Add(this.cbfirstStat, 3, 3);
            this.tableLayoutPanel3.Controls.Add(this.rbStatPart, 5, 2);
            this.tableLayoutPanel3.Controls.Add(this.lPListPos, 2, 5);
            this.tableLayoutPanel3.Controls.Add(this.dateTimePickerElling, 3, 7);
            this.tableLayoutPanel3.Controls.Add(this.checkBoxCorrectionFactor, 2, 8);
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 19);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 9;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 78F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(304, 276);
            this.tableLayoutPanel3.TabIndex = 23;
            // 
            // cbListFlaechenAll
            // 
            this.cbListFlaechenAll.Checked = true;
            this.cbListFlaechenAll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tableLayoutPanel3.SetColumnSpan(this.cbListFlaechenAll, 4);
            this.cbListFlaechenAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbListFlaechenAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbListFlaechenAll.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbListFlaechenAll.Location = new System.Drawing.Point(120, 197);
            this.cbListFlaechenAll.Name = "cbListFlaechenAll";
            this.cbListFlaechenAll.Size = new System.Drawing.Size(154, 19);
            this.cbListFlaechenAll.TabIndex = 22;
            this.cbListFlaechenAll.Text = "alle";
            this.cbListFlaechenAll.CheckedChanged += new System.EventHandler(this.cbListFlaechenAll_CheckedChanged);
            // 
            // label9
            // 
            this.label9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label9.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label9.Location = new System.Drawing.Point(30, 219);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(84, 27);
            this.label9.TabIndex = 20;
            this.label9.Text = "Ausgabedatum";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lPListStat
            // 
            this.lPListStat.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lPListStat.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lPListStat.Location = new System.Drawing.Point(30, 8);
            this.lPListStat.Name = "lPListStat";
            this.lPListStat.Size = new System.Drawing.Size(84, 14);
            this.lPListStat.TabIndex = 11;
            this.lPListStat.Text = "Stationsbereich";
            // 
            // cblastStat
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.cblastStat, 5);
            this.cblastStat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cblastStat.Enabled = false;
            this.cblastStat.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cblastStat.FormatString = "N4";
            this.cblastStat.Location = new System.Drawing.Point(120, 92);
            this.cblastStat.Name = "cblastStat";
            this.cblastStat.Size = new System.Drawing.Size(174, 21);
            this.cblastStat.TabIndex = 17;
            this.cblastStat.DropDown += new System.EventHandler(this.cblastStat_DropDown);
            this.cblastStat.SelectedIndexChanged += new System.EventHandler(this.cblastStat_SelectedIndexChanged);
            this.cblastStat.DropDownClosed += new System.EventHandler(this.cblastStat_DropDownClosed);
            // 
            // clbPrintEllingFlaechen
            // 
            this.clbPrintEllingFlaechen.CheckOnClick = true;
            this.tableLayoutPanel3.SetColumnSpan(this.clbPrintEllingFlaechen, 5);
            this.clbPrintEllingFlaechen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clbPrintEllingFlaechen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.clbPrintEllingFlaechen.ForeColor = System.Drawing.SystemColors.ControlText;
            this.clbPrintEllingFlaechen.Location = new System.Drawing.Point(120, 119);
            this.clbPrintEllingFlaechen.Name = "clbPrintEllingFlaechen";
            this.clbPrintEllingFlaechen.ScrollAlwaysVisible = true;
            this.clbPrintEllingFlaechen.Size = new System.Drawing.Size(174, 72);
            this.clbPrintEllingFlaechen.TabIndex = 19;
            // 
            // lBisStation
            // 
            this.lBisStation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lBisStation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lBisStation.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lBisStation.Location = new System.Drawing.Point(30, 89);
            this.lBisStation.Name = "lBisStation";
            this.lBisStation.Size = new System.Drawing.Size(84, 27);
            this.lBisStation.TabIndex = 16;
            this.lBisStation.Text = "bis Station";
            this.lBisStation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rbStatAll
            // 
            this.rbStatAll.Checked = true;
            this.tableLayoutPanel3.SetColumnSpan(this.rbStatAll, 2);
            this.rbStatAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbStatAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.rbStatAll.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbStatAll.Location = new System.Drawing.Point(30, 38);
            this.rbStatAll.Name = "rbStatAll";
            this.rbStatAll.Size = new System.Drawing.Size(114, 21);
            this.rbStatAll.TabIndex = 12;
            this.rbStatAll.TabStop = true;
            this.rbStatAll.Text = "gesamte Strecke";
            this.rbStatAll.CheckedChanged += new System.EventHandler(this.rbStatAll_CheckedChanged);
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label1.Location = new System.Drawing.Point(30, 62);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(84, 27);
            this.label1.TabIndex = 14;
            this.label1.Text = "von Station";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbfirstStat
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.cbfirstStat, 5);
            this.cbfirstStat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbfirstStat.Enabled = false;
            this.cbfirstStat.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbfirstStat.FormatString = "N4";
            this.cbfirstStat.Location = new System.Drawing.Point(120, 65);
            this.cbfirstStat.Name = "cbfirstStat";
            this.cbfirstStat.Size = new System.Drawing.Size(174, 21);
            this.cbfirstStat.TabIndex = 15;
            this.cbfirstStat.DropDown += new System.EventHandler(this.cbfirstStat_DropDown);
            this.cbfirstStat.SelectedIndexChanged += new System.EventHandler(this.cbfirstStat_SelectedIndexChanged);
            this.cbfirstStat.DropDownClosed += new System.EventHandler(this.cbfirstStat_DropDownClosed);
            // 
            // rbStatPart
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.rbStatPart, 2);
            this.rbStatPart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbStatPart.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.rbStatPart.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbStatPart.Location = new System.Drawing.Point(160, 38);
            this.rbStatPart.Name = "rbStatPart";
            this.rbStatPart.Size = new System.Drawing.Size(114, 21);
            this.rbStatPart.TabIndex = 13;
            this.rbStatPart.Text = "Bereich";
            // 
            // lPListPos
            // 
            this.lPListPos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lPListPos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lPListPos.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lPListPos.Location = new System.Drawing.Point(30, 116);
            this.lPListPos.Name = "lPListPos";
            this.lPListPos.Size = new System.Drawing.Size(84, 78);
            this.lPListPos.TabIndex = 18;
            this.lPListPos.Text = "Ellingungsflächen";
            // 
            // dateTimePickerElling
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.dateTimePickerElling, 5);
            this.dateTimePickerElling.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dateTimePickerElling.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.dateTimePickerElling.Location = new System.Drawing.Point(120, 222);
            this.dateTimePickerElling.Name = "dateTimePickerElling";
            this.dateTimePickerElling.Size = new System.Drawing.Size(174, 25);
            this.dateTimePickerElling.TabIndex = 21;
            // 
            // checkBoxCorrectionFactor
            // 
            this.checkBoxCorrectionFactor.AutoSize = true;
            this.checkBoxCorrectionFactor.Checked = true;
            this.checkBoxCorrectionFactor.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tableLayoutPanel3.SetColumnSpan(this.checkBoxCorrectionFactor, 6);
            this.checkBoxCorrectionFactor.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.checkBoxCorrectionFactor.ForeColor = System.Drawing.Color.Black;
            this.checkBoxCorrectionFactor.Location = new System.Drawing.Point(30, 249);
            this.checkBoxCorrectionFactor.Name = "checkBoxCorrectionFactor";
            this.checkBoxCorrectionFactor.Size = new System.Drawing.Size(191, 21);
            this.checkBoxCorrectionFactor.TabIndex = 23;
            this.checkBoxCorrectionFactor.Text = "Mit Korrektionswert ausgeben";
            this.checkBoxCorrectionFactor.UseVisualStyleBackColor = true;
            // 
            // gbPListDA
            // 
            this.gbPListDA.Controls.Add(this.tableLayoutPanel1);
            this.gbPListDA.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbPListDA.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.gbPListDA.Location = new System.Drawing.Point(11, 24);
            this.gbPListDA.Name = "gbPListDA";
            this.gbPListDA.Size = new System.Drawing.Size(310, 123);
            this.gbPListDA.TabIndex = 1;
            this.gbPListDA.TabStop = false;
            this.gbPListDA.Text = "Ausgabeformat";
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
            this.tableLayoutPanel1.Controls.Add(this.radioButtonREB1979, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.label15, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.maskedTextBoxPageNumber, 5, 2);
            this.tableLayoutPanel1.Controls.Add(this.radioButtonREB2009, 5, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 21);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 12F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(304, 99);
            this.tableLayoutPanel1.TabIndex = 22;
            // 
            // checkBoxDA11
            // 
            this.checkBoxDA11.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.checkBoxDA11, 7);
            this.checkBoxDA11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxDA11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.checkBoxDA11.ForeColor = System.Drawing.Color.Black;
            this.checkBoxDA11.Location = new System.Drawing.Point(10, 11);
            this.checkBoxDA11.Name = "checkBoxDA11";
            this.checkBoxDA11.Size = new System.Drawing.Size(284, 21);
            this.checkBoxDA11.TabIndex = 0;
            this.checkBoxDA11.Text = "DA 11 (RD) exportieren";
            this.checkBoxDA11.UseVisualStyleBackColor = true;
            this.checkBoxDA11.CheckedChanged += new System.EventHandler(this.checkBoxDA11_CheckedChanged);
            // 
            // radioButtonREB1979
            // 
            this.radioButtonREB1979.AutoSize = true;
            this.radioButtonREB1979.Checked = true;
            this.tableLayoutPanel1.SetColumnSpan(this.radioButtonREB1979, 2);
            this.radioButtonREB1979.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radioButtonREB1979.Enabled = false;
            this.radioButtonREB1979.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.radioButtonREB1979.ForeColor = System.Drawing.Color.Black;
            this.radioButtonREB1979.Location = new System.Drawing.Point(30, 65);
            this.radioButtonREB1979.Name = "radioButtonREB1979";
            this.radioButtonREB1979.Size = new System.Drawing.Size(114, 21);
            this.radioButtonREB1979.TabIndex = 3;
            this.radioButtonREB1979.TabStop = true;
            this.radioButtonREB1979.Text = "REB 22.012 DL";
            this.radioButtonREB1979.UseVisualStyleBackColor = true;
            // 
            // label15
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.label15, 2);
            this.label15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.label15.ForeColor = System.Drawing.Color.Black;
            this.label15.Location = new System.Drawing.Point(30, 35);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(114, 27);
            this.label15.TabIndex = 1;
            this.label15.Text = "Startseitennummer";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // maskedTextBoxPageNumber
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.maskedTextBoxPageNumber, 2);
            this.maskedTextBoxPageNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.maskedTextBoxPageNumber.Enabled = false;
            this.maskedTextBoxPageNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.maskedTextBoxPageNumber.ForeColor = System.Drawing.Color.Black;
            this.maskedTextBoxPageNumber.Location = new System.Drawing.Point(160, 38);
            this.maskedTextBoxPageNumber.Mask = "#0";
            this.maskedTextBoxPageNumber.Name = "maskedTextBoxPageNumber";
            this.maskedTextBoxPageNumber.Size = new System.Drawing.Size(114, 25);
            this.maskedTextBoxPageNumber.TabIndex = 2;
            this.maskedTextBoxPageNumber.Text = "01";
            this.maskedTextBoxPageNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // radioButtonREB2009
            // 
            this.radioButtonREB2009.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.radioButtonREB2009, 2);
            this.radioButtonREB2009.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radioButtonREB2009.Enabled = false;
            this.radioButtonREB2009.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.radioButtonREB2009.ForeColor = System.Drawing.Color.Black;
            this.radioButtonREB2009.Location = new System.Drawing.Point(160, 65);
            this.radioButtonREB2009.Name = "radioButtonREB2009";
            this.radioButtonREB2009.Size = new System.Drawing.Size(114, 21);
            this.radioButtonREB2009.TabIndex = 4;
            this.radioButtonREB2009.Text = "REB 22.015 DL";
            this.radioButtonREB2009.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.radioButtonREB2009.UseVisualStyleBackColor = true;
            // 
            // bPrintEllingCancel
            // 
            this.bPrintEllingCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bPrintEllingCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.bPrintEllingCancel.Location = new System.Drawing.Point(175, 669);
            this.bPrintEllingCancel.Name = "bPrintEllingCancel";
            this.bPrintEllingCancel.Size = new System.Drawing.Size(104, 28);
            this.bPrintEllingCancel.TabIndex = 25;
            this.bPrintEllingCancel.Text = "Abbrechen";
            this.bPrintEllingCancel.Click += new System.EventHandler(this.bPrintEllingCancel_Click);
            // 
            // bPrintEllingGenerate
            // 
            this.bPrintEllingGenerate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.bPrintEllingGenerate.Location = new System.Drawing.Point(55, 669);
            this.bPrintEllingGenerate.Name = "bPrintEllingGenerate";
            this.bPrintEllingGenerate.Size = new System.Drawing.Size(104, 28);
            this.bPrintEllingGenerate.TabIndex = 24;
            this.bPrintEllingGenerate.Text = "Generieren";
            this.bPrintEllingGenerate.Click += new System.EventHandler(this.bPrintEllingGenerate_Click);
            // 
            // ExportDA11DialogElling
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(332, 709);
            this.Controls.Add(this.bPrintEllingCancel);
            this.Controls.Add(this.bPrintEllingGenerate);
            this.Controls.Add(this.gbPListMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "ExportDA11DialogElling";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Drucken";
            this.gbPListMain.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.groupBoxDA54.ResumeLayout(false);
            this.groupBoxDA54.PerformLayout();
            this.gbPListData.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.gbPListDA.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbPListMain;
        private System.Windows.Forms.GroupBox gbPListData;
        private System.Windows.Forms.Label lBisStation;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cblastStat;
        private System.Windows.Forms.ComboBox cbfirstStat;
        private System.Windows.Forms.RadioButton rbStatPart;
        private System.Windows.Forms.RadioButton rbStatAll;
        private System.Windows.Forms.Label lPListPos;
        private System.Windows.Forms.Label lPListStat;
        private System.Windows.Forms.CheckedListBox clbPrintEllingFlaechen;
        private System.Windows.Forms.GroupBox gbPListDA;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.CheckBox checkBoxDA11;
        private System.Windows.Forms.RadioButton radioButtonREB1979;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxPageNumber;
        private System.Windows.Forms.RadioButton radioButtonREB2009;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.GroupBox groupBoxDA54;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxKWRW;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxKOAY;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxKWZ;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxKWY;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxKWF;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxKWX;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox checkBoxExportDA54;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.DateTimePicker dateTimePickerElling;
        private System.Windows.Forms.Button bPrintEllingCancel;
        private System.Windows.Forms.Button bPrintEllingGenerate;
        private System.Windows.Forms.CheckBox cbListFlaechenAll;
        private System.Windows.Forms.CheckBox checkBoxCorrectionFactor;
    }
}
