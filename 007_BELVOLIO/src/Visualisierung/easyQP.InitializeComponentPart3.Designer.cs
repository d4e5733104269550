using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Skins;

namespace BELVOLIO.Visualisierung
{
    public partial class easyQP : System.Windows.Forms.Form
    {
        void InitializeComponentPart3()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(easyQP));
            this.label19.Font = new System.Drawing.Font(global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(872, 0);
            this.label19.Name = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(122951);
            this.label19.Size = new System.Drawing.Size(178, 46);
            this.label19.TabIndex = 1;
            this.label19.Text = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(122966);
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label20.Font = new System.Drawing.Font(global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new System.Drawing.Point(298, 0);
            this.label20.Name = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(122999);
            this.label20.Size = new System.Drawing.Size(162, 46);
            this.label20.TabIndex = 2;
            this.label20.Text = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(122355);
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxPosMeaning
            // 
            this.comboBoxPosMeaning.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxPosMeaning.Enabled = false;
            this.comboBoxPosMeaning.Font = new System.Drawing.Font(global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxPosMeaning.FormattingEnabled = true;
            this.comboBoxPosMeaning.Location = new System.Drawing.Point(466, 3);
            this.comboBoxPosMeaning.Name = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(123014);
            this.comboBoxPosMeaning.Size = new System.Drawing.Size(113, 31);
            this.comboBoxPosMeaning.TabIndex = 5;
            // 
            // maskedTextBoxPosREBOZ
            // 
            this.maskedTextBoxPosREBOZ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.maskedTextBoxPosREBOZ.Enabled = false;
            this.maskedTextBoxPosREBOZ.Font = new System.Drawing.Font(global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maskedTextBoxPosREBOZ.Location = new System.Drawing.Point(1056, 3);
            this.maskedTextBoxPosREBOZ.Name = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(123051);
            this.maskedTextBoxPosREBOZ.Size = new System.Drawing.Size(113, 29);
            this.maskedTextBoxPosREBOZ.TabIndex = 4;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label22.Font = new System.Drawing.Font(global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.Location = new System.Drawing.Point(585, 0);
            this.label22.Name = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(123094);
            this.label22.Size = new System.Drawing.Size(162, 46);
            this.label22.TabIndex = 8;
            this.label22.Text = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(122419);
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // maskedTextBoxPosComment
            // 
            this.maskedTextBoxPosComment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.maskedTextBoxPosComment.Enabled = false;
            this.maskedTextBoxPosComment.Font = new System.Drawing.Font(global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maskedTextBoxPosComment.Location = new System.Drawing.Point(753, 3);
            this.maskedTextBoxPosComment.Name = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(123109);
            this.maskedTextBoxPosComment.Size = new System.Drawing.Size(113, 29);
            this.maskedTextBoxPosComment.TabIndex = 9;
            // 
            // tableLayoutPanelDA68Surface
            // 
            this.tableLayoutPanelDA68Surface.ColumnCount = 1;
            this.tableLayoutPanelDA68Surface.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelDA68Surface.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanelDA68Surface.Controls.Add(this.groupBoxSurface, 0, 0);
            this.tableLayoutPanelDA68Surface.Location = new System.Drawing.Point(147, 147);
            this.tableLayoutPanelDA68Surface.Name = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(123156);
            this.tableLayoutPanelDA68Surface.RowCount = 1;
            this.tableLayoutPanelDA68Surface.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelDA68Surface.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 688F));
            this.tableLayoutPanelDA68Surface.Size = new System.Drawing.Size(1464, 688);
            this.tableLayoutPanelDA68Surface.TabIndex = 56;
            this.tableLayoutPanelDA68Surface.Visible = false;
            // 
            // groupBoxSurface
            // 
            this.groupBoxSurface.Controls.Add(this.tableLayoutPanelFD);
            this.groupBoxSurface.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxSurface.Font = new System.Drawing.Font(global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxSurface.Location = new System.Drawing.Point(3, 3);
            this.groupBoxSurface.Name = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(123211);
            this.groupBoxSurface.Size = new System.Drawing.Size(1458, 682);
            this.groupBoxSurface.TabIndex = 0;
            this.groupBoxSurface.TabStop = false;
            this.groupBoxSurface.Text = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(123242);
            // 
            // tableLayoutPanelFD
            // 
            this.tableLayoutPanelFD.ColumnCount = 5;
            this.tableLayoutPanelFD.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanelFD.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 832F));
            this.tableLayoutPanelFD.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanelFD.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelFD.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanelFD.Controls.Add(this.groupBoxFDMessage, 1, 5);
            this.tableLayoutPanelFD.Controls.Add(this.groupBoxFDStationierung, 1, 2);
            this.tableLayoutPanelFD.Controls.Add(this.groupBox18, 1, 6);
            this.tableLayoutPanelFD.Controls.Add(this.groupBox13, 3, 2);
            this.tableLayoutPanelFD.Controls.Add(this.toolStrip2, 1, 1);
            this.tableLayoutPanelFD.Controls.Add(this.panelFD, 1, 4);
            this.tableLayoutPanelFD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelFD.Location = new System.Drawing.Point(3, 27);
            this.tableLayoutPanelFD.Name = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(123307);
            this.tableLayoutPanelFD.RowCount = 7;
            this.tableLayoutPanelFD.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 7F));
            this.tableLayoutPanelFD.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanelFD.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 92F));
            this.tableLayoutPanelFD.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 7F));
            this.tableLayoutPanelFD.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 377F));
            this.tableLayoutPanelFD.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 117F));
            this.tableLayoutPanelFD.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelFD.Size = new System.Drawing.Size(1452, 652);
            this.tableLayoutPanelFD.TabIndex = 60;
            // 
            // groupBoxFDMessage
            // 
            this.groupBoxFDMessage.Controls.Add(this.textBoxFDMessage);
            this.groupBoxFDMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxFDMessage.Font = new System.Drawing.Font(global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1), 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxFDMessage.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.groupBoxFDMessage.Location = new System.Drawing.Point(11, 521);
            this.groupBoxFDMessage.Name = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(123344);
            this.groupBoxFDMessage.Size = new System.Drawing.Size(826, 111);
            this.groupBoxFDMessage.TabIndex = 63;
            this.groupBoxFDMessage.TabStop = false;
            this.groupBoxFDMessage.Text = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(123379);
            // 
            // textBoxFDMessage
            // 
            this.textBoxFDMessage.BackColor = System.Drawing.SystemColors.Info;
            this.textBoxFDMessage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxFDMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxFDMessage.Enabled = false;
            this.textBoxFDMessage.Font = new System.Drawing.Font(global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxFDMessage.ForeColor = System.Drawing.Color.Red;
            this.textBoxFDMessage.Location = new System.Drawing.Point(3, 33);
            this.textBoxFDMessage.Multiline = true;
            this.textBoxFDMessage.Name = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(123394);
            this.textBoxFDMessage.ReadOnly = true;
            this.textBoxFDMessage.Size = new System.Drawing.Size(820, 75);
            this.textBoxFDMessage.TabIndex = 0;
            // 
            // groupBoxFDStationierung
            // 
            this.groupBoxFDStationierung.Controls.Add(this.comboBoxFDVonStation);
            this.groupBoxFDStationierung.Controls.Add(this.comboBoxFDBisStation);
            this.groupBoxFDStationierung.Controls.Add(this.labelFDVonStation);
            this.groupBoxFDStationierung.Controls.Add(this.labelFDBisStation);
            this.groupBoxFDStationierung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxFDStationierung.Font = new System.Drawing.Font(global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1), 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxFDStationierung.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.groupBoxFDStationierung.Location = new System.Drawing.Point(11, 45);
            this.groupBoxFDStationierung.Name = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(123427);
            this.groupBoxFDStationierung.Size = new System.Drawing.Size(826, 86);
            this.groupBoxFDStationierung.TabIndex = 46;
            this.groupBoxFDStationierung.TabStop = false;
            this.groupBoxFDStationierung.Text = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(123474);
            // 
            // comboBoxFDVonStation
            // 
            this.comboBoxFDVonStation.Enabled = false;
            this.comboBoxFDVonStation.Font = new System.Drawing.Font(global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxFDVonStation.FormattingEnabled = true;
            this.comboBoxFDVonStation.Location = new System.Drawing.Point(202, 32);
            this.comboBoxFDVonStation.Name = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(123501);
            this.comboBoxFDVonStation.Size = new System.Drawing.Size(195, 31);
            this.comboBoxFDVonStation.TabIndex = 36;
            this.comboBoxFDVonStation.SelectedIndexChanged += new System.EventHandler(this.comboBoxFDVonStation_SelectedIndexChanged_1);
            this.comboBoxFDVonStation.KeyUp += new System.Windows.Forms.KeyEventHandler(this.comboBoxFDVonStation_KeyUp);
            // 
            // comboBoxFDBisStation
            // 
            this.comboBoxFDBisStation.Enabled = false;
            this.comboBoxFDBisStation.Font = new System.Drawing.Font(global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxFDBisStation.FormattingEnabled = true;
            this.comboBoxFDBisStation.Location = new System.Drawing.Point(611, 31);
            this.comboBoxFDBisStation.Name = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(123542);
            this.comboBoxFDBisStation.Size = new System.Drawing.Size(195, 31);
            this.comboBoxFDBisStation.TabIndex = 45;
            this.comboBoxFDBisStation.KeyUp += new System.Windows.Forms.KeyEventHandler(this.comboBoxFDBisStation_KeyUp);
            // 
            // labelFDVonStation
            // 
            this.labelFDVonStation.AutoSize = true;
            this.labelFDVonStation.Font = new System.Drawing.Font(global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFDVonStation.Location = new System.Drawing.Point(14, 37);
            this.labelFDVonStation.Name = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(123583);
            this.labelFDVonStation.Size = new System.Drawing.Size(98, 23);
            this.labelFDVonStation.TabIndex = 0;
            this.labelFDVonStation.Text = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(4327);
            this.labelFDVonStation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelFDBisStation
            // 
            this.labelFDBisStation.AutoSize = true;
            this.labelFDBisStation.Font = new System.Drawing.Font(global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFDBisStation.Location = new System.Drawing.Point(421, 37);
            this.labelFDBisStation.Name = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(123618);
            this.labelFDBisStation.Size = new System.Drawing.Size(89, 23);
            this.labelFDBisStation.TabIndex = 1;
            this.labelFDBisStation.Text = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(4350);
            this.labelFDBisStation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox18
            // 
            this.tableLayoutPanelFD.SetColumnSpan(this.groupBox18, 3);
            this.groupBox18.Controls.Add(this.dgSurface);
            this.groupBox18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox18.Font = new System.Drawing.Font(global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1), 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox18.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.groupBox18.Location = new System.Drawing.Point(11, 638);
            this.groupBox18.Name = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(123653);
            this.groupBox18.Size = new System.Drawing.Size(1430, 11);
            this.groupBox18.TabIndex = 52;
            this.groupBox18.TabStop = false;
            this.groupBox18.Text = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(123674);
            // 
            // dgSurface
            // 
            this.dgSurface.AllowUserToAddRows = false;
            this.dgSurface.AllowUserToDeleteRows = false;
            this.dgSurface.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgSurface.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgSurface.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.surfacePositionIDColumn,
            this.surfaceFlaecheIDColumn,
            this.surfaceVonStationColumn,
            this.surfaceBisStationColumn,
            this.surfaceHOColumn,
            this.surfaceHO2Column,
            this.surfaceKFO,
            this.surfaceHODZ,
            this.surfaceHUColumn,
            this.surfaceHU2Column,
            this.surfaceKFU,
            this.surfaceHUDZ,
            this.surfaceHLColumn,
            this.surfaceHLDY,
            this.surfaceHRColumn,
            this.surfaceHRDY});
            this.dgSurface.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgSurface.EnableHeadersVisualStyles = false;
            this.dgSurface.Location = new System.Drawing.Point(3, 33);
            this.dgSurface.MultiSelect = false;
            this.dgSurface.Name = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(123713);
            this.dgSurface.RowHeadersWidth = 62;
            this.dgSurface.RowTemplate.Height = 24;
            this.dgSurface.Size = new System.Drawing.Size(1424, 0);
            this.dgSurface.TabIndex = 54;
            this.dgSurface.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgSurface_CellFormatting);
            // 
            // surfacePositionIDColumn
            // 
            this.surfacePositionIDColumn.HeaderText = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(14501);
            this.surfacePositionIDColumn.MinimumWidth = 8;
            this.surfacePositionIDColumn.Name = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(123732);
            this.surfacePositionIDColumn.Visible = false;
            this.surfacePositionIDColumn.Width = 150;
            // 
            // surfaceFlaecheIDColumn
            // 
            this.surfaceFlaecheIDColumn.HeaderText = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(16565);
            this.surfaceFlaecheIDColumn.MinimumWidth = 8;
            this.surfaceFlaecheIDColumn.Name = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(123779);
            this.surfaceFlaecheIDColumn.Visible = false;
            this.surfaceFlaecheIDColumn.Width = 150;
            // 
            // surfaceVonStationColumn
            // 
            this.surfaceVonStationColumn.HeaderText = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(4327);
            this.surfaceVonStationColumn.MinimumWidth = 8;
            this.surfaceVonStationColumn.Name = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(123824);
            this.surfaceVonStationColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.surfaceVonStationColumn.Width = 150;
            // 
            // surfaceBisStationColumn
            // 
            this.surfaceBisStationColumn.HeaderText = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(4350);
            this.surfaceBisStationColumn.MinimumWidth = 8;
            this.surfaceBisStationColumn.Name = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(123871);
            this.surfaceBisStationColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.surfaceBisStationColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.surfaceBisStationColumn.Width = 150;
            // 
            // surfaceHOColumn
            // 
            this.surfaceHOColumn.HeaderText = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1677);
            this.surfaceHOColumn.MinimumWidth = 8;
            this.surfaceHOColumn.Name = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(123918);
            this.surfaceHOColumn.ReadOnly = true;
            this.surfaceHOColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.surfaceHOColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.surfaceHOColumn.Width = 150;
            // 
            // surfaceHO2Column
            // 
            this.surfaceHO2Column.HeaderText = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(123949);
            this.surfaceHO2Column.MinimumWidth = 8;
            this.surfaceHO2Column.Name = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(123958);
            this.surfaceHO2Column.Width = 150;
            // 
            // surfaceKFO
            // 
            this.surfaceKFO.HeaderText = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1865);
            this.surfaceKFO.MinimumWidth = 8;
            this.surfaceKFO.Name = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(123991);
            this.surfaceKFO.Width = 150;
            // 
            // surfaceHODZ
            // 
            this.surfaceHODZ.HeaderText = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(4598);
            this.surfaceHODZ.MinimumWidth = 8;
            this.surfaceHODZ.Name = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(124012);
            this.surfaceHODZ.Width = 150;
            // 
            // surfaceHUColumn
            // 
            this.surfaceHUColumn.HeaderText = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1872);
            this.surfaceHUColumn.MinimumWidth = 8;
            this.surfaceHUColumn.Name = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(124035);
            this.surfaceHUColumn.ReadOnly = true;
            this.surfaceHUColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.surfaceHUColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.surfaceHUColumn.Width = 150;
            // 
            // surfaceHU2Column
            // 
            this.surfaceHU2Column.HeaderText = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(124066);
            this.surfaceHU2Column.MinimumWidth = 8;
            this.surfaceHU2Column.Name = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(124075);
            this.surfaceHU2Column.Width = 150;
            // 
            // surfaceKFU
            // 
            this.surfaceKFU.HeaderText = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1893);
            this.surfaceKFU.MinimumWidth = 8;
            this.surfaceKFU.Name = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(124108);
            this.surfaceKFU.Width = 150;
            // 
            // surfaceHUDZ
            // 
            this.surfaceHUDZ.HeaderText = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(4609);
            this.surfaceHUDZ.MinimumWidth = 8;
            this.surfaceHUDZ.Name = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(124129);
            this.surfaceHUDZ.Width = 150;
            // 
            // surfaceHLColumn
            // 
            this.surfaceHLColumn.HeaderText = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1929);
            this.surfaceHLColumn.MinimumWidth = 8;
            this.surfaceHLColumn.Name = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(124152);
            this.surfaceHLColumn.ReadOnly = true;
            this.surfaceHLColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.surfaceHLColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.surfaceHLColumn.Width = 150;
            // 
            // surfaceHLDY
            // 
            this.surfaceHLDY.HeaderText = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(4576);
            this.surfaceHLDY.MinimumWidth = 8;
            this.surfaceHLDY.Name = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(124183);
            this.surfaceHLDY.Width = 150;
            // 
            // surfaceHRColumn
            // 
            this.surfaceHRColumn.HeaderText = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1943);
            this.surfaceHRColumn.MinimumWidth = 8;
            this.surfaceHRColumn.Name = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(124206);
            this.surfaceHRColumn.ReadOnly = true;
            this.surfaceHRColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.surfaceHRColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.surfaceHRColumn.Width = 150;
            // 
            // surfaceHRDY
            // 
            this.surfaceHRDY.HeaderText = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(4587);
            this.surfaceHRDY.MinimumWidth = 8;
            this.surfaceHRDY.Name = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(124237);
            this.surfaceHRDY.Width = 150;
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.graphicWindowFD);
            this.groupBox13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox13.Font = new System.Drawing.Font(global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1), 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox13.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.groupBox13.Location = new System.Drawing.Point(851, 45);
            this.groupBox13.Name = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(124260);
            this.tableLayoutPanelFD.SetRowSpan(this.groupBox13, 4);
            this.groupBox13.Size = new System.Drawing.Size(590, 587);
            this.groupBox13.TabIndex = 51;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(124281);
            // 
            // graphicWindowFD
            // 
            this.graphicWindowFD.AutoScroll = true;
            this.graphicWindowFD.AutoSize = true;
            this.graphicWindowFD.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.graphicWindowFD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.graphicWindowFD.Location = new System.Drawing.Point(3, 33);
            this.graphicWindowFD.Margin = new System.Windows.Forms.Padding(4);
            this.graphicWindowFD.Name = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(124298);
            this.graphicWindowFD.Size = new System.Drawing.Size(584, 551);
            this.graphicWindowFD.TabIndex = 24;
            // 
            // toolStrip2
            // 
            this.tableLayoutPanelFD.SetColumnSpan(this.toolStrip2, 4);
            this.toolStrip2.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonFDAnfügen,
            this.toolStripButtonFDEinfügen,
            this.toolStripButtonFDEditieren,
            this.toolStripButtonFDLöschen,
            this.toolStripButtonFDSave,
            this.toolStripButtonFDDiscard,
            this.toolStripButtonFDZoomAll,
            this.toolStripButtonFDHelp,
            this.toolStripButton1,
            this.toolStripButtonNextFBStation,
            this.toolStripComboBoxStationsnamen});
            this.toolStrip2.Location = new System.Drawing.Point(8, 7);
            this.toolStrip2.Name = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(51983);
            this.toolStrip2.Size = new System.Drawing.Size(1444, 33);
            this.toolStrip2.TabIndex = 62;
            this.toolStrip2.Text = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(51983);
            // 
            // toolStripButtonFDAnfügen
            // 
            this.toolStripButtonFDAnfügen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonFDAnfügen.Image = ((System.Drawing.Image)(resources.GetObject(global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(124329))));
            this.toolStripButtonFDAnfügen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonFDAnfügen.Name = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(124390);
            this.toolStripButtonFDAnfügen.Size = new System.Drawing.Size(34, 28);
            this.toolStripButtonFDAnfügen.Text = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(121472);
            this.toolStripButtonFDAnfügen.Click += new System.EventHandler(this.toolStripButtonFDAnfügen_Click);
            // 
            // toolStripButtonFDEinfügen
            // 
            this.toolStripButtonFDEinfügen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonFDEinfügen.Enabled = false;
            this.toolStripButtonFDEinfügen.Image = ((System.Drawing.Image)(resources.GetObject(global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(124439))));
            this.toolStripButtonFDEinfügen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonFDEinfügen.Name = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(124502);
            this.toolStripButtonFDEinfügen.Size = new System.Drawing.Size(34, 28);
            this.toolStripButtonFDEinfügen.Text = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(124553);
            this.toolStripButtonFDEinfügen.Visible = false;
            this.toolStripButtonFDEinfügen.Click += new System.EventHandler(this.toolStripButtonFDEinfügen_Click);
            // 
            // toolStripButtonFDEditieren
            // 
            this.toolStripButtonFDEditieren.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonFDEditieren.Enabled = false;
            this.toolStripButtonFDEditieren.Image = ((System.Drawing.Image)(resources.GetObject(global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(124598))));
            this.toolStripButtonFDEditieren.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonFDEditieren.Name = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(124663);
            this.toolStripButtonFDEditieren.Size = new System.Drawing.Size(34, 28);
            this.toolStripButtonFDEditieren.Text = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(121637);
            this.toolStripButtonFDEditieren.Click += new System.EventHandler(this.toolStripButtonFDEditieren_Click);
            // 
            // toolStripButtonFDLöschen
            // 
            this.toolStripButtonFDLöschen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonFDLöschen.Enabled = false;
            this.toolStripButtonFDLöschen.Image = ((System.Drawing.Image)(resources.GetObject(global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(124716))));
            this.toolStripButtonFDLöschen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonFDLöschen.Name = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(124777);
            this.toolStripButtonFDLöschen.Size = new System.Drawing.Size(34, 28);
            this.toolStripButtonFDLöschen.Text = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(49843);
            this.toolStripButtonFDLöschen.Click += new System.EventHandler(this.toolStripButtonFDLöschen_Click);
            // 
            // toolStripButtonFDSave
            // 
            this.toolStripButtonFDSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonFDSave.Enabled = false;
            this.toolStripButtonFDSave.Image = ((System.Drawing.Image)(resources.GetObject(global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(124826))));
            this.toolStripButtonFDSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonFDSave.Name = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(124881);
            this.toolStripButtonFDSave.Size = new System.Drawing.Size(34, 28);
            this.toolStripButtonFDSave.Text = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(121888);
            this.toolStripButtonFDSave.Click += new System.EventHandler(this.toolStripButtonFDSave_Click);
            // 
            // toolStripButtonFDDiscard
            // 
            this.toolStripButtonFDDiscard.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonFDDiscard.Enabled = false;
            this.toolStripButtonFDDiscard.Image = ((System.Drawing.Image)(resources.GetObject(global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(124924))));
            this.toolStripButtonFDDiscard.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonFDDiscard.Name = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(124985);
            this.toolStripButtonFDDiscard.Size = new System.Drawing.Size(34, 28);
            this.toolStripButtonFDDiscard.Text = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(122043);
            this.toolStripButtonFDDiscard.Click += new System.EventHandler(this.toolStripButtonFDDiscard_Click);
            // 
            // toolStripButtonFDZoomAll
            // 
            this.toolStripButtonFDZoomAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonFDZoomAll.Image = ((System.Drawing.Image)(resources.GetObject(global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(125034))));
            this.toolStripButtonFDZoomAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonFDZoomAll.Name = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(125095);
            this.toolStripButtonFDZoomAll.Size = new System.Drawing.Size(34, 28);
            this.toolStripButtonFDZoomAll.Text = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(125144);
            this.toolStripButtonFDZoomAll.Click += new System.EventHandler(this.toolStripButtonFDZoomAll_Click);
            // 
            // toolStripButtonFDHelp
            // 
            this.toolStripButtonFDHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonFDHelp.Image = ((System.Drawing.Image)(resources.GetObject(global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(125201))));
            this.toolStripButtonFDHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonFDHelp.Name = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(125256);
            this.toolStripButtonFDHelp.Size = new System.Drawing.Size(34, 28);
            this.toolStripButtonFDHelp.Text = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(125299);
            this.toolStripButtonFDHelp.Click += new System.EventHandler(this.toolStripButtonFDHelp_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Enabled = false;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject(global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(125360))));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(50778);
            this.toolStripButton1.Size = new System.Drawing.Size(34, 28);
            this.toolStripButton1.Text = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(125405);
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripButtonNextFBStation
            // 
            this.toolStripButtonNextFBStation.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonNextFBStation.Image = ((System.Drawing.Image)(resources.GetObject(global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(125440))));
            this.toolStripButtonNextFBStation.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonNextFBStation.Name = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(125509);
            this.toolStripButtonNextFBStation.Size = new System.Drawing.Size(34, 28);
            this.toolStripButtonNextFBStation.Text = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(125566);
            this.toolStripButtonNextFBStation.Click += new System.EventHandler(this.toolStripButton4_Click);
            // 
            // toolStripComboBoxStationsnamen
            // 
            this.toolStripComboBoxStationsnamen.Name = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(125597);
            this.toolStripComboBoxStationsnamen.Size = new System.Drawing.Size(195, 33);
            this.toolStripComboBoxStationsnamen.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBoxStationsnamen_SelectedIndexChanged);
            this.toolStripComboBoxStationsnamen.Paint += new System.Windows.Forms.PaintEventHandler(this.toolStripComboBoxStationsnamen_Paint);
            // 
            // panelFD
            // 
            this.panelFD.Controls.Add(this.tableLayoutPanelAdvanced);
            this.panelFD.Controls.Add(this.tableLayoutPanelSimple);
            this.panelFD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFD.Location = new System.Drawing.Point(11, 144);
            this.panelFD.Name = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(125658);
            this.panelFD.Size = new System.Drawing.Size(826, 371);
            this.panelFD.TabIndex = 64;
            // 
            // tableLayoutPanelAdvanced
            // 
            this.tableLayoutPanelAdvanced.ColumnCount = 3;
            this.tableLayoutPanelAdvanced.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelAdvanced.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanelAdvanced.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelAdvanced.Controls.Add(this.groupBoxHOAdvanced, 0, 0);
            this.tableLayoutPanelAdvanced.Controls.Add(this.groupBoxHUAdvanced, 2, 0);
            this.tableLayoutPanelAdvanced.Controls.Add(this.groupBoxHRAdvanced, 2, 2);
            this.tableLayoutPanelAdvanced.Controls.Add(this.groupBoxHLAdvanced, 0, 2);
            this.tableLayoutPanelAdvanced.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelAdvanced.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelAdvanced.Name = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(125673);
            this.tableLayoutPanelAdvanced.RowCount = 3;
            this.tableLayoutPanelAdvanced.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 207F));
            this.tableLayoutPanelAdvanced.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 7F));
            this.tableLayoutPanelAdvanced.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanelAdvanced.Size = new System.Drawing.Size(826, 371);
            this.tableLayoutPanelAdvanced.TabIndex = 61;
            this.tableLayoutPanelAdvanced.Visible = false;
            // 
            // groupBoxHOAdvanced
            // 
            this.groupBoxHOAdvanced.Controls.Add(this.tableLayoutPanelFDHOAdvanced);
            this.groupBoxHOAdvanced.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxHOAdvanced.Font = new System.Drawing.Font(global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1), 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxHOAdvanced.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.groupBoxHOAdvanced.Location = new System.Drawing.Point(3, 3);
            this.groupBoxHOAdvanced.Name = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(125722);
            this.groupBoxHOAdvanced.Size = new System.Drawing.Size(403, 201);
            this.groupBoxHOAdvanced.TabIndex = 47;
            this.groupBoxHOAdvanced.TabStop = false;
            this.groupBoxHOAdvanced.Text = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(5021);
            // 
            // tableLayoutPanelFDHOAdvanced
            // 
            this.tableLayoutPanelFDHOAdvanced.ColumnCount = 3;
            this.tableLayoutPanelFDHOAdvanced.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 187F));
            this.tableLayoutPanelFDHOAdvanced.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelFDHOAdvanced.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanelFDHOAdvanced.Controls.Add(this.label15, 0, 3);
            this.tableLayoutPanelFDHOAdvanced.Controls.Add(this.maskedTextBoxDeltaZFDHO, 1, 3);
            this.tableLayoutPanelFDHOAdvanced.Controls.Add(this.labelFDKFO, 0, 2);
            this.tableLayoutPanelFDHOAdvanced.Controls.Add(this.labelFDHO2, 0, 1);
            this.tableLayoutPanelFDHOAdvanced.Controls.Add(this.buttonFDHO1Advanced, 2, 0);
            this.tableLayoutPanelFDHOAdvanced.Controls.Add(this.buttonFDHO2Advanced, 2, 1);
            this.tableLayoutPanelFDHOAdvanced.Controls.Add(this.comboBoxFDKFOAdvanced, 1, 2);
            this.tableLayoutPanelFDHOAdvanced.Controls.Add(this.comboBoxFDHO1Advanced, 1, 0);
            this.tableLayoutPanelFDHOAdvanced.Controls.Add(this.comboBoxFDHO2Advanced, 1, 1);
            this.tableLayoutPanelFDHOAdvanced.Controls.Add(this.labelFDHO1, 0, 0);
            this.tableLayoutPanelFDHOAdvanced.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelFDHOAdvanced.Location = new System.Drawing.Point(3, 33);
            this.tableLayoutPanelFDHOAdvanced.Name = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(125759);
            this.tableLayoutPanelFDHOAdvanced.RowCount = 4;
            this.tableLayoutPanelFDHOAdvanced.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 37F));
            this.tableLayoutPanelFDHOAdvanced.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanelFDHOAdvanced.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanelFDHOAdvanced.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanelFDHOAdvanced.Size = new System.Drawing.Size(397, 165);
            this.tableLayoutPanelFDHOAdvanced.TabIndex = 62;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label15.Font = new System.Drawing.Font(global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(3, 106);
            this.label15.Name = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(44045);
            this.label15.Size = new System.Drawing.Size(181, 59);
            this.label15.TabIndex = 52;
            this.label15.Text = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(125816);
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // maskedTextBoxDeltaZFDHO
            // 
            this.maskedTextBoxDeltaZFDHO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.maskedTextBoxDeltaZFDHO.Enabled = false;
            this.maskedTextBoxDeltaZFDHO.Location = new System.Drawing.Point(190, 109);
            this.maskedTextBoxDeltaZFDHO.Name = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(125837);
            this.maskedTextBoxDeltaZFDHO.Size = new System.Drawing.Size(166, 37);
            this.maskedTextBoxDeltaZFDHO.TabIndex = 53;
            // 
            // labelFDKFO
            // 
            this.labelFDKFO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelFDKFO.Font = new System.Drawing.Font(global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFDKFO.Location = new System.Drawing.Point(0, 71);
            this.labelFDKFO.Margin = new System.Windows.Forms.Padding(0);
            this.labelFDKFO.Name = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(125884);
            this.labelFDKFO.Size = new System.Drawing.Size(187, 35);
            this.labelFDKFO.TabIndex = 34;
            this.labelFDKFO.Text = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(125905);
            this.labelFDKFO.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelFDHO2
            // 
            this.labelFDHO2.AutoSize = true;
            this.labelFDHO2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelFDHO2.Font = new System.Drawing.Font(global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFDHO2.Location = new System.Drawing.Point(3, 37);
            this.labelFDHO2.Name = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(125936);
            this.labelFDHO2.Size = new System.Drawing.Size(181, 34);
            this.labelFDHO2.TabIndex = 3;
            this.labelFDHO2.Text = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(125957);
            this.labelFDHO2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonFDHO1Advanced
            // 
            this.buttonFDHO1Advanced.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.buttonFDHO1Advanced.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonFDHO1Advanced.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonFDHO1Advanced.Font = new System.Drawing.Font(global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonFDHO1Advanced.Image = ((System.Drawing.Image)(resources.GetObject(global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(125992))));
            this.buttonFDHO1Advanced.Location = new System.Drawing.Point(359, 0);
            this.buttonFDHO1Advanced.Margin = new System.Windows.Forms.Padding(0);
            this.buttonFDHO1Advanced.Name = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(126043);
            this.buttonFDHO1Advanced.Size = new System.Drawing.Size(38, 37);
            this.buttonFDHO1Advanced.TabIndex = 46;
            this.buttonFDHO1Advanced.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.buttonFDHO1Advanced.UseVisualStyleBackColor = false;
            this.buttonFDHO1Advanced.Click += new System.EventHandler(this.buttonFDHO1_Click);
            // 
            // buttonFDHO2Advanced
            // 
            this.buttonFDHO2Advanced.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.buttonFDHO2Advanced.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonFDHO2Advanced.Font = new System.Drawing.Font(global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonFDHO2Advanced.Image = ((System.Drawing.Image)(resources.GetObject(global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(126082))));
            this.buttonFDHO2Advanced.Location = new System.Drawing.Point(359, 37);
            this.buttonFDHO2Advanced.Margin = new System.Windows.Forms.Padding(0);
            this.buttonFDHO2Advanced.Name = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(126133);
            this.buttonFDHO2Advanced.Size = new System.Drawing.Size(38, 34);
            this.buttonFDHO2Advanced.TabIndex = 50;
            this.buttonFDHO2Advanced.UseVisualStyleBackColor = false;
            this.buttonFDHO2Advanced.Click += new System.EventHandler(this.buttonFDHO2Advanced_Click);
            // 
            // comboBoxFDKFOAdvanced
            // 
            this.comboBoxFDKFOAdvanced.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxFDKFOAdvanced.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFDKFOAdvanced.Font = new System.Drawing.Font(global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxFDKFOAdvanced.FormattingEnabled = true;
            this.comboBoxFDKFOAdvanced.ImeMode = System.Windows.Forms.ImeMode.On;
            this.comboBoxFDKFOAdvanced.Items.AddRange(new object[] {
            "",
            global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1909),
            global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1919)});
            this.comboBoxFDKFOAdvanced.Location = new System.Drawing.Point(190, 74);
            this.comboBoxFDKFOAdvanced.Name = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(126172);
            this.comboBoxFDKFOAdvanced.Size = new System.Drawing.Size(166, 31);
            this.comboBoxFDKFOAdvanced.TabIndex = 51;
            this.comboBoxFDKFOAdvanced.SelectedIndexChanged += new System.EventHandler(this.comboBoxFDKFOAdvanced_SelectedIndexChanged);
            // 
            // comboBoxFDHO1Advanced
            // 
            this.comboBoxFDHO1Advanced.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.comboBoxFDHO1Advanced.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxFDHO1Advanced.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFDHO1Advanced.Font = new System.Drawing.Font(global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxFDHO1Advanced.ForeColor = System.Drawing.Color.Black;
            this.comboBoxFDHO1Advanced.FormattingEnabled = true;
            this.comboBoxFDHO1Advanced.Location = new System.Drawing.Point(190, 3);
            this.comboBoxFDHO1Advanced.Name = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(126215);
            this.comboBoxFDHO1Advanced.Size = new System.Drawing.Size(166, 31);
            this.comboBoxFDHO1Advanced.TabIndex = 37;
            this.comboBoxFDHO1Advanced.KeyUp += new System.Windows.Forms.KeyEventHandler(this.comboBoxFDHO1_KeyUp);
            // 
            // comboBoxFDHO2Advanced
            // 
            this.comboBoxFDHO2Advanced.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.comboBoxFDHO2Advanced.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxFDHO2Advanced.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFDHO2Advanced.Font = new System.Drawing.Font(global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxFDHO2Advanced.FormattingEnabled = true;
            this.comboBoxFDHO2Advanced.ImeMode = System.Windows.Forms.ImeMode.On;
            this.comboBoxFDHO2Advanced.Location = new System.Drawing.Point(190, 40);
            this.comboBoxFDHO2Advanced.Name = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(126258);
            this.comboBoxFDHO2Advanced.Size = new System.Drawing.Size(166, 31);
            this.comboBoxFDHO2Advanced.TabIndex = 41;
            // 
            // labelFDHO1
            // 
            this.labelFDHO1.AutoSize = true;
            this.labelFDHO1.Font = new System.Drawing.Font(global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFDHO1.Location = new System.Drawing.Point(3, 0);
            this.labelFDHO1.Name = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(126301);
            this.labelFDHO1.Size = new System.Drawing.Size(144, 23);
            this.labelFDHO1.TabIndex = 2;
            this.labelFDHO1.Text = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(126322);
            this.labelFDHO1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBoxHUAdvanced
            // 
            this.groupBoxHUAdvanced.Controls.Add(this.tableLayoutPanel22);
            this.groupBoxHUAdvanced.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxHUAdvanced.Font = new System.Drawing.Font(global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1), 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxHUAdvanced.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.groupBoxHUAdvanced.Location = new System.Drawing.Point(420, 3);
            this.groupBoxHUAdvanced.Name = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(126357);
            this.groupBoxHUAdvanced.Size = new System.Drawing.Size(403, 201);
            this.groupBoxHUAdvanced.TabIndex = 48;
            this.groupBoxHUAdvanced.TabStop = false;
            this.groupBoxHUAdvanced.Text = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(5048);
            // 
            // tableLayoutPanel22
            // 
            this.tableLayoutPanel22.ColumnCount = 3;
            this.tableLayoutPanel22.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 187F));
            this.tableLayoutPanel22.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel22.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanel22.Controls.Add(this.buttonFDHU2Advanced, 2, 1);
            this.tableLayoutPanel22.Controls.Add(this.buttonFDHU1Advanced, 2, 0);
            this.tableLayoutPanel22.Controls.Add(this.maskedTextBoxDeltaZFDHU, 1, 3);
            this.tableLayoutPanel22.Controls.Add(this.label16, 0, 3);
            this.tableLayoutPanel22.Controls.Add(this.comboBoxKFUAdvanced, 1, 2);
            this.tableLayoutPanel22.Controls.Add(this.labelFDHU1Advanced, 0, 0);
            this.tableLayoutPanel22.Controls.Add(this.comboBoxFDHU1Advanced, 1, 0);
            this.tableLayoutPanel22.Controls.Add(this.comboBoxFDHU2Advanced, 1, 1);
            this.tableLayoutPanel22.Controls.Add(this.labelFDKFUAdvanced, 0, 2);
            this.tableLayoutPanel22.Controls.Add(this.labelFDHU2Advanced, 0, 1);
            this.tableLayoutPanel22.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel22.Location = new System.Drawing.Point(3, 33);
            this.tableLayoutPanel22.Name = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(126394);
            this.tableLayoutPanel22.RowCount = 4;
            this.tableLayoutPanel22.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 37F));
            this.tableLayoutPanel22.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel22.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel22.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel22.Size = new System.Drawing.Size(397, 165);
            this.tableLayoutPanel22.TabIndex = 63;
            // 
            // buttonFDHU2Advanced
            // 
            this.buttonFDHU2Advanced.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.buttonFDHU2Advanced.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonFDHU2Advanced.Font = new System.Drawing.Font(global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonFDHU2Advanced.Image = ((System.Drawing.Image)(resources.GetObject(global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(126431))));
            this.buttonFDHU2Advanced.Location = new System.Drawing.Point(359, 37);
            this.buttonFDHU2Advanced.Margin = new System.Windows.Forms.Padding(0);
            this.buttonFDHU2Advanced.Name = global::A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(126482);
            this.buttonFDHU2Advanced.Size = new System.Drawing.Size(38, 34);
            this.buttonFDHU2Advanced.TabIndex = 51;
            this.buttonFDHU2Advanced.UseVisualStyleBackColor = false;
            this.buttonFDHU2Advanced.Click += new System.EventHandler(this.buttonFDHU2Advanced_Click);
            // 
            // buttonFDHU1Advanced
            // 
            this.buttonFDHU1Advanced.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
        }
    }
}
