/*
 * Lays out and styles the easyQP form's root directory fields and several tab pages (mask, header
 * variants grid, project address and logo, DGM), and wires their event handlers; font names,
 * control names and resource keys come from Globals.DecryptString.
 */
using DevExpress.DirectX.Common;
using DevExpress.Map;
using DevExpress.Map.Native;
using DevExpress.Office.Services;
using DevExpress.Utils;
using DevExpress.Utils.Serializing;
using DevExpress.Utils.Serializing.Helpers;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Utils;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ColorPickEditControl;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraPrinting;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.API.Native;
using DevExpress.XtraRichEdit.Model;
using Microsoft.Win32;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices.ComTypes;
using System.Windows.Forms;
using System.Windows.Media;
using System.Xml.Linq;
namespace BELVOLIO.Visualisierung
{
    public partial class easyQP : Form
    {
        

        #region GUI Teil
        /// <summary>
        /// Every field used here must already hold a control, because properties are set directly
        /// and a null field would throw.
        /// </summary>
        private void InitializeComponentPart7()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(easyQP));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tableLayoutPanel5.SetColumnSpan(this.tbRootName, 2);
            this.tbRootName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbRootName.Font = new System.Drawing.Font(Globals.DecryptString(@"Unv5arDBDQ9Qz0vDYC/h6Q=="), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbRootName.Location = new System.Drawing.Point(386, 37);
            this.tbRootName.Margin = new System.Windows.Forms.Padding(2);
            this.tbRootName.Name = Globals.DecryptString(@"KzQIZn6AJWjCe3L5uobVgWMqOuKKyDONGPP/snFAw/1Rx5LwJbkkwSBcpNOwvUJc");
            this.tbRootName.Size = new System.Drawing.Size(221, 31);
            this.tbRootName.TabIndex = 12;
            // 
            // lRootName
            // 
            this.lRootName.AutoSize = true;
            this.lRootName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lRootName.Font = new System.Drawing.Font(Globals.DecryptString(@"Unv5arDBDQ9Qz0vDYC/h6Q=="), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lRootName.Location = new System.Drawing.Point(163, 38);
            this.lRootName.Margin = new System.Windows.Forms.Padding(3);
            this.lRootName.Name = Globals.DecryptString(@"ZGAGOkEJK5WCT2hHNo9jn+xJ+yquK67G3TwlJP3zFOWNRU/wLt6UaDXxCYic3n5f");
            this.lRootName.Size = new System.Drawing.Size(218, 29);
            this.lRootName.TabIndex = 9;
            this.lRootName.Text = @"Name des übergeordneten Verzeichnisses:";
            this.lRootName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lRootNum
            // 
            this.lRootNum.AutoSize = true;
            this.lRootNum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lRootNum.Font = new System.Drawing.Font(Globals.DecryptString(@"Unv5arDBDQ9Qz0vDYC/h6Q=="), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lRootNum.Location = new System.Drawing.Point(163, 3);
            this.lRootNum.Margin = new System.Windows.Forms.Padding(3);
            this.lRootNum.Name = Globals.DecryptString(@"mN1UcwwaAUG8Xxg0JMME5qei8mzCHvblnP6+3H5OSNQnfPmdKt2zthXcqWaqOWo8");
            this.lRootNum.Size = new System.Drawing.Size(218, 29);
            this.lRootNum.TabIndex = 0;
            this.lRootNum.Text = @"Ordnungszahl des übergeordneten Verzeichnisses:";
            this.lRootNum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbRootNum
            // 
            this.tbRootNum.BackColor = System.Drawing.SystemColors.Control;
            this.tbRootNum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbRootNum.Enabled = false;
            this.tbRootNum.Font = new System.Drawing.Font(Globals.DecryptString(@"Unv5arDBDQ9Qz0vDYC/h6Q=="), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbRootNum.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.tbRootNum.Location = new System.Drawing.Point(385, 1);
            this.tbRootNum.Margin = new System.Windows.Forms.Padding(1);
            this.tbRootNum.Name = Globals.DecryptString(@"YAI60srE8ONWHO4ZcQ2jQpfqLsZenLntiHBYnPugvE41nN2ZnupteFU7pnEiemZ8");
            this.tbRootNum.Size = new System.Drawing.Size(134, 31);
            this.tbRootNum.TabIndex = 4;
            this.tbRootNum.Text = @"DA00";
            this.tbRootNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // buttonSettingsDA00
            // 
            this.buttonSettingsDA00.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonSettingsDA00.Font = new System.Drawing.Font(Globals.DecryptString(@"Unv5arDBDQ9Qz0vDYC/h6Q=="), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSettingsDA00.Image = ((System.Drawing.Image)(resources.GetObject(Globals.DecryptString(@"wbDIOl8JOlWh6lnxLgDxjZoW1iI2JND+709KxLQMUBfsHkEh8v9Wy6k27ptgafwC"))));
            this.buttonSettingsDA00.Location = new System.Drawing.Point(609, 35);
            this.buttonSettingsDA00.Margin = new System.Windows.Forms.Padding(0);
            this.buttonSettingsDA00.Name = Globals.DecryptString(@"ZzmMnmHNyC9DOMsYJ+3JqOapgWx3Rp3W/kXLVjXZPfaB+YoBAy/ZOASImFr/P2si");
            this.buttonSettingsDA00.Size = new System.Drawing.Size(160, 35);
            this.buttonSettingsDA00.TabIndex = 13;
            this.buttonSettingsDA00.Text = @"Einstellungen";
            this.buttonSettingsDA00.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonSettingsDA00.UseVisualStyleBackColor = true;
            this.buttonSettingsDA00.Visible = false;
            // 
            // tRootBaustelle
            // 
            this.tableLayoutPanel5.SetColumnSpan(this.tRootBaustelle, 2);
            this.tRootBaustelle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tRootBaustelle.Font = new System.Drawing.Font(Globals.DecryptString(@"Unv5arDBDQ9Qz0vDYC/h6Q=="), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tRootBaustelle.Location = new System.Drawing.Point(386, 72);
            this.tRootBaustelle.Margin = new System.Windows.Forms.Padding(2);
            this.tRootBaustelle.Name = Globals.DecryptString(@"6K7X/mH+/WwqTNmhJxhJSsG+F7/c2xYAZnEKMvsiBUT+GnVGuxAge5pNFNTKVZEP");
            this.tRootBaustelle.Size = new System.Drawing.Size(221, 31);
            this.tRootBaustelle.TabIndex = 15;
            // 
            // tRootAuftraggeber
            // 
            this.tableLayoutPanel5.SetColumnSpan(this.tRootAuftraggeber, 2);
            this.tRootAuftraggeber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tRootAuftraggeber.Font = new System.Drawing.Font(Globals.DecryptString(@"Unv5arDBDQ9Qz0vDYC/h6Q=="), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tRootAuftraggeber.Location = new System.Drawing.Point(386, 107);
            this.tRootAuftraggeber.Margin = new System.Windows.Forms.Padding(2);
            this.tRootAuftraggeber.Name = Globals.DecryptString(@"CLz9obxa9u3QqS5injuNuMsC5LdQDQt/M2SFxTHkdTP8SJKIgsbDCuh+/m7nEfqm");
            this.tRootAuftraggeber.Size = new System.Drawing.Size(221, 31);
            this.tRootAuftraggeber.TabIndex = 17;
            // 
            // tabPageOZMaske
            // 
            this.tabPageOZMaske.BackColor = System.Drawing.Color.Transparent;
            this.tabPageOZMaske.Controls.Add(this.tableLayoutPanel10);
            this.tabPageOZMaske.Location = new System.Drawing.Point(4, 34);
            this.tabPageOZMaske.Name = Globals.DecryptString(@"Zsv77FKM1ODGcPqEunMH5AaJC2fHBFdF1r3OqjnZzu0oDYAA92mEunQmn2uofTE1");
            this.tabPageOZMaske.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageOZMaske.Size = new System.Drawing.Size(787, 407);
            this.tabPageOZMaske.TabIndex = 1;
            this.tabPageOZMaske.Text = @"OZ-Maske";
            this.tabPageOZMaske.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel10
            // 
            this.tableLayoutPanel10.ColumnCount = 3;
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 192F));
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 75F));
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel10.Controls.Add(this.labelBasicDataEasyQP2, 2, 4);
            this.tableLayoutPanel10.Controls.Add(this.pictureBoxBasicDataISL2, 2, 3);
            this.tableLayoutPanel10.Controls.Add(this.groupBoxMask, 0, 0);
            this.tableLayoutPanel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel10.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel10.Name = Globals.DecryptString(@"OQQ9tLuqsNEJaY2X9IA4iY3M5w/bfa+XG9yNN4S5jSK6xF+82vnGwQIJbFjgbz/S");
            this.tableLayoutPanel10.RowCount = 5;
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 257F));
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 164F));
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 232F));
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel10.Size = new System.Drawing.Size(781, 401);
            this.tableLayoutPanel10.TabIndex = 53;
            // 
            // labelBasicDataEasyQP2
            // 
            this.labelBasicDataEasyQP2.AutoSize = true;
            this.labelBasicDataEasyQP2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelBasicDataEasyQP2.Font = new System.Drawing.Font(Globals.DecryptString(@"Unv5arDBDQ9Qz0vDYC/h6Q=="), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelBasicDataEasyQP2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(178)))), ((int)(((byte)(59)))));
            this.labelBasicDataEasyQP2.Location = new System.Drawing.Point(636, 366);
            this.labelBasicDataEasyQP2.Name = Globals.DecryptString(@"MpuwywbZOzcNU3BPWjiuLqsXf104UoX8u/2a3VyFDr0NO4+NP5zY2MQ0txwbI4OP");
            this.labelBasicDataEasyQP2.Size = new System.Drawing.Size(142, 35);
            this.labelBasicDataEasyQP2.TabIndex = 60;
            this.labelBasicDataEasyQP2.Text = @"easyQP Class";
            this.labelBasicDataEasyQP2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pictureBoxBasicDataISL2
            // 
            this.pictureBoxBasicDataISL2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxBasicDataISL2.Image = ((System.Drawing.Image)(resources.GetObject(Globals.DecryptString(@"WiyofHN8RXeMlLeF8dNkZIvt3Xj5Q0ufSKrK/Ry5WVuhE4x/c08y4IJJBr6Q6eBK"))));
            this.pictureBoxBasicDataISL2.Location = new System.Drawing.Point(636, 137);
            this.pictureBoxBasicDataISL2.Name = Globals.DecryptString(@"YDcm7Vi6UlZZwF24Km9EqZjKu/j8twTnj12ioQqv6DlNR199IqpEGA2efoug3W/F");
            this.pictureBoxBasicDataISL2.Size = new System.Drawing.Size(142, 226);
            this.pictureBoxBasicDataISL2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxBasicDataISL2.TabIndex = 59;
            this.pictureBoxBasicDataISL2.TabStop = false;
            // 
            // groupBoxMask
            // 
            this.tableLayoutPanel10.SetColumnSpan(this.groupBoxMask, 3);
            this.groupBoxMask.Controls.Add(this.tableLayoutPanel9);
            this.groupBoxMask.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxMask.Font = new System.Drawing.Font(Globals.DecryptString(@"Unv5arDBDQ9Qz0vDYC/h6Q=="), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxMask.Location = new System.Drawing.Point(3, 3);
            this.groupBoxMask.Name = Globals.DecryptString(@"1rR2MtZKIz8S1IzklzdfuPi0UG/H4tpSzyYtu7OtxS/nVS2/HD0jiRNLptmuzcl2");
            this.groupBoxMask.Size = new System.Drawing.Size(775, 248);
            this.groupBoxMask.TabIndex = 51;
            this.groupBoxMask.TabStop = false;
            this.groupBoxMask.Text = @"Maskenattribute";
            // 
            // tableLayoutPanel9
            // 
            this.tableLayoutPanel9.ColumnCount = 5;
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 240F));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 43F));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel9.Controls.Add(this.textBoxLVFile, 2, 3);
            this.tableLayoutPanel9.Controls.Add(this.label7, 1, 1);
            this.tableLayoutPanel9.Controls.Add(this.labelMaskMask, 1, 2);
            this.tableLayoutPanel9.Controls.Add(this.textBoxMaskMask, 2, 2);
            this.tableLayoutPanel9.Controls.Add(this.labelGAEBMessage, 1, 0);
            this.tableLayoutPanel9.Controls.Add(this.label1, 1, 3);
            this.tableLayoutPanel9.Controls.Add(this.buttonProjectLibero, 2, 1);
            this.tableLayoutPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel9.Location = new System.Drawing.Point(3, 27);
            this.tableLayoutPanel9.Name = Globals.DecryptString(@"IfkDDeZ4UtX0xGZZrXpniQTHz/M1g8Hsw50clOE/Ug8HfOQIoje/OtAuXpU+SKDh");
            this.tableLayoutPanel9.RowCount = 5;
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel9.Size = new System.Drawing.Size(769, 218);
            this.tableLayoutPanel9.TabIndex = 48;
            // 
            // textBoxLVFile
            // 
            this.tableLayoutPanel9.SetColumnSpan(this.textBoxLVFile, 2);
            this.textBoxLVFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxLVFile.Enabled = false;
            this.textBoxLVFile.Font = new System.Drawing.Font(Globals.DecryptString(@"Unv5arDBDQ9Qz0vDYC/h6Q=="), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxLVFile.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.textBoxLVFile.Location = new System.Drawing.Point(403, 108);
            this.textBoxLVFile.Name = Globals.DecryptString(@"ObN3OnzLSDFDhoW6au3EjtAoEjN5HAKb0vFCpSFb2eQuSnnr0AbuWhyd3Bv+pmNe");
            this.textBoxLVFile.Size = new System.Drawing.Size(203, 29);
            this.textBoxLVFile.TabIndex = 24;
            this.textBoxLVFile.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label7.Font = new System.Drawing.Font(Globals.DecryptString(@"Unv5arDBDQ9Qz0vDYC/h6Q=="), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(160, 35);
            this.label7.Margin = new System.Windows.Forms.Padding(0);
            this.label7.Name = Globals.DecryptString(@"Vu/SsJQP7ev4Hs9kAkYnbigrnNMEjNWwwPB/nFojBFXw1W/z1Bni9/3QvPR2QGko");
            this.label7.Size = new System.Drawing.Size(240, 35);
            this.label7.TabIndex = 9;
            this.label7.Text = @"Pfad zur Leistungsverzeichnisdatei:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelMaskMask
            // 
            this.labelMaskMask.AutoSize = true;
            this.labelMaskMask.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelMaskMask.Font = new System.Drawing.Font(Globals.DecryptString(@"Unv5arDBDQ9Qz0vDYC/h6Q=="), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMaskMask.Location = new System.Drawing.Point(160, 70);
            this.labelMaskMask.Margin = new System.Windows.Forms.Padding(0);
            this.labelMaskMask.Name = Globals.DecryptString(@"DlpVfqOzu/5W4eSK0Zf5Y0ouDfY+nm6URihWiB6nSA92YUj92uvCndqOJFuiLC7C");
            this.labelMaskMask.Size = new System.Drawing.Size(240, 35);
            this.labelMaskMask.TabIndex = 13;
            this.labelMaskMask.Text = @"Name der Maskendatei:";
            this.labelMaskMask.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxMaskMask
            // 
            this.tableLayoutPanel9.SetColumnSpan(this.textBoxMaskMask, 2);
            this.textBoxMaskMask.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxMaskMask.Enabled = false;
            this.textBoxMaskMask.Font = new System.Drawing.Font(Globals.DecryptString(@"Unv5arDBDQ9Qz0vDYC/h6Q=="), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxMaskMask.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.textBoxMaskMask.Location = new System.Drawing.Point(403, 73);
            this.textBoxMaskMask.Name = Globals.DecryptString(@"bGZ59BAJxBzYzE5qK0fG1BO6lmx7ZT5JJ/rSVO4mzQ+o/dyUQsOBefRBN+MLkXxB");
            this.textBoxMaskMask.Size = new System.Drawing.Size(203, 29);
            this.textBoxMaskMask.TabIndex = 12;
            this.textBoxMaskMask.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // labelGAEBMessage
            // 
            this.labelGAEBMessage.AutoSize = true;
            this.tableLayoutPanel9.SetColumnSpan(this.labelGAEBMessage, 4);
            this.labelGAEBMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelGAEBMessage.Location = new System.Drawing.Point(163, 0);
            this.labelGAEBMessage.Name = Globals.DecryptString(@"wey3K1FmFUkRACF9fWCdzwszKS2jG+GBnJgi1aRv63qInUf8yZi4WcC85SjscSFC");
            this.labelGAEBMessage.Size = new System.Drawing.Size(603, 35);
            this.labelGAEBMessage.TabIndex = 22;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font(Globals.DecryptString(@"Unv5arDBDQ9Qz0vDYC/h6Q=="), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(160, 105);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = Globals.DecryptString(@"mAiEB82q42qI5JQwNqy6xQ==");
            this.label1.Size = new System.Drawing.Size(240, 35);
            this.label1.TabIndex = 23;
            this.label1.Text = @"Name der Leistungsverzeichnisdatei:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonProjectLibero
            // 
            this.buttonProjectLibero.Font = new System.Drawing.Font(Globals.DecryptString(@"Unv5arDBDQ9Qz0vDYC/h6Q=="), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonProjectLibero.Image = ((System.Drawing.Image)(resources.GetObject(Globals.DecryptString(@"Ql5RJjXLe26T9Iq6kJh2RzfPR6UNo7Xu6EFbdj//CnLzRlvdpx4fNTC2zMT3iFo4"))));
            this.buttonProjectLibero.Location = new System.Drawing.Point(400, 35);
            this.buttonProjectLibero.Margin = new System.Windows.Forms.Padding(0);
            this.buttonProjectLibero.Name = Globals.DecryptString(@"HrA84cAWQTd83471gTBSRmbwIlpN58heNzx2DdeyEEOXWIwnsfOKsYEoh4iJwc7I");
            this.buttonProjectLibero.Size = new System.Drawing.Size(43, 34);
            this.buttonProjectLibero.TabIndex = 13;
            this.buttonProjectLibero.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonProjectLibero.UseVisualStyleBackColor = true;
            this.buttonProjectLibero.Click += new System.EventHandler(this.buttonProjectLibero_Click);
            // 
            // tabPageHorizontdefinition
            // 
            this.tabPageHorizontdefinition.BackColor = System.Drawing.Color.Transparent;
            this.tabPageHorizontdefinition.Controls.Add(this.tableLayoutPanel17);
            this.tabPageHorizontdefinition.Location = new System.Drawing.Point(4, 34);
            this.tabPageHorizontdefinition.Name = Globals.DecryptString(@"WrgMe1c1xCmT/5C/gQS5Qn7XYjA2+gCDsGoKj7UCMh6X2MfN");
            this.tabPageHorizontdefinition.Size = new System.Drawing.Size(787, 407);
            this.tabPageHorizontdefinition.TabIndex = 2;
            this.tabPageHorizontdefinition.Text = @"Horizontdefinition";
            this.tabPageHorizontdefinition.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel17
            // 
            this.tableLayoutPanel17.ColumnCount = 3;
            this.tableLayoutPanel17.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 192F));
            this.tableLayoutPanel17.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 75F));
            this.tableLayoutPanel17.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel17.Controls.Add(this.labelBasicDataEasyQP3, 2, 3);
            this.tableLayoutPanel17.Controls.Add(this.pictureBoxBasicData3, 2, 2);
            this.tableLayoutPanel17.Controls.Add(this.groupBoxHorizontdefinition, 0, 0);
            this.tableLayoutPanel17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel17.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel17.Name = Globals.DecryptString(@"5lLAy9M535iiR6KS5RG0EFCRhXiWkXK/7w9yDO+pcrDvbjKwWBFlyQba3BTY9M40");
            this.tableLayoutPanel17.RowCount = 4;
            this.tableLayoutPanel17.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 287F));
            this.tableLayoutPanel17.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel17.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 232F));
            this.tableLayoutPanel17.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel17.Size = new System.Drawing.Size(787, 407);
            this.tableLayoutPanel17.TabIndex = 2;
            // 
            // labelBasicDataEasyQP3
            // 
            this.labelBasicDataEasyQP3.AutoSize = true;
            this.labelBasicDataEasyQP3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelBasicDataEasyQP3.Font = new System.Drawing.Font(Globals.DecryptString(@"Unv5arDBDQ9Qz0vDYC/h6Q=="), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelBasicDataEasyQP3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(178)))), ((int)(((byte)(59)))));
            this.labelBasicDataEasyQP3.Location = new System.Drawing.Point(641, 372);
            this.labelBasicDataEasyQP3.Name = Globals.DecryptString(@"9JkqtGlXKLI5ewsyQDoO3oszL1JowcAuA2+MRKHuSHM/JsLx5/RNuEtOQJUeIGOU");
            this.labelBasicDataEasyQP3.Size = new System.Drawing.Size(143, 35);
            this.labelBasicDataEasyQP3.TabIndex = 61;
            this.labelBasicDataEasyQP3.Text = @"easyQP Class";
            this.labelBasicDataEasyQP3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pictureBoxBasicData3
            // 
            this.pictureBoxBasicData3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxBasicData3.Image = ((System.Drawing.Image)(resources.GetObject(Globals.DecryptString(@"eWbcKPGMPg4fP8/fhqINgrNkNFVHqmqwunLUD6wGghTOeG9fEMd+V2DOvIIAWEfI"))));
            this.pictureBoxBasicData3.Location = new System.Drawing.Point(641, 143);
            this.pictureBoxBasicData3.Name = Globals.DecryptString(@"MM/2CAITdunOE634uKA2hqMRB1u0GA1xyBiFEAz+APjcnAIrv2vrW/KTY1ww9I/9");
            this.pictureBoxBasicData3.Size = new System.Drawing.Size(143, 226);
            this.pictureBoxBasicData3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxBasicData3.TabIndex = 60;
            this.pictureBoxBasicData3.TabStop = false;
            // 
            // groupBoxHorizontdefinition
            // 
            this.tableLayoutPanel17.SetColumnSpan(this.groupBoxHorizontdefinition, 3);
            this.groupBoxHorizontdefinition.Controls.Add(this.tableLayoutPanel12);
            this.groupBoxHorizontdefinition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxHorizontdefinition.Font = new System.Drawing.Font(Globals.DecryptString(@"Unv5arDBDQ9Qz0vDYC/h6Q=="), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxHorizontdefinition.Location = new System.Drawing.Point(3, 3);
            this.groupBoxHorizontdefinition.Name = Globals.DecryptString(@"Bs7zhf8Qcjukc/yoi4ZSRSesr4FC1EjLT/NRizrlE2ZKUm798obnJi5APVIDpDjY");
            this.tableLayoutPanel17.SetRowSpan(this.groupBoxHorizontdefinition, 2);
            this.groupBoxHorizontdefinition.Size = new System.Drawing.Size(781, 134);
            this.groupBoxHorizontdefinition.TabIndex = 1;
            this.groupBoxHorizontdefinition.TabStop = false;
            this.groupBoxHorizontdefinition.Text = @"Headervarianten";
            // 
            // tableLayoutPanel12
            // 
            this.tableLayoutPanel12.ColumnCount = 3;
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tableLayoutPanel12.Controls.Add(this.dgSettingsHorizonte, 1, 0);
            this.tableLayoutPanel12.Controls.Add(this.buttonSettingsHorizontePrint, 2, 1);
            this.tableLayoutPanel12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel12.Location = new System.Drawing.Point(3, 27);
            this.tableLayoutPanel12.Name = Globals.DecryptString(@"vp5duDJjdiwqxtAosUzQKP+i0SN9RL6VciZsE3aiRDjpJ/lzIPFwjYp/BJPEcD1u");
            this.tableLayoutPanel12.RowCount = 2;
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel12.Size = new System.Drawing.Size(775, 104);
            this.tableLayoutPanel12.TabIndex = 2;
            // 
            // dgSettingsHorizonte
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.ControlDark;
            dataGridViewCellStyle1.Font = new System.Drawing.Font(Globals.DecryptString(@"Unv5arDBDQ9Qz0vDYC/h6Q=="), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.ControlDarkDark;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(179)))), ((int)(((byte)(58)))));
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgSettingsHorizonte.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgSettingsHorizonte.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgSettingsHorizonte.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Horizons_ID,
            this.Identifier,
            this.HMeaning,
            this.HColor});
            this.dgSettingsHorizonte.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgSettingsHorizonte.EnableHeadersVisualStyles = false;
            this.dgSettingsHorizonte.Location = new System.Drawing.Point(163, 3);
            this.dgSettingsHorizonte.Name = Globals.DecryptString(@"RcNOqSTZenqF9YxTZRFTqhD/OCaLj+nJDu51jMdIvqWqLa2yPUmRJrW8Wwm8NTfE");
            this.dgSettingsHorizonte.RowHeadersVisible = false;
            this.dgSettingsHorizonte.RowHeadersWidth = 62;
            this.tableLayoutPanel12.SetRowSpan(this.dgSettingsHorizonte, 2);
            this.dgSettingsHorizonte.RowTemplate.Height = 24;
            this.dgSettingsHorizonte.Size = new System.Drawing.Size(449, 98);
            this.dgSettingsHorizonte.TabIndex = 1;
            this.dgSettingsHorizonte.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgSettingsHorizonte_CellClick);
            this.dgSettingsHorizonte.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgSettingsHorizonte_CellEnter);
            this.dgSettingsHorizonte.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgSettingsHorizonte_CellFormatting);
            this.dgSettingsHorizonte.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgSettingsHorizonte_CellPainting);
            this.dgSettingsHorizonte.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgSettingsHorizonte_CellValidating);
            this.dgSettingsHorizonte.DefaultValuesNeeded += new System.Windows.Forms.DataGridViewRowEventHandler(this.dgSettingsHorizonte_DefaultValuesNeeded);
            this.dgSettingsHorizonte.RowValidating += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgSettingsHorizonte_RowValidating);
            this.dgSettingsHorizonte.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgSettingsHorizonte_KeyDown);
            // 
            // Horizons_ID
            // 
            this.Horizons_ID.DataPropertyName = @"Horizons_ID";
            this.Horizons_ID.HeaderText = @"Horizons_ID";
            this.Horizons_ID.MinimumWidth = 8;
            this.Horizons_ID.Name = @"Horizons_ID";
            this.Horizons_ID.ReadOnly = true;
            this.Horizons_ID.Visible = false;
            this.Horizons_ID.Width = 150;
            // 
            // Identifier
            // 
            this.Identifier.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Identifier.DataPropertyName = @"Identifier";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Identifier.DefaultCellStyle = dataGridViewCellStyle3;
            this.Identifier.HeaderText = @"Var.";
            this.Identifier.MinimumWidth = 40;
            this.Identifier.Name = @"Identifier";
            this.Identifier.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Identifier.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.Identifier.Width = 40;
            // 
            // HMeaning
            // 
            this.HMeaning.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.HMeaning.DataPropertyName = @"HMeaning";
            this.HMeaning.HeaderText = @"Bedeutung";
            this.HMeaning.MinimumWidth = 100;
            this.HMeaning.Name = @"HMeaning";
            this.HMeaning.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.HMeaning.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // HColor
            // 
            this.HColor.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.HColor.DataPropertyName = @"HColor";
            this.HColor.HeaderText = @"";
            this.HColor.MinimumWidth = 40;
            this.HColor.Name = @"HColor";
            this.HColor.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.HColor.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.HColor.Width = 40;
            // 
            // buttonSettingsHorizontePrint
            // 
            this.buttonSettingsHorizontePrint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonSettingsHorizontePrint.Image = ((System.Drawing.Image)(resources.GetObject(Globals.DecryptString(@"3J1H97dyCYSTvVuT0PvAy/OTgzob+ilPAyUJXuUEVUoOPa6AVA8FWdmpZzK0n8cD"))));
            this.buttonSettingsHorizontePrint.Location = new System.Drawing.Point(615, 69);
            this.buttonSettingsHorizontePrint.Margin = new System.Windows.Forms.Padding(0);
            this.buttonSettingsHorizontePrint.Name = Globals.DecryptString(@"GL9qyQU2J/n4wWIGuji0vBp1wYk3Z8N7l0SKFtXbifTD75PGexZy/V9MTRmNEsSB");
            this.buttonSettingsHorizontePrint.Size = new System.Drawing.Size(160, 35);
            this.buttonSettingsHorizontePrint.TabIndex = 3;
            this.buttonSettingsHorizontePrint.UseVisualStyleBackColor = true;
            this.buttonSettingsHorizontePrint.Click += new System.EventHandler(this.buttonSettingsHorizontePrint_Click);
            // 
            // tabPageAdressdefinition
            // 
            this.tabPageAdressdefinition.BackColor = System.Drawing.Color.Transparent;
            this.tabPageAdressdefinition.Controls.Add(this.tableLayoutPanel18);
            this.tabPageAdressdefinition.Location = new System.Drawing.Point(4, 34);
            this.tabPageAdressdefinition.Name = Globals.DecryptString(@"kbD9OKobGL7ps3Gu+2gqFPADKDRtOTWMOsh/xIq807Cm8E/7");
            this.tabPageAdressdefinition.Size = new System.Drawing.Size(787, 407);
            this.tabPageAdressdefinition.TabIndex = 3;
            this.tabPageAdressdefinition.Text = @"Adressdefinition";
            this.tabPageAdressdefinition.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel18
            // 
            this.tableLayoutPanel18.ColumnCount = 3;
            this.tableLayoutPanel18.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 192F));
            this.tableLayoutPanel18.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 75F));
            this.tableLayoutPanel18.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel18.Controls.Add(this.labelBasicDataEasyQP4, 2, 3);
            this.tableLayoutPanel18.Controls.Add(this.pictureBoxBasicData4, 2, 2);
            this.tableLayoutPanel18.Controls.Add(this.groupBox7, 0, 0);
            this.tableLayoutPanel18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel18.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel18.Name = Globals.DecryptString(@"kGun0i7wSgUNkZ9IFjh2aYjwcLuQuHnMpq2F4JkEqjLfTVy8GNPH+IUyV+8t5H2W");
            this.tableLayoutPanel18.RowCount = 4;
            this.tableLayoutPanel18.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 271F));
            this.tableLayoutPanel18.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel18.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 232F));
            this.tableLayoutPanel18.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel18.Size = new System.Drawing.Size(787, 407);
            this.tableLayoutPanel18.TabIndex = 2;
            // 
            // labelBasicDataEasyQP4
            // 
            this.labelBasicDataEasyQP4.AutoSize = true;
            this.labelBasicDataEasyQP4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelBasicDataEasyQP4.Font = new System.Drawing.Font(Globals.DecryptString(@"Unv5arDBDQ9Qz0vDYC/h6Q=="), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelBasicDataEasyQP4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(178)))), ((int)(((byte)(59)))));
            this.labelBasicDataEasyQP4.Location = new System.Drawing.Point(641, 372);
            this.labelBasicDataEasyQP4.Name = Globals.DecryptString(@"y6c66zG61pzLHlZPSsBYLSl3BpwaQX2Ar00qmhUBYk2qfzsqdRYsxz/WBNRBwMk+");
            this.labelBasicDataEasyQP4.Size = new System.Drawing.Size(143, 35);
            this.labelBasicDataEasyQP4.TabIndex = 62;
            this.labelBasicDataEasyQP4.Text = @"easyQP Class";
            this.labelBasicDataEasyQP4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pictureBoxBasicData4
            // 
            this.pictureBoxBasicData4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxBasicData4.Image = ((System.Drawing.Image)(resources.GetObject(Globals.DecryptString(@"VAsIYuCcQmlE0YXQg99ijn1yVUXHGmW7RmL/YtR3k6s9LNxTjme6vIabgLqH2d8n"))));
            this.pictureBoxBasicData4.Location = new System.Drawing.Point(641, 143);
            this.pictureBoxBasicData4.Name = Globals.DecryptString(@"ctBI9gN3E4W2nUpM8Dtr6OB9ZXhkCFBoYUWz1nt9U+FkWkam/1kCfPHcP456KKyo");
            this.pictureBoxBasicData4.Size = new System.Drawing.Size(143, 226);
            this.pictureBoxBasicData4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxBasicData4.TabIndex = 61;
            this.pictureBoxBasicData4.TabStop = false;
            // 
            // groupBox7
            // 
            this.tableLayoutPanel18.SetColumnSpan(this.groupBox7, 3);
            this.groupBox7.Controls.Add(this.tableLayoutPanel13);
            this.groupBox7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox7.Font = new System.Drawing.Font(Globals.DecryptString(@"Unv5arDBDQ9Qz0vDYC/h6Q=="), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox7.Location = new System.Drawing.Point(3, 3);
            this.groupBox7.Name = Globals.DecryptString(@"ilV3/HHcMX3z5h9rcg8Jf8+o8Vkqb5m+7f7n3t8JZC2N9YIFZxaZCBy2VhSda8oA");
            this.groupBox7.Size = new System.Drawing.Size(781, 265);
            this.groupBox7.TabIndex = 1;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = @"Projektadresse und Projektlogo";
            // 
            // tableLayoutPanel13
            // 
            this.tableLayoutPanel13.ColumnCount = 7;
            this.tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 136F));
            this.tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 98F));
            this.tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 86F));
            this.tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 221F));
            this.tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tableLayoutPanel13.Controls.Add(this.labelLogoFirmenStammdaten, 1, 3);
            this.tableLayoutPanel13.Controls.Add(this.buttonSettingsAdressProjektLogo, 2, 3);
            this.tableLayoutPanel13.Controls.Add(this.label2, 1, 0);
            this.tableLayoutPanel13.Controls.Add(this.maskedTextBoxProjektFirmname, 2, 0);
            this.tableLayoutPanel13.Controls.Add(this.maskedTextBoxProjektStreetname, 2, 1);
            this.tableLayoutPanel13.Controls.Add(this.maskedTextBoxProjektCityname, 4, 2);
            this.tableLayoutPanel13.Controls.Add(this.maskedTextBoxProjektPostalCode, 2, 2);
            this.tableLayoutPanel13.Controls.Add(this.label4, 3, 2);
            this.tableLayoutPanel13.Controls.Add(this.label3, 1, 1);
            this.tableLayoutPanel13.Controls.Add(this.label5, 1, 2);
            this.tableLayoutPanel13.Controls.Add(this.buttonSettingsAdresseOK, 6, 5);
            this.tableLayoutPanel13.Controls.Add(this.pictureBoxProjektLogo, 3, 3);
            this.tableLayoutPanel13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel13.Location = new System.Drawing.Point(3, 25);
            this.tableLayoutPanel13.Name = Globals.DecryptString(@"LT6A/IZlABsO7U2pL9pj5i1IQsxPMpwyy/VNGu0+miroxZ6gn2bBy78LE2xzyo91");
            this.tableLayoutPanel13.RowCount = 6;
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanel13.Size = new System.Drawing.Size(775, 237);
            this.tableLayoutPanel13.TabIndex = 0;
            // 
            // labelLogoFirmenStammdaten
            // 
            this.labelLogoFirmenStammdaten.AutoSize = true;
            this.labelLogoFirmenStammdaten.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelLogoFirmenStammdaten.Font = new System.Drawing.Font(Globals.DecryptString(@"Unv5arDBDQ9Qz0vDYC/h6Q=="), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLogoFirmenStammdaten.Location = new System.Drawing.Point(163, 117);
            this.labelLogoFirmenStammdaten.Margin = new System.Windows.Forms.Padding(3);
            this.labelLogoFirmenStammdaten.Name = Globals.DecryptString(@"wHctMgbA+oD9oBwQnISfx8EeOJfX5txxWGQBuCTpqKAFWLohJ+J/D3pqQD9/srM8");
            this.labelLogoFirmenStammdaten.Size = new System.Drawing.Size(130, 32);
            this.labelLogoFirmenStammdaten.TabIndex = 13;
            this.labelLogoFirmenStammdaten.Text = @"Projektlogo:";
            this.labelLogoFirmenStammdaten.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonSettingsAdressProjektLogo
            // 
            this.buttonSettingsAdressProjektLogo.Image = ((System.Drawing.Image)(resources.GetObject(Globals.DecryptString(@"0HTSsS56AfYPmd74Z0G/W5C+2cjlDZU3a/93YkJaaDELlGvL4JhMdLEdgyi/6R9p"))));
            this.buttonSettingsAdressProjektLogo.Location = new System.Drawing.Point(297, 115);
            this.buttonSettingsAdressProjektLogo.Margin = new System.Windows.Forms.Padding(1);
            this.buttonSettingsAdressProjektLogo.Name = Globals.DecryptString(@"ifbaC86ZJYHBui8lh+afR20fVvs+c0l+9o6Ch9jHeMb83oYLyNLGBPZkFzwu2o1Z");
            this.buttonSettingsAdressProjektLogo.Size = new System.Drawing.Size(38, 35);
            this.buttonSettingsAdressProjektLogo.TabIndex = 11;
            this.buttonSettingsAdressProjektLogo.UseVisualStyleBackColor = true;
            this.buttonSettingsAdressProjektLogo.Click += new System.EventHandler(this.buttonSettingsAdressProjektLogo_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Font = new System.Drawing.Font(Globals.DecryptString(@"Unv5arDBDQ9Qz0vDYC/h6Q=="), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(163, 3);
            this.label2.Margin = new System.Windows.Forms.Padding(3);
            this.label2.Name = Globals.DecryptString(@"TZpxol0aLJRdCN+5mG4FbIk5f7ASiitHTMiueDQxCzVs9WLqTGjDn0eOPnREpsos");
            this.label2.Size = new System.Drawing.Size(130, 32);
            this.label2.TabIndex = 3;
            this.label2.Text = @"Firmenbezeichnung:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // maskedTextBoxProjektFirmname
            // 
            this.tableLayoutPanel13.SetColumnSpan(this.maskedTextBoxProjektFirmname, 4);
            this.maskedTextBoxProjektFirmname.Dock = System.Windows.Forms.DockStyle.Fill;
            this.maskedTextBoxProjektFirmname.Font = new System.Drawing.Font(Globals.DecryptString(@"Unv5arDBDQ9Qz0vDYC/h6Q=="), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maskedTextBoxProjektFirmname.Location = new System.Drawing.Point(299, 3);
            this.maskedTextBoxProjektFirmname.Name = Globals.DecryptString(@"85JqgGv6WdZagoMOfDG0jcaB/qehW8ARB86+GvntOjg12xEmA3CYMwn86+cZpbKj");
            this.maskedTextBoxProjektFirmname.Size = new System.Drawing.Size(313, 29);
            this.maskedTextBoxProjektFirmname.TabIndex = 0;
            // 
            // maskedTextBoxProjektStreetname
            // 
            this.tableLayoutPanel13.SetColumnSpan(this.maskedTextBoxProjektStreetname, 4);
            this.maskedTextBoxProjektStreetname.Dock = System.Windows.Forms.DockStyle.Fill;
            this.maskedTextBoxProjektStreetname.Font = new System.Drawing.Font(Globals.DecryptString(@"Unv5arDBDQ9Qz0vDYC/h6Q=="), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maskedTextBoxProjektStreetname.Location = new System.Drawing.Point(299, 41);
            this.maskedTextBoxProjektStreetname.Name = Globals.DecryptString(@"64q1GDA1KUmMka2+ebmhRpAiPkVptya8p663sMZC2+ZWg+2VDb5a8waY7TxGy24B");
            this.maskedTextBoxProjektStreetname.Size = new System.Drawing.Size(313, 29);
            this.maskedTextBoxProjektStreetname.TabIndex = 1;
            // 
            // maskedTextBoxProjektCityname
            // 
            this.tableLayoutPanel13.SetColumnSpan(this.maskedTextBoxProjektCityname, 2);
            this.maskedTextBoxProjektCityname.Dock = System.Windows.Forms.DockStyle.Fill;
            this.maskedTextBoxProjektCityname.Font = new System.Drawing.Font(Globals.DecryptString(@"Unv5arDBDQ9Qz0vDYC/h6Q=="), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maskedTextBoxProjektCityname.Location = new System.Drawing.Point(483, 79);
            this.maskedTextBoxProjektCityname.Name = Globals.DecryptString(@"X/jH8iRuMpz14EfadC83RbykAArclAN9mhB75DM79gN8UwVfhCF0A4lhjWYYV43N");
            this.maskedTextBoxProjektCityname.Size = new System.Drawing.Size(129, 29);
            this.maskedTextBoxProjektCityname.TabIndex = 7;
            // 
            // maskedTextBoxProjektPostalCode
            // 
            this.maskedTextBoxProjektPostalCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.maskedTextBoxProjektPostalCode.Font = new System.Drawing.Font(Globals.DecryptString(@"Unv5arDBDQ9Qz0vDYC/h6Q=="), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maskedTextBoxProjektPostalCode.Location = new System.Drawing.Point(299, 79);
            this.maskedTextBoxProjektPostalCode.Mask = Globals.DecryptString(@"voZo5cf0GISF058Nl7JFOA==");
            this.maskedTextBoxProjektPostalCode.Name = Globals.DecryptString(@"KMieTB/ePgMpey83CL/zWVsqTymlYJOTziNk3GaT+C9jJFqWJ2g50lVOMhxPQRd3");
            this.maskedTextBoxProjektPostalCode.Size = new System.Drawing.Size(92, 29);
            this.maskedTextBoxProjektPostalCode.TabIndex = 2;
            this.maskedTextBoxProjektPostalCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.Font = new System.Drawing.Font(Globals.DecryptString(@"Unv5arDBDQ9Qz0vDYC/h6Q=="), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(397, 79);
            this.label4.Margin = new System.Windows.Forms.Padding(3);
            this.label4.Name = Globals.DecryptString(@"FDt3aGOH13ZZMmZEwFBdeyxUeqy+lxOUWlZdrlOrjQlnEzXz");
            this.label4.Size = new System.Drawing.Size(80, 32);
            this.label4.TabIndex = 6;
            this.label4.Text = @"Stadt, Ort:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Font = new System.Drawing.Font(Globals.DecryptString(@"Unv5arDBDQ9Qz0vDYC/h6Q=="), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(163, 41);
            this.label3.Margin = new System.Windows.Forms.Padding(3);
            this.label3.Name = Globals.DecryptString(@"9iLe88QQD4mKoEvBBSX3iIwmfETD/NesSwUYsxp1dEQot/EzD5eDo8Vt1Q0Z6KvF");
            this.label3.Size = new System.Drawing.Size(130, 32);
            this.label3.TabIndex = 4;
            this.label3.Text = @"Straße, Hausnummer:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label5.Font = new System.Drawing.Font(Globals.DecryptString(@"Unv5arDBDQ9Qz0vDYC/h6Q=="), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(163, 79);
            this.label5.Margin = new System.Windows.Forms.Padding(3);
            this.label5.Name = Globals.DecryptString(@"slONlAHW1CPsGtJBzYLdk7KQwJg9Hq7uhyc+KINhrambUXJP9d0DKa8yvqUwg5Gm");
            this.label5.Size = new System.Drawing.Size(130, 32);
            this.label5.TabIndex = 5;
            this.label5.Text = @"Postleitzahl:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonSettingsAdresseOK
            // 
            this.buttonSettingsAdresseOK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonSettingsAdresseOK.Font = new System.Drawing.Font(Globals.DecryptString(@"Unv5arDBDQ9Qz0vDYC/h6Q=="), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSettingsAdresseOK.Image = ((System.Drawing.Image)(resources.GetObject(Globals.DecryptString(@"pF05MikWc0ZICf88766ws4jbbKA8sqdsHZq7pcKnx8ac8sCHy1K0kFejI9J34CuT"))));
            this.buttonSettingsAdresseOK.Location = new System.Drawing.Point(615, 190);
            this.buttonSettingsAdresseOK.Margin = new System.Windows.Forms.Padding(0);
            this.buttonSettingsAdresseOK.Name = Globals.DecryptString(@"74SYYwHnBh4yKwbgEJql8kiTtqsarBzNK/KNL4qx7zh7OnAFUxrxis9SbrRY2M+g");
            this.buttonSettingsAdresseOK.Size = new System.Drawing.Size(160, 47);
            this.buttonSettingsAdresseOK.TabIndex = 15;
            this.buttonSettingsAdresseOK.Text = @"Einstellungen";
            this.buttonSettingsAdresseOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonSettingsAdresseOK.UseVisualStyleBackColor = true;
            this.buttonSettingsAdresseOK.Visible = false;
            // 
            // pictureBoxProjektLogo
            // 
            this.tableLayoutPanel13.SetColumnSpan(this.pictureBoxProjektLogo, 3);
            this.pictureBoxProjektLogo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxProjektLogo.Location = new System.Drawing.Point(397, 117);
            this.pictureBoxProjektLogo.Name = Globals.DecryptString(@"g9lBJ071zbtB8HSY3cA3q2Ml9FPmPPG2oK7oNpuq0XohPV/fHhAhH3lnfP+U3N10");
            this.tableLayoutPanel13.SetRowSpan(this.pictureBoxProjektLogo, 3);
            this.pictureBoxProjektLogo.Size = new System.Drawing.Size(215, 117);
            this.pictureBoxProjektLogo.TabIndex = 14;
            this.pictureBoxProjektLogo.TabStop = false;
            // 
            // tabPageDGM
            // 
            this.tabPageDGM.Controls.Add(this.tableLayoutPanel8);
            this.tabPageDGM.Location = new System.Drawing.Point(4, 34);
            this.tabPageDGM.Name = Globals.DecryptString(@"JHgs7959Z7kt0/EywQaRkJkzVO4+3ymvwvzvW1J0qqh3vdIKHxFOexDOgl/jBb/X");
            this.tabPageDGM.Size = new System.Drawing.Size(787, 407);
            this.tabPageDGM.TabIndex = 4;
            this.tabPageDGM.Text = @"DGM";
            this.tabPageDGM.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel8
            // 
            this.tableLayoutPanel8.ColumnCount = 3;
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 192F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 75F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel8.Controls.Add(this.labelBasicDataEasyQP5, 2, 3);
            this.tableLayoutPanel8.Controls.Add(this.pictureBox1, 2, 2);
            this.tableLayoutPanel8.Controls.Add(this.groupBox1, 0, 0);
            this.tableLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel8.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel8.Name = Globals.DecryptString(@"KsnsB9Q5sGShph1BmOM1LGzP7VevimtXzc3ZfQ56vt71QB7aXxlSwn6XSEzPTHDN");
            this.tableLayoutPanel8.RowCount = 4;
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 207F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 232F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel8.Size = new System.Drawing.Size(787, 407);
            this.tableLayoutPanel8.TabIndex = 54;
            // 
            // labelBasicDataEasyQP5
            // 
            this.labelBasicDataEasyQP5.AutoSize = true;
            this.labelBasicDataEasyQP5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelBasicDataEasyQP5.Font = new System.Drawing.Font(Globals.DecryptString(@"Unv5arDBDQ9Qz0vDYC/h6Q=="), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelBasicDataEasyQP5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(178)))), ((int)(((byte)(59)))));
            this.labelBasicDataEasyQP5.Location = new System.Drawing.Point(641, 372);
            this.labelBasicDataEasyQP5.Name = Globals.DecryptString(@"BqFSRNJAZ8vz+RZXaRC7ZmFlCpQgAtxFTFAL6QkBsKJ/ayk/bCBrBaA62m2meU9P");
            this.labelBasicDataEasyQP5.Size = new System.Drawing.Size(143, 35);
            this.labelBasicDataEasyQP5.TabIndex = 60;
            this.labelBasicDataEasyQP5.Text = @"easyQP Class";
            this.labelBasicDataEasyQP5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Location = new System.Drawing.Point(641, 143);
            this.pictureBox1.Name = Globals.DecryptString(@"6UehuRCr0KIvTDB/DQxqdeB4ggiA85viBEk1UEfnVwj9bUO2bhp5isRpF95VZLKU");
        }
        #endregion
    }
}
