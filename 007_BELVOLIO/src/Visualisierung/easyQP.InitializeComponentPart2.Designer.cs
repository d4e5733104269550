namespace BELVOLIO.Visualisierung
{
    public partial class easyQP : System.Windows.Forms.Form
    {
        private void InitializeComponentPart2()
        {
            // 
            // miKMDelHor
            // 
            this.miKMDelHor.Name = "miKMDelHor";
            this.miKMDelHor.Click += new System.EventHandler(this.DeleteHorizon_Click);
            // 
            // miKMRenameHor
            // 
            this.miKMRenameHor.Name = "miKMRenameHor";
            this.miKMRenameHor.Click += new System.EventHandler(this.miKMRenameHor_Click);
            // 
            // miKMCopyHor
            // 
            this.miKMCopyHor.Name = "miKMCopyHor";
            this.miKMCopyHor.Click += new System.EventHandler(this.miKMCopyHor_Click);
            // 
            // miKMShiftHor
            // 
            this.miKMShiftHor.Name = "miKMShiftHor";
            this.miKMShiftHor.Click += new System.EventHandler(this.miKMShiftHor_Click);
            // 
            // miKMCreateHor
            // 
            this.miKMCreateHor.Name = "miKMCreateHor";
            this.miKMCreateHor.Click += new System.EventHandler(this.miKMCreateHor_Click);
            // 
            // miKMShiftPoints
            // 
            this.miKMShiftPoints.Name = "miKMShiftPoints";
            this.miKMShiftPoints.Click += new System.EventHandler(this.miKMShiftPoints_Click);
            // 
            // miKMRenamePoints
            // 
            this.miKMRenamePoints.Name = "miKMRenamePoints";
            this.miKMRenamePoints.Click += new System.EventHandler(this.miKMRenamePoints_Click);
            // 
            // miKMSeperator1
            // 
            this.miKMSeperator1.Name = "miKMSeperator1";
            // 
            // miKMCheckAlleStationen
            // 
            this.miKMCheckAlleStationen.Name = "miKMCheckAlleStationen";
            this.miKMCheckAlleStationen.Click += new System.EventHandler(this.miKMCheckSelect_Click);
            // 
            // miKMSelectStationSections
            // 
            this.miKMSelectStationSections.Name = "miKMSelectStationSections";
            this.miKMSelectStationSections.Click += new System.EventHandler(this.miKMSelectStationSections_Click);
            // 
            // miKMSelectStationsMouse
            // 
            this.miKMSelectStationsMouse.Name = "miKMSelectStationsMouse";
            // 
            // miKMUnCheckAlleStationen
            // 
            this.miKMUnCheckAlleStationen.Name = "miKMUnCheckAlleStationen";
            this.miKMUnCheckAlleStationen.Click += new System.EventHandler(this.miKMCheckSelect_Click);
            // 
            // miKMCheckSwitch
            // 
            this.miKMCheckSwitch.Name = "miKMCheckSwitch";
            this.miKMCheckSwitch.Click += new System.EventHandler(this.miKMCheckSelect_Click);
            // 
            // miKMCheckSaveAs
            // 
            this.miKMCheckSaveAs.Name = "miKMCheckSaveAs";
            this.miKMCheckSaveAs.Click += new System.EventHandler(this.miKMCheckSaveAs_Click);
            // 
            // miKMCheckLoad
            // 
            this.miKMCheckLoad.Name = "miKMCheckLoad";
            this.miKMCheckLoad.Click += new System.EventHandler(this.miKMCheckLoad_Click);
            // 
            // miKMPointPosition
            // 
            this.miKMPointPosition.Name = "miKMPointPosition";
            this.miKMPointPosition.Click += new System.EventHandler(this.miKMPointPosition_Click);
            // 
            // miKMSeperator2
            // 
            this.miKMSeperator2.Name = "miKMSeperator2";
            // 
            // miKMMinimizeStations
            // 
            this.miKMMinimizeStations.Name = "miKMMinimizeStations";
            this.miKMMinimizeStations.Click += new System.EventHandler(this.miKMCheckSelect_Click);
            // 
            // miKMExpandSelectedStations
            // 
            this.miKMExpandSelectedStations.Name = "miKMExpandSelectedStations";
            this.miKMExpandSelectedStations.Click += new System.EventHandler(this.miKMCheckSelect_Click);
            // 
            // toolStripMenuItemSeperatorStationenLoeschen
            // 
            this.toolStripMenuItemSeperatorStationenLoeschen.Name = "toolStripMenuItemSeperatorStationenLoeschen";
            // 
            // miKMDeleteMultipleStations
            // 
            this.miKMDeleteMultipleStations.Name = "miKMDeleteMultipleStations";
            this.miKMDeleteMultipleStations.Click += new System.EventHandler(this.miKMDeleteMultipleStations_Click);
            // 
            // miKurvenbandNeuEinlesen
            // 
            this.miKurvenbandNeuEinlesen.Name = "miKurvenbandNeuEinlesen";
            this.miKurvenbandNeuEinlesen.Click += new System.EventHandler(this.miKurvenbandNeuEinlesen_Click);
            // 
            // tableLayoutPanelDA67
            // 
            this.tableLayoutPanelDA67.ColumnCount = 1;
            this.tableLayoutPanelDA67.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelDA67.Controls.Add(this.groupBoxDA67, 0, 0);
            this.tableLayoutPanelDA67.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelDA67.Name = "tableLayoutPanelDA67";
            this.tableLayoutPanelDA67.RowCount = 1;
            this.tableLayoutPanelDA67.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanelDA67.Visible = false;
            this.tableLayoutPanelDA67.Leave += new System.EventHandler(this.tableLayoutPanelDA67_Leave);
            // 
            // groupBoxDA67
            // 
            this.groupBoxDA67.Controls.Add(this.tableLayoutPanel4);
            this.groupBoxDA67.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxDA67.Name = "groupBoxDA67";
            this.groupBoxDA67.TabStop = false;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.groupBox, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.groupBox3, 0, 1);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 2;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.tableLayoutPanel1);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox.Name = "groupBox";
            this.groupBox.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.tableLayoutPanel1.Controls.Add(this.lCKWX, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tbCKWX, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lCKWX2, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.lCKWY, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tbCKWY, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lCKWY2, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.lCKWZ, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.tbCKWZ, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lCKWZ2, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.lCKWF, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.tbCKWF, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.lKWF2, 2, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            // 
            // lCKWX
            // 
            this.lCKWX.AutoSize = true;
            this.lCKWX.Name = "lCKWX";
            // 
            // tbCKWX
            // 
            this.tbCKWX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbCKWX.Name = "tbCKWX";
            this.tbCKWX.Validated += new System.EventHandler(this.tbControlValues_Validate);
            // 
            // lCKWX2
            // 
            this.lCKWX2.AutoSize = true;
            this.lCKWX2.Name = "lCKWX2";
            // 
            // lCKWY
            // 
            this.lCKWY.AutoSize = true;
            this.lCKWY.Name = "lCKWY";
            // 
            // tbCKWY
            // 
            this.tbCKWY.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbCKWY.Name = "tbCKWY";
            this.tbCKWY.Validated += new System.EventHandler(this.tbControlValues_Validate);
            // 
            // lCKWY2
            // 
            this.lCKWY2.AutoSize = true;
            this.lCKWY2.Name = "lCKWY2";
            // 
            // lCKWZ
            // 
            this.lCKWZ.AutoSize = true;
            this.lCKWZ.Name = "lCKWZ";
            // 
            // tbCKWZ
            // 
            this.tbCKWZ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbCKWZ.Name = "tbCKWZ";
            this.tbCKWZ.Validated += new System.EventHandler(this.tbControlValues_Validate);
            // 
            // lCKWZ2
            // 
            this.lCKWZ2.AutoSize = true;
            this.lCKWZ2.Name = "lCKWZ2";
            // 
            // lCKWF
            // 
            this.lCKWF.AutoSize = true;
            this.lCKWF.Name = "lCKWF";
            // 
            // tbCKWF
            // 
            this.tbCKWF.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbCKWF.Name = "tbCKWF";
            this.tbCKWF.Validated += new System.EventHandler(this.tbControlValues_Validate);
            // 
            // lKWF2
            // 
            this.lKWF2.AutoSize = true;
            this.lKWF2.Name = "lKWF2";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.tableLayoutPanel2);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.tableLayoutPanel2.Controls.Add(this.lCKOAY, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.tbCKOAY, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.lKOAY2, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.lCKOAZ, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.tbCKOAZ, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.lCKOAZ2, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.lCKOEL, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.tbCKOEL, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.lKOEL2, 2, 2);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            // 
            // lCKOAY
            // 
            this.lCKOAY.AutoSize = true;
            this.lCKOAY.Name = "lCKOAY";
            // 
            // tbCKOAY
            // 
            this.tbCKOAY.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbCKOAY.Name = "tbCKOAY";
            this.tbCKOAY.Validated += new System.EventHandler(this.tbControlValues_Validate);
            // 
            // lKOAY2
            // 
            this.lKOAY2.AutoSize = true;
            this.lKOAY2.Name = "lKOAY2";
            // 
            // lCKOAZ
            // 
            this.lCKOAZ.AutoSize = true;
            this.lCKOAZ.Name = "lCKOAZ";
            // 
            // tbCKOAZ
            // 
            this.tbCKOAZ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbCKOAZ.Name = "tbCKOAZ";
            this.tbCKOAZ.Validated += new System.EventHandler(this.tbControlValues_Validate);
            // 
            // lCKOAZ2
            // 
            this.lCKOAZ2.AutoSize = true;
            this.lCKOAZ2.Name = "lCKOAZ2";
            // 
            // lCKOEL
            // 
            this.lCKOEL.AutoSize = true;
            this.lCKOEL.Name = "lCKOEL";
            // 
            // tbCKOEL
            // 
            this.tbCKOEL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbCKOEL.Name = "tbCKOEL";
            this.tbCKOEL.Validated += new System.EventHandler(this.tbControlValues_Validate);
            // 
            // lKOEL2
            // 
            this.lKOEL2.AutoSize = true;
            this.lKOEL2.Name = "lKOEL2";
            // 
            // tableLayoutPanelDA68
            // 
            this.tableLayoutPanelDA68.ColumnCount = 1;
            this.tableLayoutPanelDA68.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelDA68.Controls.Add(this.groupBoxDA68, 0, 0);
            this.tableLayoutPanelDA68.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelDA68.Name = "tableLayoutPanelDA68";
            this.tableLayoutPanelDA68.RowCount = 1;
            this.tableLayoutPanelDA68.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanelDA68.Visible = false;
            // 
            // groupBoxDA68
            // 
            this.groupBoxDA68.Controls.Add(this.tableLayoutPanel29);
            this.groupBoxDA68.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxDA68.Name = "groupBoxDA68";
            this.groupBoxDA68.TabStop = false;
            // 
            // tableLayoutPanel29
            // 
            this.tableLayoutPanel29.ColumnCount = 1;
            this.tableLayoutPanel29.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel29.Controls.Add(this.toolStrip3, 0, 0);
            this.tableLayoutPanel29.Controls.Add(this.dgPositionen, 0, 1);
            this.tableLayoutPanel29.Controls.Add(this.groupBox12, 0, 2);
            this.tableLayoutPanel29.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel29.Name = "tableLayoutPanel29";
            this.tableLayoutPanel29.RowCount = 3;
            this.tableLayoutPanel29.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel29.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel29.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            // 
            // toolStrip3
            // 
            this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonPosAnfügen,
            this.toolStripButtonPosEditieren,
            this.toolStripButtonPosLöschen,
            this.toolStripButtonPosSave,
            this.toolStripButtonPosDiscard,
            this.toolStripButtonPosLV});
            this.toolStrip3.Name = "toolStrip3";
            // 
            // toolStripButtonPosAnfügen
            // 
            this.toolStripButtonPosAnfügen.Name = "toolStripButtonPosAnfügen";
            this.toolStripButtonPosAnfügen.Click += new System.EventHandler(this.toolStripButtonPosAnfügen_Click);
            // 
            // toolStripButtonPosEditieren
            // 
            this.toolStripButtonPosEditieren.Name = "toolStripButtonPosEditieren";
            this.toolStripButtonPosEditieren.Click += new System.EventHandler(this.toolStripButtonPosEditieren_Click);
            // 
            // toolStripButtonPosLöschen
            // 
            this.toolStripButtonPosLöschen.Name = "toolStripButtonPosLöschen";
            this.toolStripButtonPosLöschen.Click += new System.EventHandler(this.toolStripButtonPosLöschen_Click);
            // 
            // toolStripButtonPosSave
            // 
            this.toolStripButtonPosSave.Name = "toolStripButtonPosSave";
            this.toolStripButtonPosSave.Click += new System.EventHandler(this.toolStripButtonPosSave_Click);
            // 
            // toolStripButtonPosDiscard
            // 
            this.toolStripButtonPosDiscard.Name = "toolStripButtonPosDiscard";
            this.toolStripButtonPosDiscard.Click += new System.EventHandler(this.toolStripButtonPosDiscard_Click);
            // 
            // toolStripButtonPosLV
            // 
            this.toolStripButtonPosLV.Name = "toolStripButtonPosLV";
            this.toolStripButtonPosLV.Click += new System.EventHandler(this.toolStripButtonPosLV_Click);
            // 
            // dgPositionen
            // 
            this.dgPositionen.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.positionsGAEBColumn,
            this.positionsREBColumn,
            this.positionsMeaningColumn,
            this.positionsCommentColumn,
            this.positionNumberColumn,
            this.positionsDefinitionColumn,
            this.positionsPositionIdColumns,
            this.positionsPositionenIDColumns,
            this.positionLVColumn});
            this.dgPositionen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgPositionen.Name = "dgPositionen";
            this.dgPositionen.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgPositionen_CellFormatting);
            this.dgPositionen.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgPositions_DataError);
            this.dgPositionen.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgPositionen_RowEnter);
            // 
            // positionsGAEBColumn
            // 
            this.positionsGAEBColumn.Name = "positionsGAEBColumn";
            // 
            // positionsREBColumn
            // 
            this.positionsREBColumn.Name = "positionsREBColumn";
            // 
            // positionsMeaningColumn
            // 
            this.positionsMeaningColumn.Name = "positionsMeaningColumn";
            // 
            // positionsCommentColumn
            // 
            this.positionsCommentColumn.Name = "positionsCommentColumn";
            // 
            // positionNumberColumn
            // 
            this.positionNumberColumn.Name = "positionNumberColumn";
            // 
            // positionsDefinitionColumn
            // 
            this.positionsDefinitionColumn.Name = "positionsDefinitionColumn";
            // 
            // positionsPositionIdColumns
            // 
            this.positionsPositionIdColumns.Name = "positionsPositionIdColumns";
            // 
            // positionsPositionenIDColumns
            // 
            this.positionsPositionenIDColumns.Name = "positionsPositionenIDColumns";
            // 
            // positionLVColumn
            // 
            this.positionLVColumn.Name = "positionLVColumn";
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.tableLayoutPanel30);
            this.groupBox12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.TabStop = false;
            // 
            // tableLayoutPanel30
            // 
            this.tableLayoutPanel30.ColumnCount = 10;
            this.tableLayoutPanel30.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel30.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel30.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel30.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel30.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel30.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel30.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel30.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel30.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel30.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel30.Controls.Add(this.label8, 0, 0);
            this.tableLayoutPanel30.Controls.Add(this.maskedTextBoxPosOZ, 1, 0);
            this.tableLayoutPanel30.Controls.Add(this.label20, 2, 0);
            this.tableLayoutPanel30.Controls.Add(this.comboBoxPosMeaning, 3, 0);
            this.tableLayoutPanel30.Controls.Add(this.label22, 4, 0);
            this.tableLayoutPanel30.Controls.Add(this.maskedTextBoxPosComment, 5, 0);
            this.tableLayoutPanel30.Controls.Add(this.label19, 6, 0);
            this.tableLayoutPanel30.Controls.Add(this.maskedTextBoxPosREBOZ, 7, 0);
            this.tableLayoutPanel30.Controls.Add(this.label21, 8, 0);
            this.tableLayoutPanel30.Controls.Add(this.maskedTextBoxBerechnungsnummer, 9, 0);
            this.tableLayoutPanel30.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel30.Name = "tableLayoutPanel30";
            this.tableLayoutPanel30.RowCount = 1;
            this.tableLayoutPanel30.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            // 
            // maskedTextBoxBerechnungsnummer
            // 
            this.maskedTextBoxBerechnungsnummer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.maskedTextBoxBerechnungsnummer.Name = "maskedTextBoxBerechnungsnummer";
            this.maskedTextBoxBerechnungsnummer.TextChanged += new System.EventHandler(this.maskedTextBoxBerechnungsnummer_TextChanged);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Name = "label21";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Name = "label8";
            // 
            // maskedTextBoxPosOZ
            // 
            this.maskedTextBoxPosOZ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.maskedTextBoxPosOZ.Name = "maskedTextBoxPosOZ";
            this.maskedTextBoxPosOZ.TextChanged += new System.EventHandler(this.maskedTextBoxPosOZ_TextChanged);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Dock = System.Windows.Forms.DockStyle.Fill;
        }
    }
}
