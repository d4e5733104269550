/*
 * A Windows Forms dialog replays a stored construction from a start point and writes the computed
 * points into the measuring program that is currently selected. CallFunction is the entry point.
 * It creates the interactive graphics context and a new form held in the static recForm, and loads
 * the construction XML into constDataSet through hasFirstAbsoluteConstrucction. If the first
 * construction step is "ABSpunkt", playWithoutSelect runs every step at once. Otherwise
 * runFunctionPerform waits for a point click and hands it to setReferencePoint, which computes
 * macroPointList and draws a preview. bRecPlay_Click then deletes the points lying in the covered
 * range and inserts macroPointList. Between steps, state travels through cconst.ReferenceHash,
 * mainForm.XMLV.MacroDirection and the static fields.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using lorlaZa;
using System.Collections.Generic;

namespace BELVOLIO.Visualisierung
{
	/// <summary>
	/// Zusammenfassung für Rekorder.
	/// </summary>
	public class Recorder : Form
	{
		#region "Instanzv."
        /// <summary>
        /// Interactive context of the main drawing. It is assigned only in CallFunction, used for
        /// point selection in runFunctionPerform, and closed in recorder_closed.
        /// </summary>
        private static graphicInteractiveContext gif;
        #region "recForm"
        /// <summary>
        /// Das Rekorder-Fenster
        /// </summary>
        private static Recorder recForm;
        #endregion
        #region "macroPointList"
        /// <summary>
        /// Liste der berechneten Punkte der Konstruktion.
        /// </summary>
        private ArrayList macroPointList = new ArrayList();
        #endregion
        #region "macroPointPreviewList"
        /// <summary>
        /// Liste der Vorschaupunkte der Konstruktion.
        /// </summary>
        private ArrayList macroPointPreviewList = new ArrayList();
        #endregion
        #region "canMove"
        /// <summary>
        /// Das Formular kann verschoben werden
        /// </summary>
		private bool canMove = false;
        #endregion
        #region "selStartPoint"
        /// <summary>
        /// Startpunkt, welcher mit dem Rekorder selektiert wurde
        /// </summary>
        private System.Drawing.PointF selStartPoint = new PointF();
        #endregion
        #region "firstReferenceLinePoint"
        /// <summary>
        /// Erster Punkt, welcher mit der Funktion 'Eine Linie, welche(r) auszurichten ist' durch den Rekorder selektiert wurde
        /// </summary>
        private System.Drawing.PointF firstRefLinePoint = new PointF();
        #endregion
        #region "secReferenceLinePoint"
        /// <summary>
        /// Zweiter Punkt, welcher mit der Funktion 'Eine Linie, welche(r) auszurichten ist' durch den Rekorder selektiert wurde
        /// </summary>
        private System.Drawing.PointF secRefLinePoint = new PointF();
        #endregion
        #region "errorProviderAchsabstand"
        /// <summary>
        /// ErrorProvider für das Achsabstandtextbox
        /// </summary>
        private ErrorProvider errorProviderAchsabstand = new ErrorProvider();
        #endregion
        #region "errorProviderHöhe"
        /// <summary>
        /// ErrorProvider für das Höhentextbox
        /// </summary>
        private ErrorProvider errorProviderHöhe = new ErrorProvider();
        #endregion
        #region "ep"
        /// <summary>
        /// ErrorProvider für die Eingabebox
        /// </summary>
        private ErrorProvider ep = new ErrorProvider();
        #endregion
        #region "mainForm"
        /// <summary>
        /// QP Hauptformular 
        /// </summary>
        private easyQP mainForm;
        #endregion
        #region "cconst"
        /// <summary>
        /// Klasse CConstruction
        /// </summary>
        private CConstruction cconst;
        #endregion
        #region "controllList"
        /// <summary>
        /// Liste zur Beurteilung ob alle Werte in den Controls eine akzeptierte Eingabe erfordern
        /// </summary>
        private ArrayList controlList = new ArrayList();
        #endregion
        #region "macroPath"
        /// <summary>
        /// Pfad beim Aufruf aus Moduldaten
        /// </summary>
        private string macroPath = easyQP.Get().MacroDir;
        #endregion
        /// <summary>
        /// Designer controls. tbRecAA and tbRecH hold the axis distance and the height of the start
        /// point. setReferencePoint fills them from a clicked point, and bRecPlay_Click reads them
        /// back.
        /// </summary>
        private GroupBox gbRecorder;
		private RadioButton rbRecMouse;
		private RadioButton rbRecCoord;
		private Label lRecAA;
		private Label lRecH;
		private Button bRecPlay;
		private Button bRecCancel;
        /// <summary>
        /// Helper that textBoxRecorder_KeyPress and textBoxRecorder_TextChanged use to substitute
        /// separator characters, validate keystrokes and check value ranges.
        /// </summary>
        private Controller controller = new Controller();
		private HelpProvider RekorderHelpProvider;
		private CheckBox cbCreateStartpoint;
		private MaskedTextBox tbRecAA;
		private MaskedTextBox tbRecH;
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.Container components = null;
        #region "constDataSet"
        /// <summary>
        /// Das Datenset zur Aufnahme der eingelesenen Konstruktionsdatei
        /// </summary>
        private System.Data.DataSet constDataSet = new DataSet();
        #endregion

        #region "Konstruktoren"
		public Recorder()
		{
            // The main form supplies the data tables, the selected station and horizon, and the
            // drawing. Setting recForm here makes the static Get and runFunctionPerform reach this
            // instance.
            mainForm = easyQP.Get();
            recForm = this;

            controlList.Add(tbRecAA);
            controlList.Add(tbRecH);
            // Places the dialog at the screen position that Recorder_FormClosing stored the last
            // time a recorder closed.
            this.Location = mainForm.constructionDialogLocationPoint;

            // cconst holds the ReferenceHash and ConstructionHash that setReferencePoint and
            // playWithoutSelect fill before they run construction steps. Binding it to the main
            // form gives it access to the project data.
            cconst = new CConstruction();
            cconst.setConstructionInstance(mainForm);

			InitializeComponent();

            easyQP.FormatForWinXP(this);
            // Marks a macro replay as running. recorder_closed resets this flag to false, and
            // CallFunction clears it after a replay without selection.
            mainForm.IsPlayingMacro = true;

            // With ValidatingType set to double, each ValidateText call parses the text as a
            // double and raises TypeValidationCompleted with IsValidInput. The two
            // TypeValidationCompleted handlers below depend on that event.
            this.tbRecAA.ValidatingType = typeof(double);
            this.tbRecH.ValidatingType = typeof(double);


        }
        #endregion
        #endregion

        #region "Methoden"
        #region "Get"
        /// <summary>
        /// Holt den aktuell existierenden Rekorder oder öffnet ein neuen Rekorder
        /// </summary>
        /// <returns>Rekorderformular</returns>
        public static Recorder Get()
        {
            // Creates and shows a form only when no instance is stored. CallFunction always
            // replaces recForm with a new form, so later Get calls return that latest instance.
            if (recForm == null)
            {
                recForm = new Recorder();
                recForm.Show();
            }
            return recForm;
        }
        #endregion

        #region "Dispose [overrides]"
        /// <summary>
        /// Bereinigen der verwendeten Ressourcen.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			// Only managed designer components are disposed, and only when disposing is true. The
			// base class releases the window handle in both cases.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
        #endregion

        #region "InitializeComponent"
        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Recorder));
            this.gbRecorder = new System.Windows.Forms.GroupBox();
            this.tbRecH = new System.Windows.Forms.MaskedTextBox();
            this.tbRecAA = new System.Windows.Forms.MaskedTextBox();
            this.cbCreateStartpoint = new System.Windows.Forms.CheckBox();
            this.lRecH = new System.Windows.Forms.Label();
            this.lRecAA = new System.Windows.Forms.Label();
            this.rbRecCoord = new System.Windows.Forms.RadioButton();
            this.rbRecMouse = new System.Windows.Forms.RadioButton();
            this.bRecPlay = new System.Windows.Forms.Button();
            this.bRecCancel = new System.Windows.Forms.Button();
            this.RekorderHelpProvider = new System.Windows.Forms.HelpProvider();
            this.gbRecorder.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbRecorder
            // 
            this.gbRecorder.Controls.Add(this.tbRecH);
            this.gbRecorder.Controls.Add(this.tbRecAA);
            this.gbRecorder.Controls.Add(this.cbCreateStartpoint);
            this.gbRecorder.Controls.Add(this.lRecH);
            this.gbRecorder.Controls.Add(this.lRecAA);
            this.gbRecorder.Controls.Add(this.rbRecCoord);
            this.gbRecorder.Controls.Add(this.rbRecMouse);
            this.gbRecorder.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbRecorder.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.gbRecorder.Location = new System.Drawing.Point(22, 20);
            this.gbRecorder.Name = "gbRecorder";
            this.gbRecorder.Size = new System.Drawing.Size(392, 213);
            this.gbRecorder.TabIndex = 5;
            this.gbRecorder.TabStop = false;
            this.gbRecorder.Text = "Startpunkt eingeben";
            // 
            // tbRecH
            // 
            this.tbRecH.Enabled = false;
            this.tbRecH.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbRecH.ForeColor = System.Drawing.Color.Black;
            this.RekorderHelpProvider.SetHelpString(this.tbRecH, "Geben Sie die Höhe des Startpunkts in Metern ein.");
            this.tbRecH.Location = new System.Drawing.Point(225, 139);
            this.tbRecH.Name = "tbRecH";
            this.RekorderHelpProvider.SetShowHelp(this.tbRecH, true);
            this.tbRecH.Size = new System.Drawing.Size(140, 26);
            this.tbRecH.TabIndex = 8;
            this.tbRecH.TypeValidationCompleted += new System.Windows.Forms.TypeValidationEventHandler(this.tbRecH_TypeValidationCompleted);
            this.tbRecH.TextChanged += new System.EventHandler(this.tbRecH_TextChanged);
            this.tbRecH.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.maskedTextBox_KeyPress);
            this.tbRecH.Leave += new System.EventHandler(this.tbRecH_Leave);
            // 
            // tbRecAA
            // 
            this.tbRecAA.Enabled = false;
            this.tbRecAA.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbRecAA.ForeColor = System.Drawing.Color.Black;
            this.RekorderHelpProvider.SetHelpString(this.tbRecAA, "Geben Sie den Achsabstand des Startpunkts in Metern ein.");
            this.tbRecAA.Location = new System.Drawing.Point(225, 99);
            this.tbRecAA.Name = "tbRecAA";
            this.RekorderHelpProvider.SetShowHelp(this.tbRecAA, true);
            this.tbRecAA.Size = new System.Drawing.Size(140, 26);
            this.tbRecAA.TabIndex = 7;
            this.tbRecAA.TypeValidationCompleted += new System.Windows.Forms.TypeValidationEventHandler(this.tbRecAA_TypeValidationCompleted);
            this.tbRecAA.TextChanged += new System.EventHandler(this.tbRecAA_TextChanged);
            this.tbRecAA.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.maskedTextBox_KeyPress);
            this.tbRecAA.Leave += new System.EventHandler(this.tbRecAA_Leave);
            // 
            // cbCreateStartpoint
            // 
            this.cbCreateStartpoint.Enabled = false;
            this.cbCreateStartpoint.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbCreateStartpoint.ForeColor = System.Drawing.Color.Black;
            this.RekorderHelpProvider.SetHelpString(this.cbCreateStartpoint, "Legt an den eingegebenen Koordinaten einen neuen QP-Standpunkt an.");
            this.cbCreateStartpoint.Location = new System.Drawing.Point(67, 182);
            this.cbCreateStartpoint.Name = "cbCreateStartpoint";
            this.RekorderHelpProvider.SetShowHelp(this.cbCreateStartpoint, true);
            this.cbCreateStartpoint.Size = new System.Drawing.Size(202, 21);
            this.cbCreateStartpoint.TabIndex = 6;
            this.cbCreateStartpoint.Text = "Neuen QP-Standpunkt anlegen";
            // 
            // lRecH
            // 
            this.lRecH.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lRecH.ForeColor = System.Drawing.Color.Black;
            this.lRecH.Location = new System.Drawing.Point(67, 142);
            this.lRecH.Name = "lRecH";
            this.lRecH.Size = new System.Drawing.Size(112, 20);
            this.lRecH.TabIndex = 3;
            this.lRecH.Text = "Höhe (m):";
            this.lRecH.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lRecAA
            // 
            this.lRecAA.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lRecAA.ForeColor = System.Drawing.Color.Black;
            this.lRecAA.Location = new System.Drawing.Point(67, 101);
            this.lRecAA.Name = "lRecAA";
            this.lRecAA.Size = new System.Drawing.Size(112, 21);
            this.lRecAA.TabIndex = 2;
            this.lRecAA.Text = "Achsabstand (m):";
            this.lRecAA.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rbRecCoord
            // 
            this.rbRecCoord.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbRecCoord.ForeColor = System.Drawing.Color.Black;
            this.RekorderHelpProvider.SetHelpString(this.rbRecCoord, "Der Startpunkt wird über die eingegebenen Koordinaten festgelegt.");
            this.rbRecCoord.Location = new System.Drawing.Point(22, 61);
            this.rbRecCoord.Name = "rbRecCoord";
            this.RekorderHelpProvider.SetShowHelp(this.rbRecCoord, true);
            this.rbRecCoord.Size = new System.Drawing.Size(202, 20);
            this.rbRecCoord.TabIndex = 1;
            this.rbRecCoord.Text = "Benutzerdefinierte Koordinaten";
            this.rbRecCoord.CheckedChanged += new System.EventHandler(this.rbRecCoord_checkchanged);
            // 
            // rbRecMouse
            // 
            this.rbRecMouse.Checked = true;
            this.rbRecMouse.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbRecMouse.ForeColor = System.Drawing.Color.Black;
            this.RekorderHelpProvider.SetHelpString(this.rbRecMouse, "Der Startpunkt wird durch einen Mausklick im Planum festgelegt.");
            this.rbRecMouse.Location = new System.Drawing.Point(22, 30);
            this.rbRecMouse.Name = "rbRecMouse";
            this.RekorderHelpProvider.SetShowHelp(this.rbRecMouse, true);
            this.rbRecMouse.Size = new System.Drawing.Size(224, 21);
            this.rbRecMouse.TabIndex = 0;
            this.rbRecMouse.TabStop = true;
            this.rbRecMouse.Text = "Mit Maus im Planum auf Punkt klicken";
            // 
            // bRecPlay
            // 
            this.bRecPlay.ForeColor = System.Drawing.Color.Black;
            this.RekorderHelpProvider.SetHelpString(this.bRecPlay, "Spielt die Konstruktion ab dem gewählten Startpunkt ab.");
            this.bRecPlay.Location = new System.Drawing.Point(101, 243);
            this.bRecPlay.Name = "bRecPlay";
            this.RekorderHelpProvider.SetShowHelp(this.bRecPlay, true);
            this.bRecPlay.Size = new System.Drawing.Size(112, 29);
            this.bRecPlay.TabIndex = 8;
            this.bRecPlay.Text = "Start";
            this.bRecPlay.Click += new System.EventHandler(this.bRecPlay_Click);
            // 
            // bRecCancel
            // 
            this.bRecCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bRecCancel.ForeColor = System.Drawing.Color.Black;
            this.RekorderHelpProvider.SetHelpString(this.bRecCancel, "Schließt den Rekorder.");
            this.bRecCancel.Location = new System.Drawing.Point(221, 243);
            this.bRecCancel.Name = "bRecCancel";
            this.RekorderHelpProvider.SetShowHelp(this.bRecCancel, true);
            this.bRecCancel.Size = new System.Drawing.Size(105, 29);
            this.bRecCancel.TabIndex = 9;
            this.bRecCancel.Text = "Schließen";
            this.bRecCancel.Click += new System.EventHandler(this.bRecCancel_Click);
            // 
            // Recorder
            // 
            this.AcceptButton = this.bRecPlay;
            this.AutoScaleBaseSize = new System.Drawing.Size(7, 19);
            this.CancelButton = this.bRecCancel;
            this.ClientSize = new System.Drawing.Size(637, 317);
            this.Controls.Add(this.bRecCancel);
            this.Controls.Add(this.bRecPlay);
            this.Controls.Add(this.gbRecorder);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Recorder";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Rekorder";
            this.TopMost = true;
            this.Closed += new System.EventHandler(this.recorder_closed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Recorder_FormClosing);
            this.Load += new System.EventHandler(this.Recorder_Load);
            this.ResizeEnd += new System.EventHandler(this.Recorder_ResizeEnd);
            this.Move += new System.EventHandler(this.Recorder_Move);
            this.gbRecorder.ResumeLayout(false);
            this.gbRecorder.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        #region "set- und getReference-Points"
        /// <summary>
        /// Methode zum Übergeben des ersten Referenzpunktes
        /// </summary>
        /// <param name="stPoint">Punkt, welcher übernommen wird</param>
        /// <param name="horizonName">ID des Projekts</param>
        public void setReferencePoint(PointF stPoint, string horizonName, string pointMeaning)
        {
            
            // These three entries are the inputs calculateMacroValues reads. They are the start
            // point in drawing units, the horizon name under "aktuell", and the meaning of the
            // measured point.
            cconst.ReferenceHash["referenzpunkt"] = stPoint;
            cconst.ReferenceHash["aktuell"] = horizonName;
            cconst.ReferenceHash["messungsbedeutung"] = pointMeaning;
            // Copies the coordinates into the text boxes using the current culture's number
            // format. In mouse mode, bRecPlay_Click parses these same strings to find the start
            // point among the existing measurement points.
            recForm.tbRecAA.Text = stPoint.X.ToString();
            recForm.tbRecH.Text = stPoint.Y.ToString();

            // The result is either a list of PointF macro points or an error list. An error list
            // starts with the string "Fehlerpunkt", followed by the entries that become the error
            // dialog's title lines.
            macroPointList = cconst.calculateMacroValues(constDataSet);

            // Error path. For example, ["Fehlerpunkt", t0, t1, t2, t3, t4, t5] loses its marker,
            // and t0 to t5 go to the error dialog. An empty result shows no dialog. In both cases
            // the recorder closes.
            if (macroPointList.Count == 0 || macroPointList[0].ToString() == "Fehlerpunkt")
            {
                ArrayList titlelist = new ArrayList();
                if (macroPointList.Count > 0)
                {
                    // After RemoveAt(0) the remaining entries shift down, so indices 0 to 5
                    // address the six entries that follow the marker. This code expects at least
                    // six of them. With fewer, indexing throws ArgumentOutOfRangeException.
                    macroPointList.RemoveAt(0);
                    titlelist.Add(macroPointList[0].ToString());
                    titlelist.Add(macroPointList[1].ToString());
                    titlelist.Add(macroPointList[2].ToString());
                    titlelist.Add(macroPointList[3].ToString());
                    titlelist.Add(macroPointList[4].ToString());
                    titlelist.Add(macroPointList[5].ToString());
                }
                if (titlelist.Count > 0)
                {
                    mainForm.initializeConstructionErrorDialog(titlelist);
                }
                // Close raises FormClosing and Closed. Those handlers store the dialog position,
                // redraw without the preview and reset the main form's replay flags.
                this.Close();
            }
            else
            {
                // Converts the computed macro points into preview coordinates relative to the
                // chosen start point for the selected horizon. drawGraphics draws them as an
                // overlay on the normal drawing. bRecPlay_Click later inserts the unconverted
                // macroPointList, not this preview list.
                macroPointPreviewList = cconst.calculatePreviewMacroValues(macroPointList, stPoint, mainForm.ActSelectedHorizonID);
                mainForm.drawGraphics(mainForm.ActSelectedHorizonID, false, macroPointPreviewList.ToArray());
                
            }
        }
        #endregion

        /// <summary>
        /// Prüft, ob die Konstruktion einen ersten absoluten Standpunkt besitzt
        /// </summary>
        /// <param name="macroname">Name der zu prüfenden Konstruktion</param>
        /// <returns>Ergebnis ob es wirklich der Fall ist</returns>
        public bool hasFirstAbsoluteConstrucction(string macroname)
        {
            // Loads the construction file from the macro directory into constDataSet.
            // playWithoutSelect and setReferencePoint both read this DataSet, so this call has to
            // run before either of them. Only a SecurityException is caught here; any other read
            // error propagates to the caller.
            try
            {
                this.constDataSet.ReadXml(this.macroPath +@"\"+ macroname);
            }
            catch (System.Security.SecurityException e)
            {
                System.Console.WriteLine("[ERROR] : " + e.StackTrace);
                DialogResult result = MessageBox.Show("Die Konstruktionsdatei ist fehlerhaft und konnte nicht geladen werden. Details finden sie Sie in der Log-Datei", "Fehlerhafte Konstruktionsdatei", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Only the first row of KONSTRUKTION decides the result. It is true when that row's
            // Kind is "ABSpunkt", and false when the table has no rows or the first step is of
            // another kind.
            if (constDataSet.Tables["KONSTRUKTION"].Rows.Count > 0)
            {
                if (constDataSet.Tables["KONSTRUKTION"].Rows[0]["Kind"].ToString() == "ABSpunkt")
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Methode zum Abspielen ohne Auswahl eines Startpunkts, bei Konstruktionen mit absolutem Startpunkt
        /// </summary>
        public void playWithoutSelect()
        {
            // Runs every construction row in file order. Each step reads its prompt values, fills
            // ConstructionHash, executes the step, and writes the rounded result back to
            // ReferenceHash["referenzpunkt"], so the next step starts from it. Any failure shows a
            // message and returns at once. Steps already run keep their effect, and the final
            // redraw is skipped.
            ArrayList outputList = new ArrayList();
            for (int i = 0; i < constDataSet.Tables["KONSTRUKTION"].Rows.Count; i++)
            {
                string kindID = constDataSet.Tables["KONSTRUKTION"].Rows[i]["KonstrID"].ToString();
                string kindName = constDataSet.Tables["KONSTRUKTION"].Rows[i]["Kind"].ToString();
                string affineTrans = constDataSet.Tables["KONSTRUKTION"].Rows[i]["affineTrans"].ToString();

                DataView promptValueDataView = new DataView(this.constDataSet.Tables["EINGABEWERTE"]);
                // A LIKE pattern without wildcards matches exactly the prompt rows of this step.
                // The branches below read these rows by position (0, 1, 2 and so on), so their
                // order in the file decides which value goes into which hash slot.
                promptValueDataView.RowFilter = "KonstrID LIKE '" + kindID + "'";
                // An absolute start point. The user types the values into a modal dialog whose two
                // labels come from the first two prompt rows. Cancel ends the whole replay without
                // redrawing.
                if (kindName == "ABSpunkt")
                {
                    PointF referencePoint;
                    try
                    {
                        AbsolutPlaybackDialog absolutDialog = new AbsolutPlaybackDialog();
                        absolutDialog.setValues(promptValueDataView[0]["Bezeichnung"].ToString(), promptValueDataView[1]["Bezeichnung"].ToString());
                        DialogResult dialogResult = absolutDialog.ShowDialog();
                        if (dialogResult == DialogResult.Cancel)
                        {
                            return;
                        }

                        this.cconst.setConstructionHashTableValues(absolutDialog.AAValue.ToString(), absolutDialog.AAValue.ToString(), "", "", "", "", "", "");
                        // Executes the absolute-point step from the values just placed in
                        // ConstructionHash. The caught exception is written to the console, and
                        // the replay stops.
                        referencePoint = this.cconst.executeConstructionHash("ABSpunkt", this.cconst.ConstructionHash, false, false, affineTrans);
                    }
                    catch (Exception ab)
                    {
                        DialogResult result = MessageBox.Show("Kritischer Fehler in den Standarderweiterungen. Lesen Sie hierzu den Logdatei-Eintrag und/oder Fehlerbericht", "Kritischer Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        System.Console.WriteLine(ab.StackTrace + " => " + ab.Message);
                        return;
                    }
                    // The result is rounded to three decimals, and its Y is negated before it is
                    // stored. For example, a result of (12.34567, -3.21049) becomes (12.346,
                    // 3.21). The same negation is applied to HOEHE when the line-alignment points
                    // are built below.
                    PointF refPoint = new PointF((float)Math.Round(referencePoint.X, 3), (float)Math.Round((-referencePoint.Y), 3));
                    this.cconst.ReferenceHash["referenzpunkt"] = refPoint;
                }
                else if (kindName == "ATStrecke")
                {
                    // Distance step. The first two prompt rows supply the first two hash values,
                    // and row 1's explanation goes into the fourth slot.
                    PointF referencePoint;
                    for (int j = 0; j < promptValueDataView.Count; j++)
                    {
                        if (promptValueDataView[j]["Eingabeart"].ToString() == "AA")
                        {
                            string AA = promptValueDataView[j]["Bezeichnung"].ToString();
                        }
                        else if (promptValueDataView[j]["Eingabeart"].ToString() == "STR")
                        {
                            string strAbsIncr = promptValueDataView[j]["Erlaeuterung"].ToString();
                            string STR = promptValueDataView[j]["Bezeichnung"].ToString();
                        }
                    }
                    this.cconst.setConstructionHashTableValues(promptValueDataView[0]["Bezeichnung"].ToString(), promptValueDataView[1]["Bezeichnung"].ToString(), "", promptValueDataView[1]["Erlaeuterung"].ToString(), "", "", "", "");
                    // Only the first step starts from selStartPoint. Every later step continues
                    // from the point the previous step stored.
                    if (i == 0)
                    {
                        this.cconst.ReferenceHash["referenzpunkt"] = selStartPoint;
                    }

                    try
                    {

                        referencePoint = this.cconst.executeConstructionHash("ATStrecke", this.cconst.ConstructionHash, false, false, affineTrans);

                        // On the first step, the direction of the construction is set by comparing
                        // the step result with the start point. For example, start X 5.0 and
                        // result X 7.5 give "rechts", and result X 3.0 gives "links".
                        // bRecPlay_Click uses this direction to choose which existing points to
                        // delete.
                        if (i == 0)
                        {
                            if (referencePoint.X > ((PointF)this.cconst.ReferenceHash["referenzpunkt"]).X)
                            {
                                this.mainForm.XMLV.MacroDirection = "rechts";
                            }
                            else
                            {
                                this.mainForm.XMLV.MacroDirection = "links";
                            }
                        }
                    }
                    catch (Exception ac)
                    {
                        MessageBox.Show("Kritischer Fehler in den Standarderweiterungen. Lesen Sie hierzu den Logdatei-Eintrag und/oder Fehlerbericht", "Kritischer Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        System.Console.WriteLine(ac.StackTrace + " => " + ac.Message);
                        return;
                    }
                    PointF refPoint = new PointF((float)Math.Round(referencePoint.X, 3), (float)Math.Round((-referencePoint.Y), 3));
                    // The result replaces the reference point only when neither rounded coordinate
                    // equals 999. Otherwise the previous point is kept and appended again at the
                    // end of the loop.
                    if (refPoint.X != 999 && refPoint.Y != 999)
                        this.cconst.ReferenceHash["referenzpunkt"] = refPoint;
                }
                else if (kindName == "RSAchse")
                {
                    // Axis step. It uses the same prompt layout and the same first-step direction
                    // rule as the distance step.
                    PointF referencePoint;
                    this.cconst.setConstructionHashTableValues(promptValueDataView[0]["Bezeichnung"].ToString(), promptValueDataView[1]["Bezeichnung"].ToString(), "", promptValueDataView[1]["Erlaeuterung"].ToString(), "", "", "", "");
                    if (i == 0)
                    {
                        this.cconst.ReferenceHash["referenzpunkt"] = selStartPoint;
                    }

                    try
                    {
                        referencePoint = this.cconst.executeConstructionHash("RSAchse", this.cconst.ConstructionHash, false, false, affineTrans);

                        if (i == 0)
                        {
                            if (referencePoint.X > ((PointF)this.cconst.ReferenceHash["referenzpunkt"]).X)
                            {
                                this.mainForm.XMLV.MacroDirection = "rechts";
                            }
                            else
                            {
                                this.mainForm.XMLV.MacroDirection = "links";
                            }
                        }
                    }
                    catch (Exception ad)
                    {
                        MessageBox.Show("Kritischer Fehler in den Standarderweiterungen. Lesen Sie hierzu den Logdatei-Eintrag und/oder Fehlerbericht", "Kritischer Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        System.Console.WriteLine(ad.StackTrace + " => " + ad.Message);
                        return;
                    }
                    PointF refPoint = new PointF((float)Math.Round(referencePoint.X, 3), (float)Math.Round((-referencePoint.Y), 3));
                    // As in the other branches, the stored point is updated only when neither
                    // rounded coordinate equals 999.
                    if (refPoint.X != 999)
                    {
                        if (refPoint.Y != 999)
                            this.cconst.ReferenceHash["referenzpunkt"] = refPoint;
                    }

                }
                else if (kindName == "LOT")
                {
                    // Perpendicular step. Its prompt rows go into the hash in reverse order: row
                    // 1's designation first, then row 0's designation, then row 0's explanation.
                    this.cconst.setConstructionHashTableValues(promptValueDataView[1]["Bezeichnung"].ToString(), promptValueDataView[0]["Bezeichnung"].ToString(), promptValueDataView[0]["Erlaeuterung"].ToString(), "", "", "", "", "");
                    if (i == 0)
                    {
                        this.cconst.ReferenceHash["referenzpunkt"] = selStartPoint;
                    }
                    PointF referencePoint;
                    try
                    {
                        referencePoint = this.cconst.executeConstructionHash("LOT", this.cconst.ConstructionHash, false, false, affineTrans);
                        if (i == 0)
                        {
                            if (referencePoint.X > ((PointF)this.cconst.ReferenceHash["referenzpunkt"]).X)
                            {
                                this.mainForm.XMLV.MacroDirection = "rechts";
                            }
                            else
                            {
                                this.mainForm.XMLV.MacroDirection = "links";
                            }
                        }
                        

                    }
                    catch (Exception af)
                    {
                        MessageBox.Show("Kritischer Fehler in den Standarderweiterungen. Lesen Sie hierzu den Logdatei-Eintrag und/oder Fehlerbericht", "Kritischer Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        System.Console.WriteLine(af.StackTrace + " => " + af.Message);
                        return;
                    }
                    PointF refPoint = new PointF((float)Math.Round(referencePoint.X, 3), (float)Math.Round((-referencePoint.Y), 3));
                    if (refPoint.X != 999)
                    {
                        if (refPoint.Y != 999)
                            this.cconst.ReferenceHash["referenzpunkt"] = refPoint;
                    }

                }
                else if (kindName == "BOEN" || kindName == "BOEN_SCHW")
                {
                    // BOEN and BOEN_SCHW share the same prompt layout and start-point handling.
                    // Only BOEN sets MacroDirection on the first step. For BOEN_SCHW the direction
                    // stays as it was before the replay.
                    this.cconst.setConstructionHashTableValues(promptValueDataView[1]["Bezeichnung"].ToString(), promptValueDataView[0]["Bezeichnung"].ToString(), promptValueDataView[0]["Erlaeuterung"].ToString(), promptValueDataView[1]["Erlaeuterung"].ToString(), "", "", "", "");
                    if (i == 0)
                    {
                        this.cconst.ReferenceHash["referenzpunkt"] = selStartPoint;
                    }
                    PointF referencePoint;
                    if (kindName == "BOEN")
                    {
                        try
                        {
                            referencePoint = this.cconst.executeConstructionHash(kindName, this.cconst.ConstructionHash, false, false, affineTrans);
                            if (i == 0)
                            {
                                if (referencePoint.X > ((PointF)this.cconst.ReferenceHash["referenzpunkt"]).X)
                                {
                                    this.mainForm.XMLV.MacroDirection = "rechts";
                                }
                                else
                                {
                                    this.mainForm.XMLV.MacroDirection = "links";
                                }
                            }
                        }
                        catch (Exception ag)
                        {
                            DialogResult result = MessageBox.Show("Kritischer Fehler in den Standarderweiterungen. Lesen Sie hierzu den Logdatei-Eintrag und/oder Fehlerbericht", "Kritischer Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            System.Console.WriteLine(ag.StackTrace + " => " + ag.Message);
                            return;
                        }
                    }
                    else
                    {
                        try
                        {
                            referencePoint = this.cconst.executeConstructionHash(kindName, this.cconst.ConstructionHash, false, false, affineTrans);
                        }
                        catch (Exception aj)
                        {
                            DialogResult result = MessageBox.Show("Kritischer Fehler in den Standarderweiterungen. Lesen Sie hierzu den Logdatei-Eintrag und/oder Fehlerbericht", "Kritischer Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            System.Console.WriteLine(aj.StackTrace + " => " + aj.Message);
                            return;
                        }
                    }
                    PointF refPoint = new PointF((float)Math.Round(referencePoint.X, 3), (float)Math.Round((-referencePoint.Y), 3));
                    // The rounded result is stored only when neither coordinate equals 999.
                    if (refPoint.X != 999)
                    {
                        if (refPoint.Y != 999)
                            this.cconst.ReferenceHash["referenzpunkt"] = refPoint;
                    }

                }
                else if (kindName == "LINIE_AUSRICHTEN")
                {
                    // The line-alignment step needs a third prompt row. Its designation names the
                    // reference measuring program, and its explanation gives the zero-based index
                    // of the first of two consecutive measurement points.
                    this.cconst.setConstructionHashTableValues(promptValueDataView[1]["Bezeichnung"].ToString(), promptValueDataView[0]["Bezeichnung"].ToString(), promptValueDataView[0]["Erlaeuterung"].ToString(), promptValueDataView[1]["Erlaeuterung"].ToString(), "", "", "", "");
                    string horizonName = promptValueDataView[2]["Bezeichnung"].ToString();
                    string linePointIndex = promptValueDataView[2]["Erlaeuterung"].ToString();
                    // Horizons of the current station, sorted by MESSPROGRAMMNR. The loop does not
                    // stop at the first name match, so if several horizons share the name, the
                    // last match supplies the line points.
                    DataTable horizonIDTable = mainForm.createFilteredSortedDataTable("HORIZONTE", "PROJEKTNR =" + mainForm.ActSelectedStationID, "MESSPROGRAMMNR", "");
                    DataTable refPointIDTable = new DataTable();
                    bool isValid = false;
                    for (int j = 0; j < horizonIDTable.Rows.Count; j++)
                    {
                        if (horizonIDTable.Rows[j]["NAME"].ToString() == horizonName)
                        {
                            isValid = true;
                            refPointIDTable = mainForm.createFilteredSortedDataTable("Messpunkte", "MESSPROGRAMMNR =" + horizonIDTable.Rows[j]["MESSPROGRAMMNR"].ToString(), "PUNKTNR", "");
                            // Both the index row and the row after it must exist. For index 3 the
                            // table needs at least 5 rows (Count > 4), and rows 3 and 4 become the
                            // line's two points.
                            if (refPointIDTable.Rows.Count > int.Parse(linePointIndex) + 1)
                            {
                                // Each line point takes ACHSABSTAND as X and negated HOEHE as Y,
                                // both rounded to three decimals, so the points match the drawing
                                // coordinates the construction works in.
                                firstRefLinePoint = new PointF((float)Math.Round(float.Parse(refPointIDTable.Rows[int.Parse(linePointIndex)]["ACHSABSTAND"].ToString()), 3), (float)Math.Round(-float.Parse(refPointIDTable.Rows[int.Parse(linePointIndex)]["HOEHE"].ToString()), 3));
                                secRefLinePoint = new PointF((float)Math.Round(float.Parse(refPointIDTable.Rows[int.Parse(linePointIndex) + 1]["ACHSABSTAND"].ToString()), 3), (float)Math.Round(-float.Parse(refPointIDTable.Rows[int.Parse(linePointIndex) + 1]["HOEHE"].ToString()), 3));
                            }
                            else
                            {
                                DialogResult result = MessageBox.Show("Das Referenz-Messprogramm enthält nicht genügend Messpunkte für die auszurichtende Linie.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                        }
                    }
                    // Reached when no horizon of the station has the given name. The replay stops
                    // before the step runs.
                    if (isValid == false)
                    {
                        DialogResult result = MessageBox.Show("Es wurde kein gültiges Messprogramm angegeben. Bitte wählen Sie ein Referenz-Messprogramm aus oder erstellen Sie zunächst ein solches", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    if (i == 0)
                    {
                        this.cconst.ReferenceHash["referenzpunkt"] = selStartPoint;
                    }
                    // The two line points are handed to cconst before execution, because the step
                    // reads them from these properties rather than from ConstructionHash.
                    this.cconst.FirstLineArrPoint = firstRefLinePoint;
                    this.cconst.SecLineArrPoint = secRefLinePoint;
                    PointF referencePoint;
                    try
                    {
                        referencePoint = this.cconst.executeConstructionHash("LINIE_AUSRICHTEN", this.cconst.ConstructionHash, false, false, affineTrans);
                        if (i == 0)
                        {
                            if (referencePoint.X > ((PointF)this.cconst.ReferenceHash["referenzpunkt"]).X)
                            {
                                this.mainForm.XMLV.MacroDirection = "rechts";
                            }
                            else
                            {
                                this.mainForm.XMLV.MacroDirection = "links";
                            }
                        }
                    }
                    catch (Exception ak)
                    {
                        DialogResult result = MessageBox.Show("Kritischer Fehler in den Standarderweiterungen. Lesen Sie hierzu den Logdatei-Eintrag und/oder Fehlerbericht", "Kritischer Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        System.Console.WriteLine(ak.StackTrace + " => " + ak.Message);
                        return;
                    }
                    PointF refPoint = new PointF((float)Math.Round(referencePoint.X, 3), (float)Math.Round((-referencePoint.Y), 3));
                    if (refPoint.X != 999)
                    {
                        if (refPoint.Y != 999)
                            this.cconst.ReferenceHash["referenzpunkt"] = refPoint;
                    }
                }
                else if (kindName == "BEZUGSMESSPROGRAMM")
                {
                    // Reference-program step. Its prompt rows fill the hash as in the
                    // perpendicular step, and a third row names the reference measuring program.
                    this.cconst.setConstructionHashTableValues(promptValueDataView[1]["Bezeichnung"].ToString(), promptValueDataView[0]["Bezeichnung"].ToString(), promptValueDataView[0]["Erlaeuterung"].ToString(), promptValueDataView[1]["Erlaeuterung"].ToString(), "", "", "", "");
                    string dataRow = "";
                    string horizonName = promptValueDataView[2]["Bezeichnung"].ToString();
                    bool isValid = false;
                    DataTable horizonIDTable = mainForm.createFilteredSortedDataTable("HORIZONTE", "PROJEKTNR =" + mainForm.ActSelectedStationID, "MESSPROGRAMMNR", "");
                    for (int j = 0; j < horizonIDTable.Rows.Count; j++)
                    {
                        // Rows.Find looks up the horizon through the primary key of the main data
                        // set's HORIZONTE table and compares its NAME. The first horizon that
                        // matches ends the search.
                        if (mainForm.MainDataSet.Tables["HORIZONTE"].Rows.Find(horizonIDTable.Rows[j]["MESSPROGRAMMNR"].ToString())["NAME"].ToString() == horizonName)
                        {
                            isValid = true;
                            dataRow = horizonIDTable.Rows[j]["MESSPROGRAMMNR"].ToString();
                            break;
                        }
                    }
                    if (isValid == false)
                    {
                        DialogResult result = MessageBox.Show("Es wurde kein gültiges Messprogramm angegeben. Bitte wählen Sie ein Referenz-Messprogramm aus oder erstellen Sie zunächst ein solches", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    if (i == 0)
                    {
                        this.cconst.ReferenceHash["referenzpunkt"] = selStartPoint;
                    }
                    // For this step, "aktuell" holds the MESSPROGRAMMNR of the reference program.
                    // setReferencePoint stores a horizon name under the same key.
                    this.cconst.ReferenceHash["aktuell"] = dataRow;
                    PointF referencePoint;
                    try
                    {
                        referencePoint = this.cconst.executeConstructionHash("BEZUGSMESSPROGRAMM", this.cconst.ConstructionHash, false, false, affineTrans);
                        if (i == 0)
                        {
                            if (referencePoint.X > ((PointF)this.cconst.ReferenceHash["referenzpunkt"]).X)
                            {
                                this.mainForm.XMLV.MacroDirection = "rechts";
                            }
                            else
                            {
                                this.mainForm.XMLV.MacroDirection = "links";
                            }
                        }
                    }
                    catch (Exception al)
                    {
                        DialogResult result = MessageBox.Show("Kritischer Fehler in den Standarderweiterungen. Lesen Sie hierzu den Logdatei-Eintrag und/oder Fehlerbericht", "Kritischer Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        System.Console.WriteLine(al.StackTrace + " => " + al.Message);
                        return;
                    }
                    // When both coordinates round to 8888 at zero decimals, the replay ends here
                    // without storing the point and without the final redraw.
                    if (Math.Round(referencePoint.X, 0) == 8888 && Math.Round(referencePoint.Y, 0) == 8888)
                    {
                        return;
                    }
                    PointF refPoint = new PointF((float)Math.Round(referencePoint.X, 3), (float)Math.Round((-referencePoint.Y), 3));
                    if (refPoint.X != 999)
                    {
                        if (refPoint.Y != 999)
                            this.cconst.ReferenceHash["referenzpunkt"] = refPoint;
                    }
                }
                else if (kindName == "Freies Messen")
                {
                    // Free-measuring step. It is driven by the prompt type in Eingabeart. An "AH"
                    // row names a reference program, which must differ from the active one and
                    // must exist in the station. An "RI" row sets MacroDirection directly. On the
                    // first step, the comparison after execution still overwrites that direction.
                    string dataRow = "";
                    for (int k = 0; k < promptValueDataView.Count; k++)
                    {
                        if (promptValueDataView[k]["Eingabeart"].ToString() == "AH")
                        {
                            string horizonName = promptValueDataView[k]["Bezeichnung"].ToString();
                            if (horizonName == mainForm.ActSelectedHorizonName)
                            {
                                DialogResult result = MessageBox.Show("Die Konstruktion erwartet das Meßprogramm selbst als Bezugs-Messprogramm!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                            else
                            {
                                bool isValid = false;
                                DataTable horizonIDTable = mainForm.createFilteredSortedDataTable("HORIZONTE", "PROJEKTNR =" + mainForm.ActSelectedStationID, "MESSPROGRAMMNR", "");
                                for (int j = 0; j < horizonIDTable.Rows.Count; j++)
                                {
                                    if (mainForm.MainDataSet.Tables["HORIZONTE"].Rows.Find(horizonIDTable.Rows[j]["MESSPROGRAMMNR"].ToString())["NAME"].ToString() == horizonName)
                                    {
                                        isValid = true;
                                        dataRow = horizonIDTable.Rows[j]["MESSPROGRAMMNR"].ToString();
                                        break;
                                    }
                                }
                                if (isValid == false)
                                {
                                    DialogResult result = MessageBox.Show("Es wurde kein gültiges Messprogramm angegeben. Bitte wählen Sie ein Referenz-Messprogramm aus oder erstellen Sie zunächst ein solches", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }
                            }
                        }
                        else if (promptValueDataView[k]["Eingabeart"].ToString() == "RI")
                        {
                            this.mainForm.XMLV.MacroDirection = promptValueDataView[k]["Bezeichnung"].ToString();
                        }
                    }
                    if (i == 0)
                    {
                        this.cconst.ReferenceHash["referenzpunkt"] = selStartPoint;
                    }
                    this.cconst.ReferenceHash["aktuell"] = dataRow;
                    PointF referencePoint;
                    try
                    {
                        // Clears all eight hash values, because this step takes its input only
                        // from ReferenceHash.
                        this.cconst.setConstructionHashTableValues("", "", "", "", "", "", "", "");
                        referencePoint = this.cconst.executeConstructionHash("Freies Messen", this.cconst.ConstructionHash, false, false, affineTrans);
                        // Results of 8888 in both coordinates at one decimal stop the replay with
                        // a hint to check the accuracy configuration.
                        if (Math.Round(referencePoint.X, 1) == 8888 && Math.Round(referencePoint.Y, 1) == 8888)
                        {
                            MessageBox.Show("Bitte überprüfen Sie die Genauigkeits-Einstellungen in der Konfiguration", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        if (i == 0)
                        {
                            if (referencePoint.X > ((PointF)this.cconst.ReferenceHash["referenzpunkt"]).X)
                            {
                                this.mainForm.XMLV.MacroDirection = "rechts";
                            }
                            else
                            {
                                this.mainForm.XMLV.MacroDirection = "links";
                            }
                        }
                    }
                    catch (Exception ah)
                    {
                        DialogResult result = MessageBox.Show("Kritischer Fehler in den Standarderweiterungen. Lesen Sie hierzu den Logdatei-Eintrag und/oder Fehlerbericht", "Kritischer Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        System.Console.WriteLine(ah.StackTrace + " => " + ah.Message);
                        return;
                    }
                    // A second check of the same values at zero decimals ends the replay without a
                    // message.
                    if (Math.Round(referencePoint.X, 0) == 8888 && Math.Round(referencePoint.Y, 0) == 8888)
                    {
                        return;
                    }
                    PointF refPoint = new PointF((float)Math.Round(referencePoint.X, 3), (float)Math.Round((-referencePoint.Y), 3));
                    if (refPoint.X != 999)
                    {
                        if (refPoint.Y != 999)
                            this.cconst.ReferenceHash["referenzpunkt"] = refPoint;
                    }

                }
                else if (kindName == "ATStrecke_INV")
                {
                    // The inverse distance step reads five prompt rows. Row 0 names the reference
                    // program and a point number. Rows 1 to 4 fill the eight hash slots in this
                    // row order: 2, 1, 1, 2, 4, 3, 3, 4.
                    this.cconst.setConstructionHashTableValues(promptValueDataView[2]["Bezeichnung"].ToString(), promptValueDataView[1]["Bezeichnung"].ToString(), promptValueDataView[1]["Erlaeuterung"].ToString(), promptValueDataView[2]["Erlaeuterung"].ToString(), promptValueDataView[4]["Bezeichnung"].ToString(), promptValueDataView[3]["Bezeichnung"].ToString(), promptValueDataView[3]["Erlaeuterung"].ToString(), promptValueDataView[4]["Erlaeuterung"].ToString());
                    string horizonName = promptValueDataView[0]["Bezeichnung"].ToString();
                    string reverseConstructionPointID = promptValueDataView[0]["Erlaeuterung"].ToString();
                    bool isValid = false;
                    DataTable horizonIDTable = mainForm.createFilteredSortedDataTable("HORIZONTE", "PROJEKTNR =" + mainForm.ActSelectedStationID, "MESSPROGRAMMNR", "");
                    DataTable refPointIDTable = new DataTable();
                    // Only the first horizon with the given name is searched. The outer break
                    // applies whether or not the point number was found in it. isValid becomes
                    // true only when MESSPUNKTNR matches the point number from the prompt.
                    for (int j = 0; j < horizonIDTable.Rows.Count; j++)
                    {
                        if (mainForm.MainDataSet.Tables["HORIZONTE"].Rows.Find(horizonIDTable.Rows[j]["MESSPROGRAMMNR"].ToString())["NAME"].ToString() == horizonName)
                        {
                            refPointIDTable = mainForm.createFilteredSortedDataTable("Messpunkte", "MESSPROGRAMMNR =" + horizonIDTable.Rows[j]["MESSPROGRAMMNR"].ToString(), "", "");
                            for (int k = 0; k < refPointIDTable.Rows.Count; k++)
                            {
                                if (refPointIDTable.Rows[k]["MESSPUNKTNR"].ToString() == reverseConstructionPointID)
                                {
                                    isValid = true;
                                    break;
                                }
                            }
                            break;
                        }
                    }
                    if (isValid == false)
                    {
                        DialogResult result = MessageBox.Show("Der angegebene Bezugspunkt wurde im Referenz-Messprogramm nicht gefunden. Bitte wählen Sie ein gültiges Referenz-Messprogramm aus.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    if (i == 0)
                    {
                        this.cconst.ReferenceHash["referenzpunkt"] = selStartPoint;
                    }
                    PointF referencePoint;
                    try
                    {
                        referencePoint = this.cconst.executeConstructionHash("ATStrecke_INV", this.cconst.ConstructionHash, false, false, affineTrans);
                        if (i == 0)
                        {
                            if (referencePoint.X > ((PointF)this.cconst.ReferenceHash["referenzpunkt"]).X)
                            {
                                this.mainForm.XMLV.MacroDirection = "rechts";
                            }
                            else
                            {
                                this.mainForm.XMLV.MacroDirection = "links";
                            }
                        }
                    }
                    catch (Exception ai)
                    {
                        MessageBox.Show("Kritischer Fehler in den Standarderweiterungen. Lesen Sie hierzu den Logdatei-Eintrag und/oder Fehlerbericht", "Kritischer Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        System.Console.WriteLine(ai.StackTrace + " => " + ai.Message);
                        return;
                    }
                    PointF refPoint = new PointF((float)Math.Round(referencePoint.X, 3), (float)Math.Round((-referencePoint.Y), 3));
                    if (refPoint.X != 999)
                    {
                        if (refPoint.Y != 999)
                            this.cconst.ReferenceHash["referenzpunkt"] = refPoint;
                    }
                }

                // Collects the reference point after every step. For a Kind that no branch
                // handles, the point is unchanged and is added again.
                outputList.Add((PointF)this.cconst.ReferenceHash["referenzpunkt"]);
            }
            // Redraws the plain drawing without a preview array, which removes any overlay that
            // was drawn earlier.
            mainForm.drawGraphics(mainForm.ActSelectedHorizonID, false);
        }

		#region "Ereignishandler"

        #region "bRecPlay_Click"
        /// <summary>
		/// prüft die eingegebene Reihenfolge auf Gültigkeit
		/// </summary>
		private void bRecPlay_Click(object sender, System.EventArgs e)
		{

            // iBez and nextPointName are filled by insertPointToDataSet. nextPointName is passed
            // to setReferencePoint as the point meaning and stays empty when no start point is
            // inserted.
            string nextPointName = "";
            int iBez = -1;
            PointF istPoint = new PointF();

            // Coordinate mode. The typed axis distance and height become the start point, which is
            // then optionally inserted as a new measurement point.
            if (rbRecCoord.Checked == true)
            {
                if (this.tbRecAA.Text != "" ) 
                {
                    if (this.tbRecH.Text != "" )
                    {
                        // Parsing uses the current culture. The type-validation handlers turn '.'
                        // into ',', so the text boxes carry a decimal comma. Both values are
                        // rounded to three decimals.
                        float aa = (float)Math.Round(float.Parse(this.tbRecAA.Text.Trim()), 3);
                        float h = (float)Math.Round(float.Parse(this.tbRecH.Text.Trim()), 3);
                        istPoint = new PointF(aa, h); //Vorerst zur erstellung des datens
                        // Before inserting, every point of the active program is compared with the
                        // typed values by exact float equality. Each match shows a notice, but the
                        // notice does not stop the insertion that follows.
                        if (this.cbCreateStartpoint.Checked)
                        {
                            DataTable referenceDataTable = mainForm.createFilteredSortedDataTable("Messpunkte", "MESSPROGRAMMNR =" + mainForm.ActSelectedHorizonID, "", "");
                            for (int j = 0; j < referenceDataTable.Rows.Count; j++)
                            {
                                if (float.Parse(referenceDataTable.Rows[j]["ACHSABSTAND"].ToString()) == istPoint.X)
                                {
                                    if (float.Parse(referenceDataTable.Rows[j]["HOEHE"].ToString()) == istPoint.Y)
                                    {
                                        System.Windows.Forms.DialogResult moinmoin190 = MessageBox.Show(@"Achsabstand (" + istPoint.X + ") und Höhe (" + istPoint.Y + ") sind bereits vergeben.", @"Achsabstand und Höhe bereits vergeben.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    }
                                }
                            }

                            // Grid events are switched off around the insertion and switched back
                            // on right after it.
                            this.mainForm.useGridEvents = false;
                            this.mainForm.TabV.insertPointToDataSet(mainForm.ActSelectedHorizonID, istPoint.X.ToString(), istPoint.Y.ToString(), out iBez, out nextPointName, "", mainForm);
                            this.mainForm.useGridEvents = true;
                            // Records the new point in the main form's stock. The station name is
                            // parsed as a double and formatted with two decimals, so "12.5"
                            // becomes "12.50" under a culture that uses a decimal point.
                            mainForm.addNewConstructedPointToStock(mainForm.ActSelectedHorizonID, string.Format("{0:0.00}", Double.Parse(mainForm.ActSelectedStationName)), mainForm.ActSelectedHorizonName, iBez.ToString(), nextPointName, istPoint.X.ToString(), istPoint.Y.ToString(), "QP-Standpunkt hinzugefügt durch Rekorder", false);
                            // Computes macroPointList and the preview from the typed point. On a
                            // calculation error, setReferencePoint closes the form and leaves
                            // macroPointList without a trailing PointF, so the check further below
                            // returns.
                            this.setReferencePoint(new System.Drawing.PointF((float)Math.Round(aa, 3), (float)Math.Round(h, 3)), mainForm.ActSelectedHorizonName, nextPointName);
                        }
                        else
                        {
                            this.setReferencePoint(new System.Drawing.PointF((float)Math.Round(aa, 3), (float)Math.Round(h, 3)), mainForm.ActSelectedHorizonName, nextPointName);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Bitte geben sie für Achsabstand und Höhe eine gültige Eingabe ein.", "Ungültige Eingabe", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                }
                else
                {
                    MessageBox.Show("Bitte geben sie für Achsabstand und Höhe eine gültige Eingabe ein.", "Ungültige Eingabe", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }
            else
            {
                // Mouse mode. The text boxes already hold the clicked point's coordinates from
                // setReferencePoint, and macroPointList was computed at selection time, so it is
                // not recalculated here.
                if (this.tbRecAA.Text != "" )
                {
                    if (this.tbRecH.Text != "" )
                    {
                        bool messPunktVorhanden = false;
                        float el = (float)Math.Round(float.Parse(this.tbRecAA.Text.Trim()), 3);
                        float h = (float)Math.Round(float.Parse(this.tbRecH.Text.Trim()), 3);
                        istPoint = new PointF(el, h); 
                        
                        DataTable referenceDataTable = mainForm.createFilteredSortedDataTable("Messpunkte", "MESSPROGRAMMNR =" + mainForm.ActSelectedHorizonID, "", "");
                        // Searches the active program for a point whose parsed ACHSABSTAND and
                        // HOEHE both equal the rounded values exactly. The first match ends the
                        // search.
                        for (int j = 0; j < referenceDataTable.Rows.Count; j++)
                        {
                            if (float.Parse(referenceDataTable.Rows[j]["ACHSABSTAND"].ToString()) == istPoint.X)
                            {
                                if (float.Parse(referenceDataTable.Rows[j]["HOEHE"].ToString()) == istPoint.Y)
                                {
                                    messPunktVorhanden = true;
                                    break;
                                }
                            }
                        }

                        if (!messPunktVorhanden)
                        {
                            // Yes inserts the clicked position as a new point. Both Yes and No
                            // continue with the replay below.
                            if (DialogResult.Yes == MessageBox.Show("Die Mausposition stimmt nicht mit den Achsabständen und Höhen des Messprogramms überein, " + 
                                "deswegen wurde kein Startpunkt gefunden. Bitte wählen Sie einen anderen Startpunkt aus oder wählen Sie im Dialog die Checkbox aus, dann wird der " +
                                "Standpunkt in die QP eingetragen.", "Kein Standpunkt gefunden!", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                            {
                                this.mainForm.useGridEvents = false;
                                this.mainForm.TabV.insertPointToDataSet(mainForm.ActSelectedHorizonID, istPoint.X.ToString(), istPoint.Y.ToString(), out iBez, out nextPointName, "", mainForm);
                                this.mainForm.useGridEvents = true;
                                mainForm.addNewConstructedPointToStock(mainForm.ActSelectedHorizonID, string.Format("{0:0.00}", Double.Parse(mainForm.ActSelectedStationName)), mainForm.ActSelectedHorizonName, iBez.ToString(), nextPointName, istPoint.X.ToString(), istPoint.Y.ToString(), "QP-Standpunkt hinzugefügt durch Rekorder", false);
                            }

                        }
                    }
                    else
                    {
                        MessageBox.Show("Bitte geben sie für Achsabstand und Höhe eine gültige Eingabe zum Suchen des Startpunkts ein, oder wählen Sie im Dialog die Option, benutzerdefinierte Koordinaten oder klicken Sie auf Start.");
                        return;
                    }
                }
                else
                {
                    MessageBox.Show("Bitte geben sie für Achsabstand und Höhe eine gültige Eingabe zum Suchen des Startpunkts ein, oder wählen Sie im Dialog die Option, benutzerdefinierte Koordinaten oder klicken Sie auf Start.");
                    return;
                }
            }
            // From here on both modes share the same steps. The existing points of the active
            // program are loaded, and macroPointList must end with a PointF, which gives the end
            // of the constructed range.
            DataTable pointDataTable = mainForm.createFilteredSortedDataTable("Messpunkte", "MESSPROGRAMMNR =" + mainForm.ActSelectedHorizonID, "", "");
            PointF referencePoint = istPoint;
            if (macroPointList.Count == 0 || !(macroPointList[macroPointList.Count - 1] is PointF))
            {
                return;
            }
            PointF endPoint = (PointF)macroPointList[macroPointList.Count - 1];
            for (int i = 0; i < pointDataTable.Rows.Count; i++)
            {
                // Deletes existing points whose axis distance lies strictly between the start
                // point and the last macro point, in the direction MacroDirection gives. For
                // example, with "rechts", start 2.0 and end 8.0, a point at 5.0 is deleted, while
                // points at 2.0 and 8.0 stay.
                if ((mainForm.XMLV.MacroDirection == "rechts" && (float.Parse(pointDataTable.Rows[i]["ACHSABSTAND"].ToString()) > referencePoint.X && float.Parse(pointDataTable.Rows[i]["ACHSABSTAND"].ToString()) < endPoint.X)) || (mainForm.XMLV.MacroDirection == "links" && (float.Parse(pointDataTable.Rows[i]["ACHSABSTAND"].ToString()) < referencePoint.X && float.Parse(pointDataTable.Rows[i]["ACHSABSTAND"].ToString()) > endPoint.X)))
                {
                    mainForm.TabV.deletePointFromDataSet(mainForm.ActSelectedHorizonID, pointDataTable.Rows[i]["MESSUNGSNR"].ToString(), pointDataTable.Rows[i]["ACHSABSTAND"].ToString(), pointDataTable.Rows[i]["HOEHE"].ToString());
                }
            }

            // Every entry is cast to PointF, so the list may contain only points at this stage.
            // Each point is inserted with the current culture's number format, and the grid events
            // stay on here.
            for (int i = 0; i < macroPointList.Count; i++)
            {
                mainForm.TabV.insertPointToDataSet(mainForm.ActSelectedHorizonID, ((PointF)macroPointList[i]).X.ToString(), ((PointF)macroPointList[i]).Y.ToString(), out iBez, out nextPointName, "", mainForm);
            }

            // Redraws without the preview overlay and saves the XML file while grid events are
            // switched off.
            this.mainForm.useGridEvents = false;
            this.mainForm.drawGraphics(mainForm.ActSelectedHorizonID, false);
            this.mainForm.storeXMLFile();
            this.mainForm.useGridEvents = true;

		}
		#endregion
		
		#region "bRecCancel_Click"
        /// <summary>
		/// verlässt den Dialog
		/// </summary>
		private void bRecCancel_Click(object sender, System.EventArgs e)
		{
			// Closing through the button or the Escape key (CancelButton) raises the same closing
			// handlers.
			Close();
		}
		#endregion
		
		#region "rbRecCoord_checkchanged"
        /// <summary>
		/// Aktiviert bzw. deaktiviert die TextBoxen AA, Hr
		/// </summary>
		private void rbRecCoord_checkchanged(object sender, System.EventArgs e)
		{
			// The coordinate fields and the start-point checkbox can be edited only in coordinate
			// mode. In mouse mode they stay disabled but are still filled by setReferencePoint.
			if(this.rbRecCoord.Checked == true)
			{
				this.tbRecAA.Enabled = true;
				this.tbRecH.Enabled = true;
                this.cbCreateStartpoint.Enabled = true;
			}
			else
			{
				this.tbRecAA.Enabled = false;
				this.tbRecH.Enabled = false;
                this.cbCreateStartpoint.Enabled = false;
			}
		}
		#endregion
		
		#region "recorder_closed"
        /// <summary>
        /// Änderung der globalen Variablen, wenn der Rekorder geschlossen wird
        /// </summary>
		private void recorder_closed(object sender, System.EventArgs e)
		{
            // Resets the main form's recorder and replay flags and releases the graphics context
            // that CallFunction created.
            mainForm.isRecorderActive = false;
            this.mainForm.IsPlayingMacro = false;
            gif.CloseContext();
        }
		#endregion

        #region "Recorder_FormClosing"
        /// <summary>
        /// Merkt sich die Position des Dialogs und zeichnet die Grafik neu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Recorder_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Converts client point (-5, -31) of this dialog to screen coordinates. The result is
            // clamped so it never lies left of or above the main form's client origin. For
            // example, (80, 40) with an origin at (100, 60) becomes (100, 60).
            System.Drawing.Point pt = this.PointToScreen(new Point(-5, -25 - 6));
            System.Drawing.Point focusPoint = mainForm.PointToScreen(new Point(0, 0));
            if (pt.X < focusPoint.X)
            {
                pt.X = focusPoint.X;
            }
            if (pt.Y < focusPoint.Y)
            {
                pt.Y = focusPoint.Y;
            }
            // The constructor of the next recorder uses this stored point as its Location.
            mainForm.constructionDialogLocationPoint = pt;
            this.mainForm.drawGraphics(mainForm.ActSelectedHorizonID, false);
        }
        #endregion

        /// <summary>
        /// Filtert alle unzulässigen Eingaben raus
        /// </summary>
        /// <param name="sender">Das aufrufende Element</param>
        /// <param name="e">Ereignisse in dem KeyPressEventArgs</param>
        private void textBoxRecorder_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Substituiere Trennzeichen immer durch das im System eingestellte Dezimaltrennzeichen..
            e.KeyChar = this.controller.substituteCharacter(e.KeyChar);
            // The separator is first replaced by the system decimal separator, then validateInput
            // decides whether the key is rejected. Handled set to true drops the character. The
            // sender must be a TextBox because of the casts.
            e.Handled = this.controller.validateInput(((TextBox)sender).Text, ((TextBox)sender).SelectionStart, ((TextBox)sender).SelectionLength, e.KeyChar,false);
        }

        /// <summary>
        /// Anzeige falls der Wert außerhalb des Meßprogramms liegt
        /// </summary>
        /// <param name="sender">Das aufrufende Element</param>
        /// <param name="e">Ereignisse in dem KeyPressEventArgs</param>
        private void textBoxRecorder_TextChanged(object sender, EventArgs e)
        {
            // checkValueRange sets or clears an error on ep. checkValidInput then enables or
            // disables the Start button from those errors.
            this.controller.checkValueRange(sender, this.ep,"");
            this.checkValidInput(this.controlList, this.bRecPlay);
        }

        /// <summary>
        /// Methode zur Übergabe der Kontrollevents
        /// </summary>
        /// <param name="controlList">Liste zur Überprüfung</param>
        /// <param name="calculateButton">Relevanter Button</param>
        private void checkValidInput(ArrayList controlList, Button calculateButton)
        {
            // The button is enabled only when no control in the list carries a non-empty error on
            // ep. An empty list leaves it enabled.
            bool validInput = true;
            for (int itemIndex = 0; itemIndex < controlList.Count; itemIndex++)
            {
                if (ep.GetError((Control)controlList[itemIndex]) != "")
                {
                    validInput = false;
                    break;
                }
            }
            if (validInput)
            {
                calculateButton.Enabled = true;
            }
            else
            {
                calculateButton.Enabled = false;
            }
        }

        /// <summary>
        /// Zentrale Eingabe von Achsabstand und Höhe Kontrolle
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbRecAA_TypeValidationCompleted(object sender, TypeValidationEventArgs e)
        {
            // Position the error icon to the left of the TextBox.
            errorProviderAchsabstand.SetIconAlignment(this.tbRecAA, ErrorIconAlignment.MiddleLeft);
            ((MaskedTextBox)sender).Text = ((MaskedTextBox)sender).Text.Replace(".", ",");
            // Confirm that the value passed is a valid number; if it 
            // is not, set the error and select the text. 
            if (e.IsValidInput)
            {
                // A valid double clears the error. The '.' to ',' replacement above runs first on
                // every validation and sets Text, which raises TextChanged and with it another
                // ValidateText.
                errorProviderAchsabstand.SetError((MaskedTextBox)sender, "");
                errorProviderAchsabstand.Clear();
                return;
            }

            // An empty field and a non-numeric text get different messages. Focus returns to the
            // field in both cases so the user can correct it.
            if (((MaskedTextBox)sender).Text.Trim() == "")
            {
                errorProviderAchsabstand.SetError((MaskedTextBox)sender, "Feld darf nicht leer bleiben.");
                ((MaskedTextBox)sender).Focus();
            }
            else
            {
                errorProviderAchsabstand.SetError((MaskedTextBox)sender, "Bitte verwenden Sie das Dezimalkomma.");
                ((MaskedTextBox)sender).Focus();
            }
        }

        /// <summary>
        /// Validiert den Achsabstand bei jeder Änderung
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbRecAA_TextChanged(object sender, EventArgs e)
        {
            // ValidateText is called only to raise TypeValidationCompleted, and its parsed value
            // is discarded. The same holds for the Leave handler and for the height field.
            object outputText = ((MaskedTextBox)sender).ValidateText();
        }

        /// <summary>
        /// Zentrale Steuerung des Events zum Leaven von Achsabstand
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbRecAA_Leave(object sender, EventArgs e)
        {
            object outputText = ((MaskedTextBox)sender).ValidateText();
        }

        /// <summary>
        /// Begrenzt die Anzahl der Nachkommastellen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void maskedTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Checks the text before the new key is added. Once more than two characters follow
            // the first comma, every key except backspace (char 8) is rejected. For example,
            // "1,23" still accepts a third digit, giving "1,234", and after that further keys are
            // blocked. Text without a comma is not limited.
            string[] strNiveau;
            strNiveau = ((MaskedTextBox)sender).Text.Split(',');
            if (strNiveau.Length > 1)
            {
                if (strNiveau[1].Length > 2)
                {
                    if (e.KeyChar != (char)8)
                    {
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Validiert die Höhe beim Verlassen des Feldes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbRecH_Leave(object sender, EventArgs e)
        {
            object outputText = ((MaskedTextBox)sender).ValidateText();
        }

        /// <summary>
        /// Validiert die Höhe bei jeder Änderung
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbRecH_TextChanged(object sender, EventArgs e)
        {
            object outputText = ((MaskedTextBox)sender).ValidateText();
        }

        /// <summary>
        /// Prüft die Eingabe der Höhe
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbRecH_TypeValidationCompleted(object sender, TypeValidationEventArgs e)
        {
            // Position the error icon to the left of the TextBox.
            errorProviderHöhe.SetIconAlignment(this.tbRecH, ErrorIconAlignment.MiddleLeft);
            ((MaskedTextBox)sender).Text = ((MaskedTextBox)sender).Text.Replace(".", ",");
            // Confirm that the value passed is a valid number; if it 
            // is not, set the error and select the text. 
            if (e.IsValidInput)
            {
                // Same rules as the axis-distance validation, using the height's own
                // ErrorProvider.
                errorProviderHöhe.SetError((MaskedTextBox)sender, "");
                errorProviderHöhe.Clear();
                return;
            }

            if (((MaskedTextBox)sender).Text.Trim() == "")
            {
                errorProviderHöhe.SetError((MaskedTextBox)sender, "Feld darf nicht leer bleiben.");
                ((MaskedTextBox)sender).Focus();
            }
            else
            {
                errorProviderHöhe.SetError((MaskedTextBox)sender, "Bitte verwenden Sie das Dezimalkomma.");
                ((MaskedTextBox)sender).Focus();
            }
        }

        /// <summary>
        /// Regelt, ob das Formular bewegt wird oder nicht.
        /// </summary>
        /// <param name="sender">Das Objekt, dass die Methode aufruft</param>
        /// <param name="e">Ereignisse auf die die Methode regiert</param>
		private void Recorder_Load(object sender, System.EventArgs e)
		{
			// canMove turns true only after Load. Setting Location in the constructor raises Move
			// earlier, and at that point the form is not dimmed.
			canMove = true;
		}

        /// <summary>
        /// Die Transparenz der Form wird geändert, wenn über sie bzw. wenn die Form bewegt wird.
        /// </summary>
        /// <param name="sender">Das Objekt, dass die Methode aufruft</param>
        /// <param name="e">Ereignisse auf die die Methode regiert</param>
		private void Recorder_Move(object sender, System.EventArgs e)
		{
			if(canMove)
			{
				// The dialog is half transparent while it is being dragged. ResizeEnd, raised when
				// the move or resize finishes, sets it back to fully opaque.
				this.Opacity = 0.5;
			}
		}

        /// <summary>
        /// Die Transparenz der Form wird zurückgesetzt, wenn das Verschieben beendet ist.
        /// </summary>
        /// <param name="sender">Das Objekt, dass die Methode aufruft</param>
        /// <param name="e">Ereignisse auf die die Methode regiert</param>
		private void Recorder_ResizeEnd(object sender, System.EventArgs e)
		{
			this.Opacity = 1.0;
		}
		#endregion

        #region "CallFunction"
        /// <summary>
        /// Wird vom EasyCompile als Ersatzfunktion aufgerufen, öffnet das Formular und ruft von dort die Funktion zum Abspielen auf
        /// </summary>
        /// <param name="referencePoint">wird nicht benötigt</param>
        /// <param name="macroNameSel">ausgewählte Konstruktion</param>
        public static void CallFunction(object referencePoint, string macroNameSel)
        {   
            // Always creates a new context and a new form, replacing whatever recForm held. From
            // then on, Recorder.Get() returns this new form.
            gif = easyQP.Get().gcMain.CreateInteractiveContext();
            recForm = new Recorder();
            recForm.Show();

            // Loads the construction file as a side effect. If the first step is absolute, the
            // whole construction runs without a click, after which the recorder is marked active
            // and replay ends.
            if (Recorder.Get().hasFirstAbsoluteConstrucction(macroNameSel))
            {   
                Recorder.Get().playWithoutSelect();
                Recorder.Get().mainForm.isRecorderActive = true;
                Recorder.Get().mainForm.IsPlayingMacro = false;
            }
            else
            {
                // Otherwise the user has to pick a start point in the drawing first.
                runFunctionPerform();
            }
        }
        #endregion
        #region "runFunctionPerform"
        /// <summary>
        /// Führt eigentliche Abspielaktion aus und wird von CallFunction aufgerufen
        /// </summary>
        public static void runFunctionPerform()
        {
            // The selection is highlighted in red. Its radius comes from the point radius in the
            // first row of the configuration table. Only objects on the two named layers can be
            // selected.
            gif.SetSelectionColor(System.Drawing.Color.Red);
            gif.SetSelectionRadius(double.Parse(easyQP.Get().CfgDataSet.Tables[easyQP.cfgMainTableName].Rows[0][easyQP.chPointRadius].ToString()));
            gif.UseSelectionByLayer("Ebenenpunkte");
            gif.UseSelectionByLayer("PunkteDesAktuellenMesspr");
            global::easyQP.Visualisierung.SelectionHelper.StartPointSelection(gif, "Messpunkte");
            // Repeats until one point is chosen. SelectMultipleObjects waits for user input.
            // Several hits are first filtered. If more than one remains, a dialog lets the user
            // pick, and an empty hit or a failed list setup starts over.
            while (true)
            {
                InputKind kind = gif.SelectMultipleObjects();
                if (kind == InputKind.InputSelectMultiple)
                {
                    List<object> selObjects = gif.SelectedObjects;
                    string selObjectString;
                    if (selObjects.Count > 1)
                    {
                        selObjects = easyQP.GlobalInstance.filterPointSelection(selObjects);
                        if (selObjects.Count == 1)
                        {
                            selObjectString = (string)selObjects[0];
                        }
                        else
                        {
                            PointSelectDialog selectionDialog = new PointSelectDialog();
                            if (!selectionDialog.initializeListValues(selObjects, "Messpunkte"))
                            {
                                continue;
                            }
                            selectionDialog.Location = easyQP.Get().actualClickedMousePositionPoint;
                            DialogResult selectionDialogResult = selectionDialog.ShowDialog();
                            selObjectString = selectionDialog.ActSelectedObjectString;
                        }
                    }
                    else if (selObjects.Count == 1)
                    {
                        selObjectString = (string)selObjects[0];
                    }
                    else
                    {
                        continue;
                    }
                    // The selection string is split at '|'. Fields 3 and 4 are parsed as X and Y
                    // in the current culture, field 2 is the horizon name, and field 5 is the
                    // point meaning. For example, fields "2,5" and "1,25" give PointF(2.5, 1.25)
                    // under a decimal-comma culture.
                    string[] selObject = selObjectString.Split('|');
                    recForm.setReferencePoint(new PointF(float.Parse(selObject[3].ToString()), float.Parse(selObject[4].ToString())), selObject[2].ToString(), selObject[5].ToString());
                    break;
                }
                else if (kind == InputKind.InputSelectMultiple)
                {
                    break;
                }
            }
            // Ends the point selection mode that StartPointSelection began. This runs once the
            // loop has exited.
            global::easyQP.Visualisierung.SelectionHelper.EndSelection();
        }
        #endregion
        #endregion
    }
}
