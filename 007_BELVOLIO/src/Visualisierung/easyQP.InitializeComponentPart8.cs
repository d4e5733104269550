/*
 * Sets layout, fonts, resource images and event handlers for one part of the easyQP form's
 * controls.
 */
namespace BELVOLIO.Visualisierung;

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using DevExpress.Data;

public partial class easyQP : System.Windows.Forms.Form
{
    /// <summary>
    /// Most toolbar buttons start disabled or hidden, so other code must turn them on.
    /// </summary>
    private void InitializeComponentPart8()
    {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(easyQP));
            this.pictureBox1.Size = new System.Drawing.Size(143, 226);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 59;
            this.pictureBox1.TabStop = false;
            this.tableLayoutPanel8.SetColumnSpan(this.groupBox1, 3);
            this.groupBox1.Controls.Add(this.tableLayoutPanel20);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(781, 105);
            this.groupBox1.TabIndex = 58;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "";
            this.tableLayoutPanel20.ColumnCount = 6;
            _ = this.tableLayoutPanel20.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            _ = this.tableLayoutPanel20.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 163F));
            _ = this.tableLayoutPanel20.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 96F));
            _ = this.tableLayoutPanel20.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 133F));
            _ = this.tableLayoutPanel20.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            _ = this.tableLayoutPanel20.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tableLayoutPanel20.Controls.Add(this.textBoxDGM, 2, 0);
            this.tableLayoutPanel20.Controls.Add(this.label9, 1, 0);
            this.tableLayoutPanel20.Controls.Add(this.buttonDGMFile, 5, 0);
            this.tableLayoutPanel20.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel20.Location = new System.Drawing.Point(3, 27);
            this.tableLayoutPanel20.Name = "tableLayoutPanel20";
            this.tableLayoutPanel20.RowCount = 2;
            _ = this.tableLayoutPanel20.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            _ = this.tableLayoutPanel20.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            _ = this.tableLayoutPanel20.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLayoutPanel20.Size = new System.Drawing.Size(775, 75);
            this.tableLayoutPanel20.TabIndex = 3;
            // 
            // textBoxDGM
            // 
            this.textBoxDGM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tableLayoutPanel20.SetColumnSpan(this.textBoxDGM, 3);
            this.textBoxDGM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxDGM.Enabled = false;
            this.textBoxDGM.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxDGM.Location = new System.Drawing.Point(325, 2);
            this.textBoxDGM.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxDGM.Name = "textBoxDGM";
            this.textBoxDGM.Size = new System.Drawing.Size(288, 29);
            this.textBoxDGM.TabIndex = 12;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label9.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(163, 3);
            this.label9.Margin = new System.Windows.Forms.Padding(3);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(157, 28);
            this.label9.TabIndex = 9;
            this.label9.Text = "";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonDGMFile
            // 
            this.buttonDGMFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonDGMFile.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonDGMFile.Location = new System.Drawing.Point(615, 0);
            this.buttonDGMFile.Margin = new System.Windows.Forms.Padding(0);
            this.buttonDGMFile.Name = "buttonDGMFile";
            this.buttonDGMFile.Size = new System.Drawing.Size(160, 34);
            this.buttonDGMFile.TabIndex = 13;
            this.buttonDGMFile.Text = "...";
            this.buttonDGMFile.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonDGMFile.UseVisualStyleBackColor = true;
            this.buttonDGMFile.Click += new System.EventHandler(this.buttonDGMFile_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.splitContainer2);
            this.panel2.Controls.Add(this.splitter1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(0, 62);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(114, 532);
            this.panel2.TabIndex = 68;
            this.panel2.SizeChanged += new System.EventHandler(this.panel2_SizeChanged);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.tvQuerprofil);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.tableLayoutPanel16);
            this.splitContainer2.Size = new System.Drawing.Size(114, 529);
            this.splitContainer2.SplitterDistance = 308;
            this.splitContainer2.TabIndex = 61;
            // 
            // tableLayoutPanel16
            // 
            this.tableLayoutPanel16.ColumnCount = 1;
            _ = this.tableLayoutPanel16.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            _ = this.tableLayoutPanel16.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel16.Controls.Add(this.groupBox8, 0, 0);
            this.tableLayoutPanel16.Controls.Add(this.checkBoxViewableHorizons, 0, 1);
            this.tableLayoutPanel16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel16.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel16.Name = "tableLayoutPanel16";
            this.tableLayoutPanel16.RowCount = 2;
            this.tableLayoutPanel16.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel16.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            _ = this.tableLayoutPanel16.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLayoutPanel16.Size = new System.Drawing.Size(114, 217);
            this.tableLayoutPanel16.TabIndex = 60;
            // 
            // checkBoxViewableHorizons
            // 
            this.checkBoxViewableHorizons.AutoSize = true;
            this.checkBoxViewableHorizons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxViewableHorizons.Location = new System.Drawing.Point(9, 185);
            this.checkBoxViewableHorizons.Margin = new System.Windows.Forms.Padding(9, 3, 3, 3);
            this.checkBoxViewableHorizons.Name = "checkBoxViewableHorizons";
            this.checkBoxViewableHorizons.Size = new System.Drawing.Size(102, 29);
            this.checkBoxViewableHorizons.TabIndex = 59;
            this.checkBoxViewableHorizons.Text = "";
            this.checkBoxViewableHorizons.UseVisualStyleBackColor = true;
            this.checkBoxViewableHorizons.CheckedChanged += new System.EventHandler(this.checkBoxViewableHorizons_CheckedChanged);
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter1.Location = new System.Drawing.Point(0, 529);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(114, 3);
            this.splitter1.TabIndex = 59;
            this.splitter1.TabStop = false;
            // 
            // splitter2
            // 
            this.splitter2.Location = new System.Drawing.Point(114, 62);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(1, 532);
            this.splitter2.TabIndex = 69;
            this.splitter2.TabStop = false;
            // 
            // contextMenuStripPositionen
            // 
            this.contextMenuStripPositionen.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStripPositionen.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.liberLVVerwendenToolStripMenuItem});
            this.contextMenuStripPositionen.Name = "contextMenuStripPositionen";
            this.contextMenuStripPositionen.Size = new System.Drawing.Size(264, 36);
            // 
            // liberLVVerwendenToolStripMenuItem
            // 
            this.liberLVVerwendenToolStripMenuItem.Name = "liberLVVerwendenToolStripMenuItem";
            this.liberLVVerwendenToolStripMenuItem.Size = new System.Drawing.Size(263, 32);
            this.liberLVVerwendenToolStripMenuItem.Text = "";
            this.liberLVVerwendenToolStripMenuItem.Click += new System.EventHandler(this.liberLVVerwendenToolStripMenuItem_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(23, 4);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(23, 4);
            // 
            // tableLayoutPanel21
            // 
            this.tableLayoutPanel21.ColumnCount = 7;
            _ = this.tableLayoutPanel21.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            _ = this.tableLayoutPanel21.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 251F));
            _ = this.tableLayoutPanel21.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            _ = this.tableLayoutPanel21.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 251F));
            _ = this.tableLayoutPanel21.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            _ = this.tableLayoutPanel21.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            _ = this.tableLayoutPanel21.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanel21.Controls.Add(this.groupBox4, 1, 1);
            this.tableLayoutPanel21.Controls.Add(this.groupBox6, 5, 1);
            this.tableLayoutPanel21.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel21.Name = "tableLayoutPanel21";
            this.tableLayoutPanel21.RowCount = 2;
            _ = this.tableLayoutPanel21.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel21.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            _ = this.tableLayoutPanel21.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            _ = this.tableLayoutPanel21.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            _ = this.tableLayoutPanel21.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            _ = this.tableLayoutPanel21.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel21.Size = new System.Drawing.Size(200, 100);
            this.tableLayoutPanel21.TabIndex = 0;
            // 
            // groupBox4
            // 
            this.tableLayoutPanel21.SetColumnSpan(this.groupBox4, 3);
            this.groupBox4.Controls.Add(this.comboBoxVonStation);
            this.groupBox4.Controls.Add(this.comboBoxBisStation);
            this.groupBox4.Controls.Add(this.label10);
            this.groupBox4.Controls.Add(this.label11);
            this.groupBox4.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox4.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.groupBox4.Location = new System.Drawing.Point(8, 23);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(498, 14);
            this.groupBox4.TabIndex = 46;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "";
            // 
            // comboBoxVonStation
            // 
            this.comboBoxVonStation.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxVonStation.FormattingEnabled = true;
            this.comboBoxVonStation.Location = new System.Drawing.Point(122, 19);
            this.comboBoxVonStation.Name = "comboBoxVonStation";
            this.comboBoxVonStation.Size = new System.Drawing.Size(94, 31);
            this.comboBoxVonStation.TabIndex = 36;
            // 
            // comboBoxBisStation
            // 
            this.comboBoxBisStation.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxBisStation.FormattingEnabled = true;
            this.comboBoxBisStation.Location = new System.Drawing.Point(372, 19);
            this.comboBoxBisStation.Name = "comboBoxBisStation";
            this.comboBoxBisStation.Size = new System.Drawing.Size(94, 31);
            this.comboBoxBisStation.TabIndex = 45;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(19, 27);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(98, 23);
            this.label10.TabIndex = 0;
            this.label10.Text = "";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(270, 27);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(89, 23);
            this.label11.TabIndex = 1;
            this.label11.Text = "";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.graphicWindow1);
            this.groupBox6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox6.Location = new System.Drawing.Point(520, 23);
            this.groupBox6.Name = "groupBox6";
            this.tableLayoutPanel21.SetRowSpan(this.groupBox6, 5);
            this.groupBox6.Size = new System.Drawing.Size(1, 94);
            this.groupBox6.TabIndex = 51;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "";
            // 
            // graphicWindow1
            // 
            this.graphicWindow1.AutoScroll = true;
            this.graphicWindow1.AutoSize = true;
            this.graphicWindow1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.graphicWindow1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.graphicWindow1.Location = new System.Drawing.Point(3, 22);
            this.graphicWindow1.Margin = new System.Windows.Forms.Padding(4);
            this.graphicWindow1.Name = "graphicWindow1";
            this.graphicWindow1.Size = new System.Drawing.Size(0, 69);
            this.graphicWindow1.TabIndex = 24;
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.comboBoxHO);
            this.groupBox11.Controls.Add(this.buttonHO1);
            this.groupBox11.Controls.Add(this.label12);
            this.groupBox11.Controls.Add(this.buttonHO2);
            this.groupBox11.Controls.Add(this.comboBoxHO2);
            this.groupBox11.Controls.Add(this.label13);
            this.groupBox11.Controls.Add(this.label14);
            this.groupBox11.Controls.Add(this.textBoxKFO);
            this.groupBox11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox11.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox11.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.groupBox11.Location = new System.Drawing.Point(8, 65);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(245, 105);
            this.groupBox11.TabIndex = 47;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "";
            // 
            // comboBoxHO
            // 
            this.comboBoxHO.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxHO.FormattingEnabled = true;
            this.comboBoxHO.Location = new System.Drawing.Point(122, 27);
            this.comboBoxHO.Name = "comboBoxHO";
            this.comboBoxHO.Size = new System.Drawing.Size(94, 31);
            this.comboBoxHO.TabIndex = 37;
            // 
            // buttonHO1
            // 
            this.buttonHO1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonHO1.Image = ((System.Drawing.Image)(resources.GetObject("buttonHO1.Image")));
            this.buttonHO1.Location = new System.Drawing.Point(219, 25);
            this.buttonHO1.Margin = new System.Windows.Forms.Padding(0);
            this.buttonHO1.Name = "buttonHO1";
            this.buttonHO1.Size = new System.Drawing.Size(24, 23);
            this.buttonHO1.TabIndex = 46;
            this.buttonHO1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.buttonHO1.UseVisualStyleBackColor = true;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(11, 30);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(144, 23);
            this.label12.TabIndex = 2;
            this.label12.Text = "";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonHO2
            // 
            this.buttonHO2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonHO2.Image = ((System.Drawing.Image)(resources.GetObject("buttonHO2.Image")));
            this.buttonHO2.Location = new System.Drawing.Point(219, 55);
            this.buttonHO2.Margin = new System.Windows.Forms.Padding(0);
            this.buttonHO2.Name = "buttonHO2";
            this.buttonHO2.Size = new System.Drawing.Size(24, 23);
            this.buttonHO2.TabIndex = 50;
            this.buttonHO2.UseVisualStyleBackColor = true;
            // 
            // comboBoxHO2
            // 
            this.comboBoxHO2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxHO2.FormattingEnabled = true;
            this.comboBoxHO2.ImeMode = System.Windows.Forms.ImeMode.On;
            this.comboBoxHO2.Location = new System.Drawing.Point(122, 52);
            this.comboBoxHO2.Name = "comboBoxHO2";
            this.comboBoxHO2.Size = new System.Drawing.Size(94, 31);
            this.comboBoxHO2.TabIndex = 41;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(11, 55);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(144, 23);
            this.label13.TabIndex = 3;
            this.label13.Text = "";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(19, 82);
            this.label14.Margin = new System.Windows.Forms.Padding(0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(129, 23);
            this.label14.TabIndex = 34;
            this.label14.Text = "";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxKFO
            // 
            this.textBoxKFO.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxKFO.Location = new System.Drawing.Point(122, 79);
            this.textBoxKFO.Name = "textBoxKFO";
            this.textBoxKFO.Size = new System.Drawing.Size(94, 29);
            this.textBoxKFO.TabIndex = 32;
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.ColumnCount = 3;
            _ = this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 107F));
            _ = this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            _ = this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel7.Controls.Add(this.label17, 0, 3);
            this.tableLayoutPanel7.Controls.Add(this.maskedTextBox1, 1, 3);
            this.tableLayoutPanel7.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 4;
            _ = this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            _ = this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            _ = this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel7.Size = new System.Drawing.Size(200, 100);
            this.tableLayoutPanel7.TabIndex = 0;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new System.Drawing.Point(3, 60);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(88, 23);
            this.label17.TabIndex = 52;
            this.label17.Text = "";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // maskedTextBox1
            // 
            this.maskedTextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.maskedTextBox1.Location = new System.Drawing.Point(110, 63);
            this.maskedTextBox1.Name = "maskedTextBox1";
            this.maskedTextBox1.Size = new System.Drawing.Size(63, 26);
            this.maskedTextBox1.TabIndex = 53;
            // 
            // label18
            // 
            this.label18.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new System.Drawing.Point(0, 0);
            this.label18.Margin = new System.Windows.Forms.Padding(0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(94, 21);
            this.label18.TabIndex = 34;
            this.label18.Text = "";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // contextMenuHorizon
            // 
            this.contextMenuHorizon.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuHorizon.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.horizontSelektierenToolStripMenuItem,
            this.horizontinformationenAnzeigenToolStripMenuItem});
            this.contextMenuHorizon.Name = "contextMenuHorizon";
            this.contextMenuHorizon.Size = new System.Drawing.Size(341, 68);
            // 
            // horizontSelektierenToolStripMenuItem
            // 
            this.horizontSelektierenToolStripMenuItem.Name = "horizontSelektierenToolStripMenuItem";
            this.horizontSelektierenToolStripMenuItem.Size = new System.Drawing.Size(340, 32);
            this.horizontSelektierenToolStripMenuItem.Text = "";
            this.horizontSelektierenToolStripMenuItem.Click += new System.EventHandler(this.horizontSelektierenToolStripMenuItem_Click);
            // 
            // horizontinformationenAnzeigenToolStripMenuItem
            // 
            this.horizontinformationenAnzeigenToolStripMenuItem.Name = "horizontinformationenAnzeigenToolStripMenuItem";
            this.horizontinformationenAnzeigenToolStripMenuItem.Size = new System.Drawing.Size(340, 32);
            this.horizontinformationenAnzeigenToolStripMenuItem.Text = "";
            this.horizontinformationenAnzeigenToolStripMenuItem.Click += new System.EventHandler(this.horizontinformationenAnzeigenToolStripMenuItem_Click);
            // 
            // tbBNew
            // 
            this.tbBNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbBNew.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbBNewDir,
            this.tbBNewOldDir});
            this.tbBNew.Image = ((System.Drawing.Image)(resources.GetObject("tbBNew.Image")));
            this.tbBNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbBNew.Name = "tbBNew";
            this.tbBNew.Size = new System.Drawing.Size(41, 24);
            // 
            // tbBNewDir
            // 
            this.tbBNewDir.Image = ((System.Drawing.Image)(resources.GetObject("tbBNewDir.Image")));
            this.tbBNewDir.Name = "tbBNewDir";
            this.tbBNewDir.Size = new System.Drawing.Size(391, 34);
            this.tbBNewDir.Text = "";
            this.tbBNewDir.ToolTipText = "";
            this.tbBNewDir.Click += new System.EventHandler(this.New_Click);
            // 
            // tbBNewOldDir
            // 
            this.tbBNewOldDir.Image = ((System.Drawing.Image)(resources.GetObject("tbBNewOldDir.Image")));
            this.tbBNewOldDir.Name = "tbBNewOldDir";
            this.tbBNewOldDir.Size = new System.Drawing.Size(391, 34);
            this.tbBNewOldDir.Text = "";
            this.tbBNewOldDir.ToolTipText = "";
            this.tbBNewOldDir.Click += new System.EventHandler(this.tbBNewOldDir_Click);
            // 
            // tbBOpen
            // 
            this.tbBOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbBOpen.Image = ((System.Drawing.Image)(resources.GetObject("tbBOpen.Image")));
            this.tbBOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbBOpen.Name = "tbBOpen";
            this.tbBOpen.Size = new System.Drawing.Size(34, 24);
            this.tbBOpen.Text = "";
            this.tbBOpen.ToolTipText = "";
            this.tbBOpen.Click += new System.EventHandler(this.Open_Click);
            // 
            // tbBSave
            // 
            this.tbBSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbBSave.Enabled = false;
            this.tbBSave.Image = ((System.Drawing.Image)(resources.GetObject("tbBSave.Image")));
            this.tbBSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbBSave.Name = "tbBSave";
            this.tbBSave.Size = new System.Drawing.Size(34, 24);
            this.tbBSave.Text = "";
            this.tbBSave.ToolTipText = "";
            this.tbBSave.Click += new System.EventHandler(this.Save_Click);
            // 
            // tbBLDrucken
            // 
            this.tbBLDrucken.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbBLDrucken.Enabled = false;
            this.tbBLDrucken.Image = ((System.Drawing.Image)(resources.GetObject("tbBLDrucken.Image")));
            this.tbBLDrucken.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbBLDrucken.Name = "tbBLDrucken";
            this.tbBLDrucken.Size = new System.Drawing.Size(34, 24);
            this.tbBLDrucken.Text = "liberDrucken";
            this.tbBLDrucken.ToolTipText = "aktive Bildschirmanzeige wird auf LIBERmesser- Datensatz gedruckt";
            this.tbBLDrucken.Click += new System.EventHandler(this.PrintL_Click);
            // 
            // tbBHLDrucken
            // 
            this.tbBHLDrucken.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbBHLDrucken.Enabled = false;
            this.tbBHLDrucken.Image = ((System.Drawing.Image)(resources.GetObject("tbBHLDrucken.Image")));
            this.tbBHLDrucken.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbBHLDrucken.Name = "tbBHLDrucken";
            this.tbBHLDrucken.Size = new System.Drawing.Size(34, 24);
            this.tbBHLDrucken.Text = "HOLDrucken";
            this.tbBHLDrucken.ToolTipText = "aktive Bildschirmanzeige wird auf HOL-PDF- Datensatz gedruckt";
            this.tbBHLDrucken.Click += new System.EventHandler(this.PrintHL_Click);
            // 
            // tbBPDrucken
            // 
            this.tbBPDrucken.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbBPDrucken.Enabled = false;
            this.tbBPDrucken.Image = ((System.Drawing.Image)(resources.GetObject("tbBPDrucken.Image")));
            this.tbBPDrucken.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbBPDrucken.Name = "tbBPDrucken";
            this.tbBPDrucken.Size = new System.Drawing.Size(34, 24);
            this.tbBPDrucken.Text = "PDrucken";
            this.tbBPDrucken.ToolTipText = "aktive Bildschirmanzeige wird auf PDF- Datensatz gedruckt";
            this.tbBPDrucken.Click += new System.EventHandler(this.PrintP_Click);
            // 
            // tbSeperator1
            // 
            this.tbSeperator1.Name = "tbSeperator1";
            this.tbSeperator1.Size = new System.Drawing.Size(6, 29);
            // 
            // tbBCRel
            // 
            this.tbBCRel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbBCRel.Enabled = false;
            this.tbBCRel.Image = ((System.Drawing.Image)(resources.GetObject("tbBCRel.Image")));
            this.tbBCRel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbBCRel.Name = "tbBCRel";
            this.tbBCRel.Size = new System.Drawing.Size(34, 24);
            this.tbBCRel.Text = "Rel";
            this.tbBCRel.Visible = false;
            // 
            // tbBCPol
            // 
            this.tbBCPol.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbBCPol.Enabled = false;
            this.tbBCPol.Image = ((System.Drawing.Image)(resources.GetObject("tbBCPol.Image")));
            this.tbBCPol.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbBCPol.Name = "tbBCPol";
            this.tbBCPol.Size = new System.Drawing.Size(34, 24);
            this.tbBCPol.Text = "Pol";
            this.tbBCPol.Visible = false;
            // 
            // tbBCNA
            // 
            this.tbBCNA.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbBCNA.Enabled = false;
            this.tbBCNA.Image = ((System.Drawing.Image)(resources.GetObject("tbBCNA.Image")));
            this.tbBCNA.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbBCNA.Name = "tbBCNA";
            this.tbBCNA.Size = new System.Drawing.Size(34, 24);
            this.tbBCNA.Text = "Nah";
            this.tbBCNA.Visible = false;
            // 
            // tbBCNH
            // 
            this.tbBCNH.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbBCNH.Enabled = false;
            this.tbBCNH.Image = ((System.Drawing.Image)(resources.GetObject("tbBCNH.Image")));
            this.tbBCNH.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbBCNH.Name = "tbBCNH";
            this.tbBCNH.Size = new System.Drawing.Size(34, 24);
            this.tbBCNH.Text = "NaH";
            this.tbBCNH.Visible = false;
            // 
            // tbBCNHZ
            // 
            this.tbBCNHZ.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbBCNHZ.Enabled = false;
            this.tbBCNHZ.Image = ((System.Drawing.Image)(resources.GetObject("tbBCNHZ.Image")));
            this.tbBCNHZ.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbBCNHZ.Name = "tbBCNHZ";
            this.tbBCNHZ.Size = new System.Drawing.Size(34, 24);
            this.tbBCNHZ.Text = "NaHZ";
            this.tbBCNHZ.Visible = false;
            // 
            // tbBCNL
            // 
            this.tbBCNL.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbBCNL.Enabled = false;
            this.tbBCNL.Image = ((System.Drawing.Image)(resources.GetObject("tbBCNL.Image")));
            this.tbBCNL.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbBCNL.Name = "tbBCNL";
            this.tbBCNL.Size = new System.Drawing.Size(34, 24);
            this.tbBCNL.Text = "NaL";
            this.tbBCNL.Visible = false;
            // 
            // tbBCHL
            // 
            this.tbBCHL.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbBCHL.Enabled = false;
            this.tbBCHL.Image = ((System.Drawing.Image)(resources.GetObject("tbBCHL.Image")));
            this.tbBCHL.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbBCHL.Name = "tbBCHL";
            this.tbBCHL.Size = new System.Drawing.Size(34, 24);
            this.tbBCHL.Text = "HaL";
            this.tbBCHL.Visible = false;
            // 
            // tbBCNN
            // 
            this.tbBCNN.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbBCNN.Enabled = false;
            this.tbBCNN.Image = ((System.Drawing.Image)(resources.GetObject("tbBCNN.Image")));
            this.tbBCNN.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbBCNN.Name = "tbBCNN";
            this.tbBCNN.Size = new System.Drawing.Size(34, 24);
            this.tbBCNN.Text = "Na";
            this.tbBCNN.ToolTipText = "Na";
            this.tbBCNN.Visible = false;
            // 
            // tbBCParallel
            // 
            this.tbBCParallel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbBCParallel.Enabled = false;
            this.tbBCParallel.Image = ((System.Drawing.Image)(resources.GetObject("tbBCParallel.Image")));
            this.tbBCParallel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbBCParallel.Name = "tbBCParallel";
            this.tbBCParallel.Size = new System.Drawing.Size(34, 24);
            this.tbBCParallel.Text = "Par";
            this.tbBCParallel.Visible = false;
            // 
            // tbBCOffset
            // 
            this.tbBCOffset.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbBCOffset.Enabled = false;
            this.tbBCOffset.Image = ((System.Drawing.Image)(resources.GetObject("tbBCOffset.Image")));
            this.tbBCOffset.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbBCOffset.Name = "tbBCOffset";
            this.tbBCOffset.Size = new System.Drawing.Size(34, 24);
            this.tbBCOffset.Text = "Off";
            this.tbBCOffset.Visible = false;
            // 
            // tbBCCopy
            // 
            this.tbBCCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbBCCopy.Enabled = false;
            this.tbBCCopy.Image = ((System.Drawing.Image)(resources.GetObject("tbBCCopy.Image")));
            this.tbBCCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbBCCopy.Name = "tbBCCopy";
            this.tbBCCopy.Size = new System.Drawing.Size(34, 24);
            this.tbBCCopy.Text = "Kopie";
            this.tbBCCopy.Visible = false;
            // 
            // tbBVerticalMM
            // 
            this.tbBVerticalMM.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbBVerticalMM.Enabled = false;
            this.tbBVerticalMM.Image = ((System.Drawing.Image)(resources.GetObject("tbBVerticalMM.Image")));
            this.tbBVerticalMM.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbBVerticalMM.Name = "tbBVerticalMM";
            this.tbBVerticalMM.Size = new System.Drawing.Size(34, 24);
            this.tbBVerticalMM.Text = "110:5";
            this.tbBVerticalMM.Visible = false;
            // 
            // tbBCConnectHorizons
            // 
            this.tbBCConnectHorizons.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbBCConnectHorizons.Enabled = false;
            this.tbBCConnectHorizons.Image = ((System.Drawing.Image)(resources.GetObject("tbBCConnectHorizons.Image")));
            this.tbBCConnectHorizons.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbBCConnectHorizons.Name = "tbBCConnectHorizons";
            this.tbBCConnectHorizons.Size = new System.Drawing.Size(34, 24);
            this.tbBCConnectHorizons.Text = "Verketten";
            this.tbBCConnectHorizons.Visible = false;
            // 
            // tbBCMessung
            // 
            this.tbBCMessung.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbBCMessung.Image = ((System.Drawing.Image)(resources.GetObject("tbBCMessung.Image")));
            this.tbBCMessung.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbBCMessung.Name = "tbBCMessung";
            this.tbBCMessung.Size = new System.Drawing.Size(34, 24);
            this.tbBCMessung.Visible = false;
            // 
            // tbSeperator2
            // 
            this.tbSeperator2.Name = "tbSeperator2";
            this.tbSeperator2.Size = new System.Drawing.Size(6, 29);
            // 
            // tbBUndo
            // 
            this.tbBUndo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbBUndo.Enabled = false;
            this.tbBUndo.Image = ((System.Drawing.Image)(resources.GetObject("tbBUndo.Image")));
            this.tbBUndo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbBUndo.Name = "tbBUndo";
            this.tbBUndo.Size = new System.Drawing.Size(34, 24);
            this.tbBUndo.Text = "Rückgängig";
            this.tbBUndo.Click += new System.EventHandler(this.Undo_Click);
            // 
            // tbBRedo
            // 
            this.tbBRedo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbBRedo.Enabled = false;
            this.tbBRedo.Image = ((System.Drawing.Image)(resources.GetObject("tbBRedo.Image")));
            this.tbBRedo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbBRedo.Name = "tbBRedo";
            this.tbBRedo.Size = new System.Drawing.Size(34, 24);
            this.tbBRedo.Text = "Wiederholen";
            this.tbBRedo.Click += new System.EventHandler(this.Redo_Click);
            // 
            // tbSeperator3
            // 
            this.tbSeperator3.Name = "tbSeperator3";
            this.tbSeperator3.Size = new System.Drawing.Size(6, 29);
            // 
            // tbBZoomFull
            // 
            this.tbBZoomFull.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbBZoomFull.Enabled = false;
            this.tbBZoomFull.Image = ((System.Drawing.Image)(resources.GetObject("tbBZoomFull.Image")));
            this.tbBZoomFull.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbBZoomFull.Name = "tbBZoomFull";
            this.tbBZoomFull.Size = new System.Drawing.Size(34, 24);
            this.tbBZoomFull.Text = "Vollanzeige";
            this.tbBZoomFull.Click += new System.EventHandler(this.tbBZoomFull_Click);
            // 
            // toolStripButtonClipRegion
            // 
            this.toolStripButtonClipRegion.CheckOnClick = true;
            this.toolStripButtonClipRegion.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonClipRegion.Enabled = false;
            this.toolStripButtonClipRegion.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonClipRegion.Image")));
            this.toolStripButtonClipRegion.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonClipRegion.Name = "toolStripButtonClipRegion";
            this.toolStripButtonClipRegion.Size = new System.Drawing.Size(34, 24);
            this.toolStripButtonClipRegion.Text = "Queranzeige auf ausgewählten bereich beschränken";
            this.toolStripButtonClipRegion.CheckedChanged += new System.EventHandler(this.toolStripButton5_CheckedChanged);
            // 
            // tbSeperator4
            // 
            this.tbSeperator4.Name = "tbSeperator4";
            this.tbSeperator4.Size = new System.Drawing.Size(6, 29);
            // 
            // tbBStationFirst
            // 
            this.tbBStationFirst.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbBStationFirst.Enabled = false;
            this.tbBStationFirst.Image = ((System.Drawing.Image)(resources.GetObject("tbBStationFirst.Image")));
            this.tbBStationFirst.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbBStationFirst.Name = "tbBStationFirst";
            this.tbBStationFirst.Size = new System.Drawing.Size(34, 24);
            this.tbBStationFirst.Text = "Erste Station";
            this.tbBStationFirst.Click += new System.EventHandler(this.StationFirst_Click);
            // 
            // tbBStationPrev
            // 
            this.tbBStationPrev.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbBStationPrev.Enabled = false;
            this.tbBStationPrev.Image = ((System.Drawing.Image)(resources.GetObject("tbBStationPrev.Image")));
            this.tbBStationPrev.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbBStationPrev.Name = "tbBStationPrev";
            this.tbBStationPrev.Size = new System.Drawing.Size(34, 24);
            this.tbBStationPrev.Text = "Vorherige Station";
            this.tbBStationPrev.Click += new System.EventHandler(this.StationPrev_Click);
            // 
            // tbBStationNext
            // 
            this.tbBStationNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbBStationNext.Enabled = false;
            this.tbBStationNext.Image = ((System.Drawing.Image)(resources.GetObject("tbBStationNext.Image")));
            this.tbBStationNext.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbBStationNext.Name = "tbBStationNext";
            this.tbBStationNext.Size = new System.Drawing.Size(34, 24);
            this.tbBStationNext.Text = "Nächste Station";
            this.tbBStationNext.Click += new System.EventHandler(this.StationNext_Click);
            // 
            // tbBStationLast
            // 
            this.tbBStationLast.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbBStationLast.Enabled = false;
            this.tbBStationLast.Image = ((System.Drawing.Image)(resources.GetObject("tbBStationLast.Image")));
            this.tbBStationLast.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbBStationLast.Name = "tbBStationLast";
            this.tbBStationLast.Size = new System.Drawing.Size(34, 24);
            this.tbBStationLast.Text = "Letzte Station";
            this.tbBStationLast.Click += new System.EventHandler(this.StationLast_Click);
            // 
            // tbSeperator5
            // 
            this.tbSeperator5.Name = "tbSeperator5";
            this.tbSeperator5.Size = new System.Drawing.Size(6, 29);
            // 
            // cbToolbarHorizon
            // 
            this.cbToolbarHorizon.Enabled = false;
            this.cbToolbarHorizon.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbToolbarHorizon.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbToolbarHorizon.Name = "cbToolbarHorizon";
            this.cbToolbarHorizon.Size = new System.Drawing.Size(192, 29);
            this.cbToolbarHorizon.Enter += new System.EventHandler(this.cbToolbarHorizon_enter);
            this.cbToolbarHorizon.Leave += new System.EventHandler(this.cbToolbarHorizon_leave);
            this.cbToolbarHorizon.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbtoolbarHorizon_keydown);
            this.cbToolbarHorizon.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cbToolbarHorizon_mousedown);
            // 
            // tsBDrawSurfaces
            // 
            this.tsBDrawSurfaces.CheckOnClick = true;
            this.tsBDrawSurfaces.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBDrawSurfaces.Image = ((System.Drawing.Image)(resources.GetObject("tsBDrawSurfaces.Image")));
            this.tsBDrawSurfaces.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBDrawSurfaces.Name = "tsBDrawSurfaces";
            this.tsBDrawSurfaces.Size = new System.Drawing.Size(34, 24);
            this.tsBDrawSurfaces.Text = "Horizont Planfläche zeichnen";
            this.tsBDrawSurfaces.ToolTipText = "Horizont Planfläche zeichnen";
            this.tsBDrawSurfaces.Visible = false;
            this.tsBDrawSurfaces.CheckedChanged += new System.EventHandler(this.tsBDrawSurfaces_CheckedChanged);
            // 
            // tsBResetDrawSurfaces
            // 
            this.tsBResetDrawSurfaces.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBResetDrawSurfaces.Image = ((System.Drawing.Image)(resources.GetObject("tsBResetDrawSurfaces.Image")));
            this.tsBResetDrawSurfaces.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBResetDrawSurfaces.Name = "tsBResetDrawSurfaces";
            this.tsBResetDrawSurfaces.Size = new System.Drawing.Size(34, 24);
            this.tsBResetDrawSurfaces.Text = "Horizont Planfläche zeichnen";
            this.tsBResetDrawSurfaces.ToolTipText = "Drawing surfaces zurücksetzen";
            this.tsBResetDrawSurfaces.Visible = false;
            this.tsBResetDrawSurfaces.Click += new System.EventHandler(this.tsBResetDrawSurfaces_Click);
            // 
            // toolbQuerprofil
            // 
            this.toolbQuerprofil.ImageScalingSize = new System.Drawing.Size(20, 20);
        }
}
