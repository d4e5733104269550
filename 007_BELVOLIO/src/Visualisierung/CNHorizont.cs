/*
 * Runs a dialog that builds a horizon or direction line from a picked reference point, a picked
 * horizon and a slope. CallFunction and runFunctionPerform drive a selection loop. A
 * reference-point pick is kept in static fields. A later horizon pick creates or reuses the shared
 * form in cnhorForm and hands it that point and horizon. A reference-line pick turns two
 * coordinates into a slope for the form. On every edit the dialog checks its text boxes, fills
 * constructionHash and runs a preview that shows X/Y and enables OK. OK saves the inputs to the
 * configuration XML and then runs a single or multi construction.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using SelectionHelper = global::easyQP.Visualisierung.SelectionHelper;

namespace BELVOLIO.Visualisierung
{
    /// <summary>
    /// Zusammenfassung für CNHorizont.
    /// </summary>
    public class CNHorizont : CConstruction
    {
        #region member to catch the reference point while start of selection
        // cnhorForm==null && isRecorderCall==false: -> Erstes Register
        // cnhorForm==null && isRecorderCall==true: -> Zweites (aufzuzeichnendes Register)
        private static bool isRecorderCall = false;
        // Dieser Point wird im Aufzeichnungsfall aufgecatched (also nur im Hintergrund bekannt sein!)
        private static CNHorizont cnhorForm = null;
        /// <summary>
        /// Set once a reference point has been caught, either from CallFunction or from a
        /// "gelaenderefpoint" pick. A horizon pick only opens the form while this is true. It also
        /// chooses the hint text in getSelectedObjectValueSplitted.
        /// </summary>
        private static bool hasCaughtReferencePoint = false;
        /// <summary>
        /// Set once a horizon has been handed to the form. Together with hasCaughtReferencePoint it
        /// decides which selection hint getSelectedObjectValueSplitted shows.
        /// </summary>
        private static bool hasCaughtReferenceHorizon = false;
        /// <summary>
        /// The caught point as a PointF. From a recorded geopoint its X and Y are taken from the
        /// point's Y and Z. From a pick they are taken from fields 3 and 4 of the object string.
        /// </summary>
        private static PointF runFunctionReferencePoint = new PointF();
        private static string runFunctionReferencePointHorizonName = "";
        private static string runFunctionReferencePointMeaning = "";
        /// <summary>
        /// Interactive graphics context shared by the static selection loop and the slope button.
        /// It is created lazily and closed when the form closes.
        /// </summary>
        private static lorlaZa.graphicInteractiveContext gif =  null;
        #endregion
        #region Dialogelemente                
            private Button bCNHorNeigung;
            private Button bCNHorCancel;
            private Button bCNHorOK;
            private GroupBox gbCNHorA;
            private Label lCNHorAL;
            private Label lCNHorA;
            private TextBox tbCNHorA;
            private RadioButton rbCNHorAPar;
            private RadioButton rbCNHorAZ;
            private HelpProvider CNHorHelpProvider;
            private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
            private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelCNHorizont;
            private System.Windows.Forms.StatusStrip statusStripCNHorizont;
            private GroupBox groupBox1;
            private ComboBox cbCNHorNeigungBöschungAbtrag;
            private Label label5;
            private Label label6;
            private TextBox tbCNHorNeigungBöschungAbtrag;
            private ComboBox cbCNHorNeigungBöschungAuftrag;
            private Label label4;
            private Label label1;
            private CheckBox checkBox1;
            private TextBox tbCNHorNeigungBöschungAuftrag;
        
        #endregion
        /// <summary>
        /// Designer container, released in Dispose.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// True from Load until FormClosing and exposed through IsFormActive.
        /// </summary>
        private bool isFormActive = false;
        private System.Windows.Forms.GroupBox groupBoxCNHorizontKonstruktion;
        private System.Windows.Forms.Label labelCNHorizontKonstruktion;
        private System.Windows.Forms.GroupBox groupBoxCNHorizontKoordinaten;
        private System.Windows.Forms.Label lCHorY;
        private System.Windows.Forms.Label lCHorX;
        private System.Windows.Forms.GroupBox gbCNAchseNeigung;
        private System.Windows.Forms.CheckBox checkBoxCNHorizont;
        private System.Windows.Forms.TextBox tbCNHorizontP2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbCNHorizontP1;
        private System.Windows.Forms.Label lCNHorNeigung;
        private System.Windows.Forms.TextBox tbCNHorNeigung;
        private System.Windows.Forms.Label lCNHorEinheit;
        private System.Windows.Forms.ComboBox cbCNHorNEinheit;
        /// <summary>
        /// Holds the slope text as it was just before setSlopeVal replaced it with a value from a
        /// picked line.
        /// </summary>
        private string actualSlopeValue;
        /// <summary>
        /// Set in Load, so the half-transparent move effect only starts once the form is shown.
        /// </summary>
        private bool canMove;
        private System.Windows.Forms.ErrorProvider ep = new System.Windows.Forms.ErrorProvider();
        private System.Collections.ArrayList controlList = new System.Collections.ArrayList();
        /// <summary>
        /// True only when none of the text boxes in controlList has an ErrorProvider message. The
        /// unit combo box rechecks the range only while this holds.
        /// </summary>
        private bool isAllValidated = true;


        /// <summary>
        /// Default construction takes the main form, its dialog position and its construction data
        /// set from easyQP.Get(). The four numeric text boxes are registered in controlList, which
        /// is the list checkValidInput scans before enabling OK.
        /// </summary>
        public CNHorizont()
        {
            InitializeComponent();
            this.controlList.Add(tbCNHorNeigung);
            this.controlList.Add(tbCNHorA);
            this.controlList.Add(tbCNHorNeigungBöschungAbtrag);
            this.controlList.Add(tbCNHorNeigungBöschungAuftrag);

            this.main = easyQP.Get();
            this.Location = this.main.constructionDialogLocationPoint;
            this.dsConst = this.main.ConstDataSet;
            this.kon = new BELVOLIO.Fachkonzept.Konstruktion(this.main);
            easyQP.FormatForWinXP(this);
            this.callCheckMethod();
        }

        /// <summary>
        /// Runs the default constructor first, then points main, location, data set and
        /// Konstruktion at the passed main form.
        /// </summary>
        public CNHorizont( easyQP mainForm, System.Data.DataSet dsConst) : this()
        {
            this.main = mainForm;
            this.Location = this.main.constructionDialogLocationPoint;
            this.dsConst = mainForm.ConstDataSet;
            this.kon = new BELVOLIO.Fachkonzept.Konstruktion(this.main);
            easyQP.FormatForWinXP(this);
            this.callCheckMethod();
        }

        /// <summary>
        /// Returns the shared dialog instance. This is null until runFunctionPerform opens the
        /// dialog on a horizon pick, and each run resets it to null when it starts.
        /// </summary>
        public static CNHorizont Get()
        {
            return cnhorForm;
        }

        /// <summary>
        /// True between Load and FormClosing.
        /// </summary>
        public bool IsFormActive
        {
            get
            {
                return isFormActive;
            }
        }


        /// <summary>
        /// Die verwendeten Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components only on an explicit dispose, not from a finalizer,
            // and then lets the base form clean up.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        ///Methode für die Designerunterstützung - Ändern
        /// Sie nicht den Inhalt der Methode mit dem Code-Editor.
        ///</summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CNHorizont));
            this.CNHorHelpProvider = new System.Windows.Forms.HelpProvider();
            this.bCNHorNeigung = new System.Windows.Forms.Button();
            this.bCNHorCancel = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.gbCNHorA = new System.Windows.Forms.GroupBox();
            this.lCNHorAL = new System.Windows.Forms.Label();
            this.lCNHorA = new System.Windows.Forms.Label();
            this.tbCNHorA = new System.Windows.Forms.TextBox();
            this.rbCNHorAPar = new System.Windows.Forms.RadioButton();
            this.rbCNHorAZ = new System.Windows.Forms.RadioButton();
            this.groupBoxCNHorizontKonstruktion = new System.Windows.Forms.GroupBox();
            this.labelCNHorizontKonstruktion = new System.Windows.Forms.Label();
            this.groupBoxCNHorizontKoordinaten = new System.Windows.Forms.GroupBox();
            this.lCHorY = new System.Windows.Forms.Label();
            this.lCHorX = new System.Windows.Forms.Label();
            this.gbCNAchseNeigung = new System.Windows.Forms.GroupBox();
            this.checkBoxCNHorizont = new System.Windows.Forms.CheckBox();
            this.tbCNHorizontP2 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tbCNHorizontP1 = new System.Windows.Forms.TextBox();
            this.lCNHorNeigung = new System.Windows.Forms.Label();
            this.tbCNHorNeigung = new System.Windows.Forms.TextBox();
            this.lCNHorEinheit = new System.Windows.Forms.Label();
            this.cbCNHorNEinheit = new System.Windows.Forms.ComboBox();
            this.bCNHorOK = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbCNHorNeigungBöschungAbtrag = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.tbCNHorNeigungBöschungAbtrag = new System.Windows.Forms.TextBox();
            this.cbCNHorNeigungBöschungAuftrag = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.tbCNHorNeigungBöschungAuftrag = new System.Windows.Forms.TextBox();
            this.statusStripCNHorizont = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelCNHorizont = new System.Windows.Forms.ToolStripStatusLabel();
            ((System.ComponentModel.ISupportInitialize)(this.dsConst)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.gbCNHorA.SuspendLayout();
            this.groupBoxCNHorizontKonstruktion.SuspendLayout();
            this.groupBoxCNHorizontKoordinaten.SuspendLayout();
            this.gbCNAchseNeigung.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.statusStripCNHorizont.SuspendLayout();
            this.SuspendLayout();
            // 
            // bCNHorCancel
            // 
            this.bCNHorCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCNHorCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bCNHorCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.bCNHorCancel.ForeColor = System.Drawing.Color.Black;
            this.CNHorHelpProvider.SetHelpString(this.bCNHorCancel, resources.GetString("bCNHorCancel.HelpString"));
            this.bCNHorCancel.Location = new System.Drawing.Point(176, 408);
            this.bCNHorCancel.Margin = new System.Windows.Forms.Padding(0);
            this.bCNHorCancel.Name = "bCNHorCancel";
            this.CNHorHelpProvider.SetShowHelp(this.bCNHorCancel, true);
            this.bCNHorCancel.Size = new System.Drawing.Size(70, 27);
            this.bCNHorCancel.TabIndex = 22;
            this.bCNHorCancel.Text = "Abbrechen";
            this.bCNHorCancel.Click += new System.EventHandler(this.bCNHorCancel_Click);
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
            this.tableLayoutPanel1.Controls.Add(this.bCNHorOK, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.bCNHorCancel, 4, 5);
            this.tableLayoutPanel1.Controls.Add(this.groupBoxCNHorizontKoordinaten, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.groupBoxCNHorizontKonstruktion, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.gbCNHorA, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.gbCNAchseNeigung, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.groupBox1, 1, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 7;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 63F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 43.62018F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 31.45401F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 24.92582F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(339, 445);
            this.tableLayoutPanel1.TabIndex = 24;
            // 
            // gbCNHorA
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.gbCNHorA, 5);
            this.gbCNHorA.Controls.Add(this.lCNHorAL);
            this.gbCNHorA.Controls.Add(this.lCNHorA);
            this.gbCNHorA.Controls.Add(this.tbCNHorA);
            this.gbCNHorA.Controls.Add(this.rbCNHorAPar);
            this.gbCNHorA.Controls.Add(this.rbCNHorAZ);
            this.gbCNHorA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbCNHorA.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.gbCNHorA.ForeColor = System.Drawing.Color.Black;
            this.gbCNHorA.Location = new System.Drawing.Point(10, 327);
            this.gbCNHorA.Name = "gbCNHorA";
            this.gbCNHorA.Size = new System.Drawing.Size(318, 78);
            this.gbCNHorA.TabIndex = 15;
            this.gbCNHorA.TabStop = false;
            this.gbCNHorA.Text = "Ausrichtungswinkel";
            // 
            // lCNHorAL
            // 
            this.lCNHorAL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lCNHorAL.ForeColor = System.Drawing.Color.Black;
            this.lCNHorAL.Location = new System.Drawing.Point(116, 23);
            this.lCNHorAL.Name = "lCNHorAL";
            this.lCNHorAL.Size = new System.Drawing.Size(24, 16);
            this.lCNHorAL.TabIndex = 18;
            this.lCNHorAL.Text = "gon";
            this.lCNHorAL.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lCNHorA
            // 
            this.lCNHorA.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lCNHorA.ForeColor = System.Drawing.Color.Black;
            this.lCNHorA.Location = new System.Drawing.Point(16, 25);
            this.lCNHorA.Name = "lCNHorA";
            this.lCNHorA.Size = new System.Drawing.Size(40, 16);
            this.lCNHorA.TabIndex = 16;
            this.lCNHorA.Text = "Winkel";
            // 
            // tbCNHorA
            // 
            this.tbCNHorA.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.tbCNHorA.ForeColor = System.Drawing.Color.Black;
            this.CNHorHelpProvider.SetHelpString(this.tbCNHorA, "Wenn ein Badenpunkt ausgewählt wurde, muss der \r\nGrad aus der Neigung nicht ausg" +
        "ewählt werden.");
            this.tbCNHorA.Location = new System.Drawing.Point(67, 22);
            this.tbCNHorA.Name = "tbCNHorA";
            this.CNHorHelpProvider.SetShowHelp(this.tbCNHorA, true);
            this.tbCNHorA.Size = new System.Drawing.Size(48, 22);
            this.tbCNHorA.TabIndex = 17;
            this.tbCNHorA.Text = "0";
            this.tbCNHorA.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbCNHorA.TextChanged += new System.EventHandler(this.textBoxCNHorizont_TextChanged);
            this.tbCNHorA.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxCNHorizont_KeyPress);
            // 
            // rbCNHorAPar
            // 
            this.rbCNHorAPar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.rbCNHorAPar.ForeColor = System.Drawing.Color.Black;
            this.rbCNHorAPar.Location = new System.Drawing.Point(144, 18);
            this.rbCNHorAPar.Name = "rbCNHorAPar";
            this.rbCNHorAPar.Size = new System.Drawing.Size(122, 17);
            this.rbCNHorAPar.TabIndex = 19;
            this.rbCNHorAPar.Text = "Parallel";
            this.rbCNHorAPar.CheckedChanged += new System.EventHandler(this.rbCNHorAPar_CheckedChanged);
            // 
            // rbCNHorAZ
            // 
            this.rbCNHorAZ.Checked = true;
            this.rbCNHorAZ.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.rbCNHorAZ.ForeColor = System.Drawing.Color.Black;
            this.rbCNHorAZ.Location = new System.Drawing.Point(144, 35);
            this.rbCNHorAZ.Name = "rbCNHorAZ";
            this.rbCNHorAZ.Size = new System.Drawing.Size(122, 15);
            this.rbCNHorAZ.TabIndex = 20;
            this.rbCNHorAZ.TabStop = true;
            this.rbCNHorAZ.Text = "Zielpunkt";
            // 
            // groupBoxCNHorizontKonstruktion
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.groupBoxCNHorizontKonstruktion, 2);
            this.groupBoxCNHorizontKonstruktion.Controls.Add(this.labelCNHorizontKonstruktion);
            this.groupBoxCNHorizontKonstruktion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxCNHorizontKonstruktion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.groupBoxCNHorizontKonstruktion.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.groupBoxCNHorizontKonstruktion.Location = new System.Drawing.Point(10, 11);
            this.groupBoxCNHorizontKonstruktion.Name = "groupBoxCNHorizontKonstruktion";
            this.groupBoxCNHorizontKonstruktion.Size = new System.Drawing.Size(149, 57);
            this.groupBoxCNHorizontKonstruktion.TabIndex = 0;
            this.groupBoxCNHorizontKonstruktion.TabStop = false;
            this.groupBoxCNHorizontKonstruktion.Text = "Konstruktion";
            // 
            // labelCNHorizontKonstruktion
            // 
            this.labelCNHorizontKonstruktion.AutoSize = true;
            this.labelCNHorizontKonstruktion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCNHorizontKonstruktion.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelCNHorizontKonstruktion.Location = new System.Drawing.Point(12, 25);
            this.labelCNHorizontKonstruktion.Name = "labelCNHorizontKonstruktion";
            this.labelCNHorizontKonstruktion.Size = new System.Drawing.Size(93, 13);
            this.labelCNHorizontKonstruktion.TabIndex = 1;
            this.labelCNHorizontKonstruktion.Text = "Konstruktionspunkt";
            // 
            // groupBoxCNHorizontKoordinaten
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.groupBoxCNHorizontKoordinaten, 2);
            this.groupBoxCNHorizontKoordinaten.Controls.Add(this.lCHorY);
            this.groupBoxCNHorizontKoordinaten.Controls.Add(this.lCHorX);
            this.groupBoxCNHorizontKoordinaten.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxCNHorizontKoordinaten.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.groupBoxCNHorizontKoordinaten.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.groupBoxCNHorizontKoordinaten.Location = new System.Drawing.Point(179, 11);
            this.groupBoxCNHorizontKoordinaten.Name = "groupBoxCNHorizontKoordinaten";
            this.groupBoxCNHorizontKoordinaten.Size = new System.Drawing.Size(149, 57);
            this.groupBoxCNHorizontKoordinaten.TabIndex = 2;
            this.groupBoxCNHorizontKoordinaten.TabStop = false;
            this.groupBoxCNHorizontKoordinaten.Text = "Koordinaten";
            // 
            // lCHorY
            // 
            this.lCHorY.AutoSize = true;
            this.lCHorY.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lCHorY.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lCHorY.Location = new System.Drawing.Point(25, 34);
            this.lCHorY.Name = "lCHorY";
            this.lCHorY.Size = new System.Drawing.Size(15, 13);
            this.lCHorY.TabIndex = 4;
            this.lCHorY.Text = "Y:";
            // 
            // lCHorX
            // 
            this.lCHorX.AutoSize = true;
            this.lCHorX.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lCHorX.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lCHorX.Location = new System.Drawing.Point(25, 17);
            this.lCHorX.Name = "lCHorX";
            this.lCHorX.Size = new System.Drawing.Size(15, 13);
            this.lCHorX.TabIndex = 3;
            this.lCHorX.Text = "X:";
            // 
            // gbCNAchseNeigung
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.gbCNAchseNeigung, 5);
            this.gbCNAchseNeigung.Controls.Add(this.checkBoxCNHorizont);
            this.gbCNAchseNeigung.Controls.Add(this.tbCNHorizontP2);
            this.gbCNAchseNeigung.Controls.Add(this.label3);
            this.gbCNAchseNeigung.Controls.Add(this.label2);
            this.gbCNAchseNeigung.Controls.Add(this.tbCNHorizontP1);
            this.gbCNAchseNeigung.Controls.Add(this.lCNHorNeigung);
            this.gbCNAchseNeigung.Controls.Add(this.tbCNHorNeigung);
            this.gbCNAchseNeigung.Controls.Add(this.lCNHorEinheit);
            this.gbCNAchseNeigung.Controls.Add(this.cbCNHorNEinheit);
            this.gbCNAchseNeigung.Controls.Add(this.bCNHorNeigung);
            this.gbCNAchseNeigung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbCNAchseNeigung.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.gbCNAchseNeigung.ForeColor = System.Drawing.Color.Black;
            this.gbCNAchseNeigung.Location = new System.Drawing.Point(10, 74);
            this.gbCNAchseNeigung.Name = "gbCNAchseNeigung";
            this.gbCNAchseNeigung.Size = new System.Drawing.Size(318, 141);
            this.gbCNAchseNeigung.TabIndex = 5;
            this.gbCNAchseNeigung.TabStop = false;
            this.gbCNAchseNeigung.Text = "Neigung";
            // 
            // checkBoxCNHorizont
            // 
            this.checkBoxCNHorizont.AutoSize = true;
            this.checkBoxCNHorizont.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.checkBoxCNHorizont.ForeColor = System.Drawing.Color.Black;
            this.CNHorHelpProvider.SetHelpString(this.checkBoxCNHorizont, "Mit der Horizont wird kein Bezugshorizont ausgewählt. Die Ergebnisse\r\nder Konstru" +
        "ktion liegen in einem scheibenförmigen Planum.");
            this.checkBoxCNHorizont.Location = new System.Drawing.Point(15, 60);
            this.checkBoxCNHorizont.Name = "checkBoxCNHorizont";
            this.CNHorHelpProvider.SetShowHelp(this.checkBoxCNHorizont, true);
            this.checkBoxCNHorizont.Size = new System.Drawing.Size(224, 17);
            this.checkBoxCNHorizont.TabIndex = 10;
            this.checkBoxCNHorizont.Text = "Horizontal (freie 2. Hilfsachse)";
            this.checkBoxCNHorizont.UseVisualStyleBackColor = true;
            // 
            // tbCNHorizontP2
            // 
            this.tbCNHorizontP2.Enabled = false;
            this.tbCNHorizontP2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.tbCNHorizontP2.ForeColor = System.Drawing.Color.Black;
            this.CNHorHelpProvider.SetHelpString(this.tbCNHorizontP2, "Der zweite Punkt, wo der Horizont/die Bastenlinie entlang läuft.");
            this.tbCNHorizontP2.Location = new System.Drawing.Point(67, 112);
            this.tbCNHorizontP2.Name = "tbCNHorizontP2";
            this.CNHorHelpProvider.SetShowHelp(this.tbCNHorizontP2, true);
            this.tbCNHorizontP2.Size = new System.Drawing.Size(247, 22);
            this.tbCNHorizontP2.TabIndex = 14;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(44, 115);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(19, 13);
            this.label3.TabIndex = 13;
            this.label3.Text = "P2:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(44, 87);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(19, 13);
            this.label2.TabIndex = 11;
            this.label2.Text = "P1:";
            // 
            // tbCNHorizontP1
            // 
            this.tbCNHorizontP1.Enabled = false;
            this.tbCNHorizontP1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.tbCNHorizontP1.ForeColor = System.Drawing.Color.Black;
            this.CNHorHelpProvider.SetHelpString(this.tbCNHorizontP1, "Der erste Punkt, wo der Horizont/die Bastenlinie entlang läuft.");
            this.tbCNHorizontP1.Location = new System.Drawing.Point(67, 84);
            this.tbCNHorizontP1.Name = "tbCNHorizontP1";
            this.CNHorHelpProvider.SetShowHelp(this.tbCNHorizontP1, true);
            this.tbCNHorizontP1.Size = new System.Drawing.Size(247, 22);
            this.tbCNHorizontP1.TabIndex = 12;
            // 
            // lCNHorNeigung
            // 
            this.lCNHorNeigung.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lCNHorNeigung.ForeColor = System.Drawing.Color.Black;
            this.lCNHorNeigung.Location = new System.Drawing.Point(12, 25);
            this.lCNHorNeigung.Name = "lCNHorNeigung";
            this.lCNHorNeigung.Size = new System.Drawing.Size(40, 16);
            this.lCNHorNeigung.TabIndex = 5;
            this.lCNHorNeigung.Text = "Winkel";
            // 
            // tbCNHorNeigung
            // 
            this.tbCNHorNeigung.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.tbCNHorNeigung.ForeColor = System.Drawing.Color.Black;
            this.CNHorHelpProvider.SetHelpString(this.tbCNHorNeigung, "Die Neigung der Horizont/Bastenlinie. Kann auch über die Pfeiltaste ausgewählt we" +
        "rden\r\nund zum Ablesen der Neigung.");
            this.tbCNHorNeigung.Location = new System.Drawing.Point(67, 22);
            this.tbCNHorNeigung.Name = "tbCNHorNeigung";
            this.CNHorHelpProvider.SetShowHelp(this.tbCNHorNeigung, true);
            this.tbCNHorNeigung.Size = new System.Drawing.Size(48, 22);
            this.tbCNHorNeigung.TabIndex = 6;
            this.tbCNHorNeigung.Text = "0";
            this.tbCNHorNeigung.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbCNHorNeigung.TextChanged += new System.EventHandler(this.textBoxCNHorizont_TextChanged);
            this.tbCNHorNeigung.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxCNHorizont_KeyPress);
            // 
            // lCNHorEinheit
            // 
            this.lCNHorEinheit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lCNHorEinheit.ForeColor = System.Drawing.Color.Black;
            this.lCNHorEinheit.Location = new System.Drawing.Point(125, 25);
            this.lCNHorEinheit.Name = "lCNHorEinheit";
            this.lCNHorEinheit.Size = new System.Drawing.Size(48, 16);
            this.lCNHorEinheit.TabIndex = 7;
            this.lCNHorEinheit.Text = "Einheit";
            // 
            // cbCNHorNEinheit
            // 
            this.cbCNHorNEinheit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCNHorNEinheit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbCNHorNEinheit.ForeColor = System.Drawing.Color.Black;
            this.CNHorHelpProvider.SetHelpString(this.cbCNHorNEinheit, "Die Winkelanzeigeinformationen.");
            this.cbCNHorNEinheit.Items.AddRange(new object[] {
            "Grad",
            "Alter Gon",
            "Gon",
            "Promille"});
            this.cbCNHorNEinheit.Location = new System.Drawing.Point(176, 21);
            this.cbCNHorNEinheit.Name = "cbCNHorNEinheit";
            this.CNHorHelpProvider.SetShowHelp(this.cbCNHorNEinheit, true);
            this.cbCNHorNEinheit.Size = new System.Drawing.Size(101, 21);
            this.cbCNHorNEinheit.TabIndex = 8;
            this.cbCNHorNEinheit.SelectedIndexChanged += new System.EventHandler(this.cbCNHorNEinheit_indexchange);
            // 
            // bCNHorNeigung
            // 
            this.bCNHorNeigung.Location = new System.Drawing.Point(287, 20);
            this.bCNHorNeigung.Name = "bCNHorNeigung";
            this.bCNHorNeigung.Size = new System.Drawing.Size(27, 25);
            this.bCNHorNeigung.TabIndex = 9;
            this.bCNHorNeigung.Text = "...";
            this.bCNHorNeigung.Click += new System.EventHandler(this.bCNHorNeigung_click);
            // 
            // bCNHorOK
            // 
            this.bCNHorOK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bCNHorOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.bCNHorOK.ForeColor = System.Drawing.Color.Black;
            this.CNHorHelpProvider.SetHelpString(this.bCNHorOK, "Mit OK wird die Linie 3D konstruiert, bestätigt und der Dialog geschlossen.");
            this.bCNHorOK.Location = new System.Drawing.Point(92, 408);
            this.bCNHorOK.Margin = new System.Windows.Forms.Padding(0);
            this.bCNHorOK.Name = "bCNHorOK";
            this.CNHorHelpProvider.SetShowHelp(this.bCNHorOK, true);
            this.bCNHorOK.Size = new System.Drawing.Size(70, 27);
            this.bCNHorOK.TabIndex = 21;
            this.bCNHorOK.Text = "OK";
            this.bCNHorOK.Click += new System.EventHandler(this.bCNHorOK_click);
            // 
            // groupBox1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.groupBox1, 5);
            this.groupBox1.Controls.Add(this.cbCNHorNeigungBöschungAbtrag);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.tbCNHorNeigungBöschungAbtrag);
            this.groupBox1.Controls.Add(this.cbCNHorNeigungBöschungAuftrag);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.checkBox1);
            this.groupBox1.Controls.Add(this.tbCNHorNeigungBöschungAuftrag);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.groupBox1.ForeColor = System.Drawing.Color.Black;
            this.groupBox1.Location = new System.Drawing.Point(10, 221);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(318, 100);
            this.groupBox1.TabIndex = 23;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Böschungsneigung";
            // 
            // cbCNHorNeigungBöschungAbtrag
            // 
            this.cbCNHorNeigungBöschungAbtrag.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCNHorNeigungBöschungAbtrag.Enabled = false;
            this.cbCNHorNeigungBöschungAbtrag.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbCNHorNeigungBöschungAbtrag.ForeColor = System.Drawing.Color.Black;
            this.CNHorHelpProvider.SetHelpString(this.cbCNHorNeigungBöschungAbtrag, "Die Winkelanzeigeinformationen.");
            this.cbCNHorNeigungBöschungAbtrag.Items.AddRange(new object[] {
            "Grad",
            "Alter Gon",
            "Gon",
            "Promille"});
            this.cbCNHorNeigungBöschungAbtrag.Location = new System.Drawing.Point(195, 73);
            this.cbCNHorNeigungBöschungAbtrag.Name = "cbCNHorNeigungBöschungAbtrag";
            this.CNHorHelpProvider.SetShowHelp(this.cbCNHorNeigungBöschungAbtrag, true);
            this.cbCNHorNeigungBöschungAbtrag.Size = new System.Drawing.Size(117, 21);
            this.cbCNHorNeigungBöschungAbtrag.TabIndex = 25;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(139, 78);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(48, 16);
            this.label5.TabIndex = 24;
            this.label5.Text = "Einheit";
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(10, 78);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(64, 16);
            this.label6.TabIndex = 23;
            this.label6.Text = "Abtrag";
            // 
            // tbCNHorNeigungBöschungAbtrag
            // 
            this.tbCNHorNeigungBöschungAbtrag.Enabled = false;
            this.tbCNHorNeigungBöschungAbtrag.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.tbCNHorNeigungBöschungAbtrag.ForeColor = System.Drawing.Color.Black;
            this.CNHorHelpProvider.SetHelpString(this.tbCNHorNeigungBöschungAbtrag, "Wenn ein Badenpunkt ausgewählt wurde, muss der \r\nGrad aus der Neigung nicht ausg" +
        "ewählt werden.");
            this.tbCNHorNeigungBöschungAbtrag.Location = new System.Drawing.Point(80, 72);
            this.tbCNHorNeigungBöschungAbtrag.Name = "tbCNHorNeigungBöschungAbtrag";
            this.CNHorHelpProvider.SetShowHelp(this.tbCNHorNeigungBöschungAbtrag, true);
            this.tbCNHorNeigungBöschungAbtrag.Size = new System.Drawing.Size(48, 22);
            this.tbCNHorNeigungBöschungAbtrag.TabIndex = 22;
            this.tbCNHorNeigungBöschungAbtrag.Text = "0";
            this.tbCNHorNeigungBöschungAbtrag.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbCNHorNeigungBöschungAbtrag.TextChanged += new System.EventHandler(this.textBoxCNHorizont_TextChanged);
            this.tbCNHorNeigungBöschungAbtrag.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxCNHorizont_KeyPress);
            // 
            // cbCNHorNeigungBöschungAuftrag
            // 
            this.cbCNHorNeigungBöschungAuftrag.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCNHorNeigungBöschungAuftrag.Enabled = false;
            this.cbCNHorNeigungBöschungAuftrag.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbCNHorNeigungBöschungAuftrag.ForeColor = System.Drawing.Color.Black;
            this.CNHorHelpProvider.SetHelpString(this.cbCNHorNeigungBöschungAuftrag, "Die Winkelanzeigeinformationen.");
            this.cbCNHorNeigungBöschungAuftrag.Items.AddRange(new object[] {
            "Grad",
            "Alter Gon",
            "Gon",
            "Promille"});
            this.cbCNHorNeigungBöschungAuftrag.Location = new System.Drawing.Point(195, 46);
            this.cbCNHorNeigungBöschungAuftrag.Name = "cbCNHorNeigungBöschungAuftrag";
            this.CNHorHelpProvider.SetShowHelp(this.cbCNHorNeigungBöschungAuftrag, true);
            this.cbCNHorNeigungBöschungAuftrag.Size = new System.Drawing.Size(117, 21);
            this.cbCNHorNeigungBöschungAuftrag.TabIndex = 21;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(139, 51);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(48, 16);
            this.label4.TabIndex = 20;
            this.label4.Text = "Einheit";
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(10, 51);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 16);
            this.label1.TabIndex = 19;
            this.label1.Text = "Auftrag";
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(15, 21);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(123, 17);
            this.checkBox1.TabIndex = 18;
            this.checkBox1.Text = "Abtrag / Auftrag";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // tbCNHorNeigungBöschungAuftrag
            // 
            this.tbCNHorNeigungBöschungAuftrag.Enabled = false;
            this.tbCNHorNeigungBöschungAuftrag.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.tbCNHorNeigungBöschungAuftrag.ForeColor = System.Drawing.Color.Black;
            this.CNHorHelpProvider.SetHelpString(this.tbCNHorNeigungBöschungAuftrag, "Wenn ein Badenpunkt ausgewählt wurde, muss der \r\nGrad aus der Neigung nicht ausg" +
        "ewählt werden.");
            this.tbCNHorNeigungBöschungAuftrag.Location = new System.Drawing.Point(80, 45);
            this.tbCNHorNeigungBöschungAuftrag.Name = "tbCNHorNeigungBöschungAuftrag";
            this.CNHorHelpProvider.SetShowHelp(this.tbCNHorNeigungBöschungAuftrag, true);
            this.tbCNHorNeigungBöschungAuftrag.Size = new System.Drawing.Size(48, 22);
            this.tbCNHorNeigungBöschungAuftrag.TabIndex = 17;
            this.tbCNHorNeigungBöschungAuftrag.Text = "0";
            this.tbCNHorNeigungBöschungAuftrag.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbCNHorNeigungBöschungAuftrag.TextChanged += new System.EventHandler(this.textBoxCNHorizont_TextChanged);
            this.tbCNHorNeigungBöschungAuftrag.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxCNHorizont_KeyPress);
            // 
            // statusStripCNHorizont
            // 
            this.statusStripCNHorizont.AllowMerge = false;
            this.statusStripCNHorizont.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelCNHorizont});
            this.statusStripCNHorizont.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.statusStripCNHorizont.Location = new System.Drawing.Point(0, 445);
            this.statusStripCNHorizont.Name = "statusStripCNHorizont";
            this.statusStripCNHorizont.Size = new System.Drawing.Size(339, 22);
            this.statusStripCNHorizont.SizingGrip = false;
            this.statusStripCNHorizont.TabIndex = 23;
            this.statusStripCNHorizont.Text = "statusStrip1";
            // 
            // toolStripStatusLabelCNHorizont
            // 
            this.toolStripStatusLabelCNHorizont.ForeColor = System.Drawing.Color.Red;
            this.toolStripStatusLabelCNHorizont.Name = "toolStripStatusLabelCNHorizont";
            this.toolStripStatusLabelCNHorizont.Size = new System.Drawing.Size(46, 17);
            this.toolStripStatusLabelCNHorizont.Text = "Meldung";
            this.toolStripStatusLabelCNHorizont.Visible = false;
            // 
            // CNHorizont
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.bCNHorCancel;
            this.ClientSize = new System.Drawing.Size(339, 467);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.statusStripCNHorizont);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(355, 585);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(355, 385);
            this.Name = "CNHorizont";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Konstruktionswerkzeug Richt-/Horizontlinie";
            this.TopMost = true;
            this.Closing += new System.ComponentModel.CancelEventHandler(this.form_closed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CNHorizont_FormClosing);
            this.Load += new System.EventHandler(this.CNHorizont_Load);
            this.ResizeEnd += new System.EventHandler(this.CNHorizont_ResizeEnd);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CNHorizont_KeyDown);
            this.Move += new System.EventHandler(this.CNHorizont_Move);
            ((System.ComponentModel.ISupportInitialize)(this.dsConst)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.gbCNHorA.ResumeLayout(false);
            this.gbCNHorA.PerformLayout();
            this.groupBoxCNHorizontKonstruktion.ResumeLayout(false);
            this.groupBoxCNHorizontKonstruktion.PerformLayout();
            this.groupBoxCNHorizontKoordinaten.ResumeLayout(false);
            this.groupBoxCNHorizontKoordinaten.PerformLayout();
            this.gbCNAchseNeigung.ResumeLayout(false);
            this.gbCNAchseNeigung.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.statusStripCNHorizont.ResumeLayout(false);
            this.statusStripCNHorizont.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Called at the end of both constructors with the construction label and the horizontal
        /// check box.
        /// </summary>
        public void callCheckMethod()
        {
            this.setControlByCheckList(this.labelCNHorizontKonstruktion, this.checkBoxCNHorizont);
        }

        /// <summary>
        /// Fills the slope, unit, angle and angle mode from the first CNHORLINE row. If the table
        /// is empty or any of NEIGUNG, EINHEIT, A or AART is blank, it uses the defaults instead:
        /// slope 0, angle 0, Grad, Zielpunkt.
        /// </summary>
        private void retrieveStoredConstValues()
        {
            if (this.dsConst.Tables["CNHORLINE"].Rows.Count == 0 || this.dsConst.Tables["CNHORLINE"].Rows[0]["NEIGUNG"].ToString() == "" || this.dsConst.Tables["CNHORLINE"].Rows[0]["EINHEIT"].ToString() == "" || this.dsConst.Tables["CNHORLINE"].Rows[0]["A"].ToString() == "" || this.dsConst.Tables["CNHORLINE"].Rows[0]["AART"].ToString() == "")
            {
                tbCNHorNeigung.Text = "0";
                tbCNHorA.Text = "0";
                cbCNHorNEinheit.SelectedIndex = 0;
                rbCNHorAZ.Checked = true;
                return;
            }
            tbCNHorNeigung.Text = this.dsConst.Tables["CNHORLINE"].Rows[0]["NEIGUNG"].ToString();
            // Maps the stored unit text to the combo box order Grad, Alter Gon, Gon, Promille. Any
            // text other than the first three selects Promille.
            if (this.dsConst.Tables["CNHORLINE"].Rows[0]["EINHEIT"].ToString() == "Grad")
            {
                cbCNHorNEinheit.SelectedIndex = 0;
            }
            else if (this.dsConst.Tables["CNHORLINE"].Rows[0]["EINHEIT"].ToString() == "Alter Gon")
            {
                cbCNHorNEinheit.SelectedIndex = 1;
            }
            else if (this.dsConst.Tables["CNHORLINE"].Rows[0]["EINHEIT"].ToString() == "Gon")
            {
                cbCNHorNEinheit.SelectedIndex = 2;
            }
            else
            {
                cbCNHorNEinheit.SelectedIndex = 3;
            }
            tbCNHorA.Text = this.dsConst.Tables["CNHORLINE"].Rows[0]["A"].ToString();
            // Only the exact text "zielpunkt" restores the target-point mode. Every other stored
            // value selects Parallel.
            if (this.dsConst.Tables["CNHORLINE"].Rows[0]["AART"].ToString() == "zielpunkt")
            {
                rbCNHorAZ.Checked = true;
                return;
            }
            rbCNHorAPar.Checked = true;
        }

        /// <summary>
        /// Stores the current inputs in the first CNHORLINE row, creating that row if the table is
        /// empty. It then writes the whole construction data set to module_konstruktionen.cfg.xml
        /// in the configuration directory. That file is what retrieveStoredConstValues reads back
        /// into the dialog the next time.
        /// </summary>
        private void writeBackConstValues()
        {
            if (this.dsConst.Tables["CNHORLINE"].Rows.Count == 0)
            {
                var newRow = this.dsConst.Tables["CNHORLINE"].NewRow();
                this.dsConst.Tables["CNHORLINE"].Rows.Add(newRow);
            }
            this.dsConst.Tables["CNHORLINE"].Rows[0]["NEIGUNG"] = tbCNHorNeigung.Text;
            // Turns the unit index back into the text that retrieveStoredConstValues matches.
            // Index 3, and also no selection (-1), fall into the Promille branch.
            if (cbCNHorNEinheit.SelectedIndex == 0)
            {
                this.dsConst.Tables["CNHORLINE"].Rows[0]["EINHEIT"] = "Grad";
            }
            else if (cbCNHorNEinheit.SelectedIndex == 1)
            {
                this.dsConst.Tables["CNHORLINE"].Rows[0]["EINHEIT"] = "Alter Gon";
            }
            else if (cbCNHorNEinheit.SelectedIndex == 2)
            {
                this.dsConst.Tables["CNHORLINE"].Rows[0]["EINHEIT"] = "Gon";
            }
            else
            {
                this.dsConst.Tables["CNHORLINE"].Rows[0]["EINHEIT"] = "Promille";
            }
            this.dsConst.Tables["CNHORLINE"].Rows[0]["A"] = tbCNHorA.Text;
            if (rbCNHorAZ.Checked)
            {
                this.dsConst.Tables["CNHORLINE"].Rows[0]["AART"] = "zielpunkt";
            }
            else
            {
                this.dsConst.Tables["CNHORLINE"].Rows[0]["AART"] = "false";
            }
            this.dsConst.WriteXml(easyQP.Get().ConfigDir + "\\module_konstruktionen.cfg.xml");
        }

        /// <summary>
        /// Receives a slope computed from a picked reference line, for example 0.05 for a rise of 1
        /// over a run of 20. It shows the slope in the current unit and the line's two point names
        /// in P1 and P2. It also records both names and the horizon name in referenceHash for the
        /// construction.
        /// </summary>
        public void setSlopeVal(double slopeValue, string beginPointMeaning, string endPointMeaning, string horizontName)
        {
            
            // Keeps the old slope text before setSlopeValueFromLine receives the new value.
            this.actualSlopeValue = tbCNHorNeigung.Text;
            
            this.setSlopeValueFromLine(tbCNHorNeigung, cbCNHorNEinheit, slopeValue);
            // P1 and P2 are filled after the slope. This matters because a change to the slope
            // text runs updatePreviewValues, which clears both boxes.
            tbCNHorizontP1.Text = beginPointMeaning;
            tbCNHorizontP2.Text = endPointMeaning;

            referenceHash["beginPointMeaning"] = beginPointMeaning;
            referenceHash["endPointMeaning"] = endPointMeaning;
            referenceHash["horizontName"] = horizontName;
        }

        public void setFocusOnFirst()
        {
            // The result of Focus is not used. A failed focus leaves the dialog unchanged.
            bool succeeded = this.tbCNHorNeigung.Focus();
        }

        /// <summary>
        /// Records the caught reference point, its horizon name and its point name in
        /// referenceHash. It reloads the saved dialog values only when asked to.
        /// </summary>
        public void setReferencePoint(PointF refPoint, string horizonName, string refPointMeaning, bool retrieveConstValuesFromFile)
        {
                
                referenceHash["referencePoint"] = refPoint;
                referenceHash["horizonName"] = horizonName;
                referenceHash["refPointMeaning"] = refPointMeaning;
                if (retrieveConstValuesFromFile) retrieveStoredConstValues();
            
        }

        /// <summary>
        /// Records the picked horizon in referenceHash and reloads the saved values on the shared
        /// form. It selects the slope text so typing replaces it, then runs a preview with the
        /// current inputs. The shown caller invokes it on cnhorForm itself, so both refer to the
        /// same dialog.
        /// </summary>
        public void setReferenceHorizon(string horizontID, string horizonName, bool retrieveConstValuesFromFile)
        {
            
                referenceHash["horizontID"] = horizontID;
                referenceHash["horizontName"] = horizonName;
                cnhorForm.retrieveStoredConstValues();
                cnhorForm.tbCNHorNeigung.SelectAll();
                if (retrieveConstValuesFromFile) cnhorForm.retrieveStoredConstValues();
                this.updatePreviewValues(this.tbCNHorNeigung);
            
        }

        /// <summary>
        /// Any Closing of the form, including closes from the buttons, Escape and the end of
        /// runFunctionPerform, goes through closeCDialog with true.
        /// </summary>
        private void form_closed(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.closeCDialog(true);
        }

        /// <summary>
        /// Rechecks the slope against the newly chosen unit, using the combo box text, and then
        /// reruns the preview. Both steps are skipped while some input already carries an error.
        /// </summary>
        private void cbCNHorNEinheit_indexchange(object sender, System.EventArgs e)
        {
            if (this.isAllValidated)
            {
                this.k.checkValueRange(this.tbCNHorNeigung, this.ep, ((Control)sender).Text.Trim());
                this.checkValidInput(this.controlList, this.bCNHorOK);
            }
        }

        /// <summary>
        /// Opens a nested interactive context on the shared graphics context, creating that context
        /// first if needed. The user picks a reference line in it, and the slope goes to the shared
        /// dialog returned by Get. The nested context is closed again afterwards.
        /// </summary>
        private void bCNHorNeigung_click(object sender, System.EventArgs e)
        {
            if (gif == null) gif = easyQP.CreateIC();
            lorlaZa.graphicInteractiveContext localgc = gif.UsedDataSourceModule.CreateCreateInteractiveContextNested();
            selectSlope(localgc, CNHorizont.Get());
            localgc.CloseContext();
        }

        /// <summary>
        /// Builds the construction from the dialog inputs, saves them and runs the construction. It
        /// then updates the reference point and closes the dialog.
        /// </summary>
        private void bCNHorOK_click(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            string meaningP1 = tbCNHorizontP1.Text;
            string meaningP2 = tbCNHorizontP2.Text;
            // This start value stays in place on the multi-construction path, because only the
            // single construction replaces it.
            PointF tempReferencePoint = new PointF(9999999f,9999999f);
            string horType = "";
            if (rbCNHorAPar.Checked) horType = "paralle";
                else horType = "zielpunkt";
            // With the embankment option on, the Auftrag slope and unit are used as the main
            // slope. The Abtrag pair goes in as the second slope, tagged "Böschungsneigung".
            if (checkBox1.Checked)
            {
                setConstructionHashTableValues(tbCNHorA.Text.Trim(),
                    tbCNHorNeigungBöschungAuftrag.Text.Trim(), cbCNHorNeigungBöschungAuftrag.Text.Trim(), horType,
                    "",
                    tbCNHorNeigungBöschungAbtrag.Text.Trim(), cbCNHorNeigungBöschungAbtrag.Text.Trim(), "Böschungsneigung");
            }
            else
            {
                setConstructionHashTableValues(tbCNHorA.Text.Trim(), tbCNHorNeigung.Text.Trim(), cbCNHorNEinheit.Text.Trim(), horType, "", "", "", "");
            }

            // Test, ob ein Makro ausgeführt wird und man im Preview-Modus Konstruktion startet (Multipreview)
            // weiterhin muss bei kein Multu-Preview-Modus die Punktbezeichnung abgefragt werden
            if (hasMultiConstruction())
            {
                // A multi construction asks for a new point name first. Cancelling that dialog
                // restores the cursor and returns, so nothing is saved and this dialog stays open.
                if (!isMultiConstructionCancelled)
                {
                    PointMeaningDialog pmd = new PointMeaningDialog(main, 0);
                    // Punkbezeichnung Eingabe und Bestätigung
                    DialogResult hasClosed = pmd.ShowDialog();
                    if (!pmd.IsCancelled)
                    {
                        newPointMeaningMultiConstruction = pmd.NewPointMeaningString;
                    }
                    else
                    {
                        this.Cursor = Cursors.Default;
                        return; //cancel
                    }
                    // Lets pending window messages run after the name dialog closes, before the
                    // save and the multi construction start.
                    System.Windows.Forms.Application.DoEvents();
                    writeBackConstValues();
                    this.executeMultiConstruction("CNHORLINE", this.constructionHash, "", this.checkBoxCNHorizont.Checked, false);
                    // Any construction errors collected during the multi run are shown in the main
                    // form's error dialog.
                    if (errorList.Count > 0) main.initializeConstructionErrorDialog(errorList);
                }
                this.Close();
            }
            else
            {
                writeBackConstValues();
                tempReferencePoint = executeConstructionHash("CNHORLINE", constructionHash, false, true, "");
            }
            // The reference point is replaced only when X is neither 8888 nor 999 and shiftString
            // is not "keiner". The new point is rounded to three decimals, so 12.34567 becomes
            // 12.346.
            if (tempReferencePoint.X != 8888 && tempReferencePoint.X != 999)
                if (shiftString != "keiner")
                    this.referenceHash["referencePoint"] = new PointF((float)Math.Round(tempReferencePoint.X,3), (float)Math.Round(tempReferencePoint.Y,3));
            // The status message is posted only when no macro is recording, or when this is the
            // first recorded command.
            if (!(main.IsRecordingMacro) || (main.IsRecordingMacro && main.IsFirstRecCommand))
                main.setMessage(false, true, "CNHORLINE", "Horizont/Linie ausgewählt! (CNHorizont_OK_Click)", false);
            this.Cursor = Cursors.Default;
            this.closeCDialog(false);
        }

        /// <summary>
        /// Saves where the next construction dialog should open. That is the screen point at client
        /// (-5,-31), kept no further left or up than the main form's client origin. It also closes
        /// the shared graphics context if one exists.
        /// </summary>
        private void CNHorizont_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            this.isFormActive = false;
            Point locationPointOnScreen = PointToScreen(new Point(-5, -31));
            Point mainPointOnScreen = main.PointToScreen(new Point(0, 0));
            if (locationPointOnScreen.X < mainPointOnScreen.X) locationPointOnScreen.X = mainPointOnScreen.X;
            if (locationPointOnScreen.Y < mainPointOnScreen.Y) locationPointOnScreen.Y = mainPointOnScreen.Y;
            main.constructionDialogLocationPoint = locationPointOnScreen;
            if (gif != null) gif.CloseContext();
        }

        private void bCNHorCancel_Click(object sender, System.EventArgs e)
        {
            this.closeCDialog(false);
        }

        /// <summary>
        /// Each typed character is first passed through substituteCharacter. Setting Handled from
        /// validateInput rejects the key when the resulting text, with the current selection
        /// replaced, would not be valid.
        /// </summary>
        private void textBoxCNHorizont_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = this.k.substituteCharacter(e.KeyChar);
            e.Handled = this.k.validateInput(((TextBox)sender).Text, ((TextBox)sender).SelectionStart, ((TextBox)sender).SelectionLength, e.KeyChar,true);
        }

        /// <summary>
        /// Checks the range of a changed text box and then reruns the preview. Only the slope box
        /// is checked against the selected unit. Editing the slope also clears P1 and P2, so they
        /// no longer name the points of a picked line.
        /// </summary>
        private void updatePreviewValues(object sender)
        {
            if (((Control)sender).Name == "tbCNHorNeigung")
            {
                this.k.checkValueRange(sender, this.ep, this.cbCNHorNEinheit.Text.Trim());
                tbCNHorizontP1.ResetText();
                tbCNHorizontP2.ResetText();
            }
            else
                this.k.checkValueRange(sender, this.ep, "");
            this.checkValidInput(this.controlList, this.bCNHorOK);
        }

        private void textBoxCNHorizont_TextChanged(object sender, System.EventArgs e)
        {
            this.updatePreviewValues(sender);
        }

        
        /// <summary>
        /// Enables OK only if every box in controlList is free of ErrorProvider messages and the
        /// preview construction yields coordinates that setPointValueText accepts. The same inputs
        /// are written to constructionHash, and a preview run of the construction fills the X/Y
        /// labels.
        /// </summary>
        private void checkValidInput(System.Collections.ArrayList controlList, Button calculateButton)
        {
            this.isAllValidated = true;
            for (int i = 0; i < controlList.Count; i++)
            {
                if (this.ep.GetError((Control)controlList[i]) != "")
                {
                    this.isAllValidated = false;
                    break;
                }
            }
            if (this.isAllValidated)
            {
                string horType = "";
                if (rbCNHorAPar.Checked) horType = "paralle";
                else horType = "zielpunkt";
                if (!checkBox1.Checked)
                {
                    setConstructionHashTableValues(tbCNHorA.Text.Trim(), tbCNHorNeigung.Text.Trim(), cbCNHorNEinheit.Text.Trim(), horType, "", "", "", "");
                }
                else
                {
                    // In embankment mode the preview passes Abtrag as the main slope and Auftrag
                    // as the second slope.
                    setConstructionHashTableValues(tbCNHorA.Text.Trim(),
                        tbCNHorNeigungBöschungAbtrag.Text.Trim(), cbCNHorNeigungBöschungAbtrag.Text.Trim(), horType,
                        "",
                        tbCNHorNeigungBöschungAuftrag.Text.Trim(), cbCNHorNeigungBöschungAuftrag.Text.Trim(), "Böschungsneigung");
                }
                PointF valuePoint = executeConstructionHash("CNHORLINE", constructionHash, true, false, "");
                calculateButton.Enabled = setPointValueText(valuePoint, this.lCHorX, this.lCHorY);
            }
            else
            {
                calculateButton.Enabled = false;
            }
        }

        /// <summary>
        /// Switching between Parallel and Zielpunkt changes the construction, so the preview is
        /// rerun. The handler is attached only to the Parallel button, which is enough because the
        /// two buttons always toggle together.
        /// </summary>
        private void rbCNHorAPar_CheckedChanged(object sender, System.EventArgs e)
        {
            this.checkValidInput(this.controlList, this.bCNHorOK);
        }

        /// <summary>
        /// Marks the form active and allows the move effect from now on.
        /// </summary>
        private void CNHorizont_Load(object sender, System.EventArgs e)
        {
            this.isFormActive = true;
            this.canMove = true;
        }



        private void CNHorizont_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Escape closes through the normal Closing path.
            if (e.KeyCode == Keys.Escape) Close();
            // Return runs the same path as the OK button, including the save, while OK is enabled.
            if (e.KeyCode == Keys.Return && this.bCNHorOK.Enabled)
            {
                System.EventArgs e2 = new System.EventArgs();
                this.bCNHorOK_click(this.bCNHorOK, e2);
            }
        }

        /// <summary>
        /// Makes the form half transparent while it is being dragged. ResizeEnd, which WinForms
        /// also raises when a move ends, restores full opacity.
        /// </summary>
        private void CNHorizont_Move(object sender, System.EventArgs e)
        {
            if (this.canMove) this.Opacity = 0.5;
        }

        private void CNHorizont_ResizeEnd(object sender, System.EventArgs e)
        {
            this.Opacity = 1;
        }

        /// <summary>
        /// Aufzeichnung: Durch Aufzeichnung des Befehls mit NULL wird der NULLPoint nicht als AssocMember mit aufgezeichnet.
        /// </summary>
        public static void CallFunction(object referencePoint, string referenceHorizonName)
        {
            // A fresh graphics context is created for every run and replaces any earlier one.
            gif =  easyQP.CreateIC();
            // With a recorded point the point stage is skipped: the point is stored as already
            // caught, and the loop waits for a horizon pick. Without one the loop starts by asking
            // for a reference point.
            if (referencePoint != null)
            {
                isRecorderCall = true;
                SurfaceTool.namedGeopoint refPointLocal = (SurfaceTool.namedGeopoint)referencePoint;
                runFunctionReferencePoint = new PointF((float)(refPointLocal.Y), (float)(refPointLocal.Z));
                runFunctionReferencePointHorizonName = referenceHorizonName;
                runFunctionReferencePointMeaning = refPointLocal.Punktbezeichnung;
                hasCaughtReferencePoint = true;
                hasCaughtReferenceHorizon = false;
                CNHorizont.runFunctionPerform();
            }
            else
            {
                isRecorderCall = false;
                CNHorizont.runFunctionPerform();
            }

        }

        /// <summary>
        /// Runs the interactive selection loop that drives the dialog, then closes the context and
        /// the dialog when the user ends the selection. The selection radius is read from
        /// OP_PRECISION in the BASICCAD configuration and parsed with the current culture.
        /// </summary>
        public static void runFunctionPerform()
        {
            
            gif.InitSelection();
            gif.SetSelectionColor(Color.Red);
            gif.SetSelectionRadius(double.Parse(easyQP.Get().CfgDataSet.Tables["BASICCAD"].Rows[0]["OP_PRECISION"].ToString()));
            // Without a caught point only the "modelle" layer can be picked. Once a point is
            // known, the terrain and planum layers become selectable as well.
            if (!isRecorderCall)
            {
                gif.UseSelectionByLayer("modelle");
                cnhorForm = null;
            }
            else
            {
                easyQP.Get().setMessage(false, true, "CNHORLINE", "Aufzeichnung: Konstruktion editieren", false);
                gif.UseSelectionByLayer("gelaendemodell");
                gif.UseSelectionByLayer("planumflaeche");
                cnhorForm = null;
            }
            SelectionHelper.StartPointSelection(gif);
            while (true)
            {
                // Each pass handles one pick. The first field of the object string, split on '|',
                // decides the branch: reference point, horizon, or reference line.
                lorlaZa.InputKind status = gif.SelectMultipleObjects();
                if (status == lorlaZa.InputKind.InputSelect)
                {
                    string[] entryAry;
                    if (getSelectedObjectValueSplitted(gif, out entryAry))
                    {
                        if (entryAry[0].ToString() == "gelaenderefpoint")
                        {
                            runFunctionReferencePoint = new PointF(float.Parse(entryAry[3].ToString()), float.Parse(entryAry[4].ToString()));
                            runFunctionReferencePointHorizonName = entryAry[2].ToString();
                            runFunctionReferencePointMeaning = entryAry[5].ToString();
                            hasCaughtReferencePoint = true;
                            hasCaughtReferenceHorizon = false;
                            easyQP.Get().setMessage(false, true, "CNHORLINE", "Aufzeichnung: Konstruktion editieren", false);
                            gif.UseSelectionByLayer("gelaendemodell");
                            gif.UseSelectionByLayer("planumflaeche");
                        }
                        else if (entryAry[0].ToString() == "horizonalley")
                        {
                            // A horizon pick is ignored until a point has been caught. The first
                            // valid pick creates and shows the shared form, and later picks reuse
                            // it with the new horizon.
                            if (hasCaughtReferencePoint)
                            {
                                if (cnhorForm == null)
                                {
                                    cnhorForm = new CNHorizont();
                                    cnhorForm.Show();
                                }
                                cnhorForm.setReferencePoint(runFunctionReferencePoint, runFunctionReferencePointHorizonName, runFunctionReferencePointMeaning, true);
                                hasCaughtReferenceHorizon = true;
                                
                                cnhorForm.setReferenceHorizon(entryAry[1].ToString(), entryAry[2].ToString(),true);
                                cnhorForm.setFocusOnFirst();
                                
                                easyQP.Get().setMessage(true, true, "", "", false);
                            }
                        }
                        else if (entryAry[0].ToString() == "cnbezugnivolinie")
                        {
                            // The slope is the difference of fields 7 and 4 divided by the
                            // difference of fields 6 and 3, rounded to five places. For example,
                            // (101-100)/(30-10) gives 0.05. Equal fields 6 and 3 give an infinite
                            // or NaN slope, not an exception.
                            if (cnhorForm != null)
                            {
                                double newSlopeValue = Math.Round((double.Parse(entryAry[7].ToString()) - double.Parse(entryAry[4].ToString())) / (double.Parse(entryAry[6].ToString()) - double.Parse(entryAry[3].ToString())), 5);

                                cnhorForm.setSlopeVal(newSlopeValue, entryAry[5].ToString(), entryAry[8].ToString(), entryAry[2].ToString());
                            }
                        }
                    }
                    else
                    {
                        continue;
                    }
                }
                else if (status == lorlaZa.InputKind.InputNothing)
                {
                    // An empty result caused by a user cancel keeps the loop running. Any other
                    // empty result clears the caught state and leaves the loop.
                    if (gif.GetCancelMode() == lorlaZa.CancelMode.CanceledByUser)
                    {
                        continue;
                    }
                    hasCaughtReferencePoint = false;
                    hasCaughtReferenceHorizon = false;
                    break;
                }
                
                else if (status == lorlaZa.InputKind.InputCanceled)
                {
                    break;
                }
            }
            // The caught flags are cleared on every exit, so the next run starts fresh. Closing
            // the dialog at the end means it is open only while this loop runs.
            hasCaughtReferencePoint = false;
            hasCaughtReferenceHorizon = false;
            SelectionHelper.EndSelection();
            gif.CloseContext();
            easyQP.ClearMessage();
            
            if (cnhorForm != null)
                cnhorForm.Close();
        }

        /// <summary>
        /// Ermittlung des gewählten Objektes, wenn mehrerer Objekte gewählt wurden.
        ///
        /// Vorgabe-DB so sortiert, dass Bezugsachse vor den Querprofilen
        /// </summary>
        private static bool getSelectedObjectValueSplitted(lorlaZa.graphicInteractiveContext gc, out string[] selectedObjectValueSplitted)
        {
            // Returns false when nothing is selected or when the choice dialog cannot be filled.
            // Otherwise the chosen object string, split on '|', is returned in
            // selectedObjectValueSplitted.
            selectedObjectValueSplitted = new string[]{};
            System.Collections.Generic.List<object> objectsAtPoint = gc.SelectedObjects;
            string selectedObjectValue = "";
            string noPointsText = "";
            // The hint shown in the choice dialog follows the current stage: reference point, then
            // reference plane, then reference object for the line.
            if (!hasCaughtReferencePoint) noPointsText = "Bitte wählen Sie einen Referenzpunkt für den Horizont/die Winkellinie im Modell aus.";
            else if (!hasCaughtReferenceHorizon) noPointsText = "Bitte wählen Sie eine Referenzebene aus.";
            else if (cnhorForm != null)  noPointsText = "Bitte wählen Sie ein Referenzobjekt für die Winkellinie aus.";

            // When several objects are hit, filterPointSelection narrows them down. If more than
            // one still remains, a PointSelectDialog opens at the last click position so the user
            // can choose.
            if (objectsAtPoint.Count > 1)
            {
                objectsAtPoint = easyQP.GlobalInstance.filterPointSelection(objectsAtPoint);
                if (objectsAtPoint.Count == 1)
                {
                    selectedObjectValue = (string)objectsAtPoint[0];
                }
                else
                {
                    PointSelectDialog psd = new PointSelectDialog();
                    if (!psd.initializeListValues(objectsAtPoint, noPointsText)) return false;
                    psd.Location = easyQP.Get().actualClickedMousePositionPoint;
                    DialogResult hasClosed = psd.ShowDialog();
                    selectedObjectValue = psd.ActSelectedObjectString;
                }
            }
            else if (objectsAtPoint.Count == 1)
            {
                selectedObjectValue = (string)objectsAtPoint[0];
            }
            else
            {
                return false;
            }
            
            selectedObjectValueSplitted = selectedObjectValue.Split(new char[] { '|' });
            return true;
        }

        /// <summary>
        /// When the option is switched on, an embankment box that still reads "0" is seeded from
        /// the main slope, and its unit is set to Gon. A slope of "5" gives Auftrag "5" and Abtrag
        /// "-5". The main slope inputs and the embankment inputs are enabled alternately.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (tbCNHorNeigungBöschungAuftrag.Text == "0")
            {
                tbCNHorNeigungBöschungAuftrag.Text = tbCNHorNeigung.Text;
                cbCNHorNeigungBöschungAuftrag.SelectedIndex = 2;
            }
            if (tbCNHorNeigungBöschungAbtrag.Text == "0")
            {
                tbCNHorNeigungBöschungAbtrag.Text = "-" + tbCNHorNeigung.Text;
                cbCNHorNeigungBöschungAbtrag.SelectedIndex = 2;
            }
            tbCNHorNeigungBöschungAbtrag.Enabled = checkBox1.Checked;
            tbCNHorNeigungBöschungAuftrag.Enabled = checkBox1.Checked;
            cbCNHorNeigungBöschungAbtrag.Enabled = checkBox1.Checked;
            cbCNHorNeigungBöschungAuftrag.Enabled = checkBox1.Checked;
            tbCNHorNeigung.Enabled = !checkBox1.Checked;
            cbCNHorNEinheit.Enabled = !checkBox1.Checked;
        }

        

        /// <summary>
        /// Waits on the terrain layer for a pick of a reference line and sends the slope computed
        /// from it to the passed dialog. It stops after the first such pick, when the user ends the
        /// selection, or when selection is cancelled. Other object types are ignored.
        /// </summary>
        public static void selectSlope(lorlaZa.graphicInteractiveContext localgc, CNHorizont cnhorForm)
        {
            easyQP.Get().setMessage(false, true, "CNHORLINE", "Standortneigung auswählen", false);
            localgc.InitSelection();
            localgc.SetSelectionColor(Color.Red);
            localgc.SetSelectionRadius(double.Parse(easyQP.Get().CfgDataSet.Tables["BASICCAD"].Rows[0]["OP_PRECISION"].ToString()));
            localgc.UseSelectionByLayer("gelaendemodell");
            SelectionHelper.StartPointSelection(localgc);
            while (true)
            {
                lorlaZa.InputKind status = localgc.SelectMultipleObjects();
                if (status == lorlaZa.InputKind.InputSelect)
                {
                    string[] entryAry;
                    if (getSelectedObjectValueSplitted(localgc, out entryAry))
                    {
                        if (entryAry[0].ToString() == "cnbezugnivolinie")
                        {
                            if (cnhorForm != null)
                            {
                                double newSlopeValue = Math.Round((double.Parse(entryAry[7].ToString()) - double.Parse(entryAry[4].ToString())) / (double.Parse(entryAry[6].ToString()) - double.Parse(entryAry[3].ToString())), 5);

                                cnhorForm.setSlopeVal(newSlopeValue, entryAry[5].ToString(), entryAry[8].ToString(), entryAry[2].ToString());
                            }
                            // The loop ends after a reference line is picked, even when no dialog
                            // was passed in to receive the slope.
                            break;
                        }
                    }
                    else
                    {
                        continue;
                    }
                }
                else if (status == lorlaZa.InputKind.InputNothing)
                {
                    if (localgc.GetCancelMode() == lorlaZa.CancelMode.CanceledByUser)
                    {
                        continue;
                    }
                    break;
                }
                else if (status == lorlaZa.InputKind.InputCanceled)
                {
                    break;
                }
            }
            SelectionHelper.EndSelection();
            // Restores the main status message once selection has ended.
            easyQP.Get().setMessage(true, true, "", "", false);
        }
    }
}
