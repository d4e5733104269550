/*
 * Shows a small dialog with two numeric text boxes, an angle and a height, and runs a live preview
 * construction through kon whenever both boxes are free of errors. The static CallFunction creates
 * the shared interactive context gif, and runFunctionPerform then creates the shared instance
 * absForm and loops over points picked in the drawing, writing each into the boxes until picking
 * stops. OK either runs a multi-construction after asking for a point meaning, or runs a single
 * construction. In both cases it stores the values as PAR6/PAR7 in the constData table and may
 * update the manual reference point. Closing stores the dialog position, clamped to the main
 * view's top-left corner, and closes gif.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using BELVOLIO.Fachkonzept;

namespace BELVOLIO.Visualisierung
{
	/// <summary>
	/// Dialog für die Absolut-Konstruktion.
	/// </summary>
	public class CAbsolut : CConstruction
	{
        /// <summary>
        /// Starts disabled in the designer; only checkValidInput enables it, when no box in
        /// controlList has an error text.
        /// </summary>
        private System.Windows.Forms.Button bCAbsOK;
        private System.Windows.Forms.Button bCAbsCancel2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lCPolWinkel2;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbCAbsAA;
        private System.Windows.Forms.TextBox tbCAbsHeight;
        private System.Windows.Forms.HelpProvider CAbsHelpProvider;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelCAbsolut;
        private System.Windows.Forms.StatusStrip statusStripCAbsolut;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.ComponentModel.Container components = null;
		/// <summary>
		/// Shared instance assigned in runFunctionPerform; Get and setCoordinateValues work on it,
		/// not necessarily on this.
		/// </summary>
		private static CAbsolut absForm = null;
        private System.Windows.Forms.GroupBox groupBoxCAbsKonstruktion;
        private System.Windows.Forms.Label lCAbsKonstruktion;
        private System.Windows.Forms.GroupBox groupBoxCAbsKoordinaten;
		private System.Windows.Forms.Label lCAbsY;
		private System.Windows.Forms.Label lCAbsX;
        /// <summary>
        /// Holds one error text per text box; checkValidInput treats an empty text as valid.
        /// </summary>
        private System.Windows.Forms.ErrorProvider ep = new System.Windows.Forms.ErrorProvider();
        /// <summary>
        /// While false, the KeyPress and TextChanged handlers skip all checks, so programmatic
        /// writes are not validated or previewed.
        /// </summary>
        private bool isEventFired = true;
        /// <summary>
        /// The two boxes checked by checkValidInput; filled in the constructor after
        /// InitializeComponent, because the boxes exist only then.
        /// </summary>
        private System.Collections.ArrayList controlList = new System.Collections.ArrayList();
        /// <summary>
        /// Static context shared by all instances; created in CallFunction and closed in
        /// FormClosing and at the end of runFunctionPerform.
        /// </summary>
        private static lorlaZa.graphicInteractiveContext gif = null;
        /// <summary>
        /// Set in Load, so Move events raised during construction do not dim the form.
        /// </summary>
        bool canMove;

		public CAbsolut()
		{
			InitializeComponent();

            controlList.Add(tbCAbsAA);
            controlList.Add(tbCAbsHeight);

            // Defaults taken from easyQP.Get(); the easyQP constructor overwrites them afterwards.
            this.main = easyQP.Get();
            this.Location = this.main.constructionDialogLocationPoint;
            this.dsConst = main.ConstDataSet;
            this.kon = new BELVOLIO.Fachkonzept.Konstruktion(main);
            easyQP.FormatForWinXP(this);

            //Beim Instanzieren sollten als Startwerte die zuletzt gespeicherten Werte geladen werden.
            DataTable npt = this.main.createFilteredSortedDataTable("CONSTDATA", "VARIANTENID = " + this.main.ActSelectedHorizonID + " AND FUNKTION = 'CAbsolut'"
                , "TIMESTAMP", "", null);
            // The filtered table only decides whether to restore; the values themselves come from
            // row 0 of dsConst's constData table.
            if (npt.Rows.Count > 0)
            {
                retrieveStoredConstValues();
            }

            //9.1.5.d - um sofort die Basiswerte zu erhalten
            callCheckMethod();
		}

        /// <summary>
        /// Chains to the default constructor, so InitializeComponent and a first callCheckMethod
        /// run before main is replaced and kon is rebuilt for mainForm.
        /// </summary>
        public CAbsolut(easyQP mainForm) : this()
        {
            this.main = mainForm;
            this.dsConst = mainForm.ConstDataSet;
            this.Location = this.main.constructionDialogLocationPoint;
            this.kon = new BELVOLIO.Fachkonzept.Konstruktion(main);
            easyQP.FormatForWinXP(this);

            //9.1.5.d - um sofort die Basiswerte zu erhalten
            callCheckMethod();
        }

        /// <summary>
        ///Instanz von CAbsolut, wenn die Form z.B. mit : Visualisierung.CAbsolut.Get().Show() aufgerufen wird
        /// </summary>
        /// <returns></returns>
        public static CAbsolut Get()
		{
			// Null until runFunctionPerform has run.
			return absForm;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CAbsolut));
            this.bCAbsOK = new System.Windows.Forms.Button();
            this.bCAbsCancel2 = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lCPolWinkel2 = new System.Windows.Forms.Label();
            this.tbCAbsAA = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tbCAbsHeight = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.CAbsHelpProvider = new System.Windows.Forms.HelpProvider();
            this.groupBoxCAbsKonstruktion = new System.Windows.Forms.GroupBox();
            this.lCAbsKonstruktion = new System.Windows.Forms.Label();
            this.groupBoxCAbsKoordinaten = new System.Windows.Forms.GroupBox();
            this.lCAbsY = new System.Windows.Forms.Label();
            this.lCAbsX = new System.Windows.Forms.Label();
            this.toolStripStatusLabelCAbsolut = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusStripCAbsolut = new System.Windows.Forms.StatusStrip();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.dsConst)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBoxCAbsKonstruktion.SuspendLayout();
            this.groupBoxCAbsKoordinaten.SuspendLayout();
            this.statusStripCAbsolut.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // bCAbsOK
            // 
            this.bCAbsOK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bCAbsOK.Enabled = false;
            this.bCAbsOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.bCAbsOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bCAbsOK.ForeColor = System.Drawing.Color.Black;
            this.CAbsHelpProvider.SetHelpString(this.bCAbsOK, "Berechnen");
            this.bCAbsOK.Location = new System.Drawing.Point(90, 223);
            this.bCAbsOK.Margin = new System.Windows.Forms.Padding(0);
            this.bCAbsOK.Name = "bCAbsOK";
            this.CAbsHelpProvider.SetShowHelp(this.bCAbsOK, true);
            this.bCAbsOK.Size = new System.Drawing.Size(70, 27);
            this.bCAbsOK.TabIndex = 13;
            this.bCAbsOK.Text = "OK";
            this.bCAbsOK.Click += new System.EventHandler(this.bCAbsOK_Click);
            // 
            // bCAbsCancel2
            // 
            this.bCAbsCancel2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCAbsCancel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bCAbsCancel2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.bCAbsCancel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bCAbsCancel2.ForeColor = System.Drawing.Color.Black;
            this.CAbsHelpProvider.SetHelpString(this.bCAbsCancel2, "Abbrechen");
            this.bCAbsCancel2.Location = new System.Drawing.Point(174, 223);
            this.bCAbsCancel2.Margin = new System.Windows.Forms.Padding(0);
            this.bCAbsCancel2.Name = "bCAbsCancel2";
            this.CAbsHelpProvider.SetShowHelp(this.bCAbsCancel2, true);
            this.bCAbsCancel2.Size = new System.Drawing.Size(70, 27);
            this.bCAbsCancel2.TabIndex = 14;
            this.bCAbsCancel2.Text = "Abbrechen";
            this.bCAbsCancel2.Click += new System.EventHandler(this.bCAbsCancel_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutPanel1.SetColumnSpan(this.groupBox1, 5);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.lCPolWinkel2);
            this.groupBox1.Controls.Add(this.tbCAbsAA);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.groupBox1.Location = new System.Drawing.Point(10, 74);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(314, 69);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Ausrichtung";
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(167, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(24, 16);
            this.label1.TabIndex = 8;
            this.label1.Text = "gon";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lCPolWinkel2
            // 
            this.lCPolWinkel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lCPolWinkel2.ForeColor = System.Drawing.Color.Black;
            this.lCPolWinkel2.Location = new System.Drawing.Point(16, 31);
            this.lCPolWinkel2.Name = "lCPolWinkel2";
            this.lCPolWinkel2.Size = new System.Drawing.Size(40, 16);
            this.lCPolWinkel2.TabIndex = 6;
            this.lCPolWinkel2.Text = "Winkel";
            this.lCPolWinkel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbCAbsAA
            // 
            this.tbCAbsAA.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbCAbsAA.ForeColor = System.Drawing.Color.Black;
            this.CAbsHelpProvider.SetHelpString(this.tbCAbsAA, "Hier(Ausrichtungs-)Winkel in GON(9 stellige Eingabe) eingeben");
            this.tbCAbsAA.Location = new System.Drawing.Point(78, 29);
            this.tbCAbsAA.Name = "tbCAbsAA";
            this.CAbsHelpProvider.SetShowHelp(this.tbCAbsAA, true);
            this.tbCAbsAA.Size = new System.Drawing.Size(75, 22);
            this.tbCAbsAA.TabIndex = 7;
            this.tbCAbsAA.Text = "0";
            this.tbCAbsAA.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbCAbsAA.TextChanged += new System.EventHandler(this.textBoxCAbsolut_TextChanged);
            this.tbCAbsAA.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxCAbsolut_KeyPress);
            // 
            // groupBox2
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.groupBox2, 5);
            this.groupBox2.Controls.Add(this.tbCAbsHeight);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.groupBox2.Location = new System.Drawing.Point(10, 149);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(314, 71);
            this.groupBox2.TabIndex = 9;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Geländehöhe";
            // 
            // tbCAbsHeight
            // 
            this.tbCAbsHeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbCAbsHeight.ForeColor = System.Drawing.Color.Black;
            this.CAbsHelpProvider.SetHelpString(this.tbCAbsHeight, "Hier die Höhe im System eingeben");
            this.tbCAbsHeight.Location = new System.Drawing.Point(78, 29);
            this.tbCAbsHeight.Name = "tbCAbsHeight";
            this.CAbsHelpProvider.SetShowHelp(this.tbCAbsHeight, true);
            this.tbCAbsHeight.Size = new System.Drawing.Size(75, 22);
            this.tbCAbsHeight.TabIndex = 11;
            this.tbCAbsHeight.Text = "0";
            this.tbCAbsHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbCAbsHeight.TextChanged += new System.EventHandler(this.textBoxCAbsolut_TextChanged);
            this.tbCAbsHeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxCAbsolut_KeyPress);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(167, 30);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(24, 16);
            this.label2.TabIndex = 12;
            this.label2.Text = "gon";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(16, 32);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 16);
            this.label3.TabIndex = 10;
            this.label3.Text = "Winkel";
            // 
            // groupBoxCAbsKonstruktion
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.groupBoxCAbsKonstruktion, 2);
            this.groupBoxCAbsKonstruktion.Controls.Add(this.lCAbsKonstruktion);
            this.groupBoxCAbsKonstruktion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxCAbsKonstruktion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxCAbsKonstruktion.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.groupBoxCAbsKonstruktion.Location = new System.Drawing.Point(10, 11);
            this.groupBoxCAbsKonstruktion.Name = "groupBoxCAbsKonstruktion";
            this.groupBoxCAbsKonstruktion.Size = new System.Drawing.Size(147, 57);
            this.groupBoxCAbsKonstruktion.TabIndex = 0;
            this.groupBoxCAbsKonstruktion.TabStop = false;
            this.groupBoxCAbsKonstruktion.Text = "Konstruktion";
            // 
            // lCAbsKonstruktion
            // 
            this.lCAbsKonstruktion.AutoSize = true;
            this.lCAbsKonstruktion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lCAbsKonstruktion.ForeColor = System.Drawing.Color.Black;
            this.lCAbsKonstruktion.Location = new System.Drawing.Point(12, 25);
            this.lCAbsKonstruktion.Name = "lCAbsKonstruktion";
            this.lCAbsKonstruktion.Size = new System.Drawing.Size(93, 13);
            this.lCAbsKonstruktion.TabIndex = 1;
            this.lCAbsKonstruktion.Text = "disabled for CAbs";
            // 
            // groupBoxCAbsKoordinaten
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.groupBoxCAbsKoordinaten, 2);
            this.groupBoxCAbsKoordinaten.Controls.Add(this.lCAbsY);
            this.groupBoxCAbsKoordinaten.Controls.Add(this.lCAbsX);
            this.groupBoxCAbsKoordinaten.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxCAbsKoordinaten.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxCAbsKoordinaten.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.groupBoxCAbsKoordinaten.Location = new System.Drawing.Point(177, 11);
            this.groupBoxCAbsKoordinaten.Name = "groupBoxCAbsKoordinaten";
            this.groupBoxCAbsKoordinaten.Size = new System.Drawing.Size(147, 57);
            this.groupBoxCAbsKoordinaten.TabIndex = 2;
            this.groupBoxCAbsKoordinaten.TabStop = false;
            this.groupBoxCAbsKoordinaten.Text = "Koordinaten";
            // 
            // lCAbsY
            // 
            this.lCAbsY.AutoSize = true;
            this.lCAbsY.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lCAbsY.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lCAbsY.Location = new System.Drawing.Point(25, 34);
            this.lCAbsY.Name = "lCAbsY";
            this.lCAbsY.Size = new System.Drawing.Size(15, 13);
            this.lCAbsY.TabIndex = 4;
            this.lCAbsY.Text = "Y:";
            // 
            // lCAbsX
            // 
            this.lCAbsX.AutoSize = true;
            this.lCAbsX.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lCAbsX.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lCAbsX.Location = new System.Drawing.Point(25, 17);
            this.lCAbsX.Name = "lCAbsX";
            this.lCAbsX.Size = new System.Drawing.Size(15, 13);
            this.lCAbsX.TabIndex = 3;
            this.lCAbsX.Text = "X:";
            // 
            // toolStripStatusLabelCAbsolut
            // 
            this.toolStripStatusLabelCAbsolut.ForeColor = System.Drawing.Color.Red;
            this.toolStripStatusLabelCAbsolut.Name = "toolStripStatusLabelCAbsolut";
            this.toolStripStatusLabelCAbsolut.Size = new System.Drawing.Size(46, 17);
            this.toolStripStatusLabelCAbsolut.Text = "asdfasdf";
            this.toolStripStatusLabelCAbsolut.Visible = false;
            // 
            // statusStripCAbsolut
            // 
            this.statusStripCAbsolut.AllowMerge = false;
            this.statusStripCAbsolut.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelCAbsolut});
            this.statusStripCAbsolut.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.statusStripCAbsolut.Location = new System.Drawing.Point(0, 259);
            this.statusStripCAbsolut.Name = "statusStripCAbsolut";
            this.statusStripCAbsolut.Size = new System.Drawing.Size(334, 22);
            this.statusStripCAbsolut.SizingGrip = false;
            this.statusStripCAbsolut.TabIndex = 15;
            this.statusStripCAbsolut.Text = "statusStrip1";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 7;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 7F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 14F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 7F));
            this.tableLayoutPanel1.Controls.Add(this.bCAbsOK, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.bCAbsCancel2, 4, 4);
            this.tableLayoutPanel1.Controls.Add(this.groupBoxCAbsKoordinaten, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.groupBoxCAbsKonstruktion, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.groupBox2, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.groupBox1, 1, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 63F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 49.21875F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50.78125F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(334, 259);
            this.tableLayoutPanel1.TabIndex = 16;
            // 
            // CAbsolut
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.bCAbsCancel2;
            this.ClientSize = new System.Drawing.Size(334, 281);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.statusStripCAbsolut);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(350, 320);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(350, 320);
            this.Name = "CAbsolut";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Absolut";
            this.TopMost = true;
            this.Closing += new System.ComponentModel.CancelEventHandler(this.form_closed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CAbsolut_FormClosing);
            this.Load += new System.EventHandler(this.CAbsolut_Load);
            this.ResizeEnd += new System.EventHandler(this.CAbsolut_ResizeEnd);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CAbsolut_KeyDown);
            this.Move += new System.EventHandler(this.CAbsolut_Move);
            ((System.ComponentModel.ISupportInitialize)(this.dsConst)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBoxCAbsKonstruktion.ResumeLayout(false);
            this.groupBoxCAbsKonstruktion.PerformLayout();
            this.groupBoxCAbsKoordinaten.ResumeLayout(false);
            this.groupBoxCAbsKoordinaten.PerformLayout();
            this.statusStripCAbsolut.ResumeLayout(false);
            this.statusStripCAbsolut.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

        /// <summary>
        /// Umwandeln der Store-Informationen in die locale Atrribute der Form, dadurch werden die textbox.texts resettet
        /// </summary>
        private void retrieveStoredConstValues()
        {
            // Falls back to "0" in both boxes when there is no row or either PAR6 or PAR7 is
            // blank.
            if (dsConst.Tables["constData"].Rows.Count == 0 || dsConst.Tables["constData"].Rows[0]["PAR6"].ToString() == "" || dsConst.Tables["constData"].Rows[0]["PAR7"].ToString() == "")
            {
                tbCAbsAA.Text = "0";
                tbCAbsHeight.Text = "0";
            }
            else
            {
                // Parsed with the current culture and rounded to three places, e.g. "12.34567"
                // becomes 12.346; setting Text then fires TextChanged.
                float fAA = (float)Math.Round((float.Parse(dsConst.Tables["constData"].Rows[0]["PAR6"].ToString())), 3);
                float fHeight = (float)Math.Round((float.Parse(dsConst.Tables["constData"].Rows[0]["PAR7"].ToString())), 3);
                tbCAbsAA.Text = fAA.ToString();
                tbCAbsHeight.Text = fHeight.ToString();
            }
        }

        /// <summary>
        /// Ablegen der lokalen Werte, damit sie beim Dialogaufruf direkt zur Verfügung stehen
        /// </summary>
        private void writeBackConstValues()
        {
            // Adds an empty row so the writes to Rows[0] below have a target.
            if (dsConst.Tables["constData"].Rows.Count == 0)
            {
                DataRow newRow = dsConst.Tables["constData"].NewRow();
                dsConst.Tables["constData"].Rows.Add(newRow);
            }

            // Same three-place rounding as on restore, so a later retrieve shows the stored value
            // unchanged.
            float fAA = (float)Math.Round((float.Parse(tbCAbsAA.Text)), 3);
            float fHeight = (float)Math.Round((float.Parse(tbCAbsHeight.Text)), 3);

            dsConst.Tables["constData"].Rows[0]["PAR6"] = fAA;
            dsConst.Tables["constData"].Rows[0]["PAR7"] = fHeight;
        }


        /// <summary>
        /// Liste an Control-Elementen an die Prüfmethode
        /// </summary>
        public void callCheckMethod()
        {
            // Hands only the construction label, with no list, to the check in the base class.
            setControlByCheckList(this.lCAbsKonstruktion, null);
        }


        /// <summary>
        /// Tabelle-Werte an Observer übergeben
        /// </summary>
        /// <param name="coordAbs"></param>
        public void setCoordinateValues(double[] coordAbs)
        {
            // Suppresses the TextChanged checks for the four writes; runFunctionPerform calls
            // checkValidInput afterwards.
            this.isEventFired = false;
            absForm.tbCAbsAA.ResetText();
            // Element 0 goes to the angle box and the X label, element 1 to the height box and the
            // Y label; {3.5, 7.25} gives "3.5" and "X: 3.5".
            absForm.tbCAbsAA.Text = coordAbs[0].ToString();
            absForm.lCAbsX.Text = "X: " + coordAbs[0];
            absForm.tbCAbsHeight.ResetText();
            absForm.tbCAbsHeight.Text = coordAbs[1].ToString();
            absForm.lCAbsY.Text = "Y: " + coordAbs[1];
            this.isEventFired = true;
        }

        /// <summary>
        /// X auf form_closed
        /// </summary>
        private void form_closed(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Closing passes true to closeCDialog; Cancel passes false.
            closeCDialog(true);
        }

        /// <summary>
        /// Anwenden der Werte auf das laufende Projekt inkl. Berechnung der Fixpunkte
        /// </summary>
        private void bCAbsOK_Click(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            // The first two of eight hash values are the trimmed box texts; the other six stay
            // empty.
            setConstructionHashTableValues(tbCAbsAA.Text.Trim(), tbCAbsHeight.Text.Trim(), "", "", "", "", "", "");

            // Sentinel for "no point"; it survives when a multi-construction was already
            // cancelled.
            PointF tempPoint = new PointF(9999999f, 9999999f);

            if (hasMultiConstruction())
            {
                if (isMultiConstructionCancelled == false)
                {
                    PointMeaningDialog pointMeaningForm = new PointMeaningDialog(main, 0);
                    DialogResult result = pointMeaningForm.ShowDialog();

                    if (pointMeaningForm.IsCancelled == false)
                    {
                        newPointMeaningMultiConstruction = pointMeaningForm.NewPointMeaningString;
                    }
                    else
                    {
                        // Cancelling the point meaning dialog leaves without storing values,
                        // constructing or closing.
                        return;
                    }

                    // Processes pending window messages after the modal dialog before the
                    // construction starts.
                    System.Windows.Forms.Application.DoEvents();

                    writeBackConstValues();

                    executeMultiConstruction("asdfasdf", constructionHash, "", true, false);
                    // Errors collected during the multi-construction are shown in one dialog.
                    if (errorList.Count > 0)
                    {
                        main.initializeConstructionErrorDialog(errorList);
                    }
                }
                // In the multi branch the result point is read back from the text boxes.
                tempPoint = new PointF(float.Parse(tbCAbsAA.Text.Trim()), float.Parse(tbCAbsHeight.Text.Trim()));

                this.Close();
            }
            else
            {
                writeBackConstValues();
                // Values are stored first, then the single construction returns the resulting
                // point.
                tempPoint = executeConstructionHash("asdfasdf", constructionHash, false, true, "");
            }

            // The reference point changes only if X is none of 9999999, 8888 or 999 and
            // shiftString is not "TEMPORARY"; (12.34567, 5) is stored as (12.346, 5).
            if (tempPoint.X != 9999999f)
            {
                if (tempPoint.X != 8888f && tempPoint.X != 999f)
                {
                    if (shiftString != "TEMPORARY")
                    {
                        //tempPoint auf 3 Stellen runden
                        referenceHash["CURRENTMANUELREFERENCEPOINT"] = new PointF((float) Math.Round(tempPoint.X, 3), (float) Math.Round(tempPoint.Y, 3));
                    }
                }
            }
            // Runs in both branches, also after Close in the multi branch.
            updatePreviewValues();

            this.Cursor = Cursors.Default;
            
        }

        /// <summary>
        /// beim Berechnen
        /// </summary>
        private void updatePreviewValues()
        {
            // Rechecks both boxes, then recomputes the OK state and the preview.
            k.checkValueRange(tbCAbsAA, ep, "");
            k.checkValueRange(tbCAbsHeight, ep, "");
            checkValidInput(controlList, bCAbsOK);

        }

        /// <summary>
        /// bei Abbrechen den Dialog schließen
        /// </summary>
        private void bCAbsCancel_Click(object sender, System.EventArgs e)
        {
            closeCDialog(false);
        }

        /// <summary>
        /// Position des Dialogs merken und den Kontext schließen
        /// </summary>
        private void CAbsolut_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The offset point is converted to screen coordinates and clamped, e.g. x = -50 with
            // the main view at 0 is stored as 0.
            Point tempPoint = this.PointToScreen(new Point(-5, -31));
            Point mainViewPosition = main.PointToScreen(new Point(0, 0));
            if (tempPoint.X < mainViewPosition.X)
            {
                tempPoint.X = mainViewPosition.X;
            }

            if (tempPoint.Y < mainViewPosition.Y)
            {
                tempPoint.Y = mainViewPosition.Y;
            }

            main.constructionDialogLocationPoint = tempPoint;

            // gif is null when the dialog was not opened through CallFunction.
            if (gif != null)
            {
                gif.CloseContext();
            }
        }

        /// <summary>
        /// Formatierung auf TextBox, hier nur Zeichen 0-9, '-' und ','
        /// </summary>
        private void textBoxCAbsolut_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (this.isEventFired == true)
            {
                // The key may be substituted first; validateInput's result becomes Handled, and
                // true drops the key.
                e.KeyChar = k.substituteCharacter(e.KeyChar);
                e.Handled = k.validateInput(((TextBox)sender).Text, ((TextBox)sender).SelectionStart, ((TextBox)sender).SelectionLength, e.KeyChar, true);
            }
        }

        /// <summary>
        /// Checking, ob die TextBox-Values ein gültiger Wert sind
        /// </summary>
        private void textBoxCAbsolut_TextChanged(object sender, System.EventArgs e)
        {
            if (this.isEventFired == true)
            {
                // Checks only the box that changed, then reevaluates all of them.
                k.checkValueRange(sender, this.ep, "");
                checkValidInput(controlList, bCAbsOK);
            }
        }

        /// <summary>
        /// Checking, ob alle Checks
        /// Check, ob das Feld Informationen enthält (z.b. wird kein Winkel benötigt, wenn von Hand eingegeben wurde, steht aber auch noch
        /// bei Constructif-Winkel z.B.1,5798 in der textbox)
        /// </summary>
        private void checkValidInput(System.Collections.ArrayList controlList, System.Windows.Forms.Button calculateButton)
        {
            bool isValid = true;

            // Stops at the first box with a non-empty error text.
            for (int i = 0; i < controlList.Count; i++)
            {
                string checkControl = ep.GetError(((TextBox)controlList[i]));
                if (checkControl != "")
                {
                    isValid = false;
                    break;
                }

            }

            if (isValid)
            {
                setConstructionHashTableValues(tbCAbsAA.Text.Trim(), tbCAbsHeight.Text.Trim(), "", "", "", "", "", "");

                // Recomputes the preview point from the current reference and construction hashes
                // on every valid change.
                kon.constructNewPoint("asdfasdf", referenceHash, constructionHash, true);

                calculateButton.Enabled = true;
            }
            else
            {
                calculateButton.Enabled = false;
            }
        }

        #region event

        private void CAbsolut_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Escape closes the form; there is no return, but Enter cannot match the same key.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }

            // Enter calls the OK handler directly, but only while the button is enabled.
            if (e.KeyCode == Keys.Enter && this.bCAbsOK.Enabled)
            {
                System.EventArgs args = new System.EventArgs();
                // Calls the OK handler directly, so the same path as a click runs.
                this.bCAbsOK_Click(this.bCAbsOK, args);
            }
        }

        private void CAbsolut_Load(object sender, EventArgs e)
        {

            canMove = true;
        }

        private void CAbsolut_Move(object sender, EventArgs e)
        {
            if (canMove == true)
            {
                // Moving dims the form; ResizeEnd, which also fires when a move ends, restores
                // full opacity.
                this.Opacity = 0.5;
            }
        }

        private void CAbsolut_ResizeEnd(object sender, EventArgs e)
        {
            this.Opacity = 1;
        }

        #endregion event

        /// <summary>
        /// Funktion für den Data-CallFunction-Menüaufruf
        /// Ablauf: Kontext erstellen, Dialog aufrufen
        /// </summary>
        public static void CallFunction(object referencePoint)
        {
            // Must run before runFunctionPerform, which uses gif right away.
            gif = easyQP.CreateIC();

            runFunctionPerform();
        }

        /// <summary>
        /// Dialog öffnen, Punkte aus der Zeichnung übernehmen, danach gif trennen und Dialog schließen
        /// </summary>
        public static void runFunctionPerform()
        {
            // Restricts picking to this layer.
            gif.UseSelectionByLayer("M_EL01_VERM_2010");
            try
            {
                // Replaces any earlier shared instance.
                absForm = new CAbsolut();
                absForm.Show();
            }
            catch (Exception ex)
            {
                garvotorMessageBox.ShowMessage(ex.Message + "\nMethod: DRUNFUNCTIONPERFORM-AbsForm" + ex.StackTrace, "Error", null);
            }

            double x = 0;

            // Repeats until PickPoint returns false; each point is rounded to three places, e.g.
            // 1234.56789 becomes 1234.568.
            while (true)
            {
                double y = 0;
                if (!gif.PickPoint(out x, out y, false))
                {
                    break;
                }
                absForm.setCoordinateValues(new double[2] { Math.Round(x, 3),Math.Round(y,3) });
                // Needed because setCoordinateValues suppressed the TextChanged checks.
                absForm.checkValidInput(absForm.controlList, absForm.bCAbsOK);
            }

            // After picking ends, the context is closed, the message cleared and the dialog
            // closed.
            gif.CloseContext();
            easyQP.ClearMessage();

            if (absForm != null) absForm.Close();
        }

    }
}
