/*
 * Runs a modal-free dialog that gathers a slope value with its unit and a start azimuth, absolute
 * or relative, for the "CNA" construction, and shows a preview of the resulting point. The static
 * CallFunction either opens the form for a given point or starts runFunctionPerform, a selection
 * loop in which picking an "NAP" object sets the reference point and picking a "BL" object derives
 * the slope from its coordinates. Every edit goes through updatePreviewValues and checkValidInput,
 * which run a preview construction and enable OK only when no input error is set. OK stores the
 * inputs in row 0 of the "CNAchse" table, writes the data set to XML, then executes the
 * construction. The static cnaForm and gif are shared by all these routines.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using solvino;

namespace BELVOLIO.Visualisierung
{
	public class CNAchse : CConstruction
	{
		private GroupBox gbCNAchseAA;
		private RadioButton rbCNAchseAAAbs;
		private RadioButton rbCNAchseAARel;
		private Button bCNAchseNeigung;
        private Button bCNAchseCancel;
		private Button bCNAchseOK;
		private TextBox tbCNAchseAA;
		private Label lCNAchseAA;
        private Label lCNAchseAAL;
        private HelpProvider CNAHelpProvider;
        private StatusStrip statusStripCNAchse;
        private ToolStripStatusLabel toolStripStatusLabelCNAchse;
        private TableLayoutPanel tableLayoutPanel1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
        /// <summary>
        /// The single form instance used by the static routines. runFunctionPerform resets it to
        /// null, creates it on the first "NAP" pick and reuses it for later picks; Get returns it.
        /// </summary>
        private static CNAchse cnaForm;
		/// <summary>
		/// Interactive context shared by the static routines. CallFunction replaces it on every
		/// call, bCNAchseNeigung_click creates it only when it is null, and FormClosing closes it
		/// if it is set.
		/// </summary>
		private static lorlaZa.graphicInteractiveContext gif;

		private GroupBox gbCNAchseNeigung;
        private CheckBox checkBoxCNAchse;
		private TextBox tbCNAchseP2;
		private Label label3;
		private Label label2;
		private TextBox tbCNAchseP1;
		private Label lCNAchseNeigung;
		private TextBox tbCNAchseNeigung;
		private Label lCNAchseEinheit;
		private ComboBox cbCNAchseNEinheit;
        private GroupBox groupBox4;
        private Label lCNAchseKonstruktion;
		private GroupBox groupBox3;
        private Label lCNAchseY;
        private Label lCNAchseX;
        bool isFormActive = false;

        /// <summary>
        /// Stays false until Load, so Move events raised while the form is positioned before
        /// loading leave Opacity unchanged.
        /// </summary>
        private bool canMove = false;

        /// <summary>
        /// Holds per-control error texts from the range checks. checkValidInput treats any
        /// non-empty text on a control in controlList as invalid.
        /// </summary>
        private ErrorProvider ep = new ErrorProvider();
        /// <summary>
        /// Only the azimuth and slope boxes are added here, so only their errors can disable OK;
        /// the point-name boxes are read-only displays.
        /// </summary>
        private ArrayList controlList = new ArrayList();
        private bool isAllValidated = true;
        


		public CNAchse()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			controlList.Add(this.tbCNAchseAA);
            controlList.Add(this.tbCNAchseNeigung);

			// main, dsConst and kon must be set before callCheckMethod and before any text change
			// starts a preview.
			this.main = easyQP.Get();
            this.Location = main.constructionDialogLocationPoint; 
			this.dsConst = main.ConstDataSet;
			this.kon = new BELVOLIO.Fachkonzept.Konstruktion(this.main);

            easyQP.FormatForWinXP(this);
            callCheckMethod();
        }


        /// <summary>
        /// Runs the parameterless constructor first, then sets main, location, dsConst and kon
        /// again from mainForm.
        /// </summary>
        public CNAchse(easyQP mainForm):this()
		{
			this.main = mainForm;
			this.Location = main.constructionDialogLocationPoint; 
			this.dsConst = mainForm.ConstDataSet;
			this.kon = new BELVOLIO.Fachkonzept.Konstruktion(this.main);
            easyQP.FormatForWinXP(this);
            callCheckMethod();
		}
        public static CNAchse Get()
        {
            return cnaForm;
        }
        public bool IsFormActive
        {
            get { return isFormActive; }
        }

      

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CNAchse));
            this.gbCNAchseAA = new System.Windows.Forms.GroupBox();
            this.lCNAchseAAL = new System.Windows.Forms.Label();
            this.lCNAchseAA = new System.Windows.Forms.Label();
            this.tbCNAchseAA = new System.Windows.Forms.TextBox();
            this.rbCNAchseAAAbs = new System.Windows.Forms.RadioButton();
            this.rbCNAchseAARel = new System.Windows.Forms.RadioButton();
            this.bCNAchseNeigung = new System.Windows.Forms.Button();
            this.bCNAchseCancel = new System.Windows.Forms.Button();
            this.bCNAchseOK = new System.Windows.Forms.Button();
            this.CNAHelpProvider = new System.Windows.Forms.HelpProvider();
            this.checkBoxCNAchse = new System.Windows.Forms.CheckBox();
            this.tbCNAchseP2 = new System.Windows.Forms.TextBox();
            this.tbCNAchseP1 = new System.Windows.Forms.TextBox();
            this.tbCNAchseNeigung = new System.Windows.Forms.TextBox();
            this.cbCNAchseNEinheit = new System.Windows.Forms.ComboBox();
            this.gbCNAchseNeigung = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lCNAchseNeigung = new System.Windows.Forms.Label();
            this.lCNAchseEinheit = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.lCNAchseKonstruktion = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lCNAchseY = new System.Windows.Forms.Label();
            this.lCNAchseX = new System.Windows.Forms.Label();
            this.statusStripCNAchse = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelCNAchse = new System.Windows.Forms.ToolStripStatusLabel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.dsConst)).BeginInit();
            this.gbCNAchseAA.SuspendLayout();
            this.gbCNAchseNeigung.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.statusStripCNAchse.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbCNAchseAA
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.gbCNAchseAA, 5);
            this.gbCNAchseAA.Controls.Add(this.lCNAchseAAL);
            this.gbCNAchseAA.Controls.Add(this.lCNAchseAA);
            this.gbCNAchseAA.Controls.Add(this.tbCNAchseAA);
            this.gbCNAchseAA.Controls.Add(this.rbCNAchseAAAbs);
            this.gbCNAchseAA.Controls.Add(this.rbCNAchseAARel);
            this.gbCNAchseAA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbCNAchseAA.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbCNAchseAA.ForeColor = System.Drawing.Color.Black;
            this.gbCNAchseAA.Location = new System.Drawing.Point(10, 227);
            this.gbCNAchseAA.Name = "gbCNAchseAA";
            this.gbCNAchseAA.Size = new System.Drawing.Size(318, 59);
            this.gbCNAchseAA.TabIndex = 15;
            this.gbCNAchseAA.TabStop = false;
            this.gbCNAchseAA.Text = "Anfangsazimut";
            // 
            // lCNAchseAAL
            // 
            this.lCNAchseAAL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lCNAchseAAL.ForeColor = System.Drawing.Color.Black;
            this.lCNAchseAAL.Location = new System.Drawing.Point(125, 25);
            this.lCNAchseAAL.Name = "lCNAchseAAL";
            this.lCNAchseAAL.Size = new System.Drawing.Size(24, 16);
            this.lCNAchseAAL.TabIndex = 18;
            this.lCNAchseAAL.Text = "gon";
            this.lCNAchseAAL.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lCNAchseAA
            // 
            this.lCNAchseAA.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lCNAchseAA.ForeColor = System.Drawing.Color.Black;
            this.lCNAchseAA.Location = new System.Drawing.Point(16, 25);
            this.lCNAchseAA.Name = "lCNAchseAA";
            this.lCNAchseAA.Size = new System.Drawing.Size(40, 16);
            this.lCNAchseAA.TabIndex = 16;
            this.lCNAchseAA.Text = "Winkel:";
            // 
            // tbCNAchseAA
            // 
            this.tbCNAchseAA.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbCNAchseAA.ForeColor = System.Drawing.Color.Black;
            this.CNAHelpProvider.SetHelpString(this.tbCNAchseAA, "Das Anfangsazimut kann  als absolute  oder relative Richtung eingegeben werden. Be" +
        "i der Richtungseingabe bedeutet 0,0000 Norden.");
            this.tbCNAchseAA.Location = new System.Drawing.Point(67, 22);
            this.tbCNAchseAA.Name = "tbCNAchseAA";
            this.CNAHelpProvider.SetShowHelp(this.tbCNAchseAA, true);
            this.tbCNAchseAA.Size = new System.Drawing.Size(48, 22);
            this.tbCNAchseAA.TabIndex = 17;
            this.tbCNAchseAA.Text = "0";
            this.tbCNAchseAA.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbCNAchseAA.TextChanged += new System.EventHandler(this.textBoxCNAchse_TextChanged);
            this.tbCNAchseAA.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxCNAchse_KeyPress);
            // 
            // rbCNAchseAAAbs
            // 
            this.rbCNAchseAAAbs.Checked = true;
            this.rbCNAchseAAAbs.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbCNAchseAAAbs.ForeColor = System.Drawing.Color.Black;
            this.CNAHelpProvider.SetHelpString(this.rbCNAchseAAAbs, "Das Anfangsazimut wird als absolute Richtung interpretiert.");
            this.rbCNAchseAAAbs.Location = new System.Drawing.Point(173, 18);
            this.rbCNAchseAAAbs.Name = "rbCNAchseAAAbs";
            this.CNAHelpProvider.SetShowHelp(this.rbCNAchseAAAbs, true);
            this.rbCNAchseAAAbs.Size = new System.Drawing.Size(67, 18);
            this.rbCNAchseAAAbs.TabIndex = 19;
            this.rbCNAchseAAAbs.TabStop = true;
            this.rbCNAchseAAAbs.Text = "abs.:";
            this.rbCNAchseAAAbs.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rbCNAchseAAAbs.CheckedChanged += new System.EventHandler(this.rbCNAchseAAAbs_CheckedChanged);
            // 
            // rbCNAchseAARel
            // 
            this.rbCNAchseAARel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbCNAchseAARel.ForeColor = System.Drawing.Color.Black;
            this.rbCNAchseAARel.Location = new System.Drawing.Point(173, 35);
            this.rbCNAchseAARel.Name = "rbCNAchseAARel";
            this.rbCNAchseAARel.Size = new System.Drawing.Size(67, 18);
            this.rbCNAchseAARel.TabIndex = 20;
            this.rbCNAchseAARel.Text = "rel.:";
            this.rbCNAchseAARel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // bCNAchseCancel
            // 
            this.bCNAchseCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCNAchseCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bCNAchseCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.bCNAchseCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bCNAchseCancel.ForeColor = System.Drawing.Color.Black;
            this.CNAHelpProvider.SetHelpString(this.bCNAchseCancel, "Der Dialog wird geschlossen.");
            this.bCNAchseCancel.Location = new System.Drawing.Point(176, 289);
            this.bCNAchseCancel.Margin = new System.Windows.Forms.Padding(0);
            this.bCNAchseCancel.Name = "bCNAchseCancel";
            this.CNAHelpProvider.SetShowHelp(this.bCNAchseCancel, true);
            this.bCNAchseCancel.Size = new System.Drawing.Size(70, 27);
            this.bCNAchseCancel.TabIndex = 22;
            this.bCNAchseCancel.Text = "Schlie&ssen";
            this.bCNAchseCancel.Click += new System.EventHandler(this.bCNAchseCancel_Click);
            // 
            // bCNAchseOK
            // 
            this.bCNAchseOK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bCNAchseOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.bCNAchseOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bCNAchseOK.ForeColor = System.Drawing.Color.Black;
            this.CNAHelpProvider.SetHelpString(this.bCNAchseOK, "Die Konstruktion wird aus den aktuellen Eingaben ausgeführt.");
            this.bCNAchseOK.Location = new System.Drawing.Point(92, 289);
            this.bCNAchseOK.Margin = new System.Windows.Forms.Padding(0);
            this.bCNAchseOK.Name = "bCNAchseOK";
            this.CNAHelpProvider.SetShowHelp(this.bCNAchseOK, true);
            this.bCNAchseOK.Size = new System.Drawing.Size(70, 27);
            this.bCNAchseOK.TabIndex = 21;
            this.bCNAchseOK.Text = "&OK";
            this.bCNAchseOK.Click += new System.EventHandler(this.bCNAchseOK_click);
            // 
            // checkBoxCNAchse
            // 
            this.checkBoxCNAchse.AutoSize = true;
            this.checkBoxCNAchse.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxCNAchse.ForeColor = System.Drawing.Color.Black;
            this.CNAHelpProvider.SetHelpString(this.checkBoxCNAchse, "Nach der Konstruktion wird der Dialog offen gelassen.");
            this.checkBoxCNAchse.Location = new System.Drawing.Point(15, 60);
            this.checkBoxCNAchse.Name = "checkBoxCNAchse";
            this.CNAHelpProvider.SetShowHelp(this.checkBoxCNAchse, true);
            this.checkBoxCNAchse.Size = new System.Drawing.Size(224, 17);
            this.checkBoxCNAchse.TabIndex = 10;
            this.checkBoxCNAchse.Text = "Mehrfachkonstruktion (Dialog offen lassen)";
            this.checkBoxCNAchse.UseVisualStyleBackColor = true;
            // 
            // tbCNAchseP2
            // 
            this.tbCNAchseP2.Enabled = false;
            this.tbCNAchseP2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbCNAchseP2.ForeColor = System.Drawing.Color.Black;
            this.CNAHelpProvider.SetHelpString(this.tbCNAchseP2, "Die Endpunktbezeichung wird angezeigt.");
            this.tbCNAchseP2.Location = new System.Drawing.Point(67, 112);
            this.tbCNAchseP2.Name = "tbCNAchseP2";
            this.CNAHelpProvider.SetShowHelp(this.tbCNAchseP2, true);
            this.tbCNAchseP2.Size = new System.Drawing.Size(247, 22);
            this.tbCNAchseP2.TabIndex = 14;
            // 
            // tbCNAchseP1
            // 
            this.tbCNAchseP1.Enabled = false;
            this.tbCNAchseP1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbCNAchseP1.ForeColor = System.Drawing.Color.Black;
            this.CNAHelpProvider.SetHelpString(this.tbCNAchseP1, "Die Anfangspunktbezeichung wird angezeigt.");
            this.tbCNAchseP1.Location = new System.Drawing.Point(67, 84);
            this.tbCNAchseP1.Name = "tbCNAchseP1";
            this.CNAHelpProvider.SetShowHelp(this.tbCNAchseP1, true);
            this.tbCNAchseP1.Size = new System.Drawing.Size(247, 22);
            this.tbCNAchseP1.TabIndex = 12;
            // 
            // tbCNAchseNeigung
            // 
            this.tbCNAchseNeigung.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbCNAchseNeigung.ForeColor = System.Drawing.Color.Black;
            this.CNAHelpProvider.SetHelpString(this.tbCNAchseNeigung, "Die Neigung kann  positiv und  negativ sein. Die Neigung kann  in verschiedene  e" +
        "inheiten  von  gon  in  % und degree (Altgrad) angegeben werden.");
            this.tbCNAchseNeigung.Location = new System.Drawing.Point(67, 22);
            this.tbCNAchseNeigung.Name = "tbCNAchseNeigung";
            this.CNAHelpProvider.SetShowHelp(this.tbCNAchseNeigung, true);
            this.tbCNAchseNeigung.Size = new System.Drawing.Size(48, 22);
            this.tbCNAchseNeigung.TabIndex = 7;
            this.tbCNAchseNeigung.Text = "0";
            this.tbCNAchseNeigung.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbCNAchseNeigung.TextChanged += new System.EventHandler(this.textBoxCNAchse_TextChanged);
            this.tbCNAchseNeigung.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxCNAchse_KeyPress);
            // 
            // cbCNAchseNEinheit
            // 
            this.cbCNAchseNEinheit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCNAchseNEinheit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbCNAchseNEinheit.ForeColor = System.Drawing.Color.Black;
            this.CNAHelpProvider.SetHelpString(this.cbCNAchseNEinheit, "Es kann von gon in Altgrad (Degree)  & % umgestellt werden.");
            this.cbCNAchseNEinheit.Items.AddRange(new object[] {
            "gon",
            "%",
            "Deg",
            "rad"});
            this.cbCNAchseNEinheit.Location = new System.Drawing.Point(176, 21);
            this.cbCNAchseNEinheit.Name = "cbCNAchseNEinheit";
            this.CNAHelpProvider.SetShowHelp(this.cbCNAchseNEinheit, true);
            this.cbCNAchseNEinheit.Size = new System.Drawing.Size(101, 21);
            this.cbCNAchseNEinheit.TabIndex = 8;
            this.cbCNAchseNEinheit.SelectedIndexChanged += new System.EventHandler(this.cbCNAchseNEinheit_indexchange);
            // 
            // bCNAchseNeigung
            // 
            this.bCNAchseNeigung.Location = new System.Drawing.Point(287, 20);
            this.bCNAchseNeigung.Name = "bCNAchseNeigung";
            this.bCNAchseNeigung.Size = new System.Drawing.Size(27, 25);
            this.bCNAchseNeigung.TabIndex = 9;
            this.bCNAchseNeigung.Text = "...";
            this.bCNAchseNeigung.Click += new System.EventHandler(this.bCNAchseNeigung_click);
            // 
            // gbCNAchseNeigung
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.gbCNAchseNeigung, 5);
            this.gbCNAchseNeigung.Controls.Add(this.checkBoxCNAchse);
            this.gbCNAchseNeigung.Controls.Add(this.tbCNAchseP2);
            this.gbCNAchseNeigung.Controls.Add(this.label3);
            this.gbCNAchseNeigung.Controls.Add(this.label2);
            this.gbCNAchseNeigung.Controls.Add(this.tbCNAchseP1);
            this.gbCNAchseNeigung.Controls.Add(this.lCNAchseNeigung);
            this.gbCNAchseNeigung.Controls.Add(this.tbCNAchseNeigung);
            this.gbCNAchseNeigung.Controls.Add(this.lCNAchseEinheit);
            this.gbCNAchseNeigung.Controls.Add(this.cbCNAchseNEinheit);
            this.gbCNAchseNeigung.Controls.Add(this.bCNAchseNeigung);
            this.gbCNAchseNeigung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbCNAchseNeigung.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbCNAchseNeigung.ForeColor = System.Drawing.Color.Black;
            this.gbCNAchseNeigung.Location = new System.Drawing.Point(10, 74);
            this.gbCNAchseNeigung.Name = "gbCNAchseNeigung";
            this.gbCNAchseNeigung.Size = new System.Drawing.Size(318, 147);
            this.gbCNAchseNeigung.TabIndex = 5;
            this.gbCNAchseNeigung.TabStop = false;
            this.gbCNAchseNeigung.Text = "Neigung";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(44, 115);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(19, 13);
            this.label3.TabIndex = 13;
            this.label3.Text = "bis";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(44, 87);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(19, 13);
            this.label2.TabIndex = 11;
            this.label2.Text = "von";
            // 
            // lCNAchseNeigung
            // 
            this.lCNAchseNeigung.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lCNAchseNeigung.ForeColor = System.Drawing.Color.Black;
            this.lCNAchseNeigung.Location = new System.Drawing.Point(12, 25);
            this.lCNAchseNeigung.Name = "lCNAchseNeigung";
            this.lCNAchseNeigung.Size = new System.Drawing.Size(40, 16);
            this.lCNAchseNeigung.TabIndex = 6;
            this.lCNAchseNeigung.Text = "Wert:";
            // 
            // lCNAchseEinheit
            // 
            this.lCNAchseEinheit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lCNAchseEinheit.ForeColor = System.Drawing.Color.Black;
            this.lCNAchseEinheit.Location = new System.Drawing.Point(125, 25);
            this.lCNAchseEinheit.Name = "lCNAchseEinheit";
            this.lCNAchseEinheit.Size = new System.Drawing.Size(48, 16);
            this.lCNAchseEinheit.TabIndex = 8;
            this.lCNAchseEinheit.Text = "Einheit:";
            // 
            // groupBox4
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.groupBox4, 2);
            this.groupBox4.Controls.Add(this.lCNAchseKonstruktion);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox4.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.groupBox4.Location = new System.Drawing.Point(10, 11);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(149, 57);
            this.groupBox4.TabIndex = 0;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Konstruktionspunkt";
            // 
            // lCNAchseKonstruktion
            // 
            this.lCNAchseKonstruktion.AutoSize = true;
            this.lCNAchseKonstruktion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lCNAchseKonstruktion.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lCNAchseKonstruktion.Location = new System.Drawing.Point(12, 25);
            this.lCNAchseKonstruktion.Name = "lCNAchseKonstruktion";
            this.lCNAchseKonstruktion.Size = new System.Drawing.Size(93, 13);
            this.lCNAchseKonstruktion.TabIndex = 1;
            this.lCNAchseKonstruktion.Text = "Nicht konstruierbar";
            // 
            // groupBox3
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.groupBox3, 2);
            this.groupBox3.Controls.Add(this.lCNAchseY);
            this.groupBox3.Controls.Add(this.lCNAchseX);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox3.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.groupBox3.Location = new System.Drawing.Point(179, 11);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(149, 57);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Länge des Schnittstrahls";
            // 
            // lCNAchseY
            // 
            this.lCNAchseY.AutoSize = true;
            this.lCNAchseY.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lCNAchseY.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lCNAchseY.Location = new System.Drawing.Point(25, 34);
            this.lCNAchseY.Name = "lCNAchseY";
            this.lCNAchseY.Size = new System.Drawing.Size(15, 13);
            this.lCNAchseY.TabIndex = 4;
            this.lCNAchseY.Text = "Y:";
            // 
            // lCNAchseX
            // 
            this.lCNAchseX.AutoSize = true;
            this.lCNAchseX.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lCNAchseX.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lCNAchseX.Location = new System.Drawing.Point(25, 17);
            this.lCNAchseX.Name = "lCNAchseX";
            this.lCNAchseX.Size = new System.Drawing.Size(15, 13);
            this.lCNAchseX.TabIndex = 3;
            this.lCNAchseX.Text = "X:";
            // 
            // statusStripCNAchse
            // 
            this.statusStripCNAchse.AllowMerge = false;
            this.statusStripCNAchse.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelCNAchse});
            this.statusStripCNAchse.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.statusStripCNAchse.Location = new System.Drawing.Point(0, 325);
            this.statusStripCNAchse.Name = "statusStripCNAchse";
            this.statusStripCNAchse.Size = new System.Drawing.Size(339, 22);
            this.statusStripCNAchse.SizingGrip = false;
            this.statusStripCNAchse.TabIndex = 23;
            this.statusStripCNAchse.Text = "statusStrip1";
            // 
            // toolStripStatusLabelCNAchse
            // 
            this.toolStripStatusLabelCNAchse.ForeColor = System.Drawing.Color.Red;
            this.toolStripStatusLabelCNAchse.Name = "toolStripStatusLabelCNAchse";
            this.toolStripStatusLabelCNAchse.Size = new System.Drawing.Size(46, 17);
            this.toolStripStatusLabelCNAchse.Text = "Fehler!";
            this.toolStripStatusLabelCNAchse.Visible = false;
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
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanel1.Controls.Add(this.bCNAchseOK, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.bCNAchseCancel, 4, 4);
            this.tableLayoutPanel1.Controls.Add(this.groupBox3, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.groupBox4, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.gbCNAchseAA, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.gbCNAchseNeigung, 1, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 63F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(339, 325);
            this.tableLayoutPanel1.TabIndex = 24;
            // 
            // CNAchse
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(339, 347);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.statusStripCNAchse);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(355, 385);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(355, 385);
            this.Name = "CNAchse";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Kreisscheibenschnitt";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.CNAchse_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.form_closed);
            this.Move += new System.EventHandler(this.CNAchse_Move);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CNAchse_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CNAchse_KeyDown);
            this.ResizeEnd += new System.EventHandler(this.CNAchse_ResizeEnd);
            ((System.ComponentModel.ISupportInitialize)(this.dsConst)).EndInit();
            this.gbCNAchseAA.ResumeLayout(false);
            this.gbCNAchseAA.PerformLayout();
            this.gbCNAchseNeigung.ResumeLayout(false);
            this.gbCNAchseNeigung.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.statusStripCNAchse.ResumeLayout(false);
            this.statusStripCNAchse.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
        public void callCheckMethod()
        {
            setControlByCheckList(lCNAchseKonstruktion, checkBoxCNAchse);
        }

		/// <summary>
		/// Restores the last inputs from row 0 of the CNAchse table. If the table is empty, or if
		/// azimuth, unit or direction kind is blank, it falls back to azimuth "0", unit gon and
		/// relative, and leaves the slope text unchanged.
		/// </summary>
		private void retrieveStoredConstValues()
		{
			if(this.dsConst.Tables["CNAchse"].Rows.Count == 0 || (this.dsConst.Tables["CNAchse"].Rows[0]["AnfangsazimutEingabe"].ToString() == "" ||
				this.dsConst.Tables["CNAchse"].Rows[0]["EinheitEingabe"].ToString() == "" || 
				this.dsConst.Tables["CNAchse"].Rows[0]["Richtungsart"].ToString() == ""))
			{
				this.tbCNAchseAA.Text = "0";
				this.cbCNAchseNEinheit.SelectedIndex = 0;
				this.rbCNAchseAARel.Checked = true;
			}
			else
			{
				this.tbCNAchseNeigung.Text = this.dsConst.Tables["CNAchse"].Rows[0]["WertEingabe"].ToString();
				// Unit text maps to combo indices in the order of the Items list: gon 0, % 1, Deg
				// 2. Any other text, including "rad", selects 3.
				if(this.dsConst.Tables["CNAchse"].Rows[0]["EinheitEingabe"].ToString() == "gon")
					this.cbCNAchseNEinheit.SelectedIndex = 0;
				else if(this.dsConst.Tables["CNAchse"].Rows[0]["EinheitEingabe"].ToString() == "%")
					this.cbCNAchseNEinheit.SelectedIndex = 1;
				else if(this.dsConst.Tables["CNAchse"].Rows[0]["EinheitEingabe"].ToString() == "Deg")
					this.cbCNAchseNEinheit.SelectedIndex = 2;
                else
                    this.cbCNAchseNEinheit.SelectedIndex = 3;
				this.tbCNAchseAA.Text = this.dsConst.Tables["CNAchse"].Rows[0]["AnfangsazimutEingabe"].ToString();
				// Only the exact text "Relativ" selects relative; every other value selects
				// absolute.
				if(this.dsConst.Tables["CNAchse"].Rows[0]["Richtungsart"].ToString() == "Relativ")
					this.rbCNAchseAARel.Checked = true;
				else
					this.rbCNAchseAAAbs.Checked = true;
			}
		}

		/// <summary>
		/// Mirror of retrieveStoredConstValues. It makes sure row 0 exists, writes slope text,
		/// unit, azimuth and direction kind, then saves the whole data set.
		/// </summary>
		private void writeBackConstValues()
		{
			if(this.dsConst.Tables["CNAchse"].Rows.Count == 0)
			{
				System.Data.DataRow dsRow = dsConst.Tables["CNAchse"].NewRow();
				dsRow["AnfangsazimutEingabe"] = "0";
				dsRow["AnfangsazimutEingabe"] = "0";
				this.dsConst.Tables["CNAchse"].Rows.Add(dsRow);
			}
			this.dsConst.Tables["CNAchse"].Rows[0]["WertEingabe"] = this.tbCNAchseNeigung.Text;
			// Index 3 and also -1 (no selection) both store "rad".
			if(this.cbCNAchseNEinheit.SelectedIndex == 0)
				this.dsConst.Tables["CNAchse"].Rows[0]["EinheitEingabe"] = "gon";
			else if(this.cbCNAchseNEinheit.SelectedIndex == 1)
				this.dsConst.Tables["CNAchse"].Rows[0]["EinheitEingabe"] = "%";
			else if(this.cbCNAchseNEinheit.SelectedIndex == 2)
				this.dsConst.Tables["CNAchse"].Rows[0]["EinheitEingabe"] = "Deg";
            else
                this.dsConst.Tables["CNAchse"].Rows[0]["EinheitEingabe"] = "rad";
			this.dsConst.Tables["CNAchse"].Rows[0]["AnfangsazimutEingabe"] = this.tbCNAchseAA.Text;
			
			if(this.rbCNAchseAARel.Checked)
				this.dsConst.Tables["CNAchse"].Rows[0]["Richtungsart"] = "Relativ";
			else
				this.dsConst.Tables["CNAchse"].Rows[0]["Richtungsart"] = "Absolut";
			// WriteXml saves every table of dsConst, not just CNAchse, to this file in the config
			// directory.
			this.dsConst.WriteXml(easyQP.Get().ConfigDir+ "\\BELVOLIO_cnaldata.xml");
		}

		/// <summary>
		/// Fills the slope box from a picked line, converted by the base helper into the unit
		/// currently chosen, and shows the line's end names. The begin name is stored under
		/// "endhorizonpointname" and the end name under "startpointname".
		/// </summary>
		public void setSlopeVal(float slopeValue, string beginPointMeaning, string endPointMeaning, string horizontName)
		{
			this.setSlopeValueFromLine(this.tbCNAchseNeigung, this.cbCNAchseNEinheit, slopeValue);
			this.tbCNAchseP1.Text = beginPointMeaning;
			this.tbCNAchseP2.Text = endPointMeaning;
			this.referenceHash["endhorizonpointname"] = beginPointMeaning;
			this.referenceHash["startpointname"] = endPointMeaning;
			this.referenceHash["startparentpointname"] = horizontName;
		}
  		
		public void setFocusOnFirst()
		{
            bool success = this.tbCNAchseNeigung.Focus();
        }

		/// <summary>
		/// Stores the reference point, its horizon and its name in referenceHash. Stored inputs are
		/// reloaded only when the caller asks, so later picks keep what the user typed.
		/// </summary>
		public void setReferencePoint(System.Drawing.PointF refPoint, string horizonName, string refPointMeaning, 
			bool retrieveConstValuesFromFile)
		{
			this.referenceHash["referencepoint"] = refPoint;
			this.referenceHash["referencehorizonname"] = horizonName;
			this.referenceHash["referencepointmeaning"] = refPointMeaning;
			if(retrieveConstValuesFromFile)
			{
				this.retrieveStoredConstValues();
			}
		}
		/// <summary>
		/// The Closing event calls closeCDialog with true, while the Schließen button calls it with
		/// false.
		/// </summary>
		private void form_closed(object sender, System.ComponentModel.CancelEventArgs e)
		{
			this.closeCDialog(true);
		}
		/// <summary>
		/// Clears all errors first. It then re-checks the slope against the newly selected unit
		/// text (the sender's Text) and reruns validation and preview.
		/// </summary>
		private void cbCNAchseNEinheit_indexchange(object sender, System.EventArgs e)
		{
			this.ep.Clear();
            isAllValidated = true;
            
			if(isAllValidated)
			{
				k.checkValueRange(this.tbCNAchseNeigung, this.ep, ((Control)sender).Text.Trim());
				this.checkValidInput(this.controlList, this.bCNAchseOK);
			}
		}
		/// <summary>
		/// Picks a slope from a line in a nested context created from gif's data source. The nested
		/// context is closed afterwards, and gif stays open.
		/// </summary>
		private void bCNAchseNeigung_click(object sender, System.EventArgs e)
		{
			if(gif == null)
				gif = easyQP.CreateIC();
			lorlaZa.graphicInteractiveContext localgc = gif.UsedDataSourceModule.CreateCreateInteractiveContextNested();
			selectSlope(localgc, CNAchse.Get());
			localgc.CloseContext();
			
		}
		private void bCNAchseOK_click(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			string richtungsart = "";
			if(this.rbCNAchseAAAbs.Checked)
			{
				richtungsart = "Absolut";
			}
			else
			{
				richtungsart = "Relativ";
			}
			// The same hash filling as in checkValidInput. The four trailing arguments are always
			// empty here.
			this.setConstructionHashTableValues(this.tbCNAchseAA.Text.Trim(), this.tbCNAchseNeigung.Text.Trim(), 
				this.cbCNAchseNEinheit.Text.Trim(), richtungsart, "", "", "", "");
			System.Drawing.PointF refPoint = new PointF(9999999.0f, 9999999.0f);
			// Multi-construction path. A cancelled point-meaning dialog makes the method return at
			// once, so nothing is written or executed.
			if(this.hasMultiConstruction())
			{
				if(!(this.isMultiConstructionCancelled))
				{
					PointMeaningDialog pmd = new PointMeaningDialog(this.main, 0);
				DialogResult dr = pmd.ShowDialog();
					if(!pmd.IsCancelled)
						this.newPointMeaningMultiConstruction = pmd.NewPointMeaningString;
					else
						return;
					// Processes pending window messages before the values are stored and the batch
					// runs.
					Application.DoEvents();
					this.writeBackConstValues();
					// execution
					this.executeMultiConstruction("CNA", this.constructionHash, "", 
						this.checkBoxCNAchse.Checked, false);
					if(errorList.Count>0)
						this.main.initializeConstructionErrorDialog(this.errorList);

				}
				// The form is closed after this branch, whether or not the batch ran.
				this.Close();
			}
			else
			{
				// Single path: the inputs are stored first, then the construction is executed. The
				// flags are (false, true), the reverse of the preview call in checkValidInput.
				this.writeBackConstValues();
				refPoint = this.executeConstructionHash("CNA",this.constructionHash, false, true, "");
			}
			
			// The reference point is replaced only when X is neither 8888 nor 999 and shiftString
			// is not "Convert". It is rounded to three decimals, for example 12.34567 becomes
			// 12.346.
			if(refPoint.X != 8888.0f)
			{
				if(!(refPoint.X == 999.0f || this.shiftString == "Convert"))
				{
					this.referenceHash["referencepoint"] = new PointF((float)Math.Round(refPoint.X,3), (float)Math.Round(refPoint.Y,3));
				}
			}
			// The stored message is suppressed while a macro is recording, except for its first
			// command.
			if(!(this.main.IsRecordingMacro) || (this.main.IsRecordingMacro && this.main.IsFirstRecCommand))
			{
                this.main.setMessage(false, true, "CNA", "stored", false);
			}
            updatePreviewValues(this.tbCNAchseAA);
            this.Cursor = Cursors.Default;
        }
		/// <summary>
		/// Remembers the dialog position for the next construction dialog. The position is the
		/// client origin shifted by (-5,-31) in screen coordinates and is kept no left of or above
		/// main's client origin. For example, a client origin at (100,80) gives (95,49); with
		/// main's origin at (0,50) this is clamped to (95,50).
		/// </summary>
		private void CNAchse_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
            isFormActive = false;
			Point p = this.PointToScreen(new Point(-5,-31));
			Point mp = this.main.PointToScreen(new Point(0,0));
			if(p.X<mp.X)
				p.X = mp.X;
			if(p.Y<mp.Y)
				p.Y = mp.Y;
            main.constructionDialogLocationPoint = p;
			gif?.CloseContext();
		}
		private void bCNAchseCancel_Click(object sender, System.EventArgs e)
		{
            this.closeCDialog(false);
		}
		/// <summary>
		/// The typed character is replaced by k.substituteCharacter's result. When k.validateInput
		/// returns true, the event is marked handled, and WinForms then does not insert the
		/// character.
		/// </summary>
		private void textBoxCNAchse_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			e.KeyChar = this.k.substituteCharacter(e.KeyChar);
			e.Handled = this.k.validateInput(((TextBox)sender).Text, ((TextBox)sender).SelectionStart, 
				((TextBox)sender).SelectionLength, e.KeyChar, true);
        }
        /// <summary>
        /// The slope box is range-checked against the selected unit and clears the begin and end
        /// names shown for a picked line. Any other box is checked with an empty unit. Both paths
        /// end with validation and preview.
        /// </summary>
        private void updatePreviewValues(object sender)
        {
            
            if (((Control)sender).Name == "tbCNAchseNeigung")
            {
                k.checkValueRange(sender, this.ep, this.cbCNAchseNEinheit.Text.Trim());
                tbCNAchseP1.ResetText();
                tbCNAchseP2.ResetText();
            }
            else
            {
                k.checkValueRange(sender, this.ep, "");
            }
            checkValidInput(controlList, this.bCNAchseOK);
        }
		private void textBoxCNAchse_TextChanged(object sender, System.EventArgs e)
		{
            updatePreviewValues(sender);
			
        }
		
		/// <summary>
		/// If any control in the list has an error text, OK is disabled. Otherwise the hash is
		/// filled, a preview construction runs with flags (true, false), and setPointValueText
		/// writes the X and Y labels and decides whether OK is enabled.
		/// </summary>
		private void checkValidInput(System.Collections.ArrayList controlList, System.Windows.Forms.Button calculateButton)
		{
			isAllValidated = true;
			for(int i=0;i<controlList.Count; i++)
			{
				if(this.ep.GetError(((Control)controlList[i])) != "")
				{
					isAllValidated = false;
					break;
				}
			}
			if(isAllValidated)
			{
				string richtungsart = "";
				if(this.rbCNAchseAAAbs.Checked)
				{
					richtungsart = "Absolut";
				}
				else
				{
					richtungsart = "Relativ";
				}
				this.setConstructionHashTableValues(this.tbCNAchseAA.Text.Trim(), this.tbCNAchseNeigung.Text.Trim(), 
					this.cbCNAchseNEinheit.Text.Trim(), richtungsart, "", "", "", "");
				System.Drawing.PointF refPoint = this.executeConstructionHash("CNA",
					this.constructionHash, true, false, "");
				calculateButton.Enabled = this.setPointValueText(refPoint, this.lCNAchseX, this.lCNAchseY);
			}
			else
			{
				calculateButton.Enabled = false;
			}
		}

        private void CNAchse_Load(object sender, EventArgs e)
        {
            isFormActive = true;
            canMove = true;
        }

        private void rbCNAchseAAAbs_CheckedChanged(object sender, EventArgs e)
        {
            checkValidInput(controlList, this.bCNAchseOK);
        }

        /// <summary>
        /// KeyPreview is set, so the form sees these keys before the focused control. Escape closes
        /// the form, and Return calls the OK handler directly.
        /// </summary>
        private void CNAchse_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
            if (e.KeyCode == Keys.Return)
            {
                EventArgs ee = new EventArgs();
                this.bCNAchseOK_click(this.bCNAchseOK, ee);
            }
        }

        /// <summary>
        /// Dims the form while it is dragged. ResizeEnd, which WinForms also raises when a move
        /// ends, restores full opacity.
        /// </summary>
        private void CNAchse_Move(object sender, EventArgs e)
        {
            if (canMove)
                this.Opacity = 0.5;
        }

        private void CNAchse_ResizeEnd(object sender, EventArgs e)
        {
            this.Opacity = 1;
        }
		/// <summary>
		/// Creates a new gif on every call. With a point, a new form is shown for it: its reference
		/// point is built from the point's Y and Z, the horizon comes from main's selected horizon,
		/// and stored inputs are loaded. Without a point, the interactive selection loop runs
		/// instead.
		/// </summary>
		public static void CallFunction(object referencePoint, string referenceHorizonName)
		{
			gif = easyQP.CreateIC();
			if(referencePoint != null)
			{
				// in diesem Falle wird der Dialog aktiviert und solange offen gelassen, bis der 
				// Benutzer die Konstruktion ausführt oder abbricht

				// das Referenzobjekt ist vom Typ SurfaceTool.namedGeopoint
				// hier Bestimmung des Referenzhorizontes
				cnaForm = new BELVOLIO.Visualisierung.CNAchse();
				cnaForm.Show();
				SurfaceTool.namedGeopoint selectedPoint = 
					(SurfaceTool.namedGeopoint)referencePoint;
				cnaForm.setReferencePoint(new System.Drawing.PointF((float)selectedPoint.Y,
					(float)selectedPoint.Z), cnaForm.main.ActSelectedHorizonName, selectedPoint.Punktbezeichnung, true);
				cnaForm.setFocusOnFirst();
                cnaForm.updatePreviewValues(cnaForm.tbCNAchseAA);
				
			}
			else
			{
				// hier nun Übergang zum Interactive Context, erst einmal
				// Selektion erlauben
				runFunctionPerform();
			}
		}
		/// <summary>
		/// Selection loop on layer "AP" with the configured radius. The first "NAP" pick creates
		/// the form with stored inputs; later picks only move the reference point. Fields 2 to 5 of
		/// the pick are horizon, two coordinates and name.
		/// </summary>
		public static void runFunctionPerform()
		{
			gif.InitSelection();
			gif.SetSelectionColor(Color.Red);
			gif.SetSelectionRadius(Double.Parse(easyQP.Get().CfgDataSet.Tables["General"].Rows[0]["SelectionRadius"].ToString()));
			gif.UseSelectionByLayer("AP");
            global::easyQP.Visualisierung.SelectionHelper.StartPointSelection(gif);
			cnaForm = null;

			while(true)
			{
				lorlaZa.InputKind result = gif.SelectMultipleObjects();
				if(result == lorlaZa.InputKind.InputSelect)
				{
					string[] splitted;
					if(getSelectedObjectValueSplitted(gif, out splitted))
					{
						if(splitted[0].ToString() == "NAP")
						{
							if(cnaForm == null)
							{
								cnaForm = new CNAchse();
								cnaForm.setReferencePoint(new PointF(float.Parse(splitted[3].ToString()),
									float.Parse(splitted[4].ToString())), splitted[2].ToString(),
									splitted[5].ToString(), true);
								cnaForm.setFocusOnFirst();
                                
								cnaForm.Show();
							}
							else
							{
								cnaForm.setReferencePoint(new PointF(float.Parse(splitted[3].ToString()),
									float.Parse(splitted[4].ToString())), splitted[2].ToString(),
									splitted[5].ToString(), false);
                                cnaForm.updatePreviewValues(cnaForm.tbCNAchseAA);
								
							}
							easyQP.Get().setMessage(true, true, "", "", false);
						}
						else if(splitted[0].ToString() == "BL")
						{
							if(cnaForm != null)
							{
								// Slope is (f7 - f4) / (f6 - f3), rounded to five decimals. For
								// example, f3=0, f4=10, f6=20, f7=12 gives 2/20 = 0.1.
								float slopeValue = (float)Math.Round(((double.Parse(splitted[7].ToString()) - 
									double.Parse(splitted[4].ToString()))/(double.Parse(splitted[6].ToString())-
									double.Parse(splitted[3].ToString()))), 5);
								cnaForm.setSlopeVal(slopeValue, splitted[5].ToString(), splitted[8].ToString(), splitted[2].ToString());
							}
						}
					}
				}
				else if(result == lorlaZa.InputKind.InputCanceled)
				{
					// Escape keeps the loop selecting. Any other cancel mode, or a special event,
					// ends it; the selection, context, message and any open form are then closed.
					if(gif.GetCancelMode() == lorlaZa.CancelMode.CanceledByEscape)
					{
						continue;
					}
					else
						break;
				}
				else if(result == lorlaZa.InputKind.InputSpecialEvent)
				{
					break;

				}
			}
            global::easyQP.Visualisierung.SelectionHelper.EndSelection();


			gif.CloseContext();
			easyQP.ClearMessage();
			cnaForm?.Close();
		}
		/// <summary>
		/// Picks are "|"-separated strings. With several hits, filterPointSelection narrows them;
		/// if one remains it is used, otherwise a PointSelectDialog at the mouse position asks the
		/// user. If the dialog cannot be filled, or there are no hits, the method returns false and
		/// the array is left empty.
		/// </summary>
		static private bool getSelectedObjectValueSplitted(lorlaZa.graphicInteractiveContext gc, out string[] selectedObjectValueSplitted) {
			selectedObjectValueSplitted = new string[0];
			List<object> selectionList = gc.SelectedObjects; 

			if(selectionList.Count > 1)
			{
				selectionList = easyQP.GlobalInstance.filterPointSelection(selectionList) ;

				if(selectionList.Count == 1) {
					string selectionElement = (string)selectionList[0];
					selectedObjectValueSplitted = selectionElement.Split(new Char[] { '|' });
				} else { 
					PointSelectDialog psd = new PointSelectDialog();
					if(!psd.initializeListValues(selectionList, "")) {
						return false ;
					}
					psd.Location = easyQP.Get().actualClickedMousePositionPoint;		
					DialogResult dr = psd.ShowDialog();
					string sel = psd.ActSelectedObjectString;
					selectedObjectValueSplitted = sel.Split(new Char[]{'|'});
				}

			}
			else if(selectionList.Count == 1)
			{
				selectedObjectValueSplitted = ((string)selectionList[0]).Split(new Char[]{'|'});
				
			}
			else { return false ; }
			return true;
		}
		
		/// <summary>
		/// Selection on layer "BL" until a "BL" object is picked, which sets the slope and ends the
		/// loop. A pick that cannot be resolved keeps the loop running. A null form ends it without
		/// setting a value. The caller closes localgc.
		/// </summary>
		static public void selectSlope(lorlaZa.graphicInteractiveContext localgc, CNAchse cnlForm) 
		{
			easyQP.Get().setMessage(false, true, Shortcuts.CNA, "BELVOLIO_Start_Neigung", false);
			localgc.InitSelection();
			localgc.SetSelectionColor(Color.Red);
			localgc.SetSelectionRadius(Double.Parse(easyQP.Get().CfgDataSet.Tables["General"].Rows[0]["SelectionRadius"].ToString()));
			localgc.UseSelectionByLayer("BL");
            global::easyQP.Visualisierung.SelectionHelper.StartPointSelection(localgc);

			while(true)
			{
				lorlaZa.InputKind result = localgc.SelectMultipleObjects();
				if(result == lorlaZa.InputKind.InputSelect)
				{
					string[] splitted;
					if(!getSelectedObjectValueSplitted(localgc, out splitted))
					{
						continue;
					}
					if(splitted[0].ToString() == "BL")
					{
						if(cnlForm == null)
							break;
						float slopeValue = (float)Math.Round(((double.Parse(splitted[7].ToString()) - 
							double.Parse(splitted[4].ToString()))/(double.Parse(splitted[6].ToString())-
							double.Parse(splitted[3].ToString()))), 5);
						cnlForm.setSlopeVal(slopeValue, splitted[5].ToString(),
							splitted[8].ToString(), splitted[2].ToString());
						break;

					}
				}
				else if(result == lorlaZa.InputKind.InputCanceled)
				{
					if(localgc.GetCancelMode() == lorlaZa.CancelMode.CanceledByEscape)
					{
						continue;
					}
					else
						break;
				}
				else if(result == lorlaZa.InputKind.InputSpecialEvent)
				{
					break;

				}
			}
            global::easyQP.Visualisierung.SelectionHelper.EndSelection();
            easyQP.Get().setMessage(true, true, "", "", false);
		}
	}
}
