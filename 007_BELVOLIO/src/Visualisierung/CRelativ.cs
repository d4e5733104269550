/*
 * Builds a new point from a reference point using an azimuth in gon, a height value and an
 * absolute/relative switch, and shows a live preview of the resulting X/Y. The static CallFunction
 * creates the shared interactive context gif, then either opens the dialog for a given point or
 * enters runFunctionPerform, a selection loop in which each clicked point becomes the reference
 * point. Every text or radio change runs updatePreviewValues and then checkValidInput, which
 * checks value ranges, runs a preview construction and enables or disables OK. OK stores the
 * inputs in the "CRelativ" table of the construction DataSet, writes that DataSet to
 * ConstTemp.xml, and performs a single or multiple construction. The static fields relForm and gif
 * are shared by all instances, so gif must be assigned before any text box value changes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BELVOLIO.Visualisierung
{
    /// <summary>
    /// Zusammenfassung für CRelativ
    /// </summary>
    public class CRelativ : CConstruction
    {
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button bCRelOK;
        private System.Windows.Forms.Button bCRelCancel;
        private System.Windows.Forms.Label lCPolWinkel;
        private System.Windows.Forms.GroupBox gbCNAchseAA;
        private System.Windows.Forms.Label lCNAchseAAL;
        private System.Windows.Forms.Label lCNAchseAA;
        private System.Windows.Forms.RadioButton rbCNAchseAAAbs;
        private System.Windows.Forms.RadioButton rbCNAchseAARel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbCRelAA;
        private System.Windows.Forms.TextBox tbCRelH;
        private System.Windows.Forms.HelpProvider CRelHelpProvider;
        private System.Windows.Forms.StatusStrip statusStripCRelativ;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelCRelativ;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// The one dialog instance reached through Get; it is set by CallFunction or by the first
        /// selection in runFunctionPerform, and it is reset to null when a new selection loop
        /// starts.
        /// </summary>
        private static CRelativ relForm = null;
        /// <summary>
        /// Interactive context shared by every instance and assigned only in CallFunction; the
        /// closing handlers and checkValidInput call it without a null check.
        /// </summary>
        private static lorlaZa.graphicInteractiveContext gif = null;
        private GroupBox groupBoxCRelKonstruktion;
        private Label lCRelKonstruktion;
        private GroupBox groupBoxCRelKoordinaten;
        private Label lCRelY;
        private Label lCRelX;
        /// <summary>
        /// Holds the range errors set by k.checkValueRange; checkValidInput treats any non-empty
        /// error on a control in controlList as invalid input.
        /// </summary>
        private ErrorProvider ep = new ErrorProvider();
        /// <summary>
        /// The input boxes that checkValidInput checks for ErrorProvider errors; this list decides
        /// whether OK can be enabled.
        /// </summary>
        private ArrayList controlList = new ArrayList();
        /// <summary>
        /// Stays false until Load, so Move events raised while the form is being placed before it
        /// loads do not fade it.
        /// </summary>
        private bool canMove;

        public CRelativ()
        {
            //
            // Erforderlich für die Windows Form-Designerunterstützung
            //
            InitializeComponent();
            // Only the two text boxes are registered, so the radio buttons never block the OK
            // button.
            controlList.Add((Control)tbCRelAA);		// Azimuth absolut
            controlList.Add((Control)tbCRelH);		// Höhe
            main = easyQP.Get();
            this.Location = main.constructionDialogLocationPoint;
            dsConst = main.ConstDataSet;
            kon = new BELVOLIO.Fachkonzept.Konstruktion(main);
            easyQP.FormatForWinXP(this);
            callCheckMethod();
        }
        /// <summary>
        /// The chained parameterless constructor runs first with easyQP.Get(); the same setup then
        /// runs again with mainForm, so the supplied form takes precedence.
        /// </summary>
        public CRelativ(easyQP mainForm)
            : this()
        {
            main = mainForm;
            this.Location = main.constructionDialogLocationPoint;
            dsConst = mainForm.ConstDataSet;
            kon = new BELVOLIO.Fachkonzept.Konstruktion(main);
            easyQP.FormatForWinXP(this);
            callCheckMethod();
        }

        /// <summary>
        /// Returns null until a dialog has been created by CallFunction or by a point selection.
        /// </summary>
        public static CRelativ Get()
        {
            return relForm;
        }

        /// <summary>
        /// Die verwendeten Ressourcen bereinigen.
        /// </summary>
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

        #region Vom Windows Form-Designer generierter Code
        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CRelativ));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lCPolWinkel = new System.Windows.Forms.Label();
            this.tbCRelAA = new System.Windows.Forms.TextBox();
            this.bCRelOK = new System.Windows.Forms.Button();
            this.bCRelCancel = new System.Windows.Forms.Button();
            this.gbCNAchseAA = new System.Windows.Forms.GroupBox();
            this.lCNAchseAAL = new System.Windows.Forms.Label();
            this.lCNAchseAA = new System.Windows.Forms.Label();
            this.tbCRelH = new System.Windows.Forms.TextBox();
            this.rbCNAchseAAAbs = new System.Windows.Forms.RadioButton();
            this.rbCNAchseAARel = new System.Windows.Forms.RadioButton();
            this.CRelHelpProvider = new System.Windows.Forms.HelpProvider();
            this.groupBoxCRelKonstruktion = new System.Windows.Forms.GroupBox();
            this.lCRelKonstruktion = new System.Windows.Forms.Label();
            this.groupBoxCRelKoordinaten = new System.Windows.Forms.GroupBox();
            this.lCRelY = new System.Windows.Forms.Label();
            this.lCRelX = new System.Windows.Forms.Label();
            this.statusStripCRelativ = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelCRelativ = new System.Windows.Forms.ToolStripStatusLabel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.dsConst)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.gbCNAchseAA.SuspendLayout();
            this.groupBoxCRelKonstruktion.SuspendLayout();
            this.groupBoxCRelKoordinaten.SuspendLayout();
            this.statusStripCRelativ.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.groupBox1, 5);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.lCPolWinkel);
            this.groupBox1.Controls.Add(this.tbCRelAA);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.ForeColor = System.Drawing.Color.Black;
            this.groupBox1.Location = new System.Drawing.Point(10, 74);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(304, 81);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Azimut";
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(125, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(24, 16);
            this.label1.TabIndex = 8;
            this.label1.Text = "gon";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lCPolWinkel
            // 
            this.lCPolWinkel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lCPolWinkel.ForeColor = System.Drawing.Color.Black;
            this.lCPolWinkel.Location = new System.Drawing.Point(16, 31);
            this.lCPolWinkel.Name = "lCPolWinkel";
            this.lCPolWinkel.Size = new System.Drawing.Size(40, 16);
            this.lCPolWinkel.TabIndex = 6;
            this.lCPolWinkel.Text = "absolut";
            this.lCPolWinkel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbCRelAA
            // 
            this.tbCRelAA.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbCRelAA.ForeColor = System.Drawing.Color.Black;
            this.CRelHelpProvider.SetHelpString(this.tbCRelAA, "Azimut vom Bezugspunkt zum Neupunkt in [gon]");
            this.tbCRelAA.Location = new System.Drawing.Point(71, 29);
            this.tbCRelAA.Name = "tbCRelAA";
            this.CRelHelpProvider.SetShowHelp(this.tbCRelAA, true);
            this.tbCRelAA.Size = new System.Drawing.Size(48, 22);
            this.tbCRelAA.TabIndex = 7;
            this.tbCRelAA.Text = "0.000";
            this.tbCRelAA.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbCRelAA.TextChanged += new System.EventHandler(this.textBoxCRelativ_TextChanged);
            this.tbCRelAA.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxCRelativ_KeyPress);
            // 
            // bCRelOK
            // 
            this.bCRelOK.BackColor = System.Drawing.SystemColors.Control;
            this.bCRelOK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bCRelOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bCRelOK.ForeColor = System.Drawing.Color.Black;
            this.CRelHelpProvider.SetHelpString(this.bCRelOK, "Verlässt diesen Dialog und berechnet die Konstruktion");
            this.bCRelOK.Location = new System.Drawing.Point(85, 245);
            this.bCRelOK.Margin = new System.Windows.Forms.Padding(0);
            this.bCRelOK.Name = "bCRelOK";
            this.CRelHelpProvider.SetShowHelp(this.bCRelOK, true);
            this.bCRelOK.Size = new System.Drawing.Size(70, 27);
            this.bCRelOK.TabIndex = 15;
            this.bCRelOK.Text = "OK";
            this.bCRelOK.UseVisualStyleBackColor = false;
            this.bCRelOK.Click += new System.EventHandler(this.bCRelOK_click);
            // 
            // bCRelCancel
            // 
            this.bCRelCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCRelCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bCRelCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bCRelCancel.ForeColor = System.Drawing.Color.Black;
            this.CRelHelpProvider.SetHelpString(this.bCRelCancel, "Schließt den Dialog ohne jedoch zu konstruieren");
            this.bCRelCancel.Location = new System.Drawing.Point(169, 245);
            this.bCRelCancel.Margin = new System.Windows.Forms.Padding(0);
            this.bCRelCancel.Name = "bCRelCancel";
            this.CRelHelpProvider.SetShowHelp(this.bCRelCancel, true);
            this.bCRelCancel.Size = new System.Drawing.Size(70, 27);
            this.bCRelCancel.TabIndex = 16;
            this.bCRelCancel.Text = "Abbruch";
            this.bCRelCancel.Click += new System.EventHandler(this.bCRelCancel_Click);
            // 
            // gbCNAchseAA
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.gbCNAchseAA, 5);
            this.gbCNAchseAA.Controls.Add(this.lCNAchseAAL);
            this.gbCNAchseAA.Controls.Add(this.lCNAchseAA);
            this.gbCNAchseAA.Controls.Add(this.tbCRelH);
            this.gbCNAchseAA.Controls.Add(this.rbCNAchseAAAbs);
            this.gbCNAchseAA.Controls.Add(this.rbCNAchseAARel);
            this.gbCNAchseAA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbCNAchseAA.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbCNAchseAA.ForeColor = System.Drawing.Color.Black;
            this.gbCNAchseAA.Location = new System.Drawing.Point(10, 161);
            this.gbCNAchseAA.Name = "gbCNAchseAA";
            this.gbCNAchseAA.Size = new System.Drawing.Size(304, 81);
            this.gbCNAchseAA.TabIndex = 9;
            this.gbCNAchseAA.TabStop = false;
            this.gbCNAchseAA.Text = "Höhe";
            // 
            // lCNAchseAAL
            // 
            this.lCNAchseAAL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lCNAchseAAL.ForeColor = System.Drawing.Color.Black;
            this.lCNAchseAAL.Location = new System.Drawing.Point(125, 31);
            this.lCNAchseAAL.Name = "lCNAchseAAL";
            this.lCNAchseAAL.Size = new System.Drawing.Size(24, 16);
            this.lCNAchseAAL.TabIndex = 12;
            this.lCNAchseAAL.Text = "gon";
            this.lCNAchseAAL.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lCNAchseAA
            // 
            this.lCNAchseAA.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lCNAchseAA.ForeColor = System.Drawing.Color.Black;
            this.lCNAchseAA.Location = new System.Drawing.Point(16, 32);
            this.lCNAchseAA.Name = "lCNAchseAA";
            this.lCNAchseAA.Size = new System.Drawing.Size(40, 16);
            this.lCNAchseAA.TabIndex = 10;
            this.lCNAchseAA.Text = "absolut";
            // 
            // tbCRelH
            // 
            this.tbCRelH.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbCRelH.ForeColor = System.Drawing.Color.Black;
            this.CRelHelpProvider.SetHelpString(this.tbCRelH, "Höhendifferenz zwischen Nullpunkt und Neupunkt in [m]");
            this.tbCRelH.Location = new System.Drawing.Point(71, 27);
            this.tbCRelH.Name = "tbCRelH";
            this.CRelHelpProvider.SetShowHelp(this.tbCRelH, true);
            this.tbCRelH.Size = new System.Drawing.Size(48, 22);
            this.tbCRelH.TabIndex = 11;
            this.tbCRelH.Text = "0.000";
            this.tbCRelH.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbCRelH.TextChanged += new System.EventHandler(this.textBoxCRelativ_TextChanged);
            this.tbCRelH.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxCRelativ_KeyPress);
            // 
            // rbCNAchseAAAbs
            // 
            this.rbCNAchseAAAbs.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbCNAchseAAAbs.ForeColor = System.Drawing.Color.Black;
            this.rbCNAchseAAAbs.Location = new System.Drawing.Point(164, 19);
            this.rbCNAchseAAAbs.Name = "rbCNAchseAAAbs";
            this.rbCNAchseAAAbs.Size = new System.Drawing.Size(80, 24);
            this.rbCNAchseAAAbs.TabIndex = 13;
            this.rbCNAchseAAAbs.Text = "absolut";
            this.rbCNAchseAAAbs.CheckedChanged += new System.EventHandler(this.rbCNAchseAAAbs_CheckedChanged);
            // 
            // rbCNAchseAARel
            // 
            this.rbCNAchseAARel.Checked = true;
            this.rbCNAchseAARel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbCNAchseAARel.ForeColor = System.Drawing.Color.Black;
            this.rbCNAchseAARel.Location = new System.Drawing.Point(164, 42);
            this.rbCNAchseAARel.Name = "rbCNAchseAARel";
            this.rbCNAchseAARel.Size = new System.Drawing.Size(80, 24);
            this.rbCNAchseAARel.TabIndex = 14;
            this.rbCNAchseAARel.TabStop = true;
            this.rbCNAchseAARel.Text = "CRelativ";
            // 
            // groupBoxCRelKonstruktion
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.groupBoxCRelKonstruktion, 2);
            this.groupBoxCRelKonstruktion.Controls.Add(this.lCRelKonstruktion);
            this.groupBoxCRelKonstruktion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxCRelKonstruktion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxCRelKonstruktion.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.groupBoxCRelKonstruktion.Location = new System.Drawing.Point(10, 11);
            this.groupBoxCRelKonstruktion.Name = "groupBoxCRelKonstruktion";
            this.groupBoxCRelKonstruktion.Size = new System.Drawing.Size(142, 57);
            this.groupBoxCRelKonstruktion.TabIndex = 0;
            this.groupBoxCRelKonstruktion.TabStop = false;
            this.groupBoxCRelKonstruktion.Text = "Neupunkt";
            // 
            // lCRelKonstruktion
            // 
            this.lCRelKonstruktion.AutoSize = true;
            this.lCRelKonstruktion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lCRelKonstruktion.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lCRelKonstruktion.Location = new System.Drawing.Point(12, 25);
            this.lCRelKonstruktion.Name = "lCRelKonstruktion";
            this.lCRelKonstruktion.Size = new System.Drawing.Size(93, 13);
            this.lCRelKonstruktion.TabIndex = 1;
            this.lCRelKonstruktion.Text = "Point1Name [ID]";
            // 
            // groupBoxCRelKoordinaten
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.groupBoxCRelKoordinaten, 2);
            this.groupBoxCRelKoordinaten.Controls.Add(this.lCRelY);
            this.groupBoxCRelKoordinaten.Controls.Add(this.lCRelX);
            this.groupBoxCRelKoordinaten.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxCRelKoordinaten.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxCRelKoordinaten.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.groupBoxCRelKoordinaten.Location = new System.Drawing.Point(172, 11);
            this.groupBoxCRelKoordinaten.Name = "groupBoxCRelKoordinaten";
            this.groupBoxCRelKoordinaten.Size = new System.Drawing.Size(142, 57);
            this.groupBoxCRelKoordinaten.TabIndex = 2;
            this.groupBoxCRelKoordinaten.TabStop = false;
            this.groupBoxCRelKoordinaten.Text = "Koordinaten";
            // 
            // lCRelY
            // 
            this.lCRelY.AutoSize = true;
            this.lCRelY.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lCRelY.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lCRelY.Location = new System.Drawing.Point(25, 34);
            this.lCRelY.Name = "lCRelY";
            this.lCRelY.Size = new System.Drawing.Size(15, 13);
            this.lCRelY.TabIndex = 4;
            this.lCRelY.Text = "Y=";
            // 
            // lCRelX
            // 
            this.lCRelX.AutoSize = true;
            this.lCRelX.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lCRelX.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lCRelX.Location = new System.Drawing.Point(25, 17);
            this.lCRelX.Name = "lCRelX";
            this.lCRelX.Size = new System.Drawing.Size(15, 13);
            this.lCRelX.TabIndex = 3;
            this.lCRelX.Text = "X=";
            // 
            // statusStripCRelativ
            // 
            this.statusStripCRelativ.AllowMerge = false;
            this.statusStripCRelativ.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelCRelativ});
            this.statusStripCRelativ.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.statusStripCRelativ.Location = new System.Drawing.Point(0, 280);
            this.statusStripCRelativ.Name = "statusStripCRelativ";
            this.statusStripCRelativ.Size = new System.Drawing.Size(324, 22);
            this.statusStripCRelativ.SizingGrip = false;
            this.statusStripCRelativ.TabIndex = 23;
            this.statusStripCRelativ.Text = "statusStrip1";
            // 
            // toolStripStatusLabelCRelativ
            // 
            this.toolStripStatusLabelCRelativ.AutoSize = false;
            this.toolStripStatusLabelCRelativ.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripStatusLabelCRelativ.ForeColor = System.Drawing.Color.Red;
            this.toolStripStatusLabelCRelativ.Name = "toolStripStatusLabelCRelativ";
            this.toolStripStatusLabelCRelativ.Size = new System.Drawing.Size(255, 17);
            this.toolStripStatusLabelCRelativ.Text = "absolut";
            this.toolStripStatusLabelCRelativ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.tableLayoutPanel1.Controls.Add(this.bCRelOK, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.bCRelCancel, 4, 4);
            this.tableLayoutPanel1.Controls.Add(this.groupBoxCRelKoordinaten, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.groupBoxCRelKonstruktion, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.gbCNAchseAA, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.groupBox1, 1, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 63F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(324, 280);
            this.tableLayoutPanel1.TabIndex = 24;
            // 
            // CRelativ
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 15);
            this.CancelButton = this.bCRelCancel;
            this.ClientSize = new System.Drawing.Size(324, 302);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.statusStripCRelativ);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(340, 340);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(340, 340);
            this.Name = "CRelativ";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Constructionplan - Relativ";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.CRelativ_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.form_closed);
            this.Move += new System.EventHandler(this.CRelativ_Move);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CRelativ_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CRelativ_KeyDown);
            this.ResizeEnd += new System.EventHandler(this.CRelativ_ResizeEnd);
            ((System.ComponentModel.ISupportInitialize)(this.dsConst)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gbCNAchseAA.ResumeLayout(false);
            this.gbCNAchseAA.PerformLayout();
            this.groupBoxCRelKonstruktion.ResumeLayout(false);
            this.groupBoxCRelKonstruktion.PerformLayout();
            this.groupBoxCRelKoordinaten.ResumeLayout(false);
            this.groupBoxCRelKoordinaten.PerformLayout();
            this.statusStripCRelativ.ResumeLayout(false);
            this.statusStripCRelativ.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Passes the construction label to the inherited setControlByCheckList with a null second
        /// argument.
        /// </summary>
        public void callCheckMethod()
        {
            setControlByCheckList(lCRelKonstruktion, null);
        }

        /// <summary>
        /// Übernimmt die abgelegten Werte aus dem Konstruktions-DataSet
        /// und schreibt sie in die Eingabefenster.
        /// </summary>
        private void retrieveStoredConstValues()
        {
            // If the table has no row, or any of Azimut, Hoehe or AbsRel is an empty string, all
            // three inputs return to defaults instead of being partly filled.
            if (
                dsConst.Tables["CRelativ"].Rows.Count == 0 ||
                (dsConst.Tables["CRelativ"].Rows[0]["Azimut"].ToString() == "" ||
                dsConst.Tables["CRelativ"].Rows[0]["Hoehe"].ToString() == "" ||
                dsConst.Tables["CRelativ"].Rows[0]["AbsRel"].ToString() == "")
                )
            {
                tbCRelAA.Text = "0.000";
                tbCRelH.Text = "0.000";
                rbCNAchseAARel.Checked = true;
            }
            else
            {
                tbCRelAA.Text = dsConst.Tables["CRelativ"].Rows[0]["Azimut"].ToString();
                tbCRelH.Text = dsConst.Tables["CRelativ"].Rows[0]["Hoehe"].ToString();

                // An AbsRel value other than "relativ" or "absolut" leaves both radio buttons as
                // they were.
                if (dsConst.Tables["CRelativ"].Rows[0]["AbsRel"].ToString() == "relativ")
                {
                    rbCNAchseAARel.Checked = true;
                }
                else if (dsConst.Tables["CRelativ"].Rows[0]["AbsRel"].ToString() == "absolut")
                {
                    rbCNAchseAAAbs.Checked = true;
                }
            }
        }

        /// <summary>
        /// Schreibt die Werte in die Datei ConstTemp.xml zurück.
        /// </summary>
        private void writeBackConstValues()
        {
            // Felder aufsetzen
            if (dsConst.Tables["CRelativ"].Rows.Count == 0)
            {
                // Row 0 is the only row read or written, so a new row is added only when the table
                // is empty.
                DataRow dr = dsConst.Tables["CRelativ"].NewRow();
                dsConst.Tables["CRelativ"].Rows.Add(dr);
            }
            // Werte zuordnen
            dsConst.Tables["CRelativ"].Rows[0]["Azimut"] = tbCRelAA.Text;
            dsConst.Tables["CRelativ"].Rows[0]["Hoehe"] = tbCRelH.Text;

            if (rbCNAchseAARel.Checked)
            {
                dsConst.Tables["CRelativ"].Rows[0]["AbsRel"] = "relativ";
            }
            else if (rbCNAchseAAAbs.Checked)
            {
                // After the values are assigned, the whole DataSet is written to ConstTemp.xml in
                // the config directory, not just this table.
                dsConst.Tables["CRelativ"].Rows[0]["AbsRel"] = "absolut";
            }

            // Datei schreiben
            dsConst.WriteXml(easyQP.Get().ConfigDir + "\\" + "ConstTemp.xml");
        }

        public void setFocusOnFirst()
        {
            bool test = tbCRelAA.Focus();
        }

        /// <summary>
        /// Setzt die Werte im Referenzhash für den Punkt von dem aus konstruiert wird.
        /// </summary>
        /// <param name="refPoint"></param>
        /// <param name="horizonName"></param>
        /// <param name="pointMeaning"></param>
        /// <param name="retrieveConstValuesFromFile"></param>
        public void setReferencePoint(PointF refPoint, string horizonName, string pointMeaning, bool retrieveConstValuesFromFile)
        {
            // The same keys are read by the inherited construction code; XRef is also replaced
            // after a successful OK so that the next construction starts from the new point.
            this.referenceHash["XRef"] = refPoint;
            this.referenceHash["hRef"] = horizonName;
            this.referenceHash["PMRef"] = pointMeaning;

            // False is passed during repeated selections so that values the user has already typed
            // are not overwritten by the stored ones.
            if (retrieveConstValuesFromFile)
            {
                retrieveStoredConstValues();
            }
        }

        /// <summary>
        /// Handler for the Closing event; the Cancel button calls closeCDialog with false instead
        /// of true.
        /// </summary>
        private void form_closed(object sender, System.ComponentModel.CancelEventArgs e)
        {
            gif.CloseContext();
            closeCDialog(true);
        }

        /// <summary>
        /// Click auf den OK-Button:
        /// Daten werden in die ConstTemp geschrieben und es wird konstruiert.
        /// Bei einer Mehrfachkonstruktion wird der Eingabedialog danach geschlossen.
        /// </summary>
        private void bCRelOK_click(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            string rel = "";
            // Start value for result; the multi-construction branch never reassigns it.
            PointF result = new PointF(9999999f, 9999999f);

            if (rbCNAchseAAAbs.Checked)
            {
                rel = "absolut";
            }
            else
            {
                rel = "relativ";
            }

            // The first two values are trimmed text; only the fourth slot carries the
            // absolute/relative choice, and the remaining slots are empty strings.
            setConstructionHashTableValues(tbCRelAA.Text.Trim(), tbCRelH.Text.Trim(), "", rel, "", "", "", "");

            // Multikonstruktion?
            if (hasMultiConstruction())
            {
                // Multi ausführen
                if (!isMultiConstructionCancelled)
                {
                    // Asks for the point meaning of the new points; on cancel the method returns
                    // before anything is written to ConstTemp.xml.
                    PointMeaningDialog pmd = new PointMeaningDialog(main, 0);
                    pmd.ShowDialog();
                    System.Windows.Forms.Application.DoEvents();
                    if (!pmd.IsCancelled)
                    {
                        newPointMeaningMultiConstruction = pmd.NewPointMeaningString;
                    }
                    else
                    {
                        this.Cursor = Cursors.Default;
                        return;
                    }

                    // The values are saved only after the point meaning is confirmed, and before
                    // the multiple construction runs.
                    writeBackConstValues();   // Werte in ConstTemp.xml
                    executeMultiConstruction("relativ", constructionHash, "", true, false);

                    if (errorList.Count > 0)
                    {
                        main.initializeConstructionErrorDialog(errorList);
                    }
                }

                // In multi mode the dialog closes after one OK, whether or not the construction
                // ran.
                Close();
            }
            else
            {
                // Konstruktion ausführen
                writeBackConstValues();   // Werte in ConstTemp.xml
                result = executeConstructionHash("relativ", constructionHash, false, true, "");
            }

            // gewonnene Werte in die Referenzhashtable für die nächste Konstruktion,
            // sofern ein gültiger Punkt konstruiert wurde
            if (result.X != 8888 && result.X != 999)
            {
                if (this.shiftString != "shift")
                {
                    // Rounded to three decimals, so for example 12.34567 becomes 12.346; this
                    // happens only when the result X is neither 8888 nor 999 and shiftString is
                    // not "shift".
                    this.referenceHash["XRef"] = new PointF(
                            (float)System.Math.Round((double)result.X, 3),
                            (float)System.Math.Round((double)result.Y, 3));
                }
            }

            // The message is shown when no macro is being recorded, or when the current command is
            // the first one recorded.
            if (!main.IsRecordingMacro || (main.IsRecordingMacro && main.IsFirstRecCommand))
            {
                main.setMessage(false, true, "CRelativ", "Refernzpunkt gesetzt.", false);
            }

            // Runs a new preview so that the coordinate labels reflect the reference point that
            // may have just been updated.
            updatePreviewValues();
            this.Cursor = Cursors.Default;
        }

        private void CRelativ_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Clamps the saved position so that it is never left of or above the main form's
            // client origin; for example, p=(90,200) with main_p=(100,80) is saved as (100,200).
            // The next dialog's constructor reads this position.
            Point p = this.PointToScreen(new Point(-5, -31));
            Point main_p = main.PointToScreen(new Point(0, 0));

            if (p.X < main_p.X) { p.X = main_p.X; }
            if (p.Y < main_p.Y) { p.Y = main_p.Y; }
            main.constructionDialogLocationPoint = p;
            gif.CloseContext();
        }

        /// <summary>
        /// Closing through this button also raises the Closing and FormClosing handlers, which
        /// close gif again.
        /// </summary>
        private void bCRelCancel_Click(object sender, System.EventArgs e)
        {
            closeCDialog(false);
        }

        private void textBoxCRelativ_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // The character may be replaced before validation, so the box receives the substituted
            // character and not the typed one.
            e.KeyChar = (k.substituteCharacter(e.KeyChar));
            // Setting Handled to true drops the key, so validateInput returning true rejects it.
            e.Handled = k.validateInput(((TextBox)sender).Text, ((TextBox)sender).SelectionStart, ((TextBox)sender).SelectionLength, e.KeyChar, true);
        }

        /// <summary>
        /// Übernimmt die Texteingaben im Dialog
        /// und prüft auf Korrektheit.
        /// Die Vorschauwerte für x und y werden entsprechend angepasst.
        /// </summary>
        private void updatePreviewValues()
        {
            // Both boxes are range-checked before checkValidInput reads the ErrorProvider, because
            // that check relies on the errors set here.
            k.checkValueRange(tbCRelAA, ep, "");
            k.checkValueRange(tbCRelH, ep, "");
            checkValidInput(controlList, bCRelOK);
        }

        private void textBoxCRelativ_TextChanged(object sender, System.EventArgs e)
        {
            updatePreviewValues();
        }

        /// <summary>
        /// Prüft auf Gültigkeit der Eingaben im Dialog anhand der
        /// übergebenen ArrayList und der ErrorProvider Markierungen.
        /// Der OK-Button wird je nach dem De/Aktiviert.
        /// </summary>
        private void checkValidInput(ArrayList controlList, Button calculateButton)
        {
            // Stops at the first control with an error text; a single invalid box disables OK.
            bool valid = true;
            for (int i = 0; i < controlList.Count; i++)
            {
                if (ep.GetError((Control)controlList[i]) != "")
                {
                    valid = false;
                    break;
                }
            }

            if (valid)
            {
                if (valid)
                {
                    // DMs berechnen und prüfen
                    string rel = "";

                    if (rbCNAchseAAAbs.Checked)
                    {
                        rel = "absolut";
                    }
                    else
                    {
                        rel = "relativ";
                    }

                    // Fills the construction hash the same way as OK, so the preview and the real
                    // construction use the same inputs.
                    setConstructionHashTableValues(tbCRelAA.Text.Trim(), tbCRelH.Text.Trim(), "", rel, "", "", "", "");

                    // A preview run that uses different boolean arguments than the call in
                    // bCRelOK_click.
                    PointF result = executeConstructionHash("relativ", constructionHash, true, false, "");

                    lCRelX.ResetText();
                    lCRelY.ResetText();

                    // A warning is shown, but OK is still enabled.
                    if (this.checkForVertical(result, this.main.ActSelectedHorizonID))
                    {
                        toolStripStatusLabelCRelativ.Text = "Warnung: Geometrischer Fall erreicht";
                    }
                    else
                    {
                        toolStripStatusLabelCRelativ.Text = "";
                    }

                    lCRelX.Text = "X=" + result.X.ToString();
                    lCRelY.Text = "Y=" + result.Y.ToString();

                    // Enablen
                    calculateButton.Enabled = true;
                }
                else
                {
                    // Disablen
                    calculateButton.Enabled = false;
                }
            }
            else
            {
                // Disablen
                calculateButton.Enabled = false;
            }
            // Both layers are activated again after every check, whether the input was valid or
            // not.
            gif.UseSelectionByLayer("punkte");
            gif.UseSelectionByLayer("multipunkt");
        }

        private void rbCNAchseAAAbs_CheckedChanged(object sender, System.EventArgs e)
        {
            // Only the absolute radio button has a handler; switching between the two still
            // triggers it, because unchecking it also raises CheckedChanged.
            checkValidInput(controlList, bCRelOK);
        }

        private void CRelativ_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // KeyPreview is set, so the form receives these keys before the focused text box does.
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                Close();
            }
            // Enter acts like OK only while the button is enabled, so invalid input cannot be
            // constructed from the keyboard.
            if (e.KeyCode == System.Windows.Forms.Keys.Return && bCRelOK.Enabled)
            {
                System.EventArgs ev = new System.EventArgs();
                bCRelOK_click(bCRelOK, ev);
            }
        }

        private void CRelativ_Load(object sender, System.EventArgs e)
        {
            // From here on, every move makes the window half transparent.
            canMove = true;
        }

        /// <summary>
        /// Setzt den Fenstern Transparenz wenn es verschoben wird. 
        /// </summary>
        private void CRelativ_Move(object sender, System.EventArgs e)
        {
            if (canMove)
            {
                this.Opacity = 0.5;
            }
        }

        /// <summary>
        /// Setzt die Transparenz wieder auf 1 sobald der Benutzer die Fenstergröße geändert hat.
        /// </summary>
        private void CRelativ_ResizeEnd(object sender, System.EventArgs e)
        {
            // WinForms also raises ResizeEnd when the user finishes moving a window, so this
            // restores full opacity after the drag that faded it.
            this.Opacity = 1;
        }

        /// <summary>
        /// Öffnet das Konstruktionswerkzeug. Ist ein Referenzpunkt übergeben, wird der Dialog
        /// direkt für diesen Punkt geöffnet, andernfalls wird der Referenzpunkt per Mausklick gewählt.
        /// </summary>
        /// <param name="referencePoint"></param>
        /// <param name="referenceHorizonName"></param>
        public static void CallFunction(object referencePoint, string referenceHorizonName)
        {
            // Must come before any dialog is created, because text changes on the dialog reach
            // checkValidInput, which uses gif.
            gif = easyQP.CreateIC();

            if (referencePoint != null)
            {
                // Neues Fenster
                relForm = new CRelativ();
                relForm.Show();

                // Takes the Y and Z of the geopoint as the two PointF coordinates of the reference
                // point.
                SurfaceTool.namedGeopoint namedGeopoint = (SurfaceTool.namedGeopoint)referencePoint;

                relForm.setReferencePoint(new PointF((float)namedGeopoint.Y, (float)namedGeopoint.Z),
                    relForm.main.ActSelectedHorizonName, namedGeopoint.Punktbezeichnung, true);

                // The preview is run explicitly because stored values equal to the current text do
                // not raise TextChanged.
                relForm.setFocusOnFirst();
                relForm.updatePreviewValues();
            }
            else
            {
                runFunctionPerform();
            }
        }

        /// <summary>
        /// Methode zum Selektieren eines Referenzpunktes am Plan.
        /// Beim ersten gewählten Punkt wird der Dialog geöffnet, danach wird nur der Referenzpunkt aktualisiert.
        /// </summary>
        public static void runFunctionPerform()
        {
            // The selection radius is parsed from row 0 of the Anzeigebereich table; a missing or
            // non-numeric value throws here.
            gif.InitSelection();
            gif.SetSelectionColor(System.Drawing.Color.Red);
            gif.SetSelectionRadius(double.Parse(easyQP.Get().CfgDataSet.Tables["Anzeigebereich"].Rows[0]["SelectionRadius"].ToString()));
            gif.UseSelectionByLayer("multipunkt");

            global::easyQP.Visualisierung.SelectionHelper.StartPointSelection(gif, "punkte");

            // A new loop always starts without a dialog, so the first valid click opens a new one.
            relForm = null;

            while (true)
            {
                // Blocks until the user clicks, cancels or raises a special event; the loop ends
                // only on a non-Escape cancel or a special event.
                lorlaZa.InputKind status = gif.SelectMultipleObjects();
                // normaler Mausklick
                if (status == lorlaZa.InputKind.InputCoord)
                {
                    System.Collections.Generic.List<object> returnValues = gif.SelectedObjects;
                    string returnValue = "";

                    // With several hits, the filter is tried first and the chooser dialog opens
                    // only if more than one point remains; if the list cannot be set up, the click
                    // is ignored.
                    if (returnValues.Count > 1)
                    {
                        returnValues = easyQP.GlobalInstance.filterPointSelection(returnValues);

                        // filter reduziert die Liste auf einen Punkt, standard verfahren
                        if (returnValues.Count == 1)
                        {
                            returnValue = (string)returnValues[0];
                        }
                        else
                        {
                            PointSelectDialog pointDialog = new PointSelectDialog();

                            if (!pointDialog.initializeListValues(returnValues, "punkte"))
                            {
                                continue;
                            }

                            pointDialog.Location = easyQP.Get().actualClickedMousePositionPoint;
                            pointDialog.ShowDialog();

                            returnValue = pointDialog.ActSelectedObjectString;
                        }
                    }
                    else if (returnValues.Count == 1)
                    {
                        returnValue = (string)returnValues[0];
                    }
                    else
                    {
                        // A click that hits nothing is ignored and the loop waits for the next
                        // one.
                        continue;
                    }

                    // Fields 3 and 4 are parsed as the X and Y coordinates, field 2 as the horizon
                    // name and field 5 as the point meaning; a string with fewer than six fields
                    // throws.
                    string[] values = returnValue.Split(new char[] { '|' });

                    // Only the first selected point loads stored values from the DataSet; later
                    // points keep the current inputs and only refresh the preview.
                    if (relForm == null)
                    {
                        // Neues Fenster
                        relForm = new CRelativ();
                        relForm.setReferencePoint(
                            new PointF(float.Parse(values[3].ToString()), float.Parse(values[4].ToString())),
                            values[2].ToString(), values[5].ToString(), true);

                        relForm.setFocusOnFirst();
                        relForm.Show();
                    }
                    else
                    {
                        relForm.setReferencePoint(
                            new PointF(float.Parse(values[3].ToString()), float.Parse(values[4].ToString())),
                            values[2].ToString(), values[5].ToString(), false);
                        relForm.updatePreviewValues();
                    }
                }
                else if (status == lorlaZa.InputKind.InputCanceled)
                {
                    // Escape does not leave the loop, so the user can keep picking points; any
                    // other cancel mode ends it.
                    if (gif.GetCancelMode() == lorlaZa.CancelMode.CanceledByEscape)
                    {
                        continue;
                    }
                    else
                        break;
                }
                else if (status == lorlaZa.InputKind.InputSpecialEvent)
                {
                    break;
                }
            }

            // Ending the selection also closes the dialog, so the dialog lives only as long as
            // this loop.
            global::easyQP.Visualisierung.SelectionHelper.EndSelection();
            gif.CloseContext();
            easyQP.ClearMessage();
            relForm?.Close();
        }
    }
}
