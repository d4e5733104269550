namespace BELVOLIO.Visualisierung
{
    using A;

    public partial class easyQP : System.Windows.Forms.Form
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(easyQP));
            this.iTBList = new System.Windows.Forms.ImageList(this.components);
            this.colDBQP = new System.Windows.Forms.ColorDialog();
            this.toolBarButton1 = new System.Windows.Forms.ToolBarButton();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.numericUpDown6 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown7 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown8 = new System.Windows.Forms.NumericUpDown();
            this.conMTree = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miKMNewAxis = new System.Windows.Forms.ToolStripMenuItem();
            this.miKMDelAxis = new System.Windows.Forms.ToolStripMenuItem();
            this.miKMRenameAxis = new System.Windows.Forms.ToolStripMenuItem();
            this.miKMNewStation = new System.Windows.Forms.ToolStripMenuItem();
            this.miKMCopyStation = new System.Windows.Forms.ToolStripMenuItem();
            this.miKMDeleteStation = new System.Windows.Forms.ToolStripMenuItem();
            this.miKMAddStationTag = new System.Windows.Forms.ToolStripMenuItem();
            this.miKMRemoveStationTag = new System.Windows.Forms.ToolStripMenuItem();
            this.miKMDelHor = new System.Windows.Forms.ToolStripMenuItem();
            this.miKMRenameHor = new System.Windows.Forms.ToolStripMenuItem();
            this.miKMCopyHor = new System.Windows.Forms.ToolStripMenuItem();
            this.miKMShiftHor = new System.Windows.Forms.ToolStripMenuItem();
            this.miKMCreateHor = new System.Windows.Forms.ToolStripMenuItem();
            this.miKMShiftPoints = new System.Windows.Forms.ToolStripMenuItem();
            this.miKMRenamePoints = new System.Windows.Forms.ToolStripMenuItem();
            this.miKMSeperator1 = new System.Windows.Forms.ToolStripSeparator();
            this.miKMCheckAlleStationen = new System.Windows.Forms.ToolStripMenuItem();
            this.miKMSelectStationSections = new System.Windows.Forms.ToolStripMenuItem();
            this.miKMSelectStationsMouse = new System.Windows.Forms.ToolStripMenuItem();
            this.miKMUnCheckAlleStationen = new System.Windows.Forms.ToolStripMenuItem();
            this.miKMCheckSwitch = new System.Windows.Forms.ToolStripMenuItem();
            this.miKMCheckSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.miKMCheckLoad = new System.Windows.Forms.ToolStripMenuItem();
            this.miKMPointPosition = new System.Windows.Forms.ToolStripMenuItem();
            this.miKMSeperator2 = new System.Windows.Forms.ToolStripSeparator();
            this.miKMMinimizeStations = new System.Windows.Forms.ToolStripMenuItem();
            this.miKMExpandSelectedStations = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSeperatorStationenLoeschen = new System.Windows.Forms.ToolStripSeparator();
            this.miKMDeleteMultipleStations = new System.Windows.Forms.ToolStripMenuItem();
            this.miKurvenbandNeuEinlesen = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanelDA67 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxDA67 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lKWF2 = new System.Windows.Forms.Label();
            this.lCKWZ2 = new System.Windows.Forms.Label();
            this.lCKWY2 = new System.Windows.Forms.Label();
            this.lCKWZ = new System.Windows.Forms.Label();
            this.lCKWF = new System.Windows.Forms.Label();
            this.lCKWY = new System.Windows.Forms.Label();
            this.lCKWX = new System.Windows.Forms.Label();
            this.lCKWX2 = new System.Windows.Forms.Label();
            this.tbCKWX = new System.Windows.Forms.MaskedTextBox();
            this.tbCKWY = new System.Windows.Forms.MaskedTextBox();
            this.tbCKWZ = new System.Windows.Forms.MaskedTextBox();
            this.tbCKWF = new System.Windows.Forms.MaskedTextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lKOEL2 = new System.Windows.Forms.Label();
            this.lCKOAZ2 = new System.Windows.Forms.Label();
            this.lCKOEL = new System.Windows.Forms.Label();
            this.lCKOAZ = new System.Windows.Forms.Label();
            this.lCKOAY = new System.Windows.Forms.Label();
            this.lKOAY2 = new System.Windows.Forms.Label();
            this.tbCKOAY = new System.Windows.Forms.MaskedTextBox();
            this.tbCKOAZ = new System.Windows.Forms.MaskedTextBox();
            this.tbCKOEL = new System.Windows.Forms.MaskedTextBox();
            this.tableLayoutPanelDA68 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxDA68 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel29 = new System.Windows.Forms.TableLayoutPanel();
            this.toolStrip3 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonPosAnfügen = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonPosEditieren = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonPosLöschen = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonPosSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonPosDiscard = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonPosLV = new System.Windows.Forms.ToolStripButton();
            this.dgPositionen = new BELVOLIO.Visualisierung.DataGridViewEasy();
            this.positionsGAEBColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.positionsREBColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.positionsMeaningColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.positionsCommentColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.positionNumberColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.positionsDefinitionColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.positionsPositionIdColumns = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.positionsPositionenIDColumns = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.positionLVColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel30 = new System.Windows.Forms.TableLayoutPanel();
            this.maskedTextBoxBerechnungsnummer = new System.Windows.Forms.MaskedTextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.maskedTextBoxPosOZ = new System.Windows.Forms.MaskedTextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.comboBoxPosMeaning = new System.Windows.Forms.ComboBox();
            this.maskedTextBoxPosREBOZ = new System.Windows.Forms.MaskedTextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.maskedTextBoxPosComment = new System.Windows.Forms.MaskedTextBox();
            this.tableLayoutPanelDA68Surface = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxSurface = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelFD = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxFDMessage = new System.Windows.Forms.GroupBox();
            this.textBoxFDMessage = new System.Windows.Forms.TextBox();
            this.groupBoxFDStationierung = new System.Windows.Forms.GroupBox();
            this.comboBoxFDVonStation = new System.Windows.Forms.ComboBox();
            this.comboBoxFDBisStation = new System.Windows.Forms.ComboBox();
            this.labelFDVonStation = new System.Windows.Forms.Label();
            this.labelFDBisStation = new System.Windows.Forms.Label();
            this.groupBox18 = new System.Windows.Forms.GroupBox();
            this.dgSurface = new BELVOLIO.Visualisierung.DataGridViewEasy();
            this.surfacePositionIDColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.surfaceFlaecheIDColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.surfaceVonStationColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.surfaceBisStationColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.surfaceHOColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.surfaceHO2Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.surfaceKFO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.surfaceHODZ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.surfaceHUColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.surfaceHU2Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.surfaceKFU = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.surfaceHUDZ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.surfaceHLColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.surfaceHLDY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.surfaceHRColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.surfaceHRDY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.graphicWindowFD = new lorlaZa.graphicControl2D();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonFDAnfügen = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonFDEinfügen = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonFDEditieren = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonFDLöschen = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonFDSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonFDDiscard = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonFDZoomAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonFDHelp = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonNextFBStation = new System.Windows.Forms.ToolStripButton();
            this.toolStripComboBoxStationsnamen = new System.Windows.Forms.ToolStripComboBox();
            this.panelFD = new System.Windows.Forms.Panel();
            this.tableLayoutPanelAdvanced = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxHOAdvanced = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelFDHOAdvanced = new System.Windows.Forms.TableLayoutPanel();
            this.label15 = new System.Windows.Forms.Label();
            this.maskedTextBoxDeltaZFDHO = new System.Windows.Forms.MaskedTextBox();
            this.labelFDKFO = new System.Windows.Forms.Label();
            this.labelFDHO2 = new System.Windows.Forms.Label();
            this.buttonFDHO1Advanced = new System.Windows.Forms.Button();
            this.buttonFDHO2Advanced = new System.Windows.Forms.Button();
            this.comboBoxFDKFOAdvanced = new System.Windows.Forms.ComboBox();
            this.comboBoxFDHO1Advanced = new System.Windows.Forms.ComboBox();
            this.comboBoxFDHO2Advanced = new System.Windows.Forms.ComboBox();
            this.labelFDHO1 = new System.Windows.Forms.Label();
            this.groupBoxHUAdvanced = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel22 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonFDHU2Advanced = new System.Windows.Forms.Button();
            this.buttonFDHU1Advanced = new System.Windows.Forms.Button();
            this.maskedTextBoxDeltaZFDHU = new System.Windows.Forms.MaskedTextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.comboBoxKFUAdvanced = new System.Windows.Forms.ComboBox();
            this.labelFDHU1Advanced = new System.Windows.Forms.Label();
            this.comboBoxFDHU1Advanced = new System.Windows.Forms.ComboBox();
            this.comboBoxFDHU2Advanced = new System.Windows.Forms.ComboBox();
            this.labelFDKFUAdvanced = new System.Windows.Forms.Label();
            this.labelFDHU2Advanced = new System.Windows.Forms.Label();
            this.groupBoxHRAdvanced = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel24 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonFDHRAdvanced = new System.Windows.Forms.Button();
            this.textBoxFDHRmAdvanced = new System.Windows.Forms.MaskedTextBox();
            this.labelFDHRmAdvanced = new System.Windows.Forms.Label();
            this.comboBoxFDHRAdvanced = new System.Windows.Forms.ComboBox();
            this.labelFDHRAdvanced = new System.Windows.Forms.Label();
            this.groupBoxHLAdvanced = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel23 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonFDHLAdvanced = new System.Windows.Forms.Button();
            this.textBoxFDHLmAdvanced = new System.Windows.Forms.MaskedTextBox();
            this.labelFDHLAdvanced = new System.Windows.Forms.Label();
            this.labelFDHLmAdvanced = new System.Windows.Forms.Label();
            this.comboBoxFDHLAdvanced = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanelSimple = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxFDHRSimple = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel28 = new System.Windows.Forms.TableLayoutPanel();
            this.labelFDHRSimple = new System.Windows.Forms.Label();
            this.comboBoxFDHRSimple = new System.Windows.Forms.ComboBox();
            this.buttonFDHRSimple = new System.Windows.Forms.Button();
            this.groupBoxFDHLSimple = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel26 = new System.Windows.Forms.TableLayoutPanel();
            this.labelFDHLSimple = new System.Windows.Forms.Label();
            this.buttonFDHLSimple = new System.Windows.Forms.Button();
            this.comboBoxFDHLSimple = new System.Windows.Forms.ComboBox();
            this.groupBoxFDHUSimple = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel27 = new System.Windows.Forms.TableLayoutPanel();
            this.labelFDHUSimple = new System.Windows.Forms.Label();
            this.buttonFDHUSimple = new System.Windows.Forms.Button();
            this.comboBoxFDHUSimple = new System.Windows.Forms.ComboBox();
            this.groupBoxFDHOSimple = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel25 = new System.Windows.Forms.TableLayoutPanel();
            this.labelFDHOSimple = new System.Windows.Forms.Label();
            this.comboBoxFDHOSimple = new System.Windows.Forms.ComboBox();
            this.buttonFDHOSimple = new System.Windows.Forms.Button();
            this.tableLayoutPanelDA50 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxDA50 = new System.Windows.Forms.GroupBox();
            this.dgBauleiter = new System.Windows.Forms.DataGridView();
            this.curveBandKurvenbandIDColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.curveBandStAnfangColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.curveBandStEndeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.curveBandRadiusColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.curveBandParameterColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.miFile = new System.Windows.Forms.ToolStripMenuItem();
            this.miNeu = new System.Windows.Forms.ToolStripMenuItem();
            this.projektErzeugenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.neuesProjektHinzufügenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.miOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.miSave = new System.Windows.Forms.ToolStripMenuItem();
            this.miSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();
            this.miPrintL = new System.Windows.Forms.ToolStripMenuItem();
            this.miPrintHL = new System.Windows.Forms.ToolStripMenuItem();
            this.miPrintSurface = new System.Windows.Forms.ToolStripMenuItem();
            this.miPrintSurfaceElling = new System.Windows.Forms.ToolStripMenuItem();
            this.höhendifferenzRechnenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.miPrintP = new System.Windows.Forms.ToolStripMenuItem();
            this.miREBImport = new System.Windows.Forms.ToolStripMenuItem();
            this.miREBExport = new System.Windows.Forms.ToolStripMenuItem();
            this.mi3DPunktExport = new System.Windows.Forms.ToolStripMenuItem();
            this.miExcelImport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripSeparator();
            this.miRUF = new System.Windows.Forms.ToolStripMenuItem();
            this.miRUF1 = new System.Windows.Forms.ToolStripMenuItem();
            this.miRUF2 = new System.Windows.Forms.ToolStripMenuItem();
            this.miRUF3 = new System.Windows.Forms.ToolStripMenuItem();
            this.miRUF4 = new System.Windows.Forms.ToolStripMenuItem();
            this.miRUF5 = new System.Windows.Forms.ToolStripMenuItem();
            this.miRestoreBackup = new System.Windows.Forms.ToolStripMenuItem();
            this.miClose = new System.Windows.Forms.ToolStripMenuItem();
            this.miConstruction = new System.Windows.Forms.ToolStripMenuItem();
            this.miCPabs = new System.Windows.Forms.ToolStripMenuItem();
            this.miCPrel = new System.Windows.Forms.ToolStripMenuItem();
            this.miCPpol = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripSeparator();
            this.miCNA = new System.Windows.Forms.ToolStripMenuItem();
            this.miCNH = new System.Windows.Forms.ToolStripMenuItem();
            this.miCNL = new System.Windows.Forms.ToolStripMenuItem();
            this.miCNHZ = new System.Windows.Forms.ToolStripMenuItem();
            this.miCPHZL = new System.Windows.Forms.ToolStripMenuItem();
            this.miCPHA = new System.Windows.Forms.ToolStripMenuItem();
            this.miCPNNP = new System.Windows.Forms.ToolStripMenuItem();
            this.miCNN = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripSeparator();
            this.miCPar = new System.Windows.Forms.ToolStripMenuItem();
            this.miCOff = new System.Windows.Forms.ToolStripMenuItem();
            this.miCPCCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.miVerticalMM = new System.Windows.Forms.ToolStripMenuItem();
            this.miCConnectHorizons = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.miCMeasure = new System.Windows.Forms.ToolStripMenuItem();
            this.miCMeasureVertical = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripSeparator();
            this.miCDelPoint = new System.Windows.Forms.ToolStripMenuItem();
            this.miCDelHor = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem13 = new System.Windows.Forms.ToolStripSeparator();
            this.miCInterpol = new System.Windows.Forms.ToolStripMenuItem();
            this.horizonteSchliessenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.punkteAusGradienteErzeugenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.miStation = new System.Windows.Forms.ToolStripMenuItem();
            this.miSFirst = new System.Windows.Forms.ToolStripMenuItem();
            this.miSPrev = new System.Windows.Forms.ToolStripMenuItem();
            this.miSNext = new System.Windows.Forms.ToolStripMenuItem();
            this.miSLast = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem15 = new System.Windows.Forms.ToolStripSeparator();
            this.miSNew = new System.Windows.Forms.ToolStripMenuItem();
            this.miSCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.miSDel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem16 = new System.Windows.Forms.ToolStripSeparator();
            this.miSCurveStat = new System.Windows.Forms.ToolStripMenuItem();
            this.miRecorder = new System.Windows.Forms.ToolStripMenuItem();
            this.miRStart = new System.Windows.Forms.ToolStripMenuItem();
            this.miRStop = new System.Windows.Forms.ToolStripMenuItem();
            this.miRPlayer = new System.Windows.Forms.ToolStripMenuItem();
            this.miRPlay = new System.Windows.Forms.ToolStripMenuItem();
            this.miRPlayStations = new System.Windows.Forms.ToolStripMenuItem();
            this.miExtras = new System.Windows.Forms.ToolStripMenuItem();
            this.miEOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.checkDialogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.punktnamenErzeugenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.liberoBeendenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.miLVAktualisieren = new System.Windows.Forms.ToolStripMenuItem();
            this.exportLandXMLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportREBVB20003ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.miHAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.miHPDF = new System.Windows.Forms.ToolStripMenuItem();
            this.funktionstastenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel15 = new System.Windows.Forms.TableLayoutPanel();
            this.button3 = new System.Windows.Forms.Button();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.imageListMessage = new System.Windows.Forms.ImageList(this.components);
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.splitContainerPoints = new System.Windows.Forms.SplitContainer();
            this.graphicControlMain = new BELVOLIO.Visualisierung.xctrlMainGraphic();
            this.tableLayoutPanel14 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxPoints = new System.Windows.Forms.GroupBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanel19 = new System.Windows.Forms.TableLayoutPanel();
            this.propertyGrid1 = new System.Windows.Forms.PropertyGrid();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonRenameMakro = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDeleteMakro = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonPreviousSegment = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonNextSegment = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSaveChangesMakro = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonMakroZoomAll = new System.Windows.Forms.ToolStripButton();
            this.graphicWindowMacro = new lorlaZa.graphicControl2D();
            this.dgPoints = new BELVOLIO.Visualisierung.DataGridViewEasy();
            this.Punkt_Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Punktname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Y = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Z = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Horizont_Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Punktbezeichnung = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tableLayoutPanelDrawInfo = new System.Windows.Forms.TableLayoutPanel();
            this.dataGridViewInfo = new System.Windows.Forms.DataGridView();
            this.surfaceSummaryPosition = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.surfaceSummaryComment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.surfaceSummarySurfaceImage = new System.Windows.Forms.DataGridViewImageColumn();
            this.surfaceSummarySurface = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.dataGridViewMessage = new System.Windows.Forms.DataGridView();
            this.MessageIcon = new System.Windows.Forms.DataGridViewImageColumn();
            this.MessageText = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MessageFirstReference = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MessageSecondReference = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.groupBoxGraphics = new System.Windows.Forms.GroupBox();
            this.graphicWindowMain = new lorlaZa.graphicControl2D();
            this.toolStripRecorder = new System.Windows.Forms.ToolStrip();
            this.tbBRecStart = new System.Windows.Forms.ToolStripButton();
            this.tbBRecStop = new System.Windows.Forms.ToolStripButton();
            this.tbBRecPlayItems = new System.Windows.Forms.ToolStripDropDownButton();
            this.tbBRecPlayOld = new System.Windows.Forms.ToolStripMenuItem();
            this.tbBRecPlayStationsOld = new System.Windows.Forms.ToolStripMenuItem();
            this.tbBRecPlay = new System.Windows.Forms.ToolStripMenuItem();
            this.tbBRecPlayStations = new System.Windows.Forms.ToolStripMenuItem();
            this.cbToolBarRec = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabelMakroName = new System.Windows.Forms.ToolStripLabel();
            this.tableLayoutPanelPoints = new System.Windows.Forms.TableLayoutPanel();
            this.statusStripMain = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelStationCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelX = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelY = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelUser = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelDate = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelErrorMessgage = new System.Windows.Forms.ToolStripStatusLabel();
            this.tvQuerprofil = new System.Windows.Forms.TreeView();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.checkedListBoxShowHorizons = new System.Windows.Forms.CheckedListBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanelProjektSettings = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.tabControlProjektSettings = new System.Windows.Forms.TabControl();
            this.tabPageDatenart00 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel11 = new System.Windows.Forms.TableLayoutPanel();
            this.labelBasicDataEasyQP = new System.Windows.Forms.Label();
            this.pictureBoxBasicDataISL = new System.Windows.Forms.PictureBox();
            this.groupBoxDA00 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.lRootAuftraggeber = new System.Windows.Forms.Label();
            this.lRootBaustelle = new System.Windows.Forms.Label();
            this.tbRootName = new System.Windows.Forms.TextBox();
            this.lRootName = new System.Windows.Forms.Label();
            this.lRootNum = new System.Windows.Forms.Label();
            this.tbRootNum = new System.Windows.Forms.TextBox();
            this.buttonSettingsDA00 = new System.Windows.Forms.Button();
            this.tRootBaustelle = new System.Windows.Forms.TextBox();
            this.tRootAuftraggeber = new System.Windows.Forms.TextBox();
            this.tabPageOZMaske = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel10 = new System.Windows.Forms.TableLayoutPanel();
            this.labelBasicDataEasyQP2 = new System.Windows.Forms.Label();
            this.pictureBoxBasicDataISL2 = new System.Windows.Forms.PictureBox();
            this.groupBoxMask = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxLVFile = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.labelMaskMask = new System.Windows.Forms.Label();
            this.textBoxMaskMask = new System.Windows.Forms.TextBox();
            this.labelGAEBMessage = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonProjectLibero = new System.Windows.Forms.Button();
            this.tabPageHorizontdefinition = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel17 = new System.Windows.Forms.TableLayoutPanel();
            this.labelBasicDataEasyQP3 = new System.Windows.Forms.Label();
            this.pictureBoxBasicData3 = new System.Windows.Forms.PictureBox();
            this.groupBoxHorizontdefinition = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel12 = new System.Windows.Forms.TableLayoutPanel();
            this.dgSettingsHorizonte = new BELVOLIO.Visualisierung.DataGridViewEasy();
            this.Horizons_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Identifier = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HMeaning = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HColor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buttonSettingsHorizontePrint = new System.Windows.Forms.Button();
            this.tabPageAdressdefinition = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel18 = new System.Windows.Forms.TableLayoutPanel();
            this.labelBasicDataEasyQP4 = new System.Windows.Forms.Label();
            this.pictureBoxBasicData4 = new System.Windows.Forms.PictureBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel13 = new System.Windows.Forms.TableLayoutPanel();
            this.labelLogoFirmenStammdaten = new System.Windows.Forms.Label();
            this.buttonSettingsAdressProjektLogo = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.maskedTextBoxProjektFirmname = new System.Windows.Forms.MaskedTextBox();
            this.maskedTextBoxProjektStreetname = new System.Windows.Forms.MaskedTextBox();
            this.maskedTextBoxProjektCityname = new System.Windows.Forms.MaskedTextBox();
            this.maskedTextBoxProjektPostalCode = new System.Windows.Forms.MaskedTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.buttonSettingsAdresseOK = new System.Windows.Forms.Button();
            this.pictureBoxProjektLogo = new System.Windows.Forms.PictureBox();
            this.tabPageDGM = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.labelBasicDataEasyQP5 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel20 = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxDGM = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.buttonDGMFile = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanel16 = new System.Windows.Forms.TableLayoutPanel();
            this.checkBoxViewableHorizons = new System.Windows.Forms.CheckBox();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.contextMenuStripPositionen = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.liberLVVerwendenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.tableLayoutPanel21 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.comboBoxVonStation = new System.Windows.Forms.ComboBox();
            this.comboBoxBisStation = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.graphicWindow1 = new lorlaZa.graphicControl2D();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.comboBoxHO = new System.Windows.Forms.ComboBox();
            this.buttonHO1 = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.buttonHO2 = new System.Windows.Forms.Button();
            this.comboBoxHO2 = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.textBoxKFO = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.label17 = new System.Windows.Forms.Label();
            this.maskedTextBox1 = new System.Windows.Forms.MaskedTextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.timerLicence = new System.Windows.Forms.Timer(this.components);
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.contextMenuHorizon = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.horizontSelektierenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.horizontinformationenAnzeigenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tbBNew = new System.Windows.Forms.ToolStripSplitButton();
            this.tbBNewDir = new System.Windows.Forms.ToolStripMenuItem();
            this.tbBNewOldDir = new System.Windows.Forms.ToolStripMenuItem();
            this.tbBOpen = new System.Windows.Forms.ToolStripButton();
            this.tbBSave = new System.Windows.Forms.ToolStripButton();
            this.tbBLDrucken = new System.Windows.Forms.ToolStripButton();
            this.tbBHLDrucken = new System.Windows.Forms.ToolStripButton();
            this.tbBPDrucken = new System.Windows.Forms.ToolStripButton();
            this.tbSeperator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tbBCRel = new System.Windows.Forms.ToolStripButton();
            this.tbBCPol = new System.Windows.Forms.ToolStripButton();
            this.tbBCNA = new System.Windows.Forms.ToolStripButton();
            this.tbBCNH = new System.Windows.Forms.ToolStripButton();
            this.tbBCNHZ = new System.Windows.Forms.ToolStripButton();
            this.tbBCNL = new System.Windows.Forms.ToolStripButton();
            this.tbBCHL = new System.Windows.Forms.ToolStripButton();
            this.tbBCNN = new System.Windows.Forms.ToolStripButton();
            this.tbBCParallel = new System.Windows.Forms.ToolStripButton();
            this.tbBCOffset = new System.Windows.Forms.ToolStripButton();
            this.tbBCCopy = new System.Windows.Forms.ToolStripButton();
            this.tbBVerticalMM = new System.Windows.Forms.ToolStripButton();
            this.tbBCConnectHorizons = new System.Windows.Forms.ToolStripButton();
            this.tbBCMessung = new System.Windows.Forms.ToolStripButton();
            this.tbSeperator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tbBUndo = new System.Windows.Forms.ToolStripButton();
            this.tbBRedo = new System.Windows.Forms.ToolStripButton();
            this.tbSeperator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tbBZoomFull = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonClipRegion = new System.Windows.Forms.ToolStripButton();
            this.tbSeperator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tbBStationFirst = new System.Windows.Forms.ToolStripButton();
            this.tbBStationPrev = new System.Windows.Forms.ToolStripButton();
            this.tbBStationNext = new System.Windows.Forms.ToolStripButton();
            this.tbBStationLast = new System.Windows.Forms.ToolStripButton();
            this.tbSeperator5 = new System.Windows.Forms.ToolStripSeparator();
            this.cbToolbarHorizon = new System.Windows.Forms.ToolStripComboBox();
            this.tsBDrawSurfaces = new System.Windows.Forms.ToolStripButton();
            this.tsBResetDrawSurfaces = new System.Windows.Forms.ToolStripButton();
            this.toolbQuerprofil = new System.Windows.Forms.ToolStrip();
            this.tbBCAbs = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonAbsolut = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonRelativ = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonPolar = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonNA = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonNH = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonNL = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonNHZ = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonHL = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonNN = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonParallel = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonOffset = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonCopy = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonVerticalMM = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonConnectHorizons = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonAH = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonNNP = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDelPoint = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonMessung = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonMessungLot = new System.Windows.Forms.ToolStripButton();
            this.toolStripConstruction = new System.Windows.Forms.ToolStrip();
            this.tableLayoutPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown8)).BeginInit();
            this.conMTree.SuspendLayout();
            this.tableLayoutPanelDA67.SuspendLayout();
            this.groupBoxDA67.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.groupBox.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanelDA68.SuspendLayout();
            this.groupBoxDA68.SuspendLayout();
            this.tableLayoutPanel29.SuspendLayout();
            this.toolStrip3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgPositionen)).BeginInit();
            this.groupBox12.SuspendLayout();
            this.tableLayoutPanel30.SuspendLayout();
            this.tableLayoutPanelDA68Surface.SuspendLayout();
            this.groupBoxSurface.SuspendLayout();
            this.tableLayoutPanelFD.SuspendLayout();
            this.groupBoxFDMessage.SuspendLayout();
            this.groupBoxFDStationierung.SuspendLayout();
            this.groupBox18.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgSurface)).BeginInit();
            this.groupBox13.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.panelFD.SuspendLayout();
            this.tableLayoutPanelAdvanced.SuspendLayout();
            this.groupBoxHOAdvanced.SuspendLayout();
            this.tableLayoutPanelFDHOAdvanced.SuspendLayout();
            this.groupBoxHUAdvanced.SuspendLayout();
            this.tableLayoutPanel22.SuspendLayout();
            this.groupBoxHRAdvanced.SuspendLayout();
            this.tableLayoutPanel24.SuspendLayout();
            this.groupBoxHLAdvanced.SuspendLayout();
            this.tableLayoutPanel23.SuspendLayout();
            this.tableLayoutPanelSimple.SuspendLayout();
            this.groupBoxFDHRSimple.SuspendLayout();
            this.tableLayoutPanel28.SuspendLayout();
            this.groupBoxFDHLSimple.SuspendLayout();
            this.tableLayoutPanel26.SuspendLayout();
            this.groupBoxFDHUSimple.SuspendLayout();
            this.tableLayoutPanel27.SuspendLayout();
            this.groupBoxFDHOSimple.SuspendLayout();
            this.tableLayoutPanel25.SuspendLayout();
            this.tableLayoutPanelDA50.SuspendLayout();
            this.groupBoxDA50.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgBauleiter)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.tableLayoutPanel15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerPoints)).BeginInit();
            this.splitContainerPoints.Panel1.SuspendLayout();
            this.splitContainerPoints.Panel2.SuspendLayout();
            this.splitContainerPoints.SuspendLayout();
            this.tableLayoutPanel14.SuspendLayout();
            this.groupBoxPoints.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tableLayoutPanel19.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgPoints)).BeginInit();
            this.tableLayoutPanelDrawInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewInfo)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMessage)).BeginInit();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.groupBoxGraphics.SuspendLayout();
            this.toolStripRecorder.SuspendLayout();
            this.tableLayoutPanelPoints.SuspendLayout();
            this.statusStripMain.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tableLayoutPanelProjektSettings.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tabControlProjektSettings.SuspendLayout();
            this.tabPageDatenart00.SuspendLayout();
            this.tableLayoutPanel11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBasicDataISL)).BeginInit();
            this.groupBoxDA00.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.tabPageOZMaske.SuspendLayout();
            this.tableLayoutPanel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBasicDataISL2)).BeginInit();
            this.groupBoxMask.SuspendLayout();
            this.tableLayoutPanel9.SuspendLayout();
            this.tabPageHorizontdefinition.SuspendLayout();
            this.tableLayoutPanel17.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBasicData3)).BeginInit();
            this.groupBoxHorizontdefinition.SuspendLayout();
            this.tableLayoutPanel12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgSettingsHorizonte)).BeginInit();
            this.tabPageAdressdefinition.SuspendLayout();
            this.tableLayoutPanel18.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBasicData4)).BeginInit();
            this.groupBox7.SuspendLayout();
            this.tableLayoutPanel13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxProjektLogo)).BeginInit();
            this.tabPageDGM.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel20.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.tableLayoutPanel16.SuspendLayout();
            this.contextMenuStripPositionen.SuspendLayout();
            this.tableLayoutPanel21.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.contextMenuHorizon.SuspendLayout();
            this.toolbQuerprofil.SuspendLayout();
            this.toolStripConstruction.SuspendLayout();
            this.SuspendLayout();
            // 
            // iTBList
            // 
            this.iTBList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(117737))));
            this.iTBList.TransparentColor = System.Drawing.Color.Transparent;
            this.iTBList.Images.SetKeyName(0, "");
            this.iTBList.Images.SetKeyName(1, "");
            this.iTBList.Images.SetKeyName(2, "");
            this.iTBList.Images.SetKeyName(3, "");
            this.iTBList.Images.SetKeyName(4, "");
            this.iTBList.Images.SetKeyName(5, "");
            this.iTBList.Images.SetKeyName(6, "");
            this.iTBList.Images.SetKeyName(7, "");
            this.iTBList.Images.SetKeyName(8, "");
            this.iTBList.Images.SetKeyName(9, "");
            this.iTBList.Images.SetKeyName(10, "");
            this.iTBList.Images.SetKeyName(11, "");
            this.iTBList.Images.SetKeyName(12, "");
            this.iTBList.Images.SetKeyName(13, "");
            this.iTBList.Images.SetKeyName(14, "");
            this.iTBList.Images.SetKeyName(15, "");
            this.iTBList.Images.SetKeyName(16, "");
            this.iTBList.Images.SetKeyName(17, "");
            this.iTBList.Images.SetKeyName(18, "");
            this.iTBList.Images.SetKeyName(19, "");
            this.iTBList.Images.SetKeyName(20, "");
            this.iTBList.Images.SetKeyName(21, "");
            this.iTBList.Images.SetKeyName(22, "");
            this.iTBList.Images.SetKeyName(23, "");
            this.iTBList.Images.SetKeyName(24, "");
            this.iTBList.Images.SetKeyName(25, "");
            this.iTBList.Images.SetKeyName(26, "");
            this.iTBList.Images.SetKeyName(27, "");
            this.iTBList.Images.SetKeyName(28, "");
            this.iTBList.Images.SetKeyName(29, "");
            this.iTBList.Images.SetKeyName(30, "");
            this.iTBList.Images.SetKeyName(31, "");
            this.iTBList.Images.SetKeyName(32, "");
            this.iTBList.Images.SetKeyName(33, "");
            this.iTBList.Images.SetKeyName(34, "");
            this.iTBList.Images.SetKeyName(35, A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(117776));
            // 
            // colDBQP
            // 
            this.colDBQP.AnyColor = true;
            this.colDBQP.ShowHelp = true;
            // 
            // toolBarButton1
            // 
            this.toolBarButton1.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(117797);
            this.toolBarButton1.Text = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(44609);
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 6;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel6.Controls.Add(this.numericUpDown6, 1, 1);
            this.tableLayoutPanel6.Controls.Add(this.numericUpDown7, 1, 2);
            this.tableLayoutPanel6.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel6.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(117826);
            this.tableLayoutPanel6.RowCount = 3;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(200, 100);
            this.tableLayoutPanel6.TabIndex = 0;
            // 
            // numericUpDown6
            // 
            this.numericUpDown6.Location = new System.Drawing.Point(-10, 23);
            this.numericUpDown6.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(117861);
            this.numericUpDown6.Size = new System.Drawing.Size(74, 26);
            this.numericUpDown6.TabIndex = 0;
            // 
            // numericUpDown7
            // 
            this.numericUpDown7.Location = new System.Drawing.Point(-10, 43);
            this.numericUpDown7.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(117890);
            this.numericUpDown7.Size = new System.Drawing.Size(74, 26);
            this.numericUpDown7.TabIndex = 1;
            // 
            // numericUpDown8
            // 
            this.numericUpDown8.Location = new System.Drawing.Point(-21, 27);
            this.numericUpDown8.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(117919);
            this.numericUpDown8.Size = new System.Drawing.Size(74, 26);
            this.numericUpDown8.TabIndex = 2;
            // 
            // conMTree
            // 
            this.conMTree.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.conMTree.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miKMNewAxis,
            this.miKMDelAxis,
            this.miKMRenameAxis,
            this.miKMNewStation,
            this.miKMCopyStation,
            this.miKMDeleteStation,
            this.miKMAddStationTag,
            this.miKMRemoveStationTag,
            this.miKMDelHor,
            this.miKMRenameHor,
            this.miKMCopyHor,
            this.miKMShiftHor,
            this.miKMCreateHor,
            this.miKMShiftPoints,
            this.miKMRenamePoints,
            this.miKMSeperator1,
            this.miKMCheckAlleStationen,
            this.miKMSelectStationSections,
            this.miKMSelectStationsMouse,
            this.miKMUnCheckAlleStationen,
            this.miKMCheckSwitch,
            this.miKMCheckSaveAs,
            this.miKMCheckLoad,
            this.miKMPointPosition,
            this.miKMSeperator2,
            this.miKMMinimizeStations,
            this.miKMExpandSelectedStations,
            this.toolStripMenuItemSeperatorStationenLoeschen,
            this.miKMDeleteMultipleStations,
            this.miKurvenbandNeuEinlesen});
            this.conMTree.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(117948);
            this.conMTree.Size = new System.Drawing.Size(356, 886);
            // 
            // miKMNewAxis
            // 
            this.miKMNewAxis.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(117965);
            this.miKMNewAxis.Size = new System.Drawing.Size(355, 32);
            this.miKMNewAxis.Text = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(117988);
            this.miKMNewAxis.Click += new System.EventHandler(this.AxisNew_clicked);
            // 
            // miKMDelAxis
            // 
            this.miKMDelAxis.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(118025);
            this.miKMDelAxis.Size = new System.Drawing.Size(355, 32);
            this.miKMDelAxis.Text = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(118048);
            this.miKMDelAxis.Click += new System.EventHandler(this.DeleteAxis_Click);
            // 
            // miKMRenameAxis
            // 
            this.miKMRenameAxis.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(118079);
            this.miKMRenameAxis.Size = new System.Drawing.Size(355, 32);
            this.miKMRenameAxis.Text = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(75404);
            this.miKMRenameAxis.Visible = false;
            this.miKMRenameAxis.Click += new System.EventHandler(this.RenameAxis_Click);
            // 
            // miKMNewStation
            // 
            this.miKMNewStation.Image = ((System.Drawing.Image)(resources.GetObject(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(118108))));
            this.miKMNewStation.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(118149);
            this.miKMNewStation.Size = new System.Drawing.Size(355, 32);
            this.miKMNewStation.Text = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(118178);
            this.miKMNewStation.Click += new System.EventHandler(this.StationNew_Click);
            // 
            // miKMCopyStation
            // 
            this.miKMCopyStation.Image = ((System.Drawing.Image)(resources.GetObject(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(118217))));
            this.miKMCopyStation.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(118260);
            this.miKMCopyStation.Size = new System.Drawing.Size(355, 32);
            this.miKMCopyStation.Text = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(118291);
            this.miKMCopyStation.Click += new System.EventHandler(this.StationCopy_Click);
            // 
            // miKMDeleteStation
            // 
            this.miKMDeleteStation.Image = ((System.Drawing.Image)(resources.GetObject(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(118324))));
            this.miKMDeleteStation.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(118371);
            this.miKMDeleteStation.Size = new System.Drawing.Size(355, 32);
            this.miKMDeleteStation.Text = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(118406);
            this.miKMDeleteStation.Click += new System.EventHandler(this.miKMDeleteStation_Click);
            // 
            // miKMAddStationTag
            // 
            this.miKMAddStationTag.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(118441);
            this.miKMAddStationTag.Size = new System.Drawing.Size(355, 32);
            this.miKMAddStationTag.Text = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(118476);
            this.miKMAddStationTag.Visible = false;
            this.miKMAddStationTag.Click += new System.EventHandler(this.miKMAddStationTag_Click);
            // 
            // miKMRemoveStationTag
            // 
            this.miKMRemoveStationTag.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(118533);
            this.miKMRemoveStationTag.Size = new System.Drawing.Size(355, 32);
            this.miKMRemoveStationTag.Text = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(118574);
            this.miKMRemoveStationTag.Click += new System.EventHandler(this.miKMRemoveStationTag_Click);
            // 
            // miKMDelHor
            // 
            this.miKMDelHor.Image = ((System.Drawing.Image)(resources.GetObject(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(118633))));
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
            this.InitializeComponentPart6();
            this.InitializeComponentPart7();
            this.InitializeComponentPart8();
            this.InitializeComponentPart9();
        }
    }
}
