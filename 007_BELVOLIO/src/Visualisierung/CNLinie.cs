/*
 * Runs a dialog that builds a slope construction from a reference point, a reference line and a
 * slope value, and runs the static pick loop that feeds it. CallFunction creates the shared
 * interactive context gif and calls runFunctionPerform, which loops over canvas picks. An "HP"
 * pick stores a reference point in static fields. The first "L3P" pick after that creates or
 * reuses the single dialog in cnlForm and hands it the point and line; later "L3P" picks derive a
 * slope from the line's end points. Every edit re-runs checkValidInput, which previews the result
 * and enables OK, and OK stores the settings in the "CNLinie" table and executes the construction.
 */
namespace BELVOLIO.Visualisierung
{
    using global::easyQP.Visualisierung;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    using lorlaZa;

    public class CNLinie : CConstruction
    {
        /// <summary>
        /// Appended to ConfigDir to form the path that writeBackConstValues writes the whole
        /// dsConst data set to.
        /// </summary>
        internal const string ConfigMasterCnlinie = "ConfigMasterCnlinie";
        /// <summary>
        /// Layer names and a marker string passed to the selection and reference methods below;
        /// only the layer passed to UseSelectionByLayer can be picked.
        /// </summary>
        internal const string LayHoehenpunkt = "LayHoehenpunkt";
        internal const string LaySelektFestpkt = "LaySelektFestpkt";
        internal const string LaySelektRefPunkt = "LaySelektRefPunkt";
        internal const string SVFestpunkt = "SVFestpunkt";
        /// <summary>
        /// Passed as the horizontal calculation method when "parallel" is checked; "Z" is passed
        /// for "senkrecht". Its value is its own name as a string.
        /// </summary>
        internal const string referencePointAxisString = "referencePointAxisString";
        private GroupBox gbCNLinieA;
        private Label lCNLinieAL;
        private Label lCNLinieA;
        private TextBox tbCNLinieA;
        private RadioButton rbCNLinieAPar;
        private RadioButton rbCNLinieAZ;
        private Button bCNLinieNeigung;
        private Button bCNLinieOK;
        private Button bCNLinieCancel;
        private HelpProvider CNLinieHelpProvider;
        private StatusStrip statusStripCNLinie;
        private ToolStripStatusLabel toolStripStatusLabelCNLinie;
        private TableLayoutPanel tableLayoutPanel1;
        private System.ComponentModel.Container components;
        private bool isFormActive;
        private GroupBox groupBoxKonstruktion;
        private Label lCNLinieKonstruktion;
        private GroupBox groupBoxKoordinaten;
        private Label lCLinieY;
        private Label lCLinieX;
        private GroupBox gbCNAchseNeigung;
        private CheckBox checkBoxCNLinie;
        private TextBox tbCNLinieP2;
        private Label label3;
        private Label label2;
        private TextBox tbCNLinieP1;
        private Label lCNLinieNeigung;
        private TextBox tbCNLinieNeigung;
        private Label lCNLinieEinheit;
        private ComboBox cbCNLinieNEinheit;

        /// <summary>
        /// Holds one error text per control, set by k.checkValueRange; checkValidInput treats a
        /// non-empty text as invalid.
        /// </summary>
        private ErrorProvider ep = new ErrorProvider();
        /// <summary>
        /// The two text boxes whose errors decide whether OK is enabled; filled in the
        /// parameterless constructor.
        /// </summary>
        private ArrayList controlList = new ArrayList();

        /// <summary>
        /// The one dialog the static pick code works on, returned by Get. runFunctionPerform sets
        /// it to null at its start and creates it on the first line pick.
        /// </summary>
        private static CNLinie cnlForm = null;

        /// <summary>
        /// Result of the last checkValidInput run. A unit change only re-checks while this is true,
        /// so after an error the unit box has no effect until a text box changes.
        /// </summary>
        private bool isAllValidated = true;
        /// <summary>
        /// Set true on Load; CNLinie_Move only dims the form while it is true and cnlForm exists.
        /// </summary>
        private bool canMove = true;

        /// <summary>
        /// Progress of the pick loop: a point must be caught before a line pick opens the dialog.
        /// Both flags go back to false when selection is cancelled, and
        /// getSelectedObjectValueSplitted uses them to pick its prompt.
        /// </summary>
        private static bool hasCaughtReferencePoint = false;
        private static bool hasCaughtReferenceLine = false;

        /// <summary>
        /// Text of the slope box as it was just before setSlopeVal replaced it.
        /// </summary>
        string actualSlopeValue;

        /// <summary>
        /// True when CallFunction received a reference point; runFunctionPerform then selects on
        /// the fixed point and reference point layers instead of the height point layer.
        /// </summary>
        private static bool isRecorderCall = false;

        /// <summary>
        /// Reference point data from the last "HP" pick or from CallFunction, handed to the dialog
        /// on the first line pick.
        /// </summary>
        private static PointF runFunctionReferencePoint = new PointF();
        private static string runFunctionReferencePointHorizonName = "";
        private static string runFunctionReferencePointMeaning = "";

        /// <summary>
        /// Shared interactive context. CallFunction replaces it on every call,
        /// bCNLinieNeigung_click creates it only if it is still null, and CNLinie_FormClosing
        /// closes it.
        /// </summary>
        private static lorlaZa.graphicInteractiveContext gif = null;

        /// <summary>
        /// Returns null before the first line pick of a run, and again once a new
        /// runFunctionPerform starts.
        /// </summary>
        public static CNLinie Get()
        {
            return cnlForm;
        }

        /// <summary>
        /// Builds the controls, registers the two validated text boxes and takes the main form, its
        /// construction data set and a new Konstruktion. The dialog opens at the location saved by
        /// the last CNLinie_FormClosing.
        /// </summary>
        public CNLinie()
        {
            InitializeComponent();
            controlList.Add(tbCNLinieNeigung);
            controlList.Add(tbCNLinieA);
            main = easyQP.Get();
            this.Location = main.constructionDialogLocationPoint;
            dsConst = main.ConstDataSet;
            kon = new BELVOLIO.Fachkonzept.Konstruktion(main);
            easyQP.FormatForWinXP(this);
            callCheckMethod();
        }

        /// <summary>
        /// Chains to the parameterless constructor, so the setup runs twice; main becomes mainForm,
        /// and the data set is read from mainForm.ConstDataSet.
        /// </summary>
        public CNLinie(easyQP mainForm, DataSet dsConst) : this()
        {
            main = mainForm;
            this.Location = main.constructionDialogLocationPoint;
            this.dsConst = mainForm.ConstDataSet;
            kon = new BELVOLIO.Fachkonzept.Konstruktion(main);
            easyQP.FormatForWinXP(this);
            callCheckMethod(); // wird im empty ctor schon aufgerufen!
        }

        /// <summary>
        /// Gives the static selectSlope access to the angle box so it can pass it to
        /// updatePreviewValues.
        /// </summary>
        public TextBox GetTextBox_tbCNLinieA()
        {
            return this.tbCNLinieA;
        }

        public bool IsFormActive
        {
            get { return this.isFormActive; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Both text boxes share the TextChanged and KeyPress handlers, and only
        /// rbCNLinieAPar has a CheckedChanged handler. Minimum and maximum size are equal, so the
        /// form cannot be resized. Start text and checked states are set before the handlers are
        /// attached, so building the controls raises no previews.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CNLinie));
            this.gbCNLinieA = new System.Windows.Forms.GroupBox();
            this.lCNLinieAL = new System.Windows.Forms.Label();
            this.lCNLinieA = new System.Windows.Forms.Label();
            this.tbCNLinieA = new System.Windows.Forms.TextBox();
            this.rbCNLinieAPar = new System.Windows.Forms.RadioButton();
            this.rbCNLinieAZ = new System.Windows.Forms.RadioButton();
            this.bCNLinieNeigung = new System.Windows.Forms.Button();
            this.bCNLinieOK = new System.Windows.Forms.Button();
            this.bCNLinieCancel = new System.Windows.Forms.Button();
            this.CNLinieHelpProvider = new System.Windows.Forms.HelpProvider();
            this.checkBoxCNLinie = new System.Windows.Forms.CheckBox();
            this.tbCNLinieP2 = new System.Windows.Forms.TextBox();
            this.tbCNLinieP1 = new System.Windows.Forms.TextBox();
            this.tbCNLinieNeigung = new System.Windows.Forms.TextBox();
            this.cbCNLinieNEinheit = new System.Windows.Forms.ComboBox();
            this.groupBoxKonstruktion = new System.Windows.Forms.GroupBox();
            this.lCNLinieKonstruktion = new System.Windows.Forms.Label();
            this.groupBoxKoordinaten = new System.Windows.Forms.GroupBox();
            this.lCLinieY = new System.Windows.Forms.Label();
            this.lCLinieX = new System.Windows.Forms.Label();
            this.gbCNAchseNeigung = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lCNLinieNeigung = new System.Windows.Forms.Label();
            this.lCNLinieEinheit = new System.Windows.Forms.Label();
            this.statusStripCNLinie = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelCNLinie = new System.Windows.Forms.ToolStripStatusLabel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.dsConst)).BeginInit();
            this.gbCNLinieA.SuspendLayout();
            this.groupBoxKonstruktion.SuspendLayout();
            this.groupBoxKoordinaten.SuspendLayout();
            this.gbCNAchseNeigung.SuspendLayout();
            this.statusStripCNLinie.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbCNLinieA
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.gbCNLinieA, 5);
            this.gbCNLinieA.Controls.Add(this.lCNLinieAL);
            this.gbCNLinieA.Controls.Add(this.lCNLinieA);
            this.gbCNLinieA.Controls.Add(this.tbCNLinieA);
            this.gbCNLinieA.Controls.Add(this.rbCNLinieAPar);
            this.gbCNLinieA.Controls.Add(this.rbCNLinieAZ);
            this.gbCNLinieA.Dock = DockStyle.Fill;
            this.gbCNLinieA.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbCNLinieA.ForeColor = System.Drawing.Color.Black;
            this.gbCNLinieA.Location = new System.Drawing.Point(10, 227);
            this.gbCNLinieA.Name = "gbCNLinieA";
            this.gbCNLinieA.Size = new System.Drawing.Size(318, 59);
            this.gbCNLinieA.TabIndex = 15;
            this.gbCNLinieA.TabStop = false;
            this.gbCNLinieA.Text = "(\'A\') Neigung parallel/senkrecht";
            // 
            // lCNLinieAL
            // 
            this.lCNLinieAL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lCNLinieAL.ForeColor = System.Drawing.Color.Black;
            this.lCNLinieAL.Location = new System.Drawing.Point(116, 23);
            this.lCNLinieAL.Name = "lCNLinieAL";
            this.lCNLinieAL.Size = new System.Drawing.Size(24, 16);
            this.lCNLinieAL.TabIndex = 18;
            this.lCNLinieAL.Text = "gon";
            this.lCNLinieAL.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lCNLinieA
            // 
            this.lCNLinieA.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lCNLinieA.ForeColor = System.Drawing.Color.Black;
            this.lCNLinieA.Location = new System.Drawing.Point(16, 25);
            this.lCNLinieA.Name = "lCNLinieA";
            this.lCNLinieA.Size = new System.Drawing.Size(40, 16);
            this.lCNLinieA.TabIndex = 16;
            this.lCNLinieA.Text = "Horiz.:";
            // 
            // tbCNLinieA
            // 
            this.tbCNLinieA.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbCNLinieA.ForeColor = System.Drawing.Color.Black;
            this.CNLinieHelpProvider.SetHelpString(this.tbCNLinieA, "Eingabe des Richtungswinkels (in gon)");
            this.tbCNLinieA.Location = new System.Drawing.Point(67, 22);
            this.tbCNLinieA.Name = "tbCNLinieA";
            this.CNLinieHelpProvider.SetShowHelp(this.tbCNLinieA, true);
            this.tbCNLinieA.Size = new System.Drawing.Size(48, 22);
            this.tbCNLinieA.TabIndex = 17;
            this.tbCNLinieA.Text = "0";
            this.tbCNLinieA.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbCNLinieA.TextChanged += new System.EventHandler(this.textBoxCNLinie_TextChanged);
            this.tbCNLinieA.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxCNLinie_KeyPress);
            // 
            // rbCNLinieAPar
            // 
            this.rbCNLinieAPar.Checked = true;
            this.rbCNLinieAPar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbCNLinieAPar.ForeColor = System.Drawing.Color.Black;
            this.rbCNLinieAPar.Location = new System.Drawing.Point(167, 19);
            this.rbCNLinieAPar.Name = "rbCNLinieAPar";
            this.rbCNLinieAPar.Size = new System.Drawing.Size(104, 18);
            this.rbCNLinieAPar.TabIndex = 19;
            this.rbCNLinieAPar.TabStop = true;
            this.rbCNLinieAPar.Text = "parallel zur Achse";
            this.rbCNLinieAPar.CheckedChanged += new System.EventHandler(this.rbCNLinieAPar_CheckedChanged);
            // 
            // rbCNLinieAZ
            // 
            this.rbCNLinieAZ.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbCNLinieAZ.ForeColor = System.Drawing.Color.Black;
            this.rbCNLinieAZ.Location = new System.Drawing.Point(167, 38);
            this.rbCNLinieAZ.Name = "rbCNLinieAZ";
            this.rbCNLinieAZ.Size = new System.Drawing.Size(102, 15);
            this.rbCNLinieAZ.TabIndex = 20;
            this.rbCNLinieAZ.Text = "senkrecht zur Achse";
            // 
            // bCNLinieOK
            // 
            this.bCNLinieOK.Dock = DockStyle.Fill;
            this.bCNLinieOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bCNLinieOK.ForeColor = System.Drawing.Color.Black;
            this.CNLinieHelpProvider.SetHelpString(this.bCNLinieOK, "Festlegung der Kontruktionsachse und Beenden der Dialogbox");
            this.bCNLinieOK.Location = new System.Drawing.Point(92, 289);
            this.bCNLinieOK.Margin = new Padding(0);
            this.bCNLinieOK.Name = "bCNLinieOK";
            this.CNLinieHelpProvider.SetShowHelp(this.bCNLinieOK, true);
            this.bCNLinieOK.Size = new System.Drawing.Size(70, 27);
            this.bCNLinieOK.TabIndex = 21;
            this.bCNLinieOK.Text = "OK";
            this.bCNLinieOK.Click += new System.EventHandler(this.bCNLinieOK_click);
            // 
            // bCNLinieCancel
            // 
            this.bCNLinieCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCNLinieCancel.Dock = DockStyle.Fill;
            this.bCNLinieCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bCNLinieCancel.ForeColor = System.Drawing.Color.Black;
            this.CNLinieHelpProvider.SetHelpString(this.bCNLinieCancel, "Verwerfen der Eingaben und Beenden des Konstruktionsdialogs");
            this.bCNLinieCancel.Location = new System.Drawing.Point(176, 289);
            this.bCNLinieCancel.Margin = new Padding(0);
            this.bCNLinieCancel.Name = "bCNLinieCancel";
            this.CNLinieHelpProvider.SetShowHelp(this.bCNLinieCancel, true);
            this.bCNLinieCancel.Size = new System.Drawing.Size(70, 27);
            this.bCNLinieCancel.TabIndex = 22;
            this.bCNLinieCancel.Text = "Abbruch";
            this.bCNLinieCancel.Click += new System.EventHandler(this.bCNLinieCancel_Click);
            // 
            // checkBoxCNLinie
            // 
            this.checkBoxCNLinie.AutoSize = true;
            this.checkBoxCNLinie.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxCNLinie.ForeColor = System.Drawing.Color.Black;
            this.CNLinieHelpProvider.SetHelpString(this.checkBoxCNLinie, "Eingabe in Tabelle COMLINE (NEUDEF und löschen)");
            this.checkBoxCNLinie.Location = new System.Drawing.Point(15, 60);
            this.checkBoxCNLinie.Name = "checkBoxCNLinie";
            this.CNLinieHelpProvider.SetShowHelp(this.checkBoxCNLinie, true);
            this.checkBoxCNLinie.Size = new System.Drawing.Size(224, 17);
            this.checkBoxCNLinie.TabIndex = 10;
            this.checkBoxCNLinie.Text = "Protokollierung in der Tabelle COMLINE";
            this.checkBoxCNLinie.UseVisualStyleBackColor = true;
            // 
            // tbCNLinieP2
            // 
            this.tbCNLinieP2.Enabled = false;
            this.tbCNLinieP2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbCNLinieP2.ForeColor = System.Drawing.Color.Black;
            this.CNLinieHelpProvider.SetHelpString(this.tbCNLinieP2, "Bezeichnung des Stützpunktes");
            this.tbCNLinieP2.Location = new System.Drawing.Point(67, 112);
            this.tbCNLinieP2.Name = "tbCNLinieP2";
            this.CNLinieHelpProvider.SetShowHelp(this.tbCNLinieP2, true);
            this.tbCNLinieP2.Size = new System.Drawing.Size(247, 22);
            this.tbCNLinieP2.TabIndex = 14;
            // 
            // tbCNLinieP1
            // 
            this.tbCNLinieP1.Enabled = false;
            this.tbCNLinieP1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbCNLinieP1.ForeColor = System.Drawing.Color.Black;
            this.CNLinieHelpProvider.SetHelpString(this.tbCNLinieP1, "Bezeichnung des Stützpunktes");
            this.tbCNLinieP1.Location = new System.Drawing.Point(67, 84);
            this.tbCNLinieP1.Name = "tbCNLinieP1";
            this.CNLinieHelpProvider.SetShowHelp(this.tbCNLinieP1, true);
            this.tbCNLinieP1.Size = new System.Drawing.Size(247, 22);
            this.tbCNLinieP1.TabIndex = 12;
            // 
            // tbCNLinieNeigung
            // 
            this.tbCNLinieNeigung.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbCNLinieNeigung.ForeColor = System.Drawing.Color.Black;
            this.CNLinieHelpProvider.SetHelpString(this.tbCNLinieNeigung, "Eingabe des Neigungswertes der Konstruktionsachse in Tangentwert gon/m");
            this.tbCNLinieNeigung.Location = new System.Drawing.Point(67, 22);
            this.tbCNLinieNeigung.Name = "tbCNLinieNeigung";
            this.CNLinieHelpProvider.SetShowHelp(this.tbCNLinieNeigung, true);
            this.tbCNLinieNeigung.Size = new System.Drawing.Size(48, 22);
            this.tbCNLinieNeigung.TabIndex = 7;
            this.tbCNLinieNeigung.Text = "0";
            this.tbCNLinieNeigung.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbCNLinieNeigung.TextChanged += new System.EventHandler(this.textBoxCNLinie_TextChanged);
            this.tbCNLinieNeigung.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxCNLinie_KeyPress);
            // 
            // cbCNLinieNEinheit
            // 
            this.cbCNLinieNEinheit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCNLinieNEinheit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbCNLinieNEinheit.ForeColor = System.Drawing.Color.Black;
            this.CNLinieHelpProvider.SetHelpString(this.cbCNLinieNEinheit, "Auswahl der Einheit für den Tangentwert in m/100m (%), 1/gon, gon/m");
            this.cbCNLinieNEinheit.Items.AddRange(new object[] {
            "m/100m (%)",
            "1/gon",
            "gon/m",
            "tgMilli"});
            this.cbCNLinieNEinheit.Location = new System.Drawing.Point(176, 21);
            this.cbCNLinieNEinheit.Name = "cbCNLinieNEinheit";
            this.CNLinieHelpProvider.SetShowHelp(this.cbCNLinieNEinheit, true);
            this.cbCNLinieNEinheit.Size = new System.Drawing.Size(101, 21);
            this.cbCNLinieNEinheit.TabIndex = 8;
            this.cbCNLinieNEinheit.SelectedIndexChanged += new System.EventHandler(this.cbCNLinieNEinheit_indexchange);
            // 
            // bCNLinieNeigung
            // 
            this.bCNLinieNeigung.Location = new System.Drawing.Point(287, 20);
            this.bCNLinieNeigung.Name = "bCNLinieNeigung";
            this.bCNLinieNeigung.Size = new System.Drawing.Size(27, 25);
            this.bCNLinieNeigung.TabIndex = 9;
            this.bCNLinieNeigung.Text = "...";
            this.bCNLinieNeigung.Click += new System.EventHandler(this.bCNLinieNeigung_click);
            // 
            // groupBoxKonstruktion
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.groupBoxKonstruktion, 2);
            this.groupBoxKonstruktion.Controls.Add(this.lCNLinieKonstruktion);
            this.groupBoxKonstruktion.Dock = DockStyle.Fill;
            this.groupBoxKonstruktion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxKonstruktion.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.groupBoxKonstruktion.Location = new System.Drawing.Point(10, 11);
            this.groupBoxKonstruktion.Name = "groupBoxKonstruktion";
            this.groupBoxKonstruktion.Size = new System.Drawing.Size(149, 57);
            this.groupBoxKonstruktion.TabIndex = 0;
            this.groupBoxKonstruktion.TabStop = false;
            this.groupBoxKonstruktion.Text = "Konstruktion";
            // 
            // lCNLinieKonstruktion
            // 
            this.lCNLinieKonstruktion.AutoSize = true;
            this.lCNLinieKonstruktion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lCNLinieKonstruktion.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lCNLinieKonstruktion.Location = new System.Drawing.Point(12, 25);
            this.lCNLinieKonstruktion.Name = "lCNLinieKonstruktion";
            this.lCNLinieKonstruktion.Size = new System.Drawing.Size(93, 13);
            this.lCNLinieKonstruktion.TabIndex = 1;
            this.lCNLinieKonstruktion.Text = "Konstruktionstext";
            // 
            // groupBoxKoordinaten
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.groupBoxKoordinaten, 2);
            this.groupBoxKoordinaten.Controls.Add(this.lCLinieY);
            this.groupBoxKoordinaten.Controls.Add(this.lCLinieX);
            this.groupBoxKoordinaten.Dock = DockStyle.Fill;
            this.groupBoxKoordinaten.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxKoordinaten.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.groupBoxKoordinaten.Location = new System.Drawing.Point(179, 11);
            this.groupBoxKoordinaten.Name = "groupBoxKoordinaten";
            this.groupBoxKoordinaten.Size = new System.Drawing.Size(149, 57);
            this.groupBoxKoordinaten.TabIndex = 2;
            this.groupBoxKoordinaten.TabStop = false;
            this.groupBoxKoordinaten.Text = "Berechnete Koordinaten";
            // 
            // lCLinieY
            // 
            this.lCLinieY.AutoSize = true;
            this.lCLinieY.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lCLinieY.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lCLinieY.Location = new System.Drawing.Point(25, 34);
            this.lCLinieY.Name = "lCLinieY";
            this.lCLinieY.Size = new System.Drawing.Size(15, 13);
            this.lCLinieY.TabIndex = 4;
            this.lCLinieY.Text = "Y:";
            // 
            // lCLinieX
            // 
            this.lCLinieX.AutoSize = true;
            this.lCLinieX.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lCLinieX.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lCLinieX.Location = new System.Drawing.Point(25, 17);
            this.lCLinieX.Name = "lCLinieX";
            this.lCLinieX.Size = new System.Drawing.Size(15, 13);
            this.lCLinieX.TabIndex = 3;
            this.lCLinieX.Text = "X:";
            // 
            // gbCNAchseNeigung
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.gbCNAchseNeigung, 5);
            this.gbCNAchseNeigung.Controls.Add(this.checkBoxCNLinie);
            this.gbCNAchseNeigung.Controls.Add(this.tbCNLinieP2);
            this.gbCNAchseNeigung.Controls.Add(this.label3);
            this.gbCNAchseNeigung.Controls.Add(this.label2);
            this.gbCNAchseNeigung.Controls.Add(this.tbCNLinieP1);
            this.gbCNAchseNeigung.Controls.Add(this.lCNLinieNeigung);
            this.gbCNAchseNeigung.Controls.Add(this.tbCNLinieNeigung);
            this.gbCNAchseNeigung.Controls.Add(this.lCNLinieEinheit);
            this.gbCNAchseNeigung.Controls.Add(this.cbCNLinieNEinheit);
            this.gbCNAchseNeigung.Controls.Add(this.bCNLinieNeigung);
            this.gbCNAchseNeigung.Dock = DockStyle.Fill;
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
            this.label3.Font = new System.Drawing.Font("MS Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Location = new System.Drawing.Point(44, 115);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(19, 14);
            this.label3.TabIndex = 13;
            this.label3.Text = "P2:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("MS Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Location = new System.Drawing.Point(44, 87);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(19, 14);
            this.label2.TabIndex = 11;
            this.label2.Text = "P1:";
            // 
            // lCNLinieNeigung
            // 
            this.lCNLinieNeigung.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lCNLinieNeigung.ForeColor = System.Drawing.Color.Black;
            this.lCNLinieNeigung.Location = new System.Drawing.Point(12, 25);
            this.lCNLinieNeigung.Name = "lCNLinieNeigung";
            this.lCNLinieNeigung.Size = new System.Drawing.Size(40, 16);
            this.lCNLinieNeigung.TabIndex = 6;
            this.lCNLinieNeigung.Text = "Horiz.:";
            // 
            // lCNLinieEinheit
            // 
            this.lCNLinieEinheit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lCNLinieEinheit.ForeColor = System.Drawing.Color.Black;
            this.lCNLinieEinheit.Location = new System.Drawing.Point(125, 25);
            this.lCNLinieEinheit.Name = "lCNLinieEinheit";
            this.lCNLinieEinheit.Size = new System.Drawing.Size(48, 16);
            this.lCNLinieEinheit.TabIndex = 8;
            this.lCNLinieEinheit.Text = "Einheit";
            // 
            // statusStripCNLinie
            // 
            this.statusStripCNLinie.AllowMerge = false;
            this.statusStripCNLinie.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelCNLinie});
            this.statusStripCNLinie.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.statusStripCNLinie.Location = new System.Drawing.Point(0, 325);
            this.statusStripCNLinie.Name = "statusStripCNLinie";
            this.statusStripCNLinie.Size = new System.Drawing.Size(339, 22);
            this.statusStripCNLinie.SizingGrip = false;
            this.statusStripCNLinie.TabIndex = 23;
            this.statusStripCNLinie.Text = "statusStrip1";
            // 
            // toolStripStatusLabelCNLinie
            // 
            this.toolStripStatusLabelCNLinie.ForeColor = System.Drawing.Color.Red;
            this.toolStripStatusLabelCNLinie.Name = "toolStripStatusLabelCNLinie";
            this.toolStripStatusLabelCNLinie.Size = new System.Drawing.Size(46, 17);
            this.toolStripStatusLabelCNLinie.Text = "Status:";
            this.toolStripStatusLabelCNLinie.Visible = false;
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
            this.tableLayoutPanel1.Controls.Add(this.bCNLinieOK, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.bCNLinieCancel, 4, 4);
            this.tableLayoutPanel1.Controls.Add(this.groupBoxKoordinaten, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.groupBoxKonstruktion, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.gbCNLinieA, 1, 3);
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
            // CNLinie
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.bCNLinieCancel;
            this.ClientSize = new System.Drawing.Size(339, 347);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.statusStripCNLinie);
            this.Font = new System.Drawing.Font("MS Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(355, 385);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(355, 385);
            this.Name = "CNLinie";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Konstruktions-Neigung";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.CNLinie_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.form_closed);
            this.Move += new System.EventHandler(this.CNLinie_Move);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CNLinie_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CNLinie_KeyDown);
            this.ResizeEnd += new System.EventHandler(this.CNLinie_ResizeEnd);
            ((System.ComponentModel.ISupportInitialize)(this.dsConst)).EndInit();
            this.gbCNLinieA.ResumeLayout(false);
            this.gbCNLinieA.PerformLayout();
            this.groupBoxKonstruktion.ResumeLayout(false);
            this.groupBoxKonstruktion.PerformLayout();
            this.groupBoxKoordinaten.ResumeLayout(false);
            this.groupBoxKoordinaten.PerformLayout();
            this.gbCNAchseNeigung.ResumeLayout(false);
            this.gbCNAchseNeigung.PerformLayout();
            this.statusStripCNLinie.ResumeLayout(false);
            this.statusStripCNLinie.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Hands the construction label and the COMLINE logging check box to the base method
        /// setControlByCheckList.
        /// </summary>
        public void callCheckMethod()
        {
            this.setControlByCheckList(this.lCNLinieKonstruktion, this.checkBoxCNLinie);
        }

        #region functional methods

        /// <summary>
        /// Loads the settings saved by writeBackConstValues from row 0 of table "CNLinie". If there
        /// is no row, or any of Neig1, Einheit, A_Horiz1 or A_Tabelle is empty, it falls back to
        /// "0", "0", the first unit and "senkrecht". Setting these controls raises TextChanged and
        /// SelectedIndexChanged, so each assignment also triggers a preview.
        /// </summary>
        void retrieveStoredConstValues()
        {
            if (dsConst.Tables["CNLinie"].Rows.Count == 0 || dsConst.Tables["CNLinie"].Rows[0]["Neig1"].ToString() == "" || dsConst.Tables["CNLinie"].Rows[0]["Einheit"].ToString() == ""
                || dsConst.Tables["CNLinie"].Rows[0]["A_Horiz1"].ToString() == "" || dsConst.Tables["CNLinie"].Rows[0]["A_Tabelle"].ToString() == "")
            {
                tbCNLinieNeigung.Text = "0";
                tbCNLinieA.Text = "0";
                cbCNLinieNEinheit.SelectedIndex = 0;
                rbCNLinieAZ.Checked = true;
                return;
            }

            tbCNLinieNeigung.Text = dsConst.Tables["CNLinie"].Rows[0]["Neig1"].ToString();
            // Maps the stored unit text to the combo index. For example "gon/m" gives 2, and any
            // text not listed, including "tgMilli", gives 3.
            if (dsConst.Tables["CNLinie"].Rows[0]["Einheit"].ToString() == "m/100m (%)")
            {
                cbCNLinieNEinheit.SelectedIndex = 0;
            }
            else if (dsConst.Tables["CNLinie"].Rows[0]["Einheit"].ToString() == "1/gon")
            {
                cbCNLinieNEinheit.SelectedIndex = 1;
            }
            else if (dsConst.Tables["CNLinie"].Rows[0]["Einheit"].ToString() == "gon/m")
            {
                cbCNLinieNEinheit.SelectedIndex = 2;
            }
            else
            {
                cbCNLinieNEinheit.SelectedIndex = 3;
            }

            tbCNLinieA.Text = dsConst.Tables["CNLinie"].Rows[0]["A_Horiz1"].ToString();
            // Only "Z" selects perpendicular; "P" or any other value selects parallel.
            if (dsConst.Tables["CNLinie"].Rows[0]["A_Tabelle"].ToString() == "Z")
            {
                rbCNLinieAZ.Checked = true;
            }
            else
            {
                rbCNLinieAPar.Checked = true;
            }
        }

        /// <summary>
        /// Stores the dialog settings in row 0 of table "CNLinie", creating an empty row first when
        /// the table has none, using the same encoding that retrieveStoredConstValues reads back.
        /// </summary>
        void writeBackConstValues()
        {
            if (dsConst.Tables["CNLinie"].Rows.Count == 0)
            {
                DataRow drn = dsConst.Tables["CNLinie"].NewRow();
                dsConst.Tables["CNLinie"].Rows.Add(drn);
            }

            dsConst.Tables["CNLinie"].Rows[0]["Neig1"] = tbCNLinieNeigung.Text;

            // Index 3, or -1 when no unit is selected, is stored as "tgMilli".
            if (cbCNLinieNEinheit.SelectedIndex == 0)
            {
                dsConst.Tables["CNLinie"].Rows[0]["Einheit"] = "m/100m (%)";
            }
            else if (cbCNLinieNEinheit.SelectedIndex == 1)
            {
                dsConst.Tables["CNLinie"].Rows[0]["Einheit"] = "1/gon";
            }
            else if (cbCNLinieNEinheit.SelectedIndex == 2)
            {
                dsConst.Tables["CNLinie"].Rows[0]["Einheit"] = "gon/m";
            }
            else
            {
                dsConst.Tables["CNLinie"].Rows[0]["Einheit"] = "tgMilli";
            }

            dsConst.Tables["CNLinie"].Rows[0]["A_Horiz1"] = tbCNLinieA.Text;
            if (rbCNLinieAZ.Checked)
            {
                dsConst.Tables["CNLinie"].Rows[0]["A_Tabelle"] = "Z";
            }
            else
            {
                dsConst.Tables["CNLinie"].Rows[0]["A_Tabelle"] = "P";
            }

            // Writes the whole data set, not only this table, to the config file.
            dsConst.WriteXml(easyQP.Get().ConfigDir + ConfigMasterCnlinie);
        }

        /// <summary>
        /// Setzt den Wert der neigung
        /// </summary>
        /// <param name="slopeValue"> Der Wert der Neigung in gon/m </param>
        public void setSlopeVal(float slopeValue, string beginPointMeaning, string endPointMeaning, string horizontName)
        {
            actualSlopeValue = tbCNLinieNeigung.Text;
            setSlopeValueFromLine(tbCNLinieNeigung, cbCNLinieNEinheit, slopeValue);
            tbCNLinieP1.Text = beginPointMeaning;
            tbCNLinieP2.Text = endPointMeaning;
            referenceHash["FirstPointInternKonstLineMeaning"] = beginPointMeaning;
            referenceHash["secondPointInternKonstLineMeaning"] = endPointMeaning;
            referenceHash["HorzizontalName"] = horizontName;
        }

        public void setFocusOnFirst()
        {
            bool success = this.tbCNLinieNeigung.Focus();
        }

        /// <summary>
        /// Übergibt einen Referenzpunkt
        /// </summary>
        /// <param name="refPoint"> Übergibt eine Koordinate </param>
        public void setReferencePoint(PointF refPoint, string horizonName, string refPointMeaning, bool retrieveConstValuesFromFile)
        {
            referenceHash["Coord"] = refPoint;
            referenceHash["HorzizontalName"] = horizonName;
            referenceHash["refPointMeaning"] = refPointMeaning;
            if (retrieveConstValuesFromFile)
            {
                retrieveStoredConstValues();
            }
        }

        /// <summary>
        /// linePoints needs at least two entries; index 0 and 1 are the line's end points. Both end
        /// points get the same horizon name. The settings are loaded through the static cnlForm,
        /// which is this instance when called from runFunctionPerform. The final preview recomputes
        /// the result with the new reference data.
        /// </summary>
        public void setReferenceLine(PointF[] linePoints, string firstPointMeaning, string secondPointMeaning, string refLineHorID, string refLineHorName, string fpIndex, bool retrieveConstValuesFromFile)
        {
            referenceHash["FirstPointCoord"] = linePoints[0];
            referenceHash["FirstPointHorizontalName"] = refLineHorName;
            referenceHash["FirstPointMeaning"] = firstPointMeaning;

            referenceHash["SecondPointCoord"] = linePoints[1];
            referenceHash["SecondPointHorizontalName"] = refLineHorName;
            referenceHash["SecondPointMeaning"] = secondPointMeaning;

            referenceHash["Horizon"] = refLineHorID;

            if (retrieveConstValuesFromFile)
            {
                cnlForm.retrieveStoredConstValues();
            }

            updatePreviewValues(this.tbCNLinieA);
        }

        #endregion

        /// <summary>
        /// Runs on the Closing event, so every way of closing, including Escape and
        /// runFunctionPerform's final Close, ends with closeCDialog(true).
        /// </summary>
        private void form_closed(object sender, CancelEventArgs e)
        {
            closeCDialog(true);
        }

        /// <summary>
        /// Re-checks the slope's range against the newly chosen unit text, then re-runs the
        /// preview, but only while the last validation passed.
        /// </summary>
        private void cbCNLinieNEinheit_indexchange(object sender, EventArgs e)
        {
            if (isAllValidated == true)
            {
                this.k.checkValueRange(this.tbCNLinieNeigung, this.ep, ((Control)sender).Text.Trim());
                checkValidInput(controlList, bCNLinieOK);
            }
        }

        /// <summary>
        /// Opens a nested interactive context from the shared context's module, lets the user pick
        /// a line for the slope, and closes that nested context again. selectSlope does not close
        /// it itself.
        /// </summary>
        private void bCNLinieNeigung_click(object sender, EventArgs e)
        {
            if (gif == null)
            {
                gif = easyQP.CreateIC();
            }

            lorlaZa.graphicInteractiveContext localgc = gif.UsedDataSourceModule.CreateCreateInteractiveContextNested();
            selectSlope(localgc, Get());
            localgc.CloseContext();
        }


        /// <summary>
        /// Uses the same hash values as the preview in checkValidInput, then either runs a
        /// multi-construction or executes the single construction for real.
        /// </summary>
        private void bCNLinieOK_click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            string horizontalCalcMethodString = "";

            if (this.rbCNLinieAPar.Checked)
                horizontalCalcMethodString = referencePointAxisString;
            else
                horizontalCalcMethodString = "Z";

            setConstructionHashTableValues(this.tbCNLinieA.Text.Trim(), this.tbCNLinieNeigung.Text.Trim(), this.cbCNLinieNEinheit.Text.Trim(), horizontalCalcMethodString, "", "", "", "");
            // Start value that is kept when the multi-construction path runs, so the check below
            // sees it unless the single path replaces it.
            PointF wcLineInternNeigung = new PointF(9999999.0f, 9999999.0f);

            if (hasMultiConstruction())
            {
                if (isMultiConstructionCancelled == false)
                {
                    // Asks for a point meaning for the new points. If that dialog is cancelled,
                    // the method returns with this dialog still open and nothing saved.
                    PointMeaningDialog pmd = new PointMeaningDialog(this.main, 0);
                    DialogResult pmdResult = pmd.ShowDialog();

                    if (pmd.IsCancelled == false)
                    {
                        this.newPointMeaningMultiConstruction = pmd.NewPointMeaningString;
                    }
                    else
                    {
                        this.Cursor = Cursors.Default;
                        return;
                    }

                    Application.DoEvents();
                    writeBackConstValues();
                    executeMultiConstruction(ConstructionModes.CNLINIE, constructionHash, "", this.checkBoxCNLinie.Checked, false);
                    if (errorList.Count > 0)
                    {
                        main.initializeConstructionErrorDialog(errorList);
                    }
                }
                this.Close();
            }
            else
            {
                writeBackConstValues();
                wcLineInternNeigung = executeConstructionHash(ConstructionModes.CNLINIE, constructionHash, false, true, "");
            }

            // Takes the computed point as the new reference coordinate only when a shift is set,
            // rounded to 3 decimals; for example 1234.56789 becomes 1234.568.
            if (wcLineInternNeigung.X != 8888f && wcLineInternNeigung.X != 999f)
            {
                if (this.shiftString != "")
                {
                    referenceHash["Coord"] = new PointF((float)Math.Round(wcLineInternNeigung.X, 3), (float)Math.Round(wcLineInternNeigung.Y, 3));
                }
            }

            // While a macro is being recorded, the message is only shown for the first recorded
            // command.
            if (this.main.IsRecordingMacro == false || (this.main.IsRecordingMacro == true && this.main.IsFirstRecCommand == true))
            {
                this.main.setMessage(false, true, ConstructionModes.CNLINIE, " Neigung OK", false);
            }

            this.Cursor = Cursors.Default;
            closeCDialog(false);
        }

        /// <summary>
        /// Saves the dialog position for the next construction dialog. The point is clamped so it
        /// never lies left of or above the main form's client origin. For example, with the main
        /// form's origin at screen (0, 40) and a computed point of (95, 19), the stored location is
        /// (95, 40).
        /// </summary>
        private void CNLinie_FormClosing(object sender, FormClosingEventArgs e)
        {
            isFormActive = false;

            Point tempControlPoint = this.PointToScreen(new Point(-5, -31));
            Point phaseOneMainForm = main.PointToScreen(new Point(0, 0));
            if (tempControlPoint.X < phaseOneMainForm.X)
                tempControlPoint.X = phaseOneMainForm.X;
            if (tempControlPoint.Y < phaseOneMainForm.Y)
                tempControlPoint.Y = phaseOneMainForm.Y;
            main.constructionDialogLocationPoint = tempControlPoint;

            gif?.CloseContext();
        }

        private void bCNLinieCancel_Click(object sender, EventArgs e)
        {
            closeCDialog(false);
        }

        /// <summary>
        /// Lets k replace the typed character first, then rejects the key when validateInput
        /// returns true, because Handled = true stops the character reaching the box.
        /// </summary>
        private void textBoxCNLinie_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = this.k.substituteCharacter(e.KeyChar);
            e.Handled = this.k.validateInput(((TextBox)sender).Text, ((TextBox)sender).SelectionStart,
                                                      ((TextBox)sender).SelectionLength, e.KeyChar, true);
        }

        /// <summary>
        /// Public so the static pick code can request a preview. Slope text is range-checked
        /// against the selected unit. A typed slope no longer matches the picked line, so the P1
        /// and P2 names are cleared. The angle box is checked without a unit.
        /// </summary>
        public void updatePreviewValues(object sender)
        {
            if (((Control)sender).Name == "tbCNLinieNeigung")
            {
                this.k.checkValueRange(sender, this.ep, cbCNLinieNEinheit.Text.Trim());
                this.tbCNLinieP1.ResetText();
                this.tbCNLinieP2.ResetText();
            }
            else
            {
                this.k.checkValueRange(sender, this.ep, "");
            }

            checkValidInput(controlList, bCNLinieOK);
        }

        private void textBoxCNLinie_TextChanged(object sender, EventArgs e)
        {
            updatePreviewValues(sender);
        }

        /// <param name="controlList">Enthält alle relevanten inputs</param>
        /// <param name="calculateButton">Button, welcher beim Durchlaufen der Inputs aktiviert oder deaktiviert, wird</param>
        private void checkValidInput(ArrayList controlList, Button calculateButton)
        {
            this.isAllValidated = true;
            for (int i = 0; i < controlList.Count; i++)
            {
                if (this.ep.GetError((Control)controlList[i]) != "")
                {
                    isAllValidated = false;
                    break;
                }
            }

            if (isAllValidated == true)
            {
                string horizontalCalcMethodString = "";

                if (this.rbCNLinieAPar.Checked)
                    horizontalCalcMethodString = referencePointAxisString;
                else
                    horizontalCalcMethodString = "Z";

                setConstructionHashTableValues(this.tbCNLinieA.Text.Trim(), this.tbCNLinieNeigung.Text.Trim(), this.cbCNLinieNEinheit.Text.Trim(), horizontalCalcMethodString, "", "", "", "");
                PointF wcLineInternNeigung = executeConstructionHash(ConstructionModes.CNLINIE, constructionHash, true, false, "");

                calculateButton.Enabled = setPointValueText(wcLineInternNeigung, this.lCLinieX, this.lCLinieY);
            }
            else
            {
                calculateButton.Enabled = false;
            }
        }

        /// <summary>
        /// Both radio buttons share one group box, so switching either one changes this button's
        /// state; this single handler covers both directions.
        /// </summary>
        private void rbCNLinieAPar_CheckedChanged(object sender, EventArgs e)
        {
            checkValidInput(controlList, bCNLinieOK);
        }

        private void CNLinie_Load(object sender, EventArgs e)
        {
            isFormActive = true;
            canMove = true;
        }

        /// <summary>
        /// KeyPreview is on, so the form sees these keys before the focused control.
        /// </summary>
        private void CNLinie_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }

            // Return acts as OK only while OK is enabled, so invalid input cannot reach
            // bCNLinieOK_click.
            if (e.KeyCode == Keys.Return && bCNLinieOK.Enabled)
            {
                EventArgs ea = new EventArgs();
                bCNLinieOK_click(bCNLinieOK, ea);
            }
        }

        /// <summary>
        /// Dims the form to half opacity while it is dragged; CNLinie_ResizeEnd, which also fires
        /// when a move ends, restores full opacity.
        /// </summary>
        private void CNLinie_Move(object sender, EventArgs e)
        {
            if (canMove == true)
            {
                if (cnlForm != null)
                {
                    this.Opacity = .5F;
                }
            }
        }

        private void CNLinie_ResizeEnd(object sender, EventArgs e)
        {
            this.Opacity = 1.0F;
        }

        #region general static methods

        /// <summary>
        /// Starts a new pick run with a fresh context. A non-null referencePoint must be a
        /// SurfaceTool.namedGeopoint; its Y and Z become the point's X and Y. It counts as already
        /// caught, so the first line pick opens the dialog at once.
        /// </summary>
        public static void CallFunction(object referencePoint, string referenceHorizonName)
        {
            gif = easyQP.CreateIC();

            if (referencePoint != null)
            {
                isRecorderCall = true;
                SurfaceTool.namedGeopoint np = (SurfaceTool.namedGeopoint)referencePoint;
                runFunctionReferencePoint = new PointF((float)np.Y, (float)np.Z);
                runFunctionReferencePointHorizonName = referenceHorizonName;
                runFunctionReferencePointMeaning = np.Punktbezeichnung;
                hasCaughtReferencePoint = true;
                hasCaughtReferenceLine = false;
                runFunctionPerform();
            }
            else
            {
                isRecorderCall = false;
                runFunctionPerform();
            }
        }

        /// <summary>
        /// The pick loop. Each pick is a '|'-separated string. For "HP", index 2 is the horizon
        /// name, 3 and 4 are the coordinates and 5 is the meaning. For "L3P", index 1 is the
        /// horizon id, 2 the horizon name, 3 and 4 the first point, 5 its meaning, 6 and 7 the
        /// second point and 8 its meaning.
        /// </summary>
        public static void runFunctionPerform()
        {
            gif.InitSelection();
            gif.SetSelectionColor(System.Drawing.Color.Red);
            // The selection radius is read from the "Programmvariablen" config table and parsed
            // with the current culture.
            gif.SetSelectionRadius(double.Parse(easyQP.Get().CfgDataSet.Tables["Programmvariablen"].Rows[0]["Selektionsradius"].ToString()));
            if (isRecorderCall == false)
            {
                gif.UseSelectionByLayer(LayHoehenpunkt);
                cnlForm = null;
            }
            else
            {
                easyQP.Get().setMessage(false, true, ConstructionModes.CNLINIE, " OK", false);
                gif.UseSelectionByLayer(LaySelektFestpkt);
                gif.UseSelectionByLayer(LaySelektRefPunkt);
                cnlForm = null;
            }
            SelectionHelper.StartPointSelection(gif);

            while (true)
            {
                InputKind input = gif.SelectMultipleObjects();
                if (input == InputKind.InputCoord)
                {
                    string[] selectedObjectValueSplitted;
                    if (getSelectedObjectValueSplitted(gif, out selectedObjectValueSplitted))
                    {
                        // A new point pick clears the line flag. The next line pick then hands the
                        // point and line to the dialog again, reusing it if it is open, and after
                        // that only the reference point layer can be picked.
                        if (selectedObjectValueSplitted[0].ToString() == "HP")
                        {
                            runFunctionReferencePoint = new PointF(float.Parse(selectedObjectValueSplitted[3].ToString()), float.Parse(selectedObjectValueSplitted[4].ToString()));
                            runFunctionReferencePointHorizonName = selectedObjectValueSplitted[2].ToString();
                            runFunctionReferencePointMeaning = selectedObjectValueSplitted[5].ToString();
                            hasCaughtReferencePoint = true;
                            hasCaughtReferenceLine = false;
                            easyQP.Get().setMessage(false, true, ConstructionModes.CNLINIE, " OK", false);
                            gif.InitSelection();
                            gif.UseSelectionByLayer(LaySelektRefPunkt);
                        }
                        else if (selectedObjectValueSplitted[0].ToString() == "L3P")
                        {
                            // Line picks before any point pick are ignored.
                            if (hasCaughtReferencePoint == true)
                            {
                                if (hasCaughtReferenceLine == false)
                                {
                                    if (cnlForm == null)
                                    {
                                        cnlForm = new CNLinie();
                                        cnlForm.Show();
                                    }

                                    cnlForm.setReferencePoint(runFunctionReferencePoint, runFunctionReferencePointHorizonName, runFunctionReferencePointMeaning, true);

                                    PointF[] calcPoints = new PointF[2];
                                    calcPoints[0] = new PointF(float.Parse(selectedObjectValueSplitted[3].ToString()), float.Parse(selectedObjectValueSplitted[4].ToString()));
                                    calcPoints[1] = new PointF(float.Parse(selectedObjectValueSplitted[6].ToString()), float.Parse(selectedObjectValueSplitted[7].ToString()));
                                    cnlForm.setReferenceLine(calcPoints, selectedObjectValueSplitted[5].ToString(), selectedObjectValueSplitted[8].ToString(), selectedObjectValueSplitted[1].ToString(), selectedObjectValueSplitted[2].ToString(), SVFestpunkt, true);
                                    hasCaughtReferenceLine = true;

                                    easyQP.Get().setMessage(true, true, "", "", false);
                                }
                                else
                                {
                                    if (cnlForm != null)
                                    {
                                        // Slope is rise over run of the picked line, rounded to 5
                                        // decimals. For example, (0, 10) to (200, 12) gives 2 /
                                        // 200 = 0.01. Equal x-values make the double division
                                        // yield infinity or NaN.
                                        float slopeValue = (float)Math.Round((double.Parse(selectedObjectValueSplitted[7].ToString()) - double.Parse(selectedObjectValueSplitted[4].ToString())) / (double.Parse(selectedObjectValueSplitted[6].ToString()) - double.Parse(selectedObjectValueSplitted[3].ToString())), 5);
                                        cnlForm.setSlopeVal(slopeValue, selectedObjectValueSplitted[5].ToString(), selectedObjectValueSplitted[8].ToString(), selectedObjectValueSplitted[2].ToString()); // setzen der Neigung im Dialogfenster
                                        cnlForm.updatePreviewValues(cnlForm.tbCNLinieA);
                                    }
                                }
                            }
                        }
                    }
                }
                else if (input == InputKind.InputCoord)
                {
                    if (gif.GetCancelMode() == CancelMode.NotCanceled)
                    {
                        continue;
                    }

                    hasCaughtReferencePoint = false;
                    hasCaughtReferenceLine = false;
                    break;
                }
                else if (input == InputKind.InputCanceled)
                {
                    hasCaughtReferencePoint = false;
                    hasCaughtReferenceLine = false;
                    break;
                }
            }
            // After the loop, ends selection, closes the context, clears the message and closes
            // the dialog if one was opened.
            SelectionHelper.EndSelection();
            gif.CloseContext();
            easyQP.ClearMessage();
            cnlForm?.Close();
        }

        /// <summary>
        /// Turns the current pick into its '|'-separated fields. It returns false with an empty
        /// array when nothing was picked or the choice dialog could not be filled. With several
        /// hits, the list is filtered first; if more than one remains, or none, a PointSelectDialog
        /// at the mouse position asks the user, showing the prompt that matches the pick progress.
        /// </summary>
        public static bool getSelectedObjectValueSplitted(lorlaZa.graphicInteractiveContext gc, out string[] selectedObjectValueSplitted)
        {
            selectedObjectValueSplitted = new string[0];
            List<object> collectedObjects = gc.SelectedObjects;

            string thisSelectedObjectValueString = "";
            string errorMessage = "";

            if (hasCaughtReferencePoint == false)
            {
                errorMessage = "Selektieren Sie einen Referenzpunkt!";
            }
            else if (hasCaughtReferenceLine == false)
            {
                errorMessage = "Selektieren Sie eine Referenzlinie!";
            }

            if (collectedObjects.Count > 1)
            {
                collectedObjects = easyQP.GlobalInstance.filterPointSelection(collectedObjects);

                if (collectedObjects.Count == 1)
                {
                    thisSelectedObjectValueString = (string)collectedObjects[0];
                }
                else
                {
                    PointSelectDialog selectDialog = new PointSelectDialog();
                    if (selectDialog.initializeListValues(collectedObjects, errorMessage) == false)
                    {
                        return false;
                    }

                    selectDialog.Location = easyQP.Get().actualClickedMousePositionPoint;
                    selectDialog.ShowDialog();

                    thisSelectedObjectValueString = selectDialog.ActSelectedObjectString;
                }
            }
            else if (collectedObjects.Count == 1)
            {
                thisSelectedObjectValueString = (string)collectedObjects[0];
            }
            else
            {
                return false;
            }

            selectedObjectValueSplitted = thisSelectedObjectValueString.Split('|');
            return true;
        }

        /// <summary>
        /// Lets the user pick a line on the reference point layer. The first line pick sets the
        /// slope, clears the point names via the preview and ends the loop; other picks keep it
        /// running. The caller owns localgc and must close it.
        /// </summary>
        public static void selectSlope(graphicInteractiveContext localgc, CNLinie cnlForm)
        {
            easyQP.Get().setMessage(false, true, ConstructionModes.CNLINIE, " Neigung parallel/senkrecht", false);
            localgc.InitSelection();
            localgc.SetSelectionColor(System.Drawing.Color.Red);
            localgc.SetSelectionRadius(double.Parse(easyQP.Get().CfgDataSet.Tables["Programmvariablen"].Rows[0]["Selektionsradius"].ToString()));
            localgc.UseSelectionByLayer(LaySelektRefPunkt);
            SelectionHelper.StartPointSelection(localgc);

            while (true)
            {
                InputKind input = localgc.SelectMultipleObjects();
                if (input == InputKind.InputCoord)
                {
                    string[] selectedObjectValueSplitted;
                    if (getSelectedObjectValueSplitted(localgc, out selectedObjectValueSplitted))
                    {
                        if (selectedObjectValueSplitted[0].ToString() == "L3P")
                        {
                            if (cnlForm != null)
                            {
                                // Same slope formula as runFunctionPerform: (y2 - y1) / (x2 - x1),
                                // rounded to 5 decimals.
                                float slopeValue = (float)Math.Round((double.Parse(selectedObjectValueSplitted[7].ToString()) - double.Parse(selectedObjectValueSplitted[4].ToString())) / (double.Parse(selectedObjectValueSplitted[6].ToString()) - double.Parse(selectedObjectValueSplitted[3].ToString())), 5);
                                cnlForm.setSlopeVal(slopeValue, selectedObjectValueSplitted[5].ToString(), selectedObjectValueSplitted[8].ToString(), selectedObjectValueSplitted[2].ToString()); // setzen der Neigung im Dialogfenster
                                cnlForm.updatePreviewValues(cnlForm.GetTextBox_tbCNLinieA());
                                break;
                            }
                            else
                            {
                                break;
                            }
                        }
                        // A valid pick that is not a line restarts the wait for the next pick.
                        continue;
                    }
                }
                else if (input == InputKind.InputCoord)
                {
                    if (localgc.GetCancelMode() == CancelMode.NotCanceled)
                        continue;
                    break;
                }
                else if (input == InputKind.InputCanceled)
                {
                    break;
                }
            }
            SelectionHelper.EndSelection();
            easyQP.Get().setMessage(true, true, "", "", false); //strange call, has to be because the former message of the dialog would be called, but that one isn't open no more
        }

        #endregion
    }
}
