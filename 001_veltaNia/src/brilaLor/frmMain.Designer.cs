namespace brilaLor
{
    partial class frmMain
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBoxRahmengroesse = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxHigth = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxWidth = new System.Windows.Forms.TextBox();
            this.buttonFrameOK = new System.Windows.Forms.Button();
            this.listBoxObjects = new System.Windows.Forms.ListBox();
            this.contextMenuObjects = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.löschenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TextAendernToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.positionÄndernToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.größeÄndernToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.werteÄndernToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxKonstruktionsobjekt = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.radioButtonLinie = new System.Windows.Forms.RadioButton();
            this.radioButtonText = new System.Windows.Forms.RadioButton();
            this.radioButtonImage = new System.Windows.Forms.RadioButton();
            this.checkBoxVariable = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.buttonSaveAs = new System.Windows.Forms.Button();
            this.buttonZoomAll = new System.Windows.Forms.Button();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonOpen = new System.Windows.Forms.Button();
            this.buttonNew = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBoxKonstruktionParallele = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelKonstruktionParallele = new System.Windows.Forms.TableLayoutPanel();
            this.buttonKonstruktionParalleleErzeugen = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.buttonParalleleLinieAuswaehlen = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxAbstand = new System.Windows.Forms.TextBox();
            this.numericUpDownWiederholungen = new System.Windows.Forms.NumericUpDown();
            this.groupBoxKonstruktionRelativ = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonKonstruktionRelativYObjektfang = new System.Windows.Forms.Button();
            this.buttonSetNewPoint = new System.Windows.Forms.Button();
            this.textBoxKonstruktionRelativY = new System.Windows.Forms.TextBox();
            this.buttonKonstruktionRelativBasispunktWaehlen = new System.Windows.Forms.Button();
            this.textBoxKonstruktionRelativX = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.buttonKonstruktionRelativXObjektfang = new System.Windows.Forms.Button();
            this.groupBoxKonstruktionAbsolut = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonStartConstruction = new System.Windows.Forms.Button();
            this.buttonStopConstruction = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBoxKonstruktionsart = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.radioButtonKonstruktionsartAbsolut = new System.Windows.Forms.RadioButton();
            this.radioButtonKonstruktionsartRelativ = new System.Windows.Forms.RadioButton();
            this.radioButtonKonstruktionsartParallele = new System.Windows.Forms.RadioButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.checkBoxBasispunkteAnzeigen = new System.Windows.Forms.CheckBox();
            this.panelLabelInformation = new System.Windows.Forms.Panel();
            this.labelInformation = new System.Windows.Forms.Label();
            this.errorProviderMain = new System.Windows.Forms.ErrorProvider(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.graphicControl2DWindow = new lorlaZa.graphicControl2D();
            this.groupBoxRahmengroesse.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.contextMenuObjects.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.groupBoxKonstruktionsobjekt.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBoxKonstruktionParallele.SuspendLayout();
            this.tableLayoutPanelKonstruktionParallele.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWiederholungen)).BeginInit();
            this.groupBoxKonstruktionRelativ.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.groupBoxKonstruktionAbsolut.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBoxKonstruktionsart.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.tableLayoutPanel9.SuspendLayout();
            this.panelLabelInformation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderMain)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxRahmengroesse
            // 
            this.groupBoxRahmengroesse.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.groupBoxRahmengroesse.Controls.Add(this.tableLayoutPanel1);
            this.groupBoxRahmengroesse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxRahmengroesse.Font = new System.Drawing.Font("MS Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxRahmengroesse.Location = new System.Drawing.Point(181, 13);
            this.groupBoxRahmengroesse.Name = "groupBoxRahmengroesse";
            this.groupBoxRahmengroesse.Size = new System.Drawing.Size(140, 120);
            this.groupBoxRahmengroesse.TabIndex = 1;
            this.groupBoxRahmengroesse.TabStop = false;
            this.groupBoxRahmengroesse.Text = "Rahmengröße";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanel1.Controls.Add(this.label1, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.textBoxHigth, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.label2, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.textBoxWidth, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.buttonFrameOK, 1, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Font = new System.Drawing.Font("MS Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 18);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(134, 99);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(8, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(39, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "Höhe:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxHigth
            // 
            this.textBoxHigth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxHigth.Location = new System.Drawing.Point(58, 9);
            this.textBoxHigth.Name = "textBoxHigth";
            this.textBoxHigth.Size = new System.Drawing.Size(68, 22);
            this.textBoxHigth.TabIndex = 2;
            this.textBoxHigth.Text = "200";
            this.textBoxHigth.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxEnterKeyDown_KeyDown);
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold);
            this.label2.Location = new System.Drawing.Point(8, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 15);
            this.label2.TabIndex = 1;
            this.label2.Text = "Breite:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxWidth
            // 
            this.textBoxWidth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxWidth.Location = new System.Drawing.Point(58, 39);
            this.textBoxWidth.Name = "textBoxWidth";
            this.textBoxWidth.Size = new System.Drawing.Size(68, 22);
            this.textBoxWidth.TabIndex = 3;
            this.textBoxWidth.Text = "200";
            this.textBoxWidth.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxEnterKeyDown_KeyDown);
            // 
            // buttonFrameOK
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.buttonFrameOK, 2);
            this.buttonFrameOK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonFrameOK.Location = new System.Drawing.Point(8, 69);
            this.buttonFrameOK.Name = "buttonFrameOK";
            this.buttonFrameOK.Size = new System.Drawing.Size(118, 27);
            this.buttonFrameOK.TabIndex = 4;
            this.buttonFrameOK.UseVisualStyleBackColor = true;
            this.buttonFrameOK.Click += new System.EventHandler(this.buttonFrameOK_Click);
            // 
            // listBoxObjects
            // 
            this.listBoxObjects.ContextMenuStrip = this.contextMenuObjects;
            this.listBoxObjects.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxObjects.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listBoxObjects.FormattingEnabled = true;
            this.listBoxObjects.ItemHeight = 15;
            this.listBoxObjects.Location = new System.Drawing.Point(3, 25);
            this.listBoxObjects.Name = "listBoxObjects";
            this.listBoxObjects.Size = new System.Drawing.Size(142, 462);
            this.listBoxObjects.TabIndex = 0;
            this.listBoxObjects.SelectedIndexChanged += new System.EventHandler(this.listBoxObjects_SelectedIndexChanged);
            // 
            // contextMenuObjects
            // 
            this.contextMenuObjects.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuObjects.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.löschenToolStripMenuItem,
            this.TextAendernToolStripMenuItem});
            this.contextMenuObjects.Name = "contextMenuObjects";
            this.contextMenuObjects.Size = new System.Drawing.Size(128, 48);
            this.contextMenuObjects.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuObjects_Opening);
            // 
            // löschenToolStripMenuItem
            // 
            this.löschenToolStripMenuItem.Name = "löschenToolStripMenuItem";
            this.löschenToolStripMenuItem.Size = new System.Drawing.Size(127, 22);
            this.löschenToolStripMenuItem.Text = "Löschen";
            this.löschenToolStripMenuItem.Click += new System.EventHandler(this.löschenToolStripMenuItem_Click);
            // 
            // TextAendernToolStripMenuItem
            // 
            this.TextAendernToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.positionÄndernToolStripMenuItem,
            this.größeÄndernToolStripMenuItem,
            this.werteÄndernToolStripMenuItem});
            this.TextAendernToolStripMenuItem.Name = "TextAendernToolStripMenuItem";
            this.TextAendernToolStripMenuItem.Size = new System.Drawing.Size(127, 22);
            this.TextAendernToolStripMenuItem.Text = "Ändern";
            // 
            // positionÄndernToolStripMenuItem
            // 
            this.positionÄndernToolStripMenuItem.Name = "positionÄndernToolStripMenuItem";
            this.positionÄndernToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.positionÄndernToolStripMenuItem.Text = "Position ändern";
            this.positionÄndernToolStripMenuItem.Click += new System.EventHandler(this.positionÄndernToolStripMenuItem_Click);
            // 
            // größeÄndernToolStripMenuItem
            // 
            this.größeÄndernToolStripMenuItem.Name = "größeÄndernToolStripMenuItem";
            this.größeÄndernToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.größeÄndernToolStripMenuItem.Text = "Größe ändern";
            this.größeÄndernToolStripMenuItem.Click += new System.EventHandler(this.größeÄndernToolStripMenuItem_Click);
            // 
            // werteÄndernToolStripMenuItem
            // 
            this.werteÄndernToolStripMenuItem.Name = "werteÄndernToolStripMenuItem";
            this.werteÄndernToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.werteÄndernToolStripMenuItem.Text = "Werte ändern";
            this.werteÄndernToolStripMenuItem.Click += new System.EventHandler(this.werteÄndernToolStripMenuItem_Click);
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel7, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.panel2, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.splitContainer1, 0, 2);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 3;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 136F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 9F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(1329, 641);
            this.tableLayoutPanel3.TabIndex = 26;
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.tableLayoutPanel7.ColumnCount = 7;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 178F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 146F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 182F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 118F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 516F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tableLayoutPanel7.Controls.Add(this.groupBoxKonstruktionsobjekt, 2, 1);
            this.tableLayoutPanel7.Controls.Add(this.groupBox1, 0, 1);
            this.tableLayoutPanel7.Controls.Add(this.groupBoxRahmengroesse, 1, 1);
            this.tableLayoutPanel7.Controls.Add(this.panel1, 4, 1);
            this.tableLayoutPanel7.Controls.Add(this.pictureBox1, 6, 1);
            this.tableLayoutPanel7.Controls.Add(this.groupBoxKonstruktionsart, 3, 1);
            this.tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel7.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel7.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 2;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel7.Size = new System.Drawing.Size(1329, 136);
            this.tableLayoutPanel7.TabIndex = 32;
            // 
            // groupBoxKonstruktionsobjekt
            // 
            this.groupBoxKonstruktionsobjekt.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.groupBoxKonstruktionsobjekt.Controls.Add(this.tableLayoutPanel4);
            this.groupBoxKonstruktionsobjekt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxKonstruktionsobjekt.Font = new System.Drawing.Font("MS Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxKonstruktionsobjekt.Location = new System.Drawing.Point(327, 13);
            this.groupBoxKonstruktionsobjekt.Name = "groupBoxKonstruktionsobjekt";
            this.groupBoxKonstruktionsobjekt.Size = new System.Drawing.Size(176, 120);
            this.groupBoxKonstruktionsobjekt.TabIndex = 27;
            this.groupBoxKonstruktionsobjekt.TabStop = false;
            this.groupBoxKonstruktionsobjekt.Text = "Konstruktionsobjekt";
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.tableLayoutPanel4.ColumnCount = 4;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 82F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            this.tableLayoutPanel4.Controls.Add(this.radioButtonLinie, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.radioButtonText, 1, 2);
            this.tableLayoutPanel4.Controls.Add(this.radioButtonImage, 1, 3);
            this.tableLayoutPanel4.Controls.Add(this.checkBoxVariable, 2, 2);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Font = new System.Drawing.Font("MS Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tableLayoutPanel4.Location = new System.Drawing.Point(3, 18);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 5;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(170, 99);
            this.tableLayoutPanel4.TabIndex = 0;
            // 
            // radioButtonLinie
            // 
            this.radioButtonLinie.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radioButtonLinie.AutoSize = true;
            this.radioButtonLinie.Checked = true;
            this.radioButtonLinie.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonLinie.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.radioButtonLinie.Location = new System.Drawing.Point(9, 11);
            this.radioButtonLinie.Name = "radioButtonLinie";
            this.radioButtonLinie.Size = new System.Drawing.Size(50, 19);
            this.radioButtonLinie.TabIndex = 0;
            this.radioButtonLinie.TabStop = true;
            this.radioButtonLinie.Text = "Linie";
            this.radioButtonLinie.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radioButtonLinie.UseVisualStyleBackColor = true;
            this.radioButtonLinie.CheckedChanged += new System.EventHandler(this.CheckedChange_Konstruktionsobjekte);
            // 
            // radioButtonText
            // 
            this.radioButtonText.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radioButtonText.AutoSize = true;
            this.radioButtonText.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonText.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.radioButtonText.Location = new System.Drawing.Point(9, 41);
            this.radioButtonText.Name = "radioButtonText";
            this.radioButtonText.Size = new System.Drawing.Size(47, 19);
            this.radioButtonText.TabIndex = 1;
            this.radioButtonText.Text = "Text";
            this.radioButtonText.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radioButtonText.UseVisualStyleBackColor = true;
            this.radioButtonText.CheckedChanged += new System.EventHandler(this.CheckedChange_Konstruktionsobjekte);
            // 
            // radioButtonImage
            // 
            this.radioButtonImage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radioButtonImage.AutoSize = true;
            this.radioButtonImage.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonImage.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.radioButtonImage.Location = new System.Drawing.Point(9, 71);
            this.radioButtonImage.Name = "radioButtonImage";
            this.radioButtonImage.Size = new System.Drawing.Size(45, 19);
            this.radioButtonImage.TabIndex = 2;
            this.radioButtonImage.Text = "Bild";
            this.radioButtonImage.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radioButtonImage.UseVisualStyleBackColor = true;
            this.radioButtonImage.CheckedChanged += new System.EventHandler(this.CheckedChange_Konstruktionsobjekte);
            // 
            // checkBoxVariable
            // 
            this.checkBoxVariable.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxVariable.AutoSize = true;
            this.checkBoxVariable.Location = new System.Drawing.Point(91, 43);
            this.checkBoxVariable.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.checkBoxVariable.Name = "checkBoxVariable";
            this.checkBoxVariable.Size = new System.Drawing.Size(67, 17);
            this.checkBoxVariable.TabIndex = 3;
            this.checkBoxVariable.Text = "Variable";
            this.checkBoxVariable.UseVisualStyleBackColor = true;
            this.checkBoxVariable.Visible = false;
            this.checkBoxVariable.CheckedChanged += new System.EventHandler(this.checkBoxVariable_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.groupBox1.Controls.Add(this.buttonSaveAs);
            this.groupBox1.Controls.Add(this.buttonZoomAll);
            this.groupBox1.Controls.Add(this.buttonHelp);
            this.groupBox1.Controls.Add(this.buttonSave);
            this.groupBox1.Controls.Add(this.buttonOpen);
            this.groupBox1.Controls.Add(this.buttonNew);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Font = new System.Drawing.Font("MS Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(3, 13);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(172, 120);
            this.groupBox1.TabIndex = 30;
            this.groupBox1.TabStop = false;
            // 
            // buttonSaveAs
            // 
            this.buttonSaveAs.Location = new System.Drawing.Point(103, 18);
            this.buttonSaveAs.Name = "buttonSaveAs";
            this.buttonSaveAs.Size = new System.Drawing.Size(31, 31);
            this.buttonSaveAs.TabIndex = 5;
            this.toolTip1.SetToolTip(this.buttonSaveAs, "Definition unter neuen Namen speichern");
            this.buttonSaveAs.UseVisualStyleBackColor = true;
            this.buttonSaveAs.Click += new System.EventHandler(this.buttonSaveAs_Click);
            // 
            // buttonZoomAll
            // 
            this.buttonZoomAll.Location = new System.Drawing.Point(4, 60);
            this.buttonZoomAll.Name = "buttonZoomAll";
            this.buttonZoomAll.Size = new System.Drawing.Size(163, 50);
            this.buttonZoomAll.TabIndex = 4;
            this.buttonZoomAll.Text = "Zeige alle";
            this.buttonZoomAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.buttonZoomAll.UseVisualStyleBackColor = true;
            this.buttonZoomAll.Click += new System.EventHandler(this.buttonZoomAll_Click);
            // 
            // buttonHelp
            // 
            this.buttonHelp.Location = new System.Drawing.Point(0, 0);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(75, 23);
            this.buttonHelp.TabIndex = 6;
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(70, 18);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(31, 31);
            this.buttonSave.TabIndex = 2;
            this.toolTip1.SetToolTip(this.buttonSave, "Definition speichern");
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonOpen
            // 
            this.buttonOpen.Location = new System.Drawing.Point(37, 18);
            this.buttonOpen.Name = "buttonOpen";
            this.buttonOpen.Size = new System.Drawing.Size(31, 31);
            this.buttonOpen.TabIndex = 1;
            this.toolTip1.SetToolTip(this.buttonOpen, "Definition öffnen");
            this.buttonOpen.UseVisualStyleBackColor = true;
            this.buttonOpen.Click += new System.EventHandler(this.buttonOpen_Click);
            // 
            // buttonNew
            // 
            this.buttonNew.Location = new System.Drawing.Point(4, 18);
            this.buttonNew.Name = "buttonNew";
            this.buttonNew.Size = new System.Drawing.Size(31, 31);
            this.buttonNew.TabIndex = 0;
            this.toolTip1.SetToolTip(this.buttonNew, "Neue Definition");
            this.buttonNew.UseVisualStyleBackColor = true;
            this.buttonNew.Click += new System.EventHandler(this.buttonNew_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.panel1.Controls.Add(this.groupBoxKonstruktionParallele);
            this.panel1.Controls.Add(this.groupBoxKonstruktionRelativ);
            this.panel1.Controls.Add(this.groupBoxKonstruktionAbsolut);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(627, 13);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(510, 120);
            this.panel1.TabIndex = 31;
            // 
            // groupBoxKonstruktionParallele
            // 
            this.groupBoxKonstruktionParallele.Controls.Add(this.tableLayoutPanelKonstruktionParallele);
            this.groupBoxKonstruktionParallele.Font = new System.Drawing.Font("MS Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxKonstruktionParallele.Location = new System.Drawing.Point(330, 9);
            this.groupBoxKonstruktionParallele.Name = "groupBoxKonstruktionParallele";
            this.groupBoxKonstruktionParallele.Size = new System.Drawing.Size(177, 108);
            this.groupBoxKonstruktionParallele.TabIndex = 30;
            this.groupBoxKonstruktionParallele.TabStop = false;
            this.groupBoxKonstruktionParallele.Text = "Angaben";
            // 
            // tableLayoutPanelKonstruktionParallele
            // 
            this.tableLayoutPanelKonstruktionParallele.ColumnCount = 3;
            this.tableLayoutPanelKonstruktionParallele.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 92F));
            this.tableLayoutPanelKonstruktionParallele.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelKonstruktionParallele.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanelKonstruktionParallele.Controls.Add(this.buttonKonstruktionParalleleErzeugen, 2, 1);
            this.tableLayoutPanelKonstruktionParallele.Controls.Add(this.label6, 0, 2);
            this.tableLayoutPanelKonstruktionParallele.Controls.Add(this.buttonParalleleLinieAuswaehlen, 0, 0);
            this.tableLayoutPanelKonstruktionParallele.Controls.Add(this.label5, 0, 1);
            this.tableLayoutPanelKonstruktionParallele.Controls.Add(this.textBoxAbstand, 1, 1);
            this.tableLayoutPanelKonstruktionParallele.Controls.Add(this.numericUpDownWiederholungen, 1, 2);
            this.tableLayoutPanelKonstruktionParallele.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelKonstruktionParallele.Location = new System.Drawing.Point(3, 18);
            this.tableLayoutPanelKonstruktionParallele.Name = "tableLayoutPanelKonstruktionParallele";
            this.tableLayoutPanelKonstruktionParallele.RowCount = 4;
            this.tableLayoutPanelKonstruktionParallele.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelKonstruktionParallele.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelKonstruktionParallele.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelKonstruktionParallele.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelKonstruktionParallele.Size = new System.Drawing.Size(171, 87);
            this.tableLayoutPanelKonstruktionParallele.TabIndex = 0;
            // 
            // buttonKonstruktionParalleleErzeugen
            // 
            this.buttonKonstruktionParalleleErzeugen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonKonstruktionParalleleErzeugen.Location = new System.Drawing.Point(138, 33);
            this.buttonKonstruktionParalleleErzeugen.Name = "buttonKonstruktionParalleleErzeugen";
            this.tableLayoutPanelKonstruktionParallele.SetRowSpan(this.buttonKonstruktionParalleleErzeugen, 2);
            this.buttonKonstruktionParalleleErzeugen.Size = new System.Drawing.Size(30, 54);
            this.buttonKonstruktionParalleleErzeugen.TabIndex = 6;
            this.buttonKonstruktionParalleleErzeugen.UseVisualStyleBackColor = true;
            this.buttonKonstruktionParalleleErzeugen.Click += new System.EventHandler(this.buttonKonstruktionParalleleErzeugen_Click);
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("MS Sans Serif", 8.25F);
            this.label6.Location = new System.Drawing.Point(3, 68);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(85, 13);
            this.label6.TabIndex = 4;
            this.label6.Text = "Wiederholungen:";
            // 
            // buttonParalleleLinieAuswaehlen
            // 
            this.tableLayoutPanelKonstruktionParallele.SetColumnSpan(this.buttonParalleleLinieAuswaehlen, 3);
            this.buttonParalleleLinieAuswaehlen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonParalleleLinieAuswaehlen.Location = new System.Drawing.Point(3, 3);
            this.buttonParalleleLinieAuswaehlen.Name = "buttonParalleleLinieAuswaehlen";
            this.buttonParalleleLinieAuswaehlen.Size = new System.Drawing.Size(165, 24);
            this.buttonParalleleLinieAuswaehlen.TabIndex = 0;
            this.buttonParalleleLinieAuswaehlen.Text = "Linie auswählen";
            this.buttonParalleleLinieAuswaehlen.UseVisualStyleBackColor = true;
            this.buttonParalleleLinieAuswaehlen.Click += new System.EventHandler(this.buttonParalleleLinieAuswaehlen_Click);
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("MS Sans Serif", 8.25F);
            this.label5.Location = new System.Drawing.Point(3, 38);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(80, 13);
            this.label5.TabIndex = 1;
            this.label5.Text = "Parallelenabstand:";
            // 
            // textBoxAbstand
            // 
            this.textBoxAbstand.Location = new System.Drawing.Point(95, 33);
            this.textBoxAbstand.Name = "textBoxAbstand";
            this.textBoxAbstand.Size = new System.Drawing.Size(37, 22);
            this.textBoxAbstand.TabIndex = 2;
            this.textBoxAbstand.Text = "20";
            this.textBoxAbstand.TextChanged += new System.EventHandler(this.konstruktionsParalleleControlsValue_TextChanged);
            // 
            // numericUpDownWiederholungen
            // 
            this.numericUpDownWiederholungen.Font = new System.Drawing.Font("MS Sans Serif", 8.25F);
            this.numericUpDownWiederholungen.Location = new System.Drawing.Point(95, 63);
            this.numericUpDownWiederholungen.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownWiederholungen.Name = "numericUpDownWiederholungen";
            this.numericUpDownWiederholungen.Size = new System.Drawing.Size(37, 22);
            this.numericUpDownWiederholungen.TabIndex = 3;
            this.numericUpDownWiederholungen.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownWiederholungen.ValueChanged += new System.EventHandler(this.konstruktionsParalleleControlsValue_TextChanged);
            // 
            // groupBoxKonstruktionRelativ
            // 
            this.groupBoxKonstruktionRelativ.Controls.Add(this.tableLayoutPanel6);
            this.groupBoxKonstruktionRelativ.Font = new System.Drawing.Font("MS Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxKonstruktionRelativ.Location = new System.Drawing.Point(170, 10);
            this.groupBoxKonstruktionRelativ.Name = "groupBoxKonstruktionRelativ";
            this.groupBoxKonstruktionRelativ.Size = new System.Drawing.Size(154, 102);
            this.groupBoxKonstruktionRelativ.TabIndex = 25;
            this.groupBoxKonstruktionRelativ.TabStop = false;
            this.groupBoxKonstruktionRelativ.Text = "Angaben";
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 4;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel6.Controls.Add(this.buttonKonstruktionRelativYObjektfang, 2, 2);
            this.tableLayoutPanel6.Controls.Add(this.buttonSetNewPoint, 3, 1);
            this.tableLayoutPanel6.Controls.Add(this.textBoxKonstruktionRelativY, 1, 2);
            this.tableLayoutPanel6.Controls.Add(this.buttonKonstruktionRelativBasispunktWaehlen, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.textBoxKonstruktionRelativX, 1, 1);
            this.tableLayoutPanel6.Controls.Add(this.label3, 0, 1);
            this.tableLayoutPanel6.Controls.Add(this.label4, 0, 2);
            this.tableLayoutPanel6.Controls.Add(this.buttonKonstruktionRelativXObjektfang, 2, 1);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.Location = new System.Drawing.Point(3, 18);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 5;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(148, 81);
            this.tableLayoutPanel6.TabIndex = 0;
            // 
            // buttonKonstruktionRelativYObjektfang
            // 
            this.buttonKonstruktionRelativYObjektfang.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonKonstruktionRelativYObjektfang.Location = new System.Drawing.Point(85, 56);
            this.buttonKonstruktionRelativYObjektfang.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.buttonKonstruktionRelativYObjektfang.Name = "buttonKonstruktionRelativYObjektfang";
            this.buttonKonstruktionRelativYObjektfang.Size = new System.Drawing.Size(24, 23);
            this.buttonKonstruktionRelativYObjektfang.TabIndex = 7;
            this.buttonKonstruktionRelativYObjektfang.UseVisualStyleBackColor = true;
            this.buttonKonstruktionRelativYObjektfang.Click += new System.EventHandler(this.buttonKonstruktionRelativYObjektfang_Click);
            // 
            // buttonSetNewPoint
            // 
            this.buttonSetNewPoint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonSetNewPoint.Location = new System.Drawing.Point(115, 33);
            this.buttonSetNewPoint.Name = "buttonSetNewPoint";
            this.tableLayoutPanel6.SetRowSpan(this.buttonSetNewPoint, 2);
            this.buttonSetNewPoint.Size = new System.Drawing.Size(30, 44);
            this.buttonSetNewPoint.TabIndex = 5;
            this.buttonSetNewPoint.UseVisualStyleBackColor = true;
            this.buttonSetNewPoint.Click += new System.EventHandler(this.buttonSetNewRelativeObject_Click);
            // 
            // textBoxKonstruktionRelativY
            // 
            this.textBoxKonstruktionRelativY.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxKonstruktionRelativY.Location = new System.Drawing.Point(33, 58);
            this.textBoxKonstruktionRelativY.Name = "textBoxKonstruktionRelativY";
            this.textBoxKonstruktionRelativY.Size = new System.Drawing.Size(46, 22);
            this.textBoxKonstruktionRelativY.TabIndex = 4;
            this.textBoxKonstruktionRelativY.Text = "0";
            this.textBoxKonstruktionRelativY.TextChanged += new System.EventHandler(this.textBoxKonstruktionRelativ_TextChanged);
            // 
            // buttonKonstruktionRelativBasispunktWaehlen
            // 
            this.tableLayoutPanel6.SetColumnSpan(this.buttonKonstruktionRelativBasispunktWaehlen, 4);
            this.buttonKonstruktionRelativBasispunktWaehlen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonKonstruktionRelativBasispunktWaehlen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonKonstruktionRelativBasispunktWaehlen.Location = new System.Drawing.Point(3, 3);
            this.buttonKonstruktionRelativBasispunktWaehlen.Name = "buttonKonstruktionRelativBasispunktWaehlen";
            this.buttonKonstruktionRelativBasispunktWaehlen.Size = new System.Drawing.Size(142, 24);
            this.buttonKonstruktionRelativBasispunktWaehlen.TabIndex = 0;
            this.buttonKonstruktionRelativBasispunktWaehlen.Text = "Basispunkt wählen";
            this.buttonKonstruktionRelativBasispunktWaehlen.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonKonstruktionRelativBasispunktWaehlen.UseVisualStyleBackColor = true;
            this.buttonKonstruktionRelativBasispunktWaehlen.Click += new System.EventHandler(this.buttonKonstruktionRelativBasispunktWaehlen_Click);
            // 
            // textBoxKonstruktionRelativX
            // 
            this.textBoxKonstruktionRelativX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxKonstruktionRelativX.Location = new System.Drawing.Point(33, 33);
            this.textBoxKonstruktionRelativX.Name = "textBoxKonstruktionRelativX";
            this.textBoxKonstruktionRelativX.Size = new System.Drawing.Size(46, 22);
            this.textBoxKonstruktionRelativX.TabIndex = 1;
            this.textBoxKonstruktionRelativX.Text = "0";
            this.textBoxKonstruktionRelativX.TextChanged += new System.EventHandler(this.textBoxKonstruktionRelativ_TextChanged);
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 36);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "x:";
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 61);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(17, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "y:";
            // 
            // buttonKonstruktionRelativXObjektfang
            // 
            this.buttonKonstruktionRelativXObjektfang.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonKonstruktionRelativXObjektfang.Location = new System.Drawing.Point(85, 31);
            this.buttonKonstruktionRelativXObjektfang.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.buttonKonstruktionRelativXObjektfang.Name = "buttonKonstruktionRelativXObjektfang";
            this.buttonKonstruktionRelativXObjektfang.Size = new System.Drawing.Size(24, 23);
            this.buttonKonstruktionRelativXObjektfang.TabIndex = 6;
            this.buttonKonstruktionRelativXObjektfang.UseVisualStyleBackColor = true;
            this.buttonKonstruktionRelativXObjektfang.Click += new System.EventHandler(this.buttonKonstruktionRelativXObjektfang_Click);
            // 
            // groupBoxKonstruktionAbsolut
            // 
            this.groupBoxKonstruktionAbsolut.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.groupBoxKonstruktionAbsolut.Controls.Add(this.tableLayoutPanel5);
            this.groupBoxKonstruktionAbsolut.Font = new System.Drawing.Font("MS Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxKonstruktionAbsolut.Location = new System.Drawing.Point(26, 3);
            this.groupBoxKonstruktionAbsolut.Name = "groupBoxKonstruktionAbsolut";
            this.groupBoxKonstruktionAbsolut.Size = new System.Drawing.Size(138, 102);
            this.groupBoxKonstruktionAbsolut.TabIndex = 29;
            this.groupBoxKonstruktionAbsolut.TabStop = false;
            this.groupBoxKonstruktionAbsolut.Text = "Angaben";
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 2;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel5.Controls.Add(this.buttonStartConstruction, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.buttonStopConstruction, 1, 0);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(3, 18);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 1;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 81F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(132, 81);
            this.tableLayoutPanel5.TabIndex = 29;
            // 
            // buttonStartConstruction
            // 
            this.buttonStartConstruction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonStartConstruction.Enabled = false;
            this.buttonStartConstruction.Font = new System.Drawing.Font("MS Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonStartConstruction.Location = new System.Drawing.Point(3, 3);
            this.buttonStartConstruction.Name = "buttonStartConstruction";
            this.buttonStartConstruction.Size = new System.Drawing.Size(60, 75);
            this.buttonStartConstruction.TabIndex = 0;
            this.buttonStartConstruction.Text = "Start";
            this.buttonStartConstruction.UseVisualStyleBackColor = true;
            this.buttonStartConstruction.Click += new System.EventHandler(this.buttonStartConstruction_Click);
            // 
            // buttonStopConstruction
            // 
            this.buttonStopConstruction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonStopConstruction.Enabled = false;
            this.buttonStopConstruction.Font = new System.Drawing.Font("MS Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonStopConstruction.Location = new System.Drawing.Point(69, 3);
            this.buttonStopConstruction.Name = "buttonStopConstruction";
            this.buttonStopConstruction.Size = new System.Drawing.Size(60, 75);
            this.buttonStopConstruction.TabIndex = 1;
            this.buttonStopConstruction.Text = "Stop";
            this.buttonStopConstruction.UseVisualStyleBackColor = true;
            this.buttonStopConstruction.Click += new System.EventHandler(this.buttonStopConstruction_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Location = new System.Drawing.Point(1132, 13);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(194, 120);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 32;
            this.pictureBox1.TabStop = false;
            // 
            // groupBoxKonstruktionsart
            // 
            this.groupBoxKonstruktionsart.Controls.Add(this.tableLayoutPanel8);
            this.groupBoxKonstruktionsart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxKonstruktionsart.Font = new System.Drawing.Font("MS Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxKonstruktionsart.Location = new System.Drawing.Point(509, 13);
            this.groupBoxKonstruktionsart.Name = "groupBoxKonstruktionsart";
            this.groupBoxKonstruktionsart.Size = new System.Drawing.Size(112, 120);
            this.groupBoxKonstruktionsart.TabIndex = 33;
            this.groupBoxKonstruktionsart.TabStop = false;
            this.groupBoxKonstruktionsart.Text = "Konstruktionsart";
            // 
            // tableLayoutPanel8
            // 
            this.tableLayoutPanel8.ColumnCount = 3;
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanel8.Controls.Add(this.radioButtonKonstruktionsartAbsolut, 1, 1);
            this.tableLayoutPanel8.Controls.Add(this.radioButtonKonstruktionsartRelativ, 1, 2);
            this.tableLayoutPanel8.Controls.Add(this.radioButtonKonstruktionsartParallele, 1, 3);
            this.tableLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel8.Location = new System.Drawing.Point(3, 18);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            this.tableLayoutPanel8.RowCount = 5;
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel8.Size = new System.Drawing.Size(106, 99);
            this.tableLayoutPanel8.TabIndex = 0;
            // 
            // radioButtonKonstruktionsartAbsolut
            // 
            this.radioButtonKonstruktionsartAbsolut.AutoSize = true;
            this.radioButtonKonstruktionsartAbsolut.Font = new System.Drawing.Font("MS Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonKonstruktionsartAbsolut.Location = new System.Drawing.Point(8, 8);
            this.radioButtonKonstruktionsartAbsolut.Name = "radioButtonKonstruktionsartAbsolut";
            this.radioButtonKonstruktionsartAbsolut.Size = new System.Drawing.Size(64, 17);
            this.radioButtonKonstruktionsartAbsolut.TabIndex = 0;
            this.radioButtonKonstruktionsartAbsolut.TabStop = true;
            this.radioButtonKonstruktionsartAbsolut.Text = "Absolut";
            this.radioButtonKonstruktionsartAbsolut.UseVisualStyleBackColor = true;
            this.radioButtonKonstruktionsartAbsolut.CheckedChanged += new System.EventHandler(this.radioButtonKonstruktionsarten_CheckedChanged);
            // 
            // radioButtonKonstruktionsartRelativ
            // 
            this.radioButtonKonstruktionsartRelativ.AutoSize = true;
            this.radioButtonKonstruktionsartRelativ.Font = new System.Drawing.Font("MS Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonKonstruktionsartRelativ.Location = new System.Drawing.Point(8, 33);
            this.radioButtonKonstruktionsartRelativ.Name = "radioButtonKonstruktionsartRelativ";
            this.radioButtonKonstruktionsartRelativ.Size = new System.Drawing.Size(56, 17);
            this.radioButtonKonstruktionsartRelativ.TabIndex = 1;
            this.radioButtonKonstruktionsartRelativ.TabStop = true;
            this.radioButtonKonstruktionsartRelativ.Text = "Relativ";
            this.radioButtonKonstruktionsartRelativ.UseVisualStyleBackColor = true;
            this.radioButtonKonstruktionsartRelativ.CheckedChanged += new System.EventHandler(this.radioButtonKonstruktionsarten_CheckedChanged);
            // 
            // radioButtonKonstruktionsartParallele
            // 
            this.radioButtonKonstruktionsartParallele.AutoSize = true;
            this.radioButtonKonstruktionsartParallele.Font = new System.Drawing.Font("MS Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonKonstruktionsartParallele.Location = new System.Drawing.Point(8, 58);
            this.radioButtonKonstruktionsartParallele.Name = "radioButtonKonstruktionsartParallele";
            this.radioButtonKonstruktionsartParallele.Size = new System.Drawing.Size(68, 17);
            this.radioButtonKonstruktionsartParallele.TabIndex = 2;
            this.radioButtonKonstruktionsartParallele.TabStop = true;
            this.radioButtonKonstruktionsartParallele.Text = "Parallele";
            this.radioButtonKonstruktionsartParallele.UseVisualStyleBackColor = true;
            this.radioButtonKonstruktionsartParallele.CheckedChanged += new System.EventHandler(this.radioButtonKonstruktionsarten_CheckedChanged);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(178)))), ((int)(((byte)(59)))));
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 136);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1329, 9);
            this.panel2.TabIndex = 33;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(3, 148);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.groupBox3);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tableLayoutPanel2);
            this.splitContainer1.Size = new System.Drawing.Size(1323, 490);
            this.splitContainer1.SplitterDistance = 148;
            this.splitContainer1.TabIndex = 35;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.listBoxObjects);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox3.Location = new System.Drawing.Point(0, 0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(148, 490);
            this.groupBox3.TabIndex = 26;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Gezeichnete Objekte";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Controls.Add(this.groupBox4, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.panelLabelInformation, 0, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(1171, 490);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.tableLayoutPanel9);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox4.Location = new System.Drawing.Point(3, 3);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(1165, 464);
            this.groupBox4.TabIndex = 28;
            this.groupBox4.TabStop = false;
            // 
            // tableLayoutPanel9
            // 
            this.tableLayoutPanel9.ColumnCount = 1;
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel9.Controls.Add(this.checkBoxBasispunkteAnzeigen, 0, 0);
            this.tableLayoutPanel9.Controls.Add(this.graphicControl2DWindow, 0, 1);
            this.tableLayoutPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel9.Location = new System.Drawing.Point(3, 18);
            this.tableLayoutPanel9.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            this.tableLayoutPanel9.RowCount = 2;
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel9.Size = new System.Drawing.Size(1159, 443);
            this.tableLayoutPanel9.TabIndex = 25;
            // 
            // checkBoxBasispunkteAnzeigen
            // 
            this.checkBoxBasispunkteAnzeigen.AutoSize = true;
            this.checkBoxBasispunkteAnzeigen.Checked = true;
            this.checkBoxBasispunkteAnzeigen.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxBasispunkteAnzeigen.Location = new System.Drawing.Point(3, 0);
            this.checkBoxBasispunkteAnzeigen.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.checkBoxBasispunkteAnzeigen.Name = "checkBoxBasispunkteAnzeigen";
            this.checkBoxBasispunkteAnzeigen.Size = new System.Drawing.Size(138, 17);
            this.checkBoxBasispunkteAnzeigen.TabIndex = 25;
            this.checkBoxBasispunkteAnzeigen.Text = "Basispunkte anzeigen";
            this.checkBoxBasispunkteAnzeigen.UseVisualStyleBackColor = true;
            this.checkBoxBasispunkteAnzeigen.CheckedChanged += new System.EventHandler(this.checkBoxBasispunkteAnzeigen_CheckedChanged);
            // 
            // panelLabelInformation
            // 
            this.panelLabelInformation.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.panelLabelInformation.Controls.Add(this.labelInformation);
            this.panelLabelInformation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLabelInformation.Location = new System.Drawing.Point(0, 470);
            this.panelLabelInformation.Margin = new System.Windows.Forms.Padding(0);
            this.panelLabelInformation.Name = "panelLabelInformation";
            this.panelLabelInformation.Size = new System.Drawing.Size(1171, 20);
            this.panelLabelInformation.TabIndex = 34;
            // 
            // labelInformation
            // 
            this.labelInformation.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelInformation.AutoSize = true;
            this.labelInformation.Location = new System.Drawing.Point(14, 4);
            this.labelInformation.Name = "labelInformation";
            this.labelInformation.Size = new System.Drawing.Size(0, 13);
            this.labelInformation.TabIndex = 0;
            // 
            // errorProviderMain
            // 
            this.errorProviderMain.ContainerControl = this;
            // 
            // graphicControl2DWindow
            // 
            this.graphicControl2DWindow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.graphicControl2DWindow.Location = new System.Drawing.Point(4, 24);
            this.graphicControl2DWindow.Margin = new System.Windows.Forms.Padding(4);
            this.graphicControl2DWindow.Name = "graphicControl2DWindow";
            this.graphicControl2DWindow.Size = new System.Drawing.Size(1151, 415);
            this.graphicControl2DWindow.TabIndex = 26;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1329, 641);
            this.Controls.Add(this.tableLayoutPanel3);
            this.Font = new System.Drawing.Font("MS Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Stempelfeld Konstruktion";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.Form1_Load);
            this.groupBoxRahmengroesse.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.contextMenuObjects.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel7.ResumeLayout(false);
            this.groupBoxKonstruktionsobjekt.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.groupBoxKonstruktionParallele.ResumeLayout(false);
            this.tableLayoutPanelKonstruktionParallele.ResumeLayout(false);
            this.tableLayoutPanelKonstruktionParallele.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWiederholungen)).EndInit();
            this.groupBoxKonstruktionRelativ.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.groupBoxKonstruktionAbsolut.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBoxKonstruktionsart.ResumeLayout(false);
            this.tableLayoutPanel8.ResumeLayout(false);
            this.tableLayoutPanel8.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.tableLayoutPanel9.ResumeLayout(false);
            this.tableLayoutPanel9.PerformLayout();
            this.panelLabelInformation.ResumeLayout(false);
            this.panelLabelInformation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderMain)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.GroupBox groupBoxRahmengroesse;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxHigth;
        private System.Windows.Forms.TextBox textBoxWidth;
        private System.Windows.Forms.ListBox listBoxObjects;
        private System.Windows.Forms.ContextMenuStrip contextMenuObjects;
        private System.Windows.Forms.ToolStripMenuItem löschenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem TextAendernToolStripMenuItem;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBoxKonstruktionsobjekt;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.RadioButton radioButtonLinie;
        private System.Windows.Forms.RadioButton radioButtonText;
        private System.Windows.Forms.RadioButton radioButtonImage;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBoxKonstruktionAbsolut;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.Button buttonStopConstruction;
        private System.Windows.Forms.Button buttonStartConstruction;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button buttonHelp;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Button buttonOpen;
        private System.Windows.Forms.Button buttonNew;
        private System.Windows.Forms.Button buttonZoomAll;
        
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        
        
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button buttonFrameOK;
        private System.Windows.Forms.Panel panelLabelInformation;
        private System.Windows.Forms.Label labelInformation;
        private System.Windows.Forms.ToolStripMenuItem positionÄndernToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem werteÄndernToolStripMenuItem;
        private System.Windows.Forms.GroupBox groupBoxKonstruktionsart;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private System.Windows.Forms.RadioButton radioButtonKonstruktionsartAbsolut;
        private System.Windows.Forms.RadioButton radioButtonKonstruktionsartRelativ;
        private lorlaZa.graphicControl2D graphicControl2DWindow;
        private System.Windows.Forms.CheckBox checkBoxVariable;
        private System.Windows.Forms.GroupBox groupBoxKonstruktionRelativ;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.Button buttonSetNewPoint;
        private System.Windows.Forms.TextBox textBoxKonstruktionRelativY;
        private System.Windows.Forms.Button buttonKonstruktionRelativBasispunktWaehlen;
        private System.Windows.Forms.TextBox textBoxKonstruktionRelativX;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ErrorProvider errorProviderMain;
        private System.Windows.Forms.Button buttonKonstruktionRelativXObjektfang;
        private System.Windows.Forms.Button buttonKonstruktionRelativYObjektfang;
        private System.Windows.Forms.RadioButton radioButtonKonstruktionsartParallele;
        private System.Windows.Forms.GroupBox groupBoxKonstruktionParallele;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelKonstruktionParallele;
        private System.Windows.Forms.Button buttonKonstruktionParalleleErzeugen;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button buttonParalleleLinieAuswaehlen;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBoxAbstand;
        private System.Windows.Forms.NumericUpDown numericUpDownWiederholungen;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        private System.Windows.Forms.CheckBox checkBoxBasispunkteAnzeigen;
        private System.Windows.Forms.ToolStripMenuItem größeÄndernToolStripMenuItem;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Button buttonSaveAs;
        private System.Windows.Forms.ToolTip toolTip1;

    }
}
