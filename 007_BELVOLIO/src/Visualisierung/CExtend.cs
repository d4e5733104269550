/*
 * Runs the extend construction dialog, which computes one or two new end points for the selected
 * horizon by a length, up to another horizon, or toward a picked reference point, and then either
 * moves the horizon's end points or inserts new points. Control changes drive
 * calculatePreviewAndShow. It calls executeExtendConst once per side, keeps the results in
 * firstExtendPoint and secondExtendPoint, and draws them as a red preview. bCExtendOK_Click then
 * writes those stored results for the current station, or recomputes them for each checked station
 * in multi-construction mode. Results of (8888, 8888) or (8889, 8889) are treated throughout as a
 * failed or unused side. The isEventFired flag blocks the control handlers until Load and while a
 * preview runs, and the static cextendForm and gif fields let the static point-picking loop reach
 * the newest dialog instance.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using easyQP.Visualisierung;
using solsaBex;

namespace BELVOLIO.Visualisierung
{
	/// <summary>
	/// Zusammenfassung für CExtend.
	/// </summary>
	public class CExtend : CConstruction
	{
        #region Variables
        private System.Windows.Forms.GroupBox gbCNLinieNeigung;
		private System.Windows.Forms.ComboBox cbCExtendTo;
		private System.Windows.Forms.RadioButton rbCExtendValue;
		private System.Windows.Forms.RadioButton rbCExtendHor;
		private System.Windows.Forms.Button bCExtendCancel;
		private System.Windows.Forms.Button bCExtendOK;
		private System.Windows.Forms.ComboBox cbCExtendWhere;
		private System.Windows.Forms.Label lCPolEinheit;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox tbCExtendValue;
		private System.ComponentModel.Container components = null;
        /// <summary>
        /// Name of the horizon that was selected in the main form when the dialog loaded. The
        /// multi-station loop looks this horizon up by name on every checked station, so the name
        /// must be the same across stations.
        /// </summary>
        private String actualHorizonName = "";
        /// <summary>
        /// Guards the control handlers. It is false until Load and while calculatePreviewAndShow
        /// runs, so control changes made during a preview (executeExtendConst sets the text box and
        /// combo boxes) do not start a nested preview. Every return path of the preview sets it
        /// back to true.
        /// </summary>
        private bool isEventFired;
        /// <summary>
        /// Set by the constructor to the newest instance. The static runFunctionPerform and the
        /// cleanup in the OK handler reach the dialog's controls and fields only through this
        /// reference.
        /// </summary>
        private static BELVOLIO.Visualisierung.CExtend cextendForm;
        /// <summary>
        /// Interaction context for picking a reference point on the graphic. It is null until the
        /// pick button is first pressed. OK cancels its current function, and closing the form
        /// closes the context.
        /// </summary>
        private static lorlaZa.graphicInteractiveContext gif;
        /// <summary>
        /// Filled by runFunctionPerform from the text of the picked object: the point name and the
        /// name of its horizon. The multi-station checks use them to find the same reference on
        /// every checked station.
        /// </summary>
        private String refPointName = "", refHorName = "";
        /// <summary>
        /// firstExtendPoint holds the result for the "right" side and secondExtendPoint the result
        /// for "left"; a side that is not used holds (8888, 8888). refPoint is the picked reference
        /// point passed to the Extend_TP construction.
        /// </summary>
        private PointF firstExtendPoint, secondExtendPoint, refPoint;
		private System.Windows.Forms.GroupBox groupBoxCExtendConstruction;
		private System.Windows.Forms.Label lCExtendKonstruktion;
		private System.Windows.Forms.GroupBox groupBoxCExtendCoordinates;
		private System.Windows.Forms.Label lCExtendY;
		private System.Windows.Forms.Label lCExtendX;
		/// <summary>
		/// Stays false until Load, so setting Location in the constructor does not fade the window
		/// through CExtend_Move.
		/// </summary>
		private bool canMove = false;
		private System.Windows.Forms.StatusStrip statusStripCExtend;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelCExtend;
		private System.Windows.Forms.CheckBox checkBoxIsCreatePoint;
        /// <summary>
        /// Points of the horizon being extended, sorted by pointName. executeExtendConst reloads
        /// this table on every call, and bCExtendOK_Click reads its first and last rows, so the
        /// rows seen there are those loaded by the most recent call.
        /// </summary>
        DataTable dataTableActualHorizon = new DataTable();
        DataTable dataTableDestinationHorizon = new DataTable();
        private System.Windows.Forms.HelpProvider helpProviderCExtend;
        /// <summary>
        /// Holds the per-control error texts set through k.checkValueRange. checkValidInput treats
        /// any non-empty text as an error.
        /// </summary>
        ErrorProvider ep = new ErrorProvider();
        ArrayList controlList = new ArrayList(); // Liste der Kontrollen, die auf Richtigkeit bezüglich Regieln geprüft wird
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.ComboBox comboBoxPoint;
		private System.Windows.Forms.RadioButton radioButtonPoint;
		private System.Windows.Forms.Button buttonPickPoint;
        #endregion
        /// <summary>
        /// Builds the dialog for the main form's current station and horizon. InitializeComponent
        /// must run before the controls are touched, and main must be set before anything reads it.
        /// The combo boxes are filled before callCheckMethod runs.
        /// </summary>
        public CExtend(easyQP mainForm)
		{
            //
            // Erforderlich für die Windows Form-Designerunterstützung
            //
            this.InitializeComponent();
            // The length text box is the only control whose ErrorProvider text decides whether
            // checkValidInput enables OK.
            this.controlList.Add(this.tbCExtendValue);

            // Replaces the static reference held by any earlier dialog, so a pick loop started
            // afterwards works on this instance.
            CExtend.cextendForm = this;
            this.main = mainForm;
            // Reopens the dialog at the place where the previous construction dialog was closed.
            // CExtend_FormClosing stores this point.
            this.Location = this.main.constructionDialogLocationPoint;

            this.kon = new BELVOLIO.Fachkonzept.Konstruktion(this.main);
            // Loads every point of the current station, sorted by pointName. The filter is built
            // by placing the station ID inside single quotes.
            DataTable allPoints = this.main.createFilteredSortedDataTable("point", "stationID = '" + this.main.ActSelectedStationID + "'", "pointName", "", null);
            List<String> horNames = new List<String>();
            // Collects each horizon name of the station once, skipping the horizon being extended,
            // as the choices for "to horizon". For example, rows with horizon names A, B, A and a
            // current horizon B give the list [A].
            for (int i = 0; i < allPoints.Rows.Count; i++)
            {
                if (allPoints.Rows[i]["horizontID"].ToString() != this.main.ActSelectedHorizonID && !horNames.Contains(allPoints.Rows[i]["horizontName"].ToString()))
                {
                    horNames.Add(allPoints.Rows[i]["horizontName"].ToString());
                }
            }
            // Binding the list as DataSource makes cbCExtendTo show the names in the order they
            // were first seen. The resulting SelectedIndexChanged is ignored because isEventFired
            // is still false.
            this.cbCExtendTo.DataSource = horNames;
            // While a macro is being recorded, the direction list follows the macro's stored
            // direction: "left" alone, "right" alone, or both sides as two separate entries.
            // "both" is not offered then, so each recorded step extends a single side.
            if (this.main.IsRecordingMacro)
            {
                this.cbCExtendWhere.Items.Clear();
                if (this.main.XMLV.MacroDirection == "left")
                {
                    this.cbCExtendWhere.Items.Add("left");
                }
                else if (this.main.XMLV.MacroDirection == "right")
                {
                    this.cbCExtendWhere.Items.Add("right");
                }
                else
                {
                    this.cbCExtendWhere.Items.Add("right");
                    this.cbCExtendWhere.Items.Add("left");
                }
            }
            else
            {
                // Outside recording, "both" extends the horizon at both ends.
                // calculatePreviewAndShow and bCExtendOK_Click treat any text other than "right"
                // and "left" this way.
                String[] extendOptions = { "right", "left", "both" };
                this.cbCExtendWhere.DataSource = extendOptions;
            }
            // Passes the construction label, with no second argument, to the base class's
            // setControlByCheckList.
            this.callCheckMethod();
        }

        /// <summary>
        /// Die verwendeten Ressourcen bereinigen.
        /// </summary>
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

        #region Vom Windows Form-Designer generierter Code
        /// <summary>
        /// Designer-built layout. Several defaults set here are relied on by the logic: by-length
        /// is checked; OK, the destination combo box, the point combo box and the pick button start
        /// disabled; and KeyPreview sends keys to CExtend_KeyDown first. The change handlers are
        /// attached here, before the constructor fills the combo boxes, but isEventFired is still
        /// false at that point, so those handlers ignore the changes.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CExtend));
            this.gbCNLinieNeigung = new System.Windows.Forms.GroupBox();
            this.buttonPickPoint = new System.Windows.Forms.Button();
            this.comboBoxPoint = new System.Windows.Forms.ComboBox();
            this.radioButtonPoint = new System.Windows.Forms.RadioButton();
            this.checkBoxIsCreatePoint = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lCPolEinheit = new System.Windows.Forms.Label();
            this.cbCExtendWhere = new System.Windows.Forms.ComboBox();
            this.rbCExtendHor = new System.Windows.Forms.RadioButton();
            this.rbCExtendValue = new System.Windows.Forms.RadioButton();
            this.tbCExtendValue = new System.Windows.Forms.TextBox();
            this.cbCExtendTo = new System.Windows.Forms.ComboBox();
            this.bCExtendCancel = new System.Windows.Forms.Button();
            this.bCExtendOK = new System.Windows.Forms.Button();
            this.groupBoxCExtendConstruction = new System.Windows.Forms.GroupBox();
            this.lCExtendKonstruktion = new System.Windows.Forms.Label();
            this.groupBoxCExtendCoordinates = new System.Windows.Forms.GroupBox();
            this.lCExtendY = new System.Windows.Forms.Label();
            this.lCExtendX = new System.Windows.Forms.Label();
            this.statusStripCExtend = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelCExtend = new System.Windows.Forms.ToolStripStatusLabel();
            this.helpProviderCExtend = new System.Windows.Forms.HelpProvider();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.dsConst)).BeginInit();
            this.gbCNLinieNeigung.SuspendLayout();
            this.groupBoxCExtendConstruction.SuspendLayout();
            this.groupBoxCExtendCoordinates.SuspendLayout();
            this.statusStripCExtend.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbCNLinieNeigung
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.gbCNLinieNeigung, 5);
            this.gbCNLinieNeigung.Controls.Add(this.buttonPickPoint);
            this.gbCNLinieNeigung.Controls.Add(this.comboBoxPoint);
            this.gbCNLinieNeigung.Controls.Add(this.radioButtonPoint);
            this.gbCNLinieNeigung.Controls.Add(this.checkBoxIsCreatePoint);
            this.gbCNLinieNeigung.Controls.Add(this.label1);
            this.gbCNLinieNeigung.Controls.Add(this.lCPolEinheit);
            this.gbCNLinieNeigung.Controls.Add(this.cbCExtendWhere);
            this.gbCNLinieNeigung.Controls.Add(this.rbCExtendHor);
            this.gbCNLinieNeigung.Controls.Add(this.rbCExtendValue);
            this.gbCNLinieNeigung.Controls.Add(this.tbCExtendValue);
            this.gbCNLinieNeigung.Controls.Add(this.cbCExtendTo);
            this.gbCNLinieNeigung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbCNLinieNeigung.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbCNLinieNeigung.ForeColor = System.Drawing.Color.Black;
            this.gbCNLinieNeigung.Location = new System.Drawing.Point(10, 74);
            this.gbCNLinieNeigung.Name = "gbCNLinieNeigung";
            this.gbCNLinieNeigung.Size = new System.Drawing.Size(314, 208);
            this.gbCNLinieNeigung.TabIndex = 5;
            this.gbCNLinieNeigung.TabStop = false;
            this.gbCNLinieNeigung.Text = "Extend";
            // 
            // buttonPickPoint
            // 
            this.buttonPickPoint.Enabled = false;
            this.buttonPickPoint.Image = ((System.Drawing.Image)(resources.GetObject("buttonPickPoint.Image")));
            this.buttonPickPoint.Location = new System.Drawing.Point(277, 138);
            this.buttonPickPoint.Name = "buttonPickPoint";
            this.buttonPickPoint.Size = new System.Drawing.Size(27, 23);
            this.buttonPickPoint.TabIndex = 16;
            this.buttonPickPoint.UseVisualStyleBackColor = true;
            this.buttonPickPoint.Click += new System.EventHandler(this.buttonPickPoint_Click);
            // 
            // comboBoxPoint
            // 
            this.comboBoxPoint.Enabled = false;
            this.comboBoxPoint.FormattingEnabled = true;
            this.comboBoxPoint.Items.AddRange(new object[] {
            "",
            "point 1",
            "point 2"});
            this.comboBoxPoint.Location = new System.Drawing.Point(167, 138);
            this.comboBoxPoint.Name = "comboBoxPoint";
            this.comboBoxPoint.Size = new System.Drawing.Size(104, 21);
            this.comboBoxPoint.TabIndex = 15;
            this.comboBoxPoint.SelectedIndexChanged += new System.EventHandler(this.comboBoxPoint_SelectedIndexChanged);
            // 
            // radioButtonPoint
            // 
            this.radioButtonPoint.AutoSize = true;
            this.radioButtonPoint.Location = new System.Drawing.Point(16, 139);
            this.radioButtonPoint.Name = "radioButtonPoint";
            this.radioButtonPoint.Size = new System.Drawing.Size(142, 17);
            this.radioButtonPoint.TabIndex = 14;
            this.radioButtonPoint.TabStop = true;
            this.radioButtonPoint.Text = "to reference point";
            this.radioButtonPoint.UseVisualStyleBackColor = true;
            this.radioButtonPoint.CheckedChanged += new System.EventHandler(this.radioButtonPoint_CheckedChanged);
            // 
            // checkBoxIsCreatePoint
            // 
            this.checkBoxIsCreatePoint.AutoSize = true;
            this.checkBoxIsCreatePoint.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxIsCreatePoint.ForeColor = System.Drawing.Color.Black;
            this.helpProviderCExtend.SetHelpString(this.checkBoxIsCreatePoint, "If checked, new points are created instead of moving the end points of the horizon.");
            this.checkBoxIsCreatePoint.Location = new System.Drawing.Point(15, 176);
            this.checkBoxIsCreatePoint.Name = "checkBoxIsCreatePoint";
            this.helpProviderCExtend.SetShowHelp(this.checkBoxIsCreatePoint, true);
            this.checkBoxIsCreatePoint.Size = new System.Drawing.Size(142, 17);
            this.checkBoxIsCreatePoint.TabIndex = 13;
            this.checkBoxIsCreatePoint.Text = "create new points";
            this.checkBoxIsCreatePoint.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(222, 83);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(24, 16);
            this.label1.TabIndex = 10;
            this.label1.Text = "m";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lCPolEinheit
            // 
            this.lCPolEinheit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lCPolEinheit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lCPolEinheit.Location = new System.Drawing.Point(16, 26);
            this.lCPolEinheit.Name = "lCPolEinheit";
            this.lCPolEinheit.Size = new System.Drawing.Size(222, 20);
            this.lCPolEinheit.TabIndex = 6;
            this.lCPolEinheit.Text = "extending direction";
            this.lCPolEinheit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cbCExtendWhere
            // 
            this.cbCExtendWhere.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCExtendWhere.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpProviderCExtend.SetHelpString(this.cbCExtendWhere, "Choose the side on which the horizon is extended.");
            this.cbCExtendWhere.Location = new System.Drawing.Point(19, 49);
            this.cbCExtendWhere.Name = "cbCExtendWhere";
            this.helpProviderCExtend.SetShowHelp(this.cbCExtendWhere, true);
            this.cbCExtendWhere.Size = new System.Drawing.Size(285, 21);
            this.cbCExtendWhere.TabIndex = 7;
            this.cbCExtendWhere.SelectedIndexChanged += new System.EventHandler(this.cbCExtendWhere_SelectedIndexChanged);
            // 
            // rbCExtendHor
            // 
            this.rbCExtendHor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbCExtendHor.ForeColor = System.Drawing.Color.Black;
            this.rbCExtendHor.Location = new System.Drawing.Point(16, 110);
            this.rbCExtendHor.Name = "rbCExtendHor";
            this.rbCExtendHor.Size = new System.Drawing.Size(152, 20);
            this.rbCExtendHor.TabIndex = 11;
            this.rbCExtendHor.Text = "to horizon";
            this.rbCExtendHor.CheckedChanged += new System.EventHandler(this.rbCExtendHor_checkchanged);
            // 
            // rbCExtendValue
            // 
            this.rbCExtendValue.Checked = true;
            this.rbCExtendValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbCExtendValue.ForeColor = System.Drawing.Color.Black;
            this.rbCExtendValue.Location = new System.Drawing.Point(16, 79);
            this.rbCExtendValue.Name = "rbCExtendValue";
            this.rbCExtendValue.Size = new System.Drawing.Size(128, 25);
            this.rbCExtendValue.TabIndex = 8;
            this.rbCExtendValue.TabStop = true;
            this.rbCExtendValue.Text = "by length";
            this.rbCExtendValue.CheckedChanged += new System.EventHandler(this.rbCExtendValue_checkchange);
            // 
            // tbCExtendValue
            // 
            this.tbCExtendValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbCExtendValue.ForeColor = System.Drawing.Color.Black;
            this.helpProviderCExtend.SetHelpString(this.tbCExtendValue, "Length by which the horizon is extended.");
            this.tbCExtendValue.Location = new System.Drawing.Point(167, 82);
            this.tbCExtendValue.Name = "tbCExtendValue";
            this.helpProviderCExtend.SetShowHelp(this.tbCExtendValue, true);
            this.tbCExtendValue.Size = new System.Drawing.Size(49, 22);
            this.tbCExtendValue.TabIndex = 9;
            this.tbCExtendValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbCExtendValue.TextChanged += new System.EventHandler(this.textBoxCExtend_TextChanged);
            this.tbCExtendValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxCExtend_KeyPress);
            // 
            // cbCExtendTo
            // 
            this.cbCExtendTo.Enabled = false;
            this.cbCExtendTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbCExtendTo.ForeColor = System.Drawing.Color.Black;
            this.helpProviderCExtend.SetHelpString(this.cbCExtendTo, "Destination horizon up to which the horizon is extended.");
            this.cbCExtendTo.Location = new System.Drawing.Point(167, 111);
            this.cbCExtendTo.Name = "cbCExtendTo";
            this.helpProviderCExtend.SetShowHelp(this.cbCExtendTo, true);
            this.cbCExtendTo.Size = new System.Drawing.Size(137, 21);
            this.cbCExtendTo.TabIndex = 12;
            this.cbCExtendTo.SelectedIndexChanged += new System.EventHandler(this.cbCExtendTo_SelectedIndexChanged);
            // 
            // bCExtendCancel
            // 
            this.bCExtendCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCExtendCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bCExtendCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bCExtendCancel.ForeColor = System.Drawing.Color.Black;
            this.helpProviderCExtend.SetHelpString(this.bCExtendCancel, "Closes the dialog without constructing.");
            this.bCExtendCancel.Location = new System.Drawing.Point(174, 285);
            this.bCExtendCancel.Margin = new System.Windows.Forms.Padding(0);
            this.bCExtendCancel.Name = "bCExtendCancel";
            this.helpProviderCExtend.SetShowHelp(this.bCExtendCancel, true);
            this.bCExtendCancel.Size = new System.Drawing.Size(70, 27);
            this.bCExtendCancel.TabIndex = 14;
            this.bCExtendCancel.Text = "Cancel";
            this.bCExtendCancel.Click += new System.EventHandler(this.bCExtendCancel_Click);
            // 
            // bCExtendOK
            // 
            this.bCExtendOK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bCExtendOK.Enabled = false;
            this.bCExtendOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bCExtendOK.ForeColor = System.Drawing.Color.Black;
            this.helpProviderCExtend.SetHelpString(this.bCExtendOK, "Executes the construction.");
            this.bCExtendOK.Location = new System.Drawing.Point(90, 285);
            this.bCExtendOK.Margin = new System.Windows.Forms.Padding(0);
            this.bCExtendOK.Name = "bCExtendOK";
            this.helpProviderCExtend.SetShowHelp(this.bCExtendOK, true);
            this.bCExtendOK.Size = new System.Drawing.Size(70, 27);
            this.bCExtendOK.TabIndex = 13;
            this.bCExtendOK.Text = "OK";
            this.bCExtendOK.Click += new System.EventHandler(this.bCExtendOK_Click);
            // 
            // groupBoxCExtendConstruction
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.groupBoxCExtendConstruction, 2);
            this.groupBoxCExtendConstruction.Controls.Add(this.lCExtendKonstruktion);
            this.groupBoxCExtendConstruction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxCExtendConstruction.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxCExtendConstruction.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.groupBoxCExtendConstruction.Location = new System.Drawing.Point(10, 11);
            this.groupBoxCExtendConstruction.Name = "groupBoxCExtendConstruction";
            this.groupBoxCExtendConstruction.Size = new System.Drawing.Size(147, 57);
            this.groupBoxCExtendConstruction.TabIndex = 0;
            this.groupBoxCExtendConstruction.TabStop = false;
            this.groupBoxCExtendConstruction.Text = "Construction";
            // 
            // lCExtendKonstruktion
            // 
            this.lCExtendKonstruktion.AutoSize = true;
            this.lCExtendKonstruktion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lCExtendKonstruktion.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lCExtendKonstruktion.Location = new System.Drawing.Point(12, 25);
            this.lCExtendKonstruktion.Name = "lCExtendKonstruktion";
            this.lCExtendKonstruktion.Size = new System.Drawing.Size(93, 13);
            this.lCExtendKonstruktion.TabIndex = 1;
            this.lCExtendKonstruktion.Text = "Extend";
            // 
            // groupBoxCExtendCoordinates
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.groupBoxCExtendCoordinates, 2);
            this.groupBoxCExtendCoordinates.Controls.Add(this.lCExtendY);
            this.groupBoxCExtendCoordinates.Controls.Add(this.lCExtendX);
            this.groupBoxCExtendCoordinates.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxCExtendCoordinates.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxCExtendCoordinates.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.groupBoxCExtendCoordinates.Location = new System.Drawing.Point(177, 11);
            this.groupBoxCExtendCoordinates.Name = "groupBoxCExtendCoordinates";
            this.groupBoxCExtendCoordinates.Size = new System.Drawing.Size(147, 57);
            this.groupBoxCExtendCoordinates.TabIndex = 2;
            this.groupBoxCExtendCoordinates.TabStop = false;
            this.groupBoxCExtendCoordinates.Text = "Coordinates";
            // 
            // lCExtendY
            // 
            this.lCExtendY.AutoSize = true;
            this.lCExtendY.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lCExtendY.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lCExtendY.Location = new System.Drawing.Point(25, 34);
            this.lCExtendY.Name = "lCExtendY";
            this.lCExtendY.Size = new System.Drawing.Size(15, 13);
            this.lCExtendY.TabIndex = 4;
            this.lCExtendY.Text = "Y:";
            // 
            // lCExtendX
            // 
            this.lCExtendX.AutoSize = true;
            this.lCExtendX.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lCExtendX.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lCExtendX.Location = new System.Drawing.Point(25, 17);
            this.lCExtendX.Name = "lCExtendX";
            this.lCExtendX.Size = new System.Drawing.Size(15, 13);
            this.lCExtendX.TabIndex = 3;
            this.lCExtendX.Text = "X:";
            // 
            // statusStripCExtend
            // 
            this.statusStripCExtend.AllowMerge = false;
            this.statusStripCExtend.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelCExtend});
            this.statusStripCExtend.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.statusStripCExtend.Location = new System.Drawing.Point(0, 320);
            this.statusStripCExtend.Name = "statusStripCExtend";
            this.statusStripCExtend.Size = new System.Drawing.Size(334, 22);
            this.statusStripCExtend.SizingGrip = false;
            this.statusStripCExtend.TabIndex = 22;
            this.statusStripCExtend.Text = "statusStrip1";
            // 
            // toolStripStatusLabelCExtend
            // 
            this.toolStripStatusLabelCExtend.ForeColor = System.Drawing.Color.Red;
            this.toolStripStatusLabelCExtend.Name = "toolStripStatusLabelCExtend";
            this.toolStripStatusLabelCExtend.Size = new System.Drawing.Size(46, 17);
            this.toolStripStatusLabelCExtend.Text = "Error";
            this.toolStripStatusLabelCExtend.Visible = false;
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
            this.tableLayoutPanel1.Controls.Add(this.bCExtendOK, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.bCExtendCancel, 4, 3);
            this.tableLayoutPanel1.Controls.Add(this.groupBoxCExtendCoordinates, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.groupBoxCExtendConstruction, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.gbCNLinieNeigung, 1, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 63F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(334, 320);
            this.tableLayoutPanel1.TabIndex = 23;
            // 
            // CExtend
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(334, 342);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.statusStripCExtend);
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(350, 380);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(350, 380);
            this.Name = "CExtend";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Extend";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CExtend_FormClosing);
            this.Load += new System.EventHandler(this.CExtend_Load);
            this.ResizeEnd += new System.EventHandler(this.CExtend_ResizeEnd);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CExtend_KeyDown);
            this.Move += new System.EventHandler(this.CExtend_Move);
            ((System.ComponentModel.ISupportInitialize)(this.dsConst)).EndInit();
            this.gbCNLinieNeigung.ResumeLayout(false);
            this.gbCNLinieNeigung.PerformLayout();
            this.groupBoxCExtendConstruction.ResumeLayout(false);
            this.groupBoxCExtendConstruction.PerformLayout();
            this.groupBoxCExtendCoordinates.ResumeLayout(false);
            this.groupBoxCExtendCoordinates.PerformLayout();
            this.statusStripCExtend.ResumeLayout(false);
            this.statusStripCExtend.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// Reads one row of dataTableActualHorizon as a point and rounds both coordinates to three
        /// decimals after parsing them as float. For example, easting "12.34567" gives 12.346. The
        /// macro playback branches compare these points with == against a passed point, which can
        /// only match a point rounded the same way.
        /// </summary>
        private PointF getRoundedHorizonPoint(int rowIndex)
        {
            DataRow row = this.dataTableActualHorizon.Rows[rowIndex];
            return new PointF((float)Math.Round((double)float.Parse(row["easting"].ToString()), 3), (float)Math.Round((double)float.Parse(row["northing"].ToString()), 3));
        }

        /// <summary>
        /// Computes one extended end point for one side of a horizon and returns it rounded to
        /// three decimals. When orientation is non-empty, it first writes rbCheck and valueString
        /// into the dialog's controls ("val" for length, "pt" for reference point, anything else
        /// for destination horizon), because the branches below read the radio buttons and text
        /// fields rather than the arguments. horizonIDActualHorizon is placed inside a pointID IN
        /// filter. constructionHash is cleared first, while referenceHash keeps the keys left by
        /// earlier calls.
        /// </summary>
        public PointF executeExtendConst(String orientation, String rbCheck, String valueString, String stationID, String horizonIDActualHorizon, String horizonIDDestHorizon, PointF lastExtendReferencEPoint)
        {
            PointF tempNewPoint = new PointF();
            double extendValue = 0;
            
            this.constructionHash.Clear();
            // Used only to decide whether the first macro point still has to be recorded.
            ArrayList list = this.main.AllMacroPoints;
            if (orientation != "")
            {
                if (rbCheck == "val") // Wert ist gesetzt
                {
                    this.rbCExtendValue.Checked = true;
                    // Assigning the text raises TextChanged. calculatePreviewAndShow clears
                    // isEventFired before it calls this method, so that event does not start a
                    // nested preview.
                    this.tbCExtendValue.Text = valueString;
                    this.rbCExtendHor.Checked = false;
                }
                else if (rbCheck == "pt")
                {
                    this.rbCExtendValue.Checked = false;
                    this.radioButtonPoint.Checked = true;
                    this.comboBoxPoint.Text = valueString;
                }
                else // andere Streckenanfangshorizontale  ist gesetzt
                {
                    this.rbCExtendValue.Checked = false;
                    this.rbCExtendHor.Checked = true;
                    this.cbCExtendTo.Text = valueString;
                }
            }
            // In by-length mode the reference points come from the end rows with rounded
            // coordinates. The two other modes below use unrounded values.
            if (this.rbCExtendValue.Checked)
            {
                this.dataTableActualHorizon = this.main.createFilteredSortedDataTable("point", "pointID in (" + horizonIDActualHorizon + ")", "pointName", "", null);
                if (this.dataTableActualHorizon.Rows.Count > 1)
                {
                    // double.Parse throws on text that is not a number. Both callers check the
                    // text with TryParse before this point.
                    extendValue = double.Parse(this.tbCExtendValue.Text);
                    // Index of the last point. "left" uses rows lastRow-1 and lastRow, and "right"
                    // uses rows 0 and 1. For example, with 4 points, left uses rows 2 and 3.
                    int lastRow = this.dataTableActualHorizon.Rows.Count - 1;

                    if (orientation == "right")
                    {
                        // erneutes Schreiben der Referenzpunkte, damit nach Abspielen einer gespeicherten ExtendMakros neue Hor-Pkte ausgerechnet werden können
                        if (this.main.IsPlayingMacro)
                        {
                            // During playback, if the passed point equals one of the first two
                            // rounded points, the usual pair of rows 0 and 1 is used. Otherwise
                            // the passed point becomes the first reference and row 0 the second.
                            // Every caller in this class passes new PointF(), which is (0, 0).
                            if (lastExtendReferencEPoint == this.getRoundedHorizonPoint(0) || lastExtendReferencEPoint == this.getRoundedHorizonPoint(1))
                            {
                                this.referenceHash["FirstReferencePoint"] = this.getRoundedHorizonPoint(0);
                                this.referenceHash["SecondReferencePoint"] = this.getRoundedHorizonPoint(1);
                            }
                            else
                            {
                                this.referenceHash["FirstReferencePoint"] = lastExtendReferencEPoint;
                                this.referenceHash["SecondReferencePoint"] = this.getRoundedHorizonPoint(0);
                            }
                        }
                        else
                        {
                            // Outside playback, the reference pair is rows 0 and 1, in that order.
                            this.referenceHash["FirstReferencePoint"] = this.getRoundedHorizonPoint(0);
                            this.referenceHash["SecondReferencePoint"] = this.getRoundedHorizonPoint(1);
                        }
                        // When no macro point exists yet and a macro is being recorded, the first
                        // point of the horizon is stored as the starting macro point.
                        if (list.Count == 0)
                        {
                            if (this.main.IsRecordingMacro == true)
                            {
                                this.main.addPointToMacroArray(this.getRoundedHorizonPoint(0));// macro
                            }
                        }
                    }
                    else if (orientation == "left")
                    {
                        // erneutes Schreiben der Referenzpunkte, damit nach Abspielen einer gespeicherten ExtendMakros neue Hor-Pkte ausgerechnet werden können
                        if (this.main.IsPlayingMacro)
                        {
                            // Mirrors the right side. A match on one of the last two rounded
                            // points uses rows lastRow-1 and lastRow. Otherwise the last row
                            // becomes the first reference and the passed point the second.
                            if (lastExtendReferencEPoint == this.getRoundedHorizonPoint(lastRow) || lastExtendReferencEPoint == this.getRoundedHorizonPoint(lastRow - 1))
                            {
                                this.referenceHash["FirstReferencePoint"] = this.getRoundedHorizonPoint(lastRow - 1);
                                this.referenceHash["SecondReferencePoint"] = this.getRoundedHorizonPoint(lastRow);
                            }
                            else
                            {
                                this.referenceHash["FirstReferencePoint"] = this.getRoundedHorizonPoint(lastRow);
                                this.referenceHash["SecondReferencePoint"] = lastExtendReferencEPoint;
                            }
                        }
                        else
                        {
                            this.referenceHash["FirstReferencePoint"] = this.getRoundedHorizonPoint(lastRow - 1);
                            this.referenceHash["SecondReferencePoint"] = this.getRoundedHorizonPoint(lastRow);
                        }
                        // Same first-macro-point rule as the right side, but it stores the last
                        // point of the horizon.
                        if (list.Count == 0)
                        {
                            if (this.main.IsRecordingMacro == true)
                            {
                                this.main.addPointToMacroArray(this.getRoundedHorizonPoint(lastRow));// macro
                            }
                        }
                    }
                    // kon receives the direction and the parsed length. Its result is rounded to
                    // three decimals, like the horizon points read through getRoundedHorizonPoint.
                    this.constructionHash["orientation"] = orientation;
                    this.constructionHash["value"] = extendValue;
                    tempNewPoint = this.kon.constructNewPoint("Extend", this.referenceHash, this.constructionHash, false);
                    tempNewPoint = new PointF((float)Math.Round(tempNewPoint.X, 3), (float)Math.Round(tempNewPoint.Y, 3));
                }
            }
            else
            {
                // The other two modes reload the same horizon and take the reference points
                // unrounded: rows 0 and 1 for right, the last two rows for left.
                this.dataTableActualHorizon = this.main.createFilteredSortedDataTable("point", "pointID in (" + horizonIDActualHorizon + ")", "pointName", "", null);
                if (this.dataTableActualHorizon.Rows.Count > 1)
                {
                    if (orientation == "right")
                    {
                        this.referenceHash["FirstReferencePoint"] = new PointF(float.Parse(this.dataTableActualHorizon.Rows[0]["easting"].ToString()), float.Parse(this.dataTableActualHorizon.Rows[0]["northing"].ToString()));
                        this.referenceHash["SecondReferencePoint"] = new PointF(float.Parse(this.dataTableActualHorizon.Rows[1]["easting"].ToString()), float.Parse(this.dataTableActualHorizon.Rows[1]["northing"].ToString()));
                    }
                    else if (orientation == "left")
                    {
                        this.referenceHash["FirstReferencePoint"] = new PointF(float.Parse(this.dataTableActualHorizon.Rows[this.dataTableActualHorizon.Rows.Count - 2]["easting"].ToString()), float.Parse(this.dataTableActualHorizon.Rows[this.dataTableActualHorizon.Rows.Count - 2]["northing"].ToString()));
                        this.referenceHash["SecondReferencePoint"] = new PointF(float.Parse(this.dataTableActualHorizon.Rows[this.dataTableActualHorizon.Rows.Count - 1]["easting"].ToString()), float.Parse(this.dataTableActualHorizon.Rows[this.dataTableActualHorizon.Rows.Count - 1]["northing"].ToString()));
                    }
                    this.constructionHash["orientation"] = orientation;
                    // To-horizon mode passes the destination horizon ID under extendPointTo; in
                    // multi mode that ID is "-1" when the station lacks the horizon.
                    // Reference-point mode passes the combo box label and refPoint, which must
                    // already be set, either by picking or by the multi-station lookup.
                    if (this.rbCExtendHor.Checked)
                    {
                        this.referenceHash["extendPointTo"] = horizonIDDestHorizon;
                        tempNewPoint = this.kon.constructNewPoint("Extend_Hor", this.referenceHash, this.constructionHash, false);
                    }
                    else
                    {
                        this.constructionHash["tpPoint"] = this.comboBoxPoint.Text;
                        this.referenceHash["tpPoint"] = this.refPoint;
                        tempNewPoint = this.kon.constructNewPoint("Extend_TP", this.referenceHash, this.constructionHash, false);
                    }
                    tempNewPoint = new PointF((float)Math.Round(tempNewPoint.X, 3), (float)Math.Round(tempNewPoint.Y, 3));
                }
            }

            // A horizon with fewer than two points yields (8889, 8889), which the callers report
            // as the same surveying points used twice. Otherwise the main form's selected
            // construction point is reset. The surface is marked for recalculation in both cases.
            if (this.dataTableActualHorizon.Rows.Count > 1)
            {
                this.main.resetSelectedPointInConstruction();
            }
            else
            {
                tempNewPoint = new PointF(8889, 8889);
            }
            this.main.IsSurfaceCalculated = false;
            return tempNewPoint;
        }
        /// <summary>
        /// Runs only the per-station checks of a multi-station extend and rebuilds errorList from
        /// them, without computing any points. checkedList alternates a station label and its
        /// station ID, so i steps by two. Each failure appends six entries: label, station ID,
        /// current horizon name and ID, the stored SecondReferenceHorizonName, and an error key.
        /// Length mode adds nothing.
        /// </summary>
        public void executeMultipleExtendConst(String orientation, String rbCheck, String valueString)
        {
            ArrayList checkedList = this.main.getCheckedStationsTreeView();
            this.errorList = new ArrayList();
            String actualHorizonID = this.main.ActSelectedHorizonID;
            String actualHorizonName = this.main.ActSelectedHorizonName;
            DataTable dataTableHorizon = new DataTable();

            for (int i = 0; i < checkedList.Count; i = i + 2)
            {
                String station = "";
                // The label is cut before the last "|||||" when one is present. For example,
                // "12.5|||||x" gives "12.5"; without the separator the whole label is used.
                int e = checkedList[i].ToString().LastIndexOf("|||||");
                if (e != -1)
                {
                    station = checkedList[i].ToString().Substring(0, e);
                }
                else
                {
                    station = checkedList[i].ToString();
                }
                String actualTargetStationID = checkedList[i + 1].ToString();
                if (this.rbCExtendValue.Checked == false)
                {
                    if (this.rbCExtendHor.Checked)
                    {
                        // In to-horizon mode the station must have points on the horizon named in
                        // cbCExtendTo; otherwise the error key is horizontName.
                        dataTableHorizon = this.main.createFilteredSortedDataTable("point", "stationID='" + actualTargetStationID + "' and horizontName='" + this.cbCExtendTo.Text + "'", "pointName", "", null);
                        if (dataTableHorizon.Rows.Count == 0)
                        {
                            this.errorList.Add(station);
                            this.errorList.Add(actualTargetStationID);
                            this.errorList.Add(actualHorizonName);
                            this.errorList.Add(actualHorizonID);
                            this.errorList.Add(this.referenceHash["SecondReferenceHorizonName"].ToString());
                            this.errorList.Add("horizontName");
                        }
                    }
                    else
                    {
                        // In reference-point mode the station must have the picked point's horizon
                        // (refHorName), and that horizon's row must have ldefHorizont equal to the
                        // picked point name. The two failures use the keys horizontName_pt and
                        // ldefHor.
                        dataTableHorizon = this.main.createFilteredSortedDataTable("point", "stationID='" + actualTargetStationID + "' and horizontName='" + this.refHorName + "'", "pointName", "", null);
                        if (dataTableHorizon.Rows.Count == 0)
                        {
                            this.errorList.Add(station);
                            this.errorList.Add(actualTargetStationID);
                            this.errorList.Add(actualHorizonName);
                            this.errorList.Add(actualHorizonID);
                            this.errorList.Add(this.referenceHash["SecondReferenceHorizonName"].ToString());
                            this.errorList.Add("horizontName_pt");
                        }
                        else
                        {
                            DataTable checkHor = this.main.createFilteredSortedDataTable("horizont", "horizontID='" + dataTableHorizon.Rows[0]["horizontID"].ToString() + "' and ldefHorizont='" + this.refPointName + "'", "", "", null);
                            if (checkHor.Rows.Count == 0)
                            {
                                this.errorList.Add(station);
                                this.errorList.Add(actualTargetStationID);
                                this.errorList.Add(actualHorizonName);
                                this.errorList.Add(actualHorizonID);
                                this.errorList.Add(this.referenceHash["SecondReferenceHorizonName"].ToString());
                                this.errorList.Add("ldefHor");
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Applies the base class's check-list rules again using the construction label. It is
        /// called once, at the end of the constructor.
        /// </summary>
        public void callCheckMethod()
        {
            this.setControlByCheckList(lCExtendKonstruktion, null);
        }
        #region Events
        /// <summary>
        /// Runs after the constructor. It turns on the opacity effect, opens the control handlers
        /// and stores the horizon name used by the multi-station loop.
        /// </summary>
        private void CExtend_Load(object sender, System.EventArgs e)
        {
            canMove = true;
            this.isEventFired = true;
            this.actualHorizonName = this.main.ActSelectedHorizonName;
        }
        /// <summary>
        /// Fades the dialog to half opacity while it is dragged. CExtend_ResizeEnd, which WinForms
        /// also raises when a move ends, restores full opacity.
        /// </summary>
        private void CExtend_Move(object sender, System.EventArgs e)
        {
            if (canMove) this.Opacity = 0.50;
        }

        private void CExtend_ResizeEnd(object sender, System.EventArgs e)
        {
            this.Opacity = 1;
        }
		/// <summary>
		/// Applies the construction. With multi-construction active, every checked station is
		/// validated and extended again from scratch; otherwise the points already computed by the
		/// last preview are written for the current station. Grid events are switched off and the
		/// wait cursor is shown for the run, and the early validation returns restore both.
		/// Afterwards any active pick is ended, the XML file is stored and the graphic is redrawn.
		/// </summary>
		private void bCExtendOK_Click(object sender, System.EventArgs e)
        {
			Cursor = Cursors.WaitCursor;
			
            int currentMinLineNumber = -1;
            String currentMinHorName = "";
            this.main.useGridEvents = false;
            String[] tt = new string[0];
            // hasMultiConstruction and isMultiConstructionCancelled come from the base class. A
            // cancelled multi-construction goes straight to the cleanup below.
            if (this.hasMultiConstruction())
            {
                if (this.isMultiConstructionCancelled == false)
                {
                    String extendOptions = this.cbCExtendWhere.Text.Trim();
                    // In create mode the meaning of the new points is asked for first. For "both"
                    // (any text other than right or left) two dialogs, modes 1 and 2, fill the
                    // left and right meanings; otherwise one dialog, mode 0, is shown. Cancelling
                    // any of them aborts without changes.
                    if (this.checkBoxIsCreatePoint.Checked)
                    {
                        if (extendOptions != "right" && extendOptions != "left")
                        {
                            PointMeaningDialog pm = new PointMeaningDialog(this.main, 1);
                            pm.ShowDialog();
                            // Processes pending window messages after the modal dialog closes and
                            // before the work continues.
                            Application.DoEvents();
                            if (pm.IsCancelled == false)
                            {
                                this.newPointMeaningMultiConstructionLeft = pm.NewPointMeaningString;
                            }
                            else
                            {
                                Cursor = Cursors.Default;
                                this.main.useGridEvents = true;
                                return;
                            }
                            pm = new PointMeaningDialog(this.main, 2);
                            DialogResult ee = pm.ShowDialog();
                            Application.DoEvents();
                            if (pm.IsCancelled == false)
                            {
                                this.newPointMeaningMultiConstructionRight = pm.NewPointMeaningString;
                            }
                            else
                            {
                                Cursor = Cursors.Default;
                                this.main.useGridEvents = true;
                                return;
                            }
                        }
                        else
                        {
                            PointMeaningDialog pm = new PointMeaningDialog(this.main, 0);
                            pm.ShowDialog();
                            Application.DoEvents();
                            if (pm.IsCancelled == false)
                            {
                                this.newPointMeaningMultiConstruction = pm.NewPointMeaningString;
                            }
                            else
                            {
                                Cursor = Cursors.Default;
                                this.main.useGridEvents = true;
                                return;
                            }
                        }
                    }
                    ArrayList checkedList = this.main.getCheckedStationsTreeView();
                    this.errorList = new ArrayList();
                    double extendValue = -1;
                    String actualHorizonID = this.main.ActSelectedHorizonID;
                    String actualHorizonName = this.main.ActSelectedHorizonName;

                    DataTable dataTableHorizon = new DataTable();
                    DataTable destEntry = new DataTable();
                    DataTable tRefDataTable = new DataTable();
                    DataTable tRefHorizonDataTable = new DataTable();
                    // Marks the main form as running a multi-construction before any station is
                    // processed.
                    this.main.isMultiConstructionActive = true;
                    String rbCheck = "";
                    String valueString = "";
                    // Validates the inputs once for all stations and turns the active mode into
                    // rbCheck and valueString for executeExtendConst: "val" with the length text,
                    // "hor" with the destination name, or "pt" with the chosen point label. Each
                    // failure shows a message and restores the cursor and grid events.
                    if (this.cbCExtendWhere.Text.Trim() == "")
                    {
                        DialogResult j = MessageBox.Show("Please insert extending direction!", "Construction Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        Cursor = Cursors.Default;
                        this.main.useGridEvents = true;
                        return;
                    }
                    else if (this.rbCExtendValue.Checked == true)
                    {
                        if (double.TryParse(this.tbCExtendValue.Text, out extendValue) == false)
                        {
                            DialogResult j = MessageBox.Show("Please insert a valid length value!", "Construction Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            Cursor = Cursors.Default;
                            this.main.useGridEvents = true;
                            return;
                        }
                        rbCheck = "val";
                        valueString = this.tbCExtendValue.Text.Trim();
                    }
                    else if (this.rbCExtendHor.Checked == true)
                    {
                        if (this.cbCExtendTo.Text.Trim() == "")
                        {
                            DialogResult j = MessageBox.Show("Please insert a destination horizon!", "Construction Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            Cursor = Cursors.Default;
                            this.main.useGridEvents = true;
                            return;
                        }
                        rbCheck = "hor";
                        valueString = this.cbCExtendTo.Text.Trim();
                    }
                    else
                    {
                        if (this.comboBoxPoint.Text.Trim() == "")
                        {
                            DialogResult j = MessageBox.Show("Please insert a point name!", "Construction Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            Cursor = Cursors.Default;
                            this.main.useGridEvents = true;
                            return;
                        }
                        rbCheck = "pt";
                        valueString = this.comboBoxPoint.Text.Trim();
                    }
                    // Each pair in checkedList is a station label followed by its station ID.
                    // DoEvents keeps the interface responsive between stations.
                    for (int i = 0; i < checkedList.Count; i = i + 2)
                    {
                        Application.DoEvents();
                        String station = "";
                        int separatorIndex = checkedList[i].ToString().LastIndexOf("|||||");
                        if (separatorIndex != -1)
                        {
                            station = checkedList[i].ToString().Substring(0, separatorIndex);
                        }
                        else
                        {
                            station = checkedList[i].ToString();
                        }
                        String actualTargetStationID = checkedList[i + 1].ToString();
                        String actualHorizonDestinationID = "";
                        // On the target station, looks up the horizon that has the dialog's
                        // horizon name and the destination horizon that has the chosen name. A
                        // missing destination gives the ID "-1".
                        dataTableHorizon = this.main.createFilteredSortedDataTable("point", "stationID = '" + actualTargetStationID + "' and horizontName='" + this.actualHorizonName + "'", "pointName", "", null);
                        destEntry = this.main.createFilteredSortedDataTable("point", "stationID = '" + actualTargetStationID + "' and horizontName='" + this.cbCExtendTo.Text.Trim() + "'", "pointName", "", null);
                        if (destEntry.Rows.Count > 0)
                        {
                            actualHorizonDestinationID = destEntry.Rows[0]["horizontID"].ToString();
                        }
                        else
                        {
                            actualHorizonDestinationID = (-1).ToString();
                        }
                        // Each error appends six entries (label, station ID, three context fields
                        // that are empty here, and an error key), keeping errorList in groups of
                        // six like every other error record in this class.
                        if (dataTableHorizon.Rows.Count == 0)
                        {
                            errorList.Add(station);
                            this.errorList.Add(actualTargetStationID);
                            errorList.Add("");
                            errorList.Add("");
                            errorList.Add("");
                            errorList.Add("horizontName");
                        }
                        // In to-horizon mode a missing destination horizon is recorded under
                        // destHorizontName, whether or not the horizon being extended exists on
                        // the station.
                        if (this.rbCExtendHor.Checked)
                        {
                            if (dataTableHorizon.Rows.Count == 0 && destEntry.Rows.Count == 0)
                            {
                                errorList.Add(station);
                                this.errorList.Add(actualTargetStationID);
                                errorList.Add("");
                                errorList.Add("");
                                errorList.Add("");
                                errorList.Add("destHorizontName");
                            }
                            else if (destEntry.Rows.Count == 0)
                            {
                                errorList.Add(station);
                                this.errorList.Add(actualTargetStationID);
                                errorList.Add("");
                                errorList.Add("");
                                errorList.Add("");
                                errorList.Add("destHorizontName");
                            }
                        }
                        else if (this.radioButtonPoint.Checked)
                        {
                            // In reference-point mode, finds the picked point's horizon on this
                            // station and the horizon row whose ldefHorizont matches the picked
                            // point name. That row's easting and northing become refPoint for this
                            // station's Extend_TP construction. If either lookup fails, an error
                            // is logged and the loop moves on to the next station.
                            tRefDataTable = this.main.createFilteredSortedDataTable("point", "stationID='" + actualTargetStationID + "' and horizontName='" + this.refHorName + "'", "pointName", "", null);
                            if (tRefDataTable.Rows.Count == 0)
                            {
                                errorList.Add(station);
                                this.errorList.Add(actualTargetStationID);
                                errorList.Add(actualHorizonName);
                                errorList.Add(actualHorizonID);
                                errorList.Add(this.referenceHash["SecondReferenceHorizonName"].ToString());
                                errorList.Add("horizontName_pt");
                                continue;
                            }
                            tRefHorizonDataTable = this.main.createFilteredSortedDataTable("horizont", "horizontID='" + tRefDataTable.Rows[0]["horizontID"].ToString() + "' and ldefHorizont='" + this.refPointName + "'", "", "", null);
                            if (tRefHorizonDataTable.Rows.Count == 0)
                            {
                                errorList.Add(station);
                                this.errorList.Add(actualTargetStationID);
                                errorList.Add(actualHorizonName);
                                errorList.Add(actualHorizonID);
                                errorList.Add(this.referenceHash["SecondReferenceHorizonName"].ToString());
                                errorList.Add("ldefHor");
                                continue;
                            }
                            this.refPoint = new PointF(float.Parse(tRefHorizonDataTable.Rows[0]["easting"].ToString()), float.Parse(tRefHorizonDataTable.Rows[0]["northing"].ToString()));
                        }
                        // Stations without the horizon being extended were logged above and are
                        // skipped here.
                        if (dataTableHorizon.Rows.Count == 0)
                        {
                            continue;
                        }
                        // For a single side, the other side is set to (8888, 8888) so the
                        // write-back below skips it. A result of (8888, 8888) is logged as a
                        // faulty construction mode, and (8889, 8889) as the same surveying points
                        // used twice.
                        if (extendOptions == "right")
                        {
                            this.firstExtendPoint = this.executeExtendConst("right", rbCheck, valueString, actualTargetStationID, dataTableHorizon.Rows[0]["horizontID"].ToString(), actualHorizonDestinationID, new PointF());
                            this.secondExtendPoint = new PointF(8888, 8888);
                            if (this.firstExtendPoint.X == 8888 && this.firstExtendPoint.Y == 8888)
                            {
                                errorList.Add(station);
                                this.errorList.Add(actualTargetStationID);
                                errorList.Add("");
                                errorList.Add("");
                                errorList.Add("");
                                errorList.Add("faulty right construction mode");
                                continue;
                            }
                            if (this.firstExtendPoint.X == 8889 && this.firstExtendPoint.Y == 8889)
                            {
                                errorList.Add(station);
                                this.errorList.Add(actualTargetStationID);
                                errorList.Add("");
                                errorList.Add("");
                                errorList.Add("");
                                errorList.Add("same surveying points used twice");
                                continue;
                            }

                        }
                        else if (extendOptions == "left")
                        {
                            this.firstExtendPoint = new PointF(8888, 8888);
                            this.secondExtendPoint = this.executeExtendConst("left", rbCheck, valueString, actualTargetStationID, dataTableHorizon.Rows[0]["horizontID"].ToString(), actualHorizonDestinationID, new PointF());
                            if (this.secondExtendPoint.X == 8888 && this.secondExtendPoint.Y == 8888)
                            {
                                errorList.Add(station);
                                this.errorList.Add(actualTargetStationID);
                                errorList.Add("");
                                errorList.Add("");
                                errorList.Add("");
                                errorList.Add("faulty left construction mode");
                                continue;
                            }
                            if (this.secondExtendPoint.X == 8889 && this.secondExtendPoint.Y == 8889)
                            {
                                errorList.Add(station);
                                this.errorList.Add(actualTargetStationID);
                                errorList.Add("");
                                errorList.Add("");
                                errorList.Add("");
                                errorList.Add("same surveying points used twice");
                                continue;
                            }
                        }
                        else
                        {
                            // For both sides, both points are computed before either is checked.
                            // The first failure found, in the order shown, logs one error and
                            // skips the station, so a station gets at most one of these errors.
                            this.firstExtendPoint = this.executeExtendConst("right", rbCheck, valueString, actualTargetStationID, dataTableHorizon.Rows[0]["horizontID"].ToString(), actualHorizonDestinationID, new PointF());
                            this.secondExtendPoint = this.executeExtendConst("left", rbCheck, valueString, actualTargetStationID, dataTableHorizon.Rows[0]["horizontID"].ToString(), actualHorizonDestinationID, new PointF());
                            if (this.firstExtendPoint.X == 8888 && this.firstExtendPoint.Y == 8888)
                            {
                                errorList.Add(station);
                                this.errorList.Add(actualTargetStationID);
                                errorList.Add("");
                                errorList.Add("");
                                errorList.Add("");
                                errorList.Add("faulty right construction mode");
                                continue;
                            }
                            if (this.firstExtendPoint.X == 8889 && this.firstExtendPoint.Y == 8889)
                            {
                                errorList.Add(station);
                                this.errorList.Add(actualTargetStationID);
                                errorList.Add("");
                                errorList.Add("");
                                errorList.Add("");
                                errorList.Add("same surveying points used twice");
                                continue;
                            }
                            if (this.secondExtendPoint.X == 8889 && this.secondExtendPoint.Y == 8889)
                            {
                                errorList.Add(station);
                                this.errorList.Add(actualTargetStationID);
                                errorList.Add("");
                                errorList.Add("");
                                errorList.Add("");
                                errorList.Add("same surveying points used twice");
                                continue;
                            }
                            if (this.secondExtendPoint.X == 8888 && this.secondExtendPoint.Y == 8888)
                            {
                                errorList.Add(station);
                                this.errorList.Add(actualTargetStationID);
                                errorList.Add("");
                                errorList.Add("");
                                errorList.Add("");
                                errorList.Add("faulty left construction mode");
                                continue;
                            }
                        }
                        DataRow rr = this.main.MainDataSet.Tables["station"].Rows.Find(dataTableHorizon.Rows[0]["horizontID"].ToString());

                        // In move mode the right-side point replaces row 0 and the left-side point
                        // replaces the last row of dataTableActualHorizon, as loaded by the last
                        // executeExtendConst call for this station. The stock record stores old
                        // and new coordinates as "old|new"; for example, easting "100.5" and a new
                        // X of 98.2 give "100.5|98.2". Station labels are formatted without
                        // decimals, so "12.4" becomes "12".
                        if (this.checkBoxIsCreatePoint.Checked == false)
                        {
                            // The condition requires each coordinate to differ from both marker
                            // values, so a point is skipped if either of its coordinates equals
                            // 8888 or 8889.
                            if (this.firstExtendPoint.X != 8888 && this.firstExtendPoint.Y != 8888 && this.firstExtendPoint.X != 8889 && this.firstExtendPoint.Y != 8889)
                            {
                                String temp5 = this.dataTableActualHorizon.Rows[0]["easting"].ToString();
                                String temp6 = this.dataTableActualHorizon.Rows[0]["northing"].ToString();
                                this.main.TabV.editPointInDataSet(this.dataTableActualHorizon.Rows[0]["pointID"].ToString(), this.dataTableActualHorizon.Rows[0]["horizontName"].ToString(), this.firstExtendPoint.X.ToString(), this.firstExtendPoint.Y.ToString(), this.dataTableActualHorizon.Rows[0]["pointName"].ToString());
                                this.main.addNewConstructedPointToStock(this.dataTableActualHorizon.Rows[0]["horizontID"].ToString(), string.Format("{0:0}", double.Parse(station)), rr["stationName"].ToString(), currentMinLineNumber.ToString(), currentMinHorName, temp5 + "|" + this.firstExtendPoint.X.ToString(), temp6 + "|" + this.firstExtendPoint.Y.ToString(), "editPoint", true);

                            }
                            if (this.secondExtendPoint.X != 8888 && this.secondExtendPoint.Y != 8888 && this.secondExtendPoint.X != 8889 && this.secondExtendPoint.Y != 8889)
                            {
                                String temp7 = this.dataTableActualHorizon.Rows[this.dataTableActualHorizon.Rows.Count - 1]["easting"].ToString();
                                String temp8 = this.dataTableActualHorizon.Rows[this.dataTableActualHorizon.Rows.Count - 1]["northing"].ToString();
                                this.main.TabV.editPointInDataSet(this.dataTableActualHorizon.Rows[this.dataTableActualHorizon.Rows.Count - 1]["pointID"].ToString(), this.dataTableActualHorizon.Rows[this.dataTableActualHorizon.Rows.Count - 1]["horizontName"].ToString(), this.secondExtendPoint.X.ToString(), this.secondExtendPoint.Y.ToString(), this.dataTableActualHorizon.Rows[this.dataTableActualHorizon.Rows.Count - 1]["pointName"].ToString());
                                this.main.addNewConstructedPointToStock(this.dataTableActualHorizon.Rows[0]["horizontID"].ToString(), string.Format("{0:0}", double.Parse(station)), rr["stationName"].ToString(), currentMinLineNumber.ToString(), currentMinHorName, temp7 + "|" + this.secondExtendPoint.X.ToString(), temp8 + "|" + this.secondExtendPoint.Y.ToString(), "editPoint", true);
                            }
                        }
                        else
                        {
                            // In create mode each valid point is inserted into the horizon.
                            // insertPointToDataSet returns the new point's line number and a name
                            // through its out parameters, which go into the stock record. For
                            // "both", the right-side point gets the meaning stored as ...Left and
                            // the left-side point the one stored as ...Right; otherwise the single
                            // meaning is used.
                            if (this.firstExtendPoint.X != 8888 && this.firstExtendPoint.Y != 8888 && this.firstExtendPoint.X != 8889 && this.firstExtendPoint.Y != 8889)
                            {
                                String newPointMeaning = "";
                                if (extendOptions == "both")
                                {
                                    newPointMeaning = this.newPointMeaningMultiConstructionLeft;
                                }
                                else
                                {
                                    newPointMeaning = this.newPointMeaningMultiConstruction;
                                }
                                this.main.TabV.insertPointToDataSet(this.dataTableActualHorizon.Rows[0]["horizontID"].ToString(), this.firstExtendPoint.X.ToString(), this.firstExtendPoint.Y.ToString(), out currentMinLineNumber, out currentMinHorName, newPointMeaning, this.main);
                                this.main.addNewConstructedPointToStock(this.dataTableActualHorizon.Rows[0]["horizontID"].ToString(), string.Format("{0:0}", double.Parse(station)), rr["stationName"].ToString(), currentMinLineNumber.ToString(), newPointMeaning, this.firstExtendPoint.X.ToString(), this.firstExtendPoint.Y.ToString(), "newPoint", true);
                            }
                            if (this.secondExtendPoint.X != 8888 && this.secondExtendPoint.Y != 8888 && this.secondExtendPoint.X != 8889 && this.secondExtendPoint.Y != 8889)
                            {
                                String newPointMeaning = "";
                                if (extendOptions == "both")
                                {
                                    newPointMeaning = this.newPointMeaningMultiConstructionRight;
                                }
                                else
                                {
                                    newPointMeaning = this.newPointMeaningMultiConstruction;
                                }
                                this.main.TabV.insertPointToDataSet(this.dataTableActualHorizon.Rows[0]["horizontID"].ToString(), this.secondExtendPoint.X.ToString(), this.secondExtendPoint.Y.ToString(), out currentMinLineNumber, out currentMinHorName, newPointMeaning, this.main);
                                this.main.addNewConstructedPointToStock(this.dataTableActualHorizon.Rows[0]["horizontID"].ToString(), string.Format("{0:0}", double.Parse(station)), rr["stationName"].ToString(), currentMinLineNumber.ToString(), newPointMeaning, this.secondExtendPoint.X.ToString(), this.secondExtendPoint.Y.ToString(), "newPoint", true);
                            }
                        }
                        this.main.createFilteredSortedDataTable("point", "pointID in (" + dataTableHorizon.Rows[0]["horizontID"].ToString() + ")", "pointName", "", null);
                        // Afterwards the main form renames the empty point meanings on this
                        // station's horizon.
                        this.main.renameEmptyPointMeanings(actualTargetStationID, this.actualHorizonName, new string[0]);
                    }
                    // Errors collected over all stations are shown together in one dialog after
                    // the loop. Stations without errors have already been written.
                    if (this.errorList.Count > 0)
                    {
                        this.main.initializeConstructionErrorDialog(this.errorList);
                    }
                }
            }
            else
            {
                // For a single station nothing is recomputed: the points and the
                // dataTableActualHorizon left by the last calculatePreviewAndShow are written. OK
                // therefore depends on a preview having run with the current inputs.
                PointF tempNewPoint = new PointF();
                String destRefPoint = "";
                String destRefHorizon = "";
                // When recording, the step is described as a ten-entry command: the direction in
                // entry 3, "Extend" in entry 6, the length or destination text in entry 7, and
                // "val" or "hor" in entry 9. It is stored once for each written point, before the
                // data set changes.
                if (this.main.IsRecordingMacro)
                {
                    String rr = "";
                    String rp = "";
                    if (this.rbCExtendValue.Checked == true)
                    {
                        rr = this.tbCExtendValue.Text;
                        rp = "val";
                    }
                    else
                    {
                        rr = this.cbCExtendTo.Text;
                        rp = "hor";
                    }
                    tt = new string[10];
                    tt[0] = "recordPointCommand";
                    tt[1] = "";
                    tt[2] = "construct";
                    tt[3] = this.cbCExtendWhere.Text.Trim();
                    tt[4] = "";
                    tt[5] = "";
                    tt[6] = "Extend";
                    tt[7] = rr;
                    tt[8] = "valOrHor";
                    tt[9] = rp;
                }
                DataRow rr5 = this.main.MainDataSet.Tables["station"].Rows.Find(this.dataTableActualHorizon.Rows[0]["horizontID"].ToString());
                // Same write-back as the multi path, but the stock record is flagged false. The
                // name of the edited point and its horizon are kept as destRefPoint and
                // destRefHorizon; when both sides are valid, the left side's values overwrite the
                // right side's.
                if (this.checkBoxIsCreatePoint.Checked == false)
                {
                    if (this.firstExtendPoint.X != 8888 && this.firstExtendPoint.Y != 8888 && this.firstExtendPoint.X != 8889 && this.firstExtendPoint.Y != 8889)
                    {
                        String temp7 = this.dataTableActualHorizon.Rows[0]["easting"].ToString();
                        String temp8 = this.dataTableActualHorizon.Rows[0]["northing"].ToString();
                        tempNewPoint = this.firstExtendPoint;
                        if (this.main.IsRecordingMacro)
                        {
                            if (this.main.XMLV.storeRecorderCommandToMacro(tt, true, tempNewPoint) == false)
                            {
                                return;
                            }
                        }
                        this.main.TabV.editPointInDataSet(this.dataTableActualHorizon.Rows[0]["pointID"].ToString(), this.dataTableActualHorizon.Rows[0]["horizontName"].ToString(), this.firstExtendPoint.X.ToString(), this.firstExtendPoint.Y.ToString(), this.dataTableActualHorizon.Rows[0]["pointName"].ToString());
                        this.main.addNewConstructedPointToStock(this.dataTableActualHorizon.Rows[0]["horizontID"].ToString(), string.Format("{0:0}", double.Parse(this.main.ActSelectedStationName)), rr5["stationName"].ToString(), currentMinLineNumber.ToString(), currentMinHorName, temp7 + "|" + this.firstExtendPoint.X.ToString(), temp8 + "|" + this.firstExtendPoint.Y.ToString(), "editPoint", false);
                        destRefPoint = this.dataTableActualHorizon.Rows[0]["pointName"].ToString();
                        destRefHorizon = this.dataTableActualHorizon.Rows[0]["horizontName"].ToString();
                    }
                    if (this.secondExtendPoint.X != 8888 && this.secondExtendPoint.Y != 8888 && this.secondExtendPoint.X != 8889 && this.secondExtendPoint.Y != 8889)
                    {
                        String temp7 = this.dataTableActualHorizon.Rows[this.dataTableActualHorizon.Rows.Count - 1]["easting"].ToString();
                        String temp8 = this.dataTableActualHorizon.Rows[this.dataTableActualHorizon.Rows.Count - 1]["northing"].ToString();
                        tempNewPoint = this.secondExtendPoint;
                        if (this.main.IsRecordingMacro)
                        {
                            if (this.main.XMLV.storeRecorderCommandToMacro(tt, true, tempNewPoint) == false)
                            {
                                return;
                            }
                        }
                        this.main.TabV.editPointInDataSet(this.dataTableActualHorizon.Rows[this.dataTableActualHorizon.Rows.Count - 1]["pointID"].ToString(), this.dataTableActualHorizon.Rows[this.dataTableActualHorizon.Rows.Count - 1]["horizontName"].ToString(), this.secondExtendPoint.X.ToString(), this.secondExtendPoint.Y.ToString(), this.dataTableActualHorizon.Rows[this.dataTableActualHorizon.Rows.Count - 1]["pointName"].ToString());
                        this.main.addNewConstructedPointToStock(this.dataTableActualHorizon.Rows[0]["horizontID"].ToString(), string.Format("{0:0}", double.Parse(this.main.ActSelectedStationName)), rr5["stationName"].ToString(), currentMinLineNumber.ToString(), currentMinHorName, temp7 + "|" + this.secondExtendPoint.X.ToString(), temp8 + "|" + this.secondExtendPoint.Y.ToString(), "editPoint", false);
                        destRefPoint = this.dataTableActualHorizon.Rows[this.dataTableActualHorizon.Rows.Count - 1]["pointName"].ToString();
                        destRefHorizon = this.dataTableActualHorizon.Rows[this.dataTableActualHorizon.Rows.Count - 1]["horizontName"].ToString();
                    }
                }
                else
                {
                    // In create mode the points are inserted with an empty meaning. The name and
                    // line number that insertPointToDataSet returns for the inserted point become
                    // destRefPoint and destRefHorizon.
                    if (this.firstExtendPoint.X != 8888 && this.firstExtendPoint.Y != 8888 && this.firstExtendPoint.X != 8889 && this.firstExtendPoint.Y != 8889)
                    {
                        tempNewPoint = this.firstExtendPoint;
                        if (this.main.IsRecordingMacro)
                        {
                            if (this.main.XMLV.storeRecorderCommandToMacro(tt, true, tempNewPoint) == false)
                            {
                                return;
                            }
                        }
                        this.main.TabV.insertPointToDataSet(this.dataTableActualHorizon.Rows[0]["horizontID"].ToString(), this.firstExtendPoint.X.ToString(), this.firstExtendPoint.Y.ToString(), out currentMinLineNumber, out currentMinHorName, "", this.main);
                        this.main.addNewConstructedPointToStock(this.dataTableActualHorizon.Rows[0]["horizontID"].ToString(), string.Format("{0:0}", double.Parse(this.main.ActSelectedStationName)), rr5["stationName"].ToString(), currentMinLineNumber.ToString(), currentMinHorName, this.firstExtendPoint.X.ToString(), this.firstExtendPoint.Y.ToString(), "newPoint", false);
                        destRefPoint = currentMinHorName;
                        destRefHorizon = currentMinLineNumber.ToString();
                    }
                    if (this.secondExtendPoint.X != 8888 && this.secondExtendPoint.Y != 8888 && this.secondExtendPoint.X != 8889 && this.secondExtendPoint.Y != 8889)
                    {
                        tempNewPoint = this.secondExtendPoint;
                        if (this.main.IsRecordingMacro)
                        {
                            if (this.main.XMLV.storeRecorderCommandToMacro(tt, true, tempNewPoint) == false)
                            {
                                return;
                            }
                        }
                        this.main.TabV.insertPointToDataSet(this.dataTableActualHorizon.Rows[0]["horizontID"].ToString(), this.secondExtendPoint.X.ToString(), this.secondExtendPoint.Y.ToString(), out currentMinLineNumber, out currentMinHorName, "", this.main);
                        this.main.addNewConstructedPointToStock(this.dataTableActualHorizon.Rows[0]["horizontID"].ToString(), string.Format("{0:0}", double.Parse(this.main.ActSelectedStationName)), rr5["stationName"].ToString(), currentMinLineNumber.ToString(), currentMinHorName, this.secondExtendPoint.X.ToString(), this.secondExtendPoint.Y.ToString(), "newPoint", false);
                        destRefPoint = currentMinHorName;
                        destRefHorizon = currentMinLineNumber.ToString();
                    }
                }
                // After recording, the last written point becomes the reference for the next
                // recorded step. It is added to the macro points, stored as FirstReferencePoint
                // with destRefPoint as SecondReferenceHorizonName, and passed to the main form
                // rounded to three decimals. Once any macro point exists, the next command is no
                // longer the first.
                if (this.main.IsRecordingMacro)
                {
                    this.main.addPointToMacroArray(tempNewPoint);
                    this.referenceHash["FirstReferencePoint"] = tempNewPoint;
                    this.referenceHash["SecondReferenceHorizonName"] = destRefPoint;
                    this.main.ActRecRefPoint = new SurfaceTool.namedGeopoint(destRefHorizon, Math.Round(tempNewPoint.X, 3), Math.Round(tempNewPoint.Y, 3), destRefPoint);
                    this.main.ActRecRefHorizonName = this.main.ActSelectedHorizonName;
                    if (this.main.AllMacroPoints.Count > 0)
                    {
                        if (this.main.IsRecordingMacro == true)
                        {
                            this.main.IsFirstRecCommand = false;
                        }
                    }
                }
                // Renames empty point meanings on the current station's selected horizon.
                this.main.renameEmptyPointMeanings(this.main.ActSelectedStationID, this.main.ActSelectedHorizonName, new string[0]);
            }
            // Through the static instance reference, ends an active point pick, disables the pick
            // button and switches the mode back to by length.
            if (CExtend.gif != null)
            {
                CExtend.gif.CancelCurrentFunction();
                CExtend.cextendForm.buttonPickPoint.Enabled = false;
                CExtend.cextendForm.rbCExtendValue.Checked = true;
            }
            // Storing or redrawing can throw. Any exception is shown in a message box, and the
            // cursor is reset in every case.
            try
            {
                this.main.storeXMLFile();
                this.main.drawGraphics(this.main.ActSelectedHorizonID, false);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Values from laser scanner (fisa) are not available!" + ex.Message, "BWQP Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            this.main.useGridEvents = true;
        }
        #region previewPaintMethods
        /// <summary>
        /// Validates the inputs, computes the extension for the chosen side or sides through
        /// executeExtendConst, and draws the result as a red preview over the horizon. The points
        /// stay in firstExtendPoint and secondExtendPoint for bCExtendOK_Click. Every failure
        /// disables OK, shows a message if a construction failed, redraws without the preview, and
        /// sets isEventFired back to true before returning.
        /// </summary>
        private void calculatePreviewAndShow()
        {
            // Cleared for the whole calculation, so control changes made inside executeExtendConst
            // do not re-enter this method through the change handlers.
            this.isEventFired = false;
            // Stays -1 unless the by-length text parses. The choice of connecting rows below
            // depends on this value.
            double extendValue = -1;
            String destRefHorizon = "";
            String rp = "";
            String valueString = "";
            if (this.cbCExtendWhere.Text.Trim() == "")
            {
                this.bCExtendOK.Enabled = false;
                this.isEventFired = true;
                this.main.drawGraphics(this.main.ActSelectedHorizonID, false);
                return;
            }
            else if (this.rbCExtendValue.Checked == true)
            {
                if (double.TryParse(this.tbCExtendValue.Text, out extendValue) == false)
                {
                    this.bCExtendOK.Enabled = false;
                    this.isEventFired = true;
                    this.main.drawGraphics(this.main.ActSelectedHorizonID, false);
                    return;
                }
                rp = "val";
                valueString = this.tbCExtendValue.Text.Trim();
            }
            else if (this.rbCExtendHor.Checked == true)
            {
                if (this.cbCExtendTo.Text.Trim() == "")
                {
                    this.bCExtendOK.Enabled = false;
                    this.isEventFired = true;
                    this.main.drawGraphics(this.main.ActSelectedHorizonID, false);
                    return;
                }
                rp = "hor";
                valueString = this.cbCExtendTo.Text.Trim();

                // To-horizon mode also requires the destination horizon to have points on the
                // current station. Its horizon ID is passed on to the construction.
                DataTable destData = this.main.createFilteredSortedDataTable("point", "stationID = '" + this.main.ActSelectedStationID + "' and horizontName='" + this.cbCExtendTo.Text.Trim() + "'", "pointName", "", null);
                if (destData.Rows.Count == 0)
                {
                    this.bCExtendOK.Enabled = false;
                    this.isEventFired = true;
                    this.main.drawGraphics(this.main.ActSelectedHorizonID, false);
                    return;
                }
                destRefHorizon = destData.Rows[0]["horizontID"].ToString();
            }
            else
            {
                // Reference-point mode only takes the combo box label. The coordinates come from
                // refPoint, which the pick loop sets.
                rp = "pt";
                valueString = this.comboBoxPoint.Text.Trim();
            }
            String checkValue = this.cbCExtendWhere.Text;
            // zz records whether new points are created instead of end points being moved.
            bool zz = this.checkBoxIsCreatePoint.Checked;
            // For the right side only, the left side is marked (8888, 8888), so it is neither
            // drawn nor written. A failed construction shows a hint that depends on the mode:
            // destination horizon, length or reference point.
            if (checkValue == "right")
            {
                this.firstExtendPoint = this.executeExtendConst(this.cbCExtendWhere.Text.ToString(), rp, valueString, this.main.ActSelectedStationID, this.main.ActSelectedHorizonID, destRefHorizon, new PointF());
                this.secondExtendPoint = new PointF(8888, 8888);
                if (this.firstExtendPoint.X == 8888 && this.firstExtendPoint.Y == 8888)
                {
                    if (rp == "hor")
                    {
                        DialogResult hh = MessageBox.Show("Choose an other reference point from\n destination horizon! ", "Construction Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else if (rp == "val")
                    {
                        DialogResult hh = MessageBox.Show("Think about extending value!\nIt could be too high or too low.", "Construction Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else
                    {
                        DialogResult hh = MessageBox.Show("Choose an other reference point or \nimprove surveying!", "Construction Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    this.bCExtendOK.Enabled = false;
                    this.isEventFired = true;
                    this.main.drawGraphics(this.main.ActSelectedHorizonID, false);
                    return;
                }
                else if (this.firstExtendPoint.X == 8889 && this.firstExtendPoint.Y == 8889)
                {
                    // executeExtendConst returns (8889, 8889) when the horizon has fewer than two
                    // points.
                    DialogResult hh = MessageBox.Show("Same surveying Points used for u-formula!\nPlease change stationing or choose an other Hor ldef!", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.bCExtendOK.Enabled = false;
                    this.isEventFired = true;
                    this.main.drawGraphics(this.main.ActSelectedHorizonID, false);
                    return;
                }
            }
            else if (checkValue == "left")
            {
                this.firstExtendPoint = new PointF(8888, 8888);
                this.secondExtendPoint = this.executeExtendConst(this.cbCExtendWhere.Text.ToString(), rp, valueString, this.main.ActSelectedStationID, this.main.ActSelectedHorizonID, destRefHorizon, new PointF());
                if (this.secondExtendPoint.X == 8888 && this.secondExtendPoint.Y == 8888)
                {
                    if (rp == "hor")
                    {
                        DialogResult hh = MessageBox.Show("Choose an other reference point from\n destination horizon! ", "Construction Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else if (rp == "val")
                    {
                        DialogResult hh = MessageBox.Show("Think about extending value!\nIt could be too high or too low.", "Construction Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else
                    {
                        DialogResult hh = MessageBox.Show("Choose an other reference point or \nimprove surveying!", "Construction Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    this.bCExtendOK.Enabled = false;
                    this.isEventFired = true;
                    this.main.drawGraphics(this.main.ActSelectedHorizonID, false);
                    return;
                }
                else if (this.secondExtendPoint.X == 8889 && this.secondExtendPoint.Y == 8889)
                {
                    DialogResult hh = MessageBox.Show("Same surveying Points used for u-formula!\nPlease change stationing or choose an other Hor ldef!", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.bCExtendOK.Enabled = false;
                    this.isEventFired = true;
                    this.main.drawGraphics(this.main.ActSelectedHorizonID, false);
                    return;
                }
            }
            else
            {
                // For both sides, both points are computed before either is checked. Messages
                // follow the first failure in this order: right (8888), right (8889), left (8889),
                // left (8888).
                this.firstExtendPoint = this.executeExtendConst("right", rp, valueString, this.main.ActSelectedStationID, this.main.ActSelectedHorizonID, destRefHorizon, new PointF());
                this.secondExtendPoint = this.executeExtendConst("left", rp, valueString, this.main.ActSelectedStationID, this.main.ActSelectedHorizonID, destRefHorizon, new PointF());
                if (this.firstExtendPoint.X == 8888 && this.firstExtendPoint.Y == 8888)
                {
                    if (rp == "hor")
                    {
                        DialogResult hh = MessageBox.Show("Choose an other reference point from\n destination horizon! ", "Construction Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else if (rp == "val")
                    {
                        DialogResult hh = MessageBox.Show("Think about extending value!\nIt could be too high or too low.", "Construction Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else
                    {
                        DialogResult hh = MessageBox.Show("Choose an other reference point or \nimprove surveying!", "Construction Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    this.bCExtendOK.Enabled = false;
                    this.isEventFired = true;
                    this.main.drawGraphics(this.main.ActSelectedHorizonID, false);
                    return;
                }
                else if (this.firstExtendPoint.X == 8889 && this.firstExtendPoint.Y == 8889)
                {
                    DialogResult hh = MessageBox.Show("Same surveying Points used for u-formula!\nPlease change stationing or choose an other Hor ldef!", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.bCExtendOK.Enabled = false;
                    this.isEventFired = true;
                    this.main.drawGraphics(this.main.ActSelectedHorizonID, false);
                    return;
                }
                else if (this.secondExtendPoint.X == 8889 && this.secondExtendPoint.Y == 8889)
                {
                    DialogResult hh = MessageBox.Show("Same surveying Points used for u-formula!\nPlease change stationing or choose an other Hor ldef!", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.bCExtendOK.Enabled = false;
                    this.isEventFired = true;
                    this.main.drawGraphics(this.main.ActSelectedHorizonID, false);
                    return;
                }
                else if (this.secondExtendPoint.X == 8888 && this.secondExtendPoint.Y == 8888)
                {
                    if (rp == "hor")
                    {
                        DialogResult hh = MessageBox.Show("Choose an other reference point from\n destination horizon! ", "Construction Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else if (rp == "val")
                    {
                        DialogResult hh = MessageBox.Show("Think about extending value!\nIt could be too high or too low.", "Construction Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else
                    {
                        DialogResult hh = MessageBox.Show("Choose an other reference point or \nimprove surveying!", "Construction Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    this.bCExtendOK.Enabled = false;
                    this.isEventFired = true;
                    this.main.drawGraphics(this.main.ActSelectedHorizonID, false);
                    return;
                }
            }
            DataTable dataTableHorizon = this.main.createFilteredSortedDataTable("point", "stationID = '" + this.main.ActSelectedHorizonID + "'", "pointName", "", null);
            int firstPoint = 0;
            int lastPoint = 0;

            // Chooses the horizon row that each preview line connects to. When an end point is
            // moved in a mode other than length (extendValue still -1, or a negative length), the
            // line goes to the neighbour of the moved point: row 1 for right, row Count-2 for
            // left, and both for "both". With a length of zero or more, or in create mode, the
            // lines start at rows 0 and Count-1. For example, 5 rows, left, to horizon gives row
            // 3.
            if (!zz)
            {
                if (extendValue < 0)
                {
                    if (checkValue == "right")
                    {
                        firstPoint = 1;
                        lastPoint = dataTableHorizon.Rows.Count - 1;
                    }
                    else if (checkValue == "left")
                    {
                        firstPoint = 0;
                        lastPoint = dataTableHorizon.Rows.Count - 2;
                    }
                    else
                    {
                        firstPoint = 1;
                        lastPoint = dataTableHorizon.Rows.Count - 2;
                    }
                }
                else
                {
                    if (checkValue == "right")
                    {
                        firstPoint = 0;
                        lastPoint = dataTableHorizon.Rows.Count - 1;
                    }
                    else if (checkValue == "left")
                    {
                        firstPoint = 0;
                        lastPoint = dataTableHorizon.Rows.Count - 1;
                    }
                    else
                    {
                        firstPoint = 0;
                        lastPoint = dataTableHorizon.Rows.Count - 1;
                    }
                }
            }
            else
            {
                firstPoint = 0;
                lastPoint = dataTableHorizon.Rows.Count - 1;
            }
            // Counts the sides that have a point. Results of 8889 have already caused a return
            // above.
            int counter = 0;

            if (this.firstExtendPoint.X != 8888 && this.firstExtendPoint.Y != 8888)
            {
                counter++;
            }
            if (this.secondExtendPoint.X != 8888 && this.secondExtendPoint.Y != 8888)
            {
                counter++;
            }
            // Array layout: a pen and brush; for the right point a line, pen, brush and point;
            // another pen and brush; then the same four entries for the left point. The size is
            // counter*4+4, so both sides give 12 entries and one side gives 8, and j ends exactly
            // at the last slot.
            object[] parameter = new object[counter * 4 + 4];
            parameter[0] = easyQP.previewPenLineRed;
            parameter[1] = System.Drawing.Brushes.Red;
            int j = 2;
            if (this.firstExtendPoint.X != 8888 && this.firstExtendPoint.Y != 8888)
            {
                // The line runs from the new right-side point to the row chosen as firstPoint.
                parameter[j++] = new GeometrieManager.GeoLine(new GeometrieManager.GeoPoint((double)this.firstExtendPoint.X, (double)this.firstExtendPoint.Y), new GeometrieManager.GeoPoint(double.Parse(dataTableHorizon.Rows[firstPoint]["easting"].ToString()), double.Parse(dataTableHorizon.Rows[firstPoint]["northing"].ToString())));
                parameter[j++] = easyQP.previewPenPointRed;
                parameter[j++] = System.Drawing.Brushes.Red;
                parameter[j++] = new GeometrieManager.GeoPoint(this.firstExtendPoint.X, (double)this.firstExtendPoint.Y);
            }
            parameter[j++] = easyQP.previewPenLineRed;
            parameter[j++] = System.Drawing.Brushes.Red;
            if (this.secondExtendPoint.Y != 8888 && this.secondExtendPoint.X != 8888)
            {
                // The line runs from the new left-side point to the row chosen as lastPoint.
                parameter[j++] = new GeometrieManager.GeoLine(new GeometrieManager.GeoPoint(this.secondExtendPoint.X, (double)this.secondExtendPoint.Y), new GeometrieManager.GeoPoint(double.Parse(dataTableHorizon.Rows[lastPoint]["easting"].ToString()), double.Parse(dataTableHorizon.Rows[lastPoint]["northing"].ToString())));
                parameter[j++] = easyQP.previewPenPointRed;
                parameter[j++] = System.Drawing.Brushes.Red;
                parameter[j++] = new GeometrieManager.GeoPoint(this.secondExtendPoint.X, (double)this.secondExtendPoint.Y);
            }

            // The main form draws the horizon together with the preview entries. The handlers are
            // opened again afterwards.
            this.main.drawGraphics(this.main.ActSelectedHorizonID, false, parameter);
            this.isEventFired = true;
        }

        #endregion
        /// <summary>
        /// By-length mode enables only the length text box. Like the other two mode handlers, it
        /// acts only when its button becomes checked, so the event from the button being unchecked
        /// does nothing.
        /// </summary>
        private void rbCExtendValue_checkchange(object sender, System.EventArgs e)
        {
            if (this.rbCExtendValue.Checked == true)
            {
                this.tbCExtendValue.Enabled = true;
                this.cbCExtendTo.Enabled = false;
                this.comboBoxPoint.Enabled = false;
            }
        }
        private void rbCExtendHor_checkchanged(object sender, System.EventArgs e)
        {
            if (this.rbCExtendHor.Checked == true)
            {
                this.tbCExtendValue.Enabled = false;
                this.cbCExtendTo.Enabled = true;
                this.comboBoxPoint.Enabled = false;
            }
        }
        /// <summary>
        /// Remembers the dialog's position for the next construction dialog. A client offset is
        /// converted to screen coordinates and clamped so it is not left of or above the main
        /// form's client origin; for example, (3, 50) with a main origin of (10, 40) gives (10,
        /// 50). Any pick context is then closed.
        /// </summary>
        private void CExtend_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            Point formLocation = this.PointToScreen(new Point(-5,-31));
            Point mainFormLocation = this.main.PointToScreen(new Point(0,0));
            if (formLocation.X < mainFormLocation.X)
            {
                formLocation.X = mainFormLocation.X;
            }
            if (formLocation.Y < mainFormLocation.Y)
            {
                formLocation.Y = mainFormLocation.Y;
            }

            this.main.constructionDialogLocationPoint = formLocation;
            if (CExtend.gif != null)
            {
                CExtend.gif.CloseContext();
            }
        }
        /// <summary>
        /// Closes the dialog, so FormClosing stores its position. The button also carries
        /// DialogResult.Cancel.
        /// </summary>
        private void bCExtendCancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Acts only while the handlers are open. The typed character is replaced by the result of
        /// k.substituteCharacter, and Handled is set from k.validateInput; in WinForms, Handled set
        /// to true keeps the character out of the text box.
        /// </summary>
        private void textBoxCExtend_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (this.isEventFired == true)
            {
                e.KeyChar = this.k.substituteCharacter(e.KeyChar);
                e.Handled = this.k.validateInput(((TextBox)sender).Text, ((TextBox)sender).SelectionStart, ((TextBox)sender).SelectionLength, e.KeyChar, true);
            }
        }
        /// <summary>
        /// Checks the value range, updates OK from the error texts, then recomputes the preview,
        /// which may disable OK again.
        /// </summary>
        private void textBoxCExtend_TextChanged(object sender, System.EventArgs e)
        {
            if (this.isEventFired == true)
            {
                this.k.checkValueRange(sender, this.ep, "");
                this.checkValidInput(this.controlList, this.bCExtendOK);
                this.calculatePreviewAndShow();
            }
        }
        /// <summary>
        /// Enables the given button only when none of the listed controls has an ErrorProvider
        /// text. GetError returns an empty string for a control without an error, and the scan
        /// stops at the first error.
        /// </summary>
        private void checkValidInput(ArrayList controlList, Button calculateButton)
        {
            bool ok = true;
            for (int i = 0; i < controlList.Count; i++)
            {
                if (this.ep.GetError(((Control)controlList[i])) != "")
                {
                    ok = false;
                    break;
                }
            }
            if (ok)
            {
                calculateButton.Enabled = true;
            }
            else
            {
                calculateButton.Enabled = false;
            }
        }
		/// <summary>
		/// KeyPreview lets the form see keys before its controls do. Escape closes the form, which
		/// runs FormClosing.
		/// </summary>
		private void CExtend_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
                this.Close();
			}
			// Enter runs the same handler as the OK button while OK is enabled.
			if (e.KeyCode == Keys.Enter && this.bCExtendOK.Enabled)
			{
				EventArgs ee = new EventArgs();
				this.bCExtendOK_Click(this.bCExtendOK, ee);
			}
		}

		/// <summary>
		/// Changing the direction recomputes the preview once Load has run.
		/// </summary>
		private void cbCExtendWhere_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (this.isEventFired == true)
			{
				this.calculatePreviewAndShow();
			}
		}

		/// <summary>
		/// Ignored until Load, which also covers the DataSource assignment made in the constructor.
		/// </summary>
		private void cbCExtendTo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (this.isEventFired == true)
			{
				// OK is enabled before the preview, so a failed preview can disable it again.
				this.bCExtendOK.Enabled = true;
                this.calculatePreviewAndShow();
			}
		}

		/// <summary>
		/// Creates a new interaction context, keeps it in the static field and enters the picking
		/// loop.
		/// </summary>
		private void buttonPickPoint_Click(object sender, System.EventArgs e)
		{
			CExtend.gif = easyQP.CreateIC();
			CExtend.runFunctionPerform();
		}
		/// <summary>
		/// Lets the user pick reference points on the graphic repeatedly. Selection is limited to
		/// the point layer, with a radius taken from Easting_tolerance in ConfigGeneral. Each
		/// accepted pick updates the dialog through cextendForm, recomputes the preview and enables
		/// OK. The loop ends only on a cancel by the user or on a special event; other cancels, and
		/// empty or unresolved picks, go back to waiting.
		/// </summary>
		public static void runFunctionPerform()
		{
			CExtend.gif.InitSelection();
            CExtend.gif.SetSelectionColor(System.Drawing.Color.Red);
			CExtend.gif.SetSelectionRadius(double.Parse(easyQP.Get().CfgDataSet.Tables["ConfigGeneral"].Rows[0]["Easting_tolerance"].ToString()));
            CExtend.gif.UseSelectionByLayer("point");
            SelectionHelper.StartPointSelection(gif, "");

            while (true)
			{
				lorlaZa.InputKind v = CExtend.gif.SelectMultipleObjects();
				if (v == lorlaZa.InputKind.InputSelect)
				{
					List<object> theList = CExtend.gif.SelectedObjects;
					String newRef = "";
					// Several hits are first narrowed by filterPointSelection. If more than one is
					// left, a list dialog opens at the last clicked mouse position; if the list
					// cannot be set up, the loop goes back to waiting.
					if (theList.Count > 1)
					{
						theList = easyQP.GlobalInstance.filterPointSelection(theList);
						if (theList.Count == 1)
						{
							newRef = (String)theList[0];
						}
						else
						{
							PointSelectDialog xx = new PointSelectDialog();
							if (xx.initializeListValues(theList,"") == false)
							{
								continue;
							}
							xx.Location = easyQP.Get().actualClickedMousePositionPoint;
							DialogResult hh = xx.ShowDialog();
							newRef = xx.ActSelectedObjectString;
						}
					}
					else if (theList.Count == 1)
					{
						newRef = (String)theList[0];
					}
					else
					{
						continue;
					}

					// The picked object's text is split on '|': entry 0 must be "point", entry 2
					// is the horizon name, entries 3 and 4 are the coordinates and entry 5 is the
					// point name. For example, "point|a|H1|10.5|20.25|P3" gives refHorName H1,
					// refPoint (10.5, 20.25) and refPointName P3. Other kinds of object are
					// ignored.
					String[] newPointParameter = newRef.Split('|');
					if (newPointParameter[0].ToString() == "point")
					{
                        CExtend.cextendForm.refPointName = newPointParameter[5].ToString();
                        CExtend.cextendForm.refHorName = newPointParameter[2].ToString();
						CExtend.cextendForm.refPoint = new PointF(float.Parse(newPointParameter[3].ToString()), float.Parse(newPointParameter[4].ToString()));
						CExtend.cextendForm.calculatePreviewAndShow();
						CExtend.cextendForm.bCExtendOK.Enabled = true;
						// Sets up selection again so another point can be picked without leaving
						// the loop.
						CExtend.gif.InitSelectionByLayer();
					}
				}
				else if (v == lorlaZa.InputKind.InputCanceled)
				{
					// Only a cancel by the user leaves the loop; other cancel modes keep waiting.
					if (CExtend.gif.GetCancelMode() == lorlaZa.CancelMode.CanceledByUser)
					{
						break;
					}
					else
					{
						continue;
					}
				}
				else if (v == lorlaZa.InputKind.InputSpecialEvent)
				{
					break;
				}
			}
            // Ends point selection after the loop. The context itself stays in gif until OK or
            // until the form closes.
            SelectionHelper.EndSelection();
        }

        /// <summary>
        /// The pick button needs a non-empty label. Clearing the label also disables OK.
        /// </summary>
        private void comboBoxPoint_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (this.comboBoxPoint.Text != "")
            {
                this.buttonPickPoint.Enabled = true;
            }
            else
            {
                this.buttonPickPoint.Enabled = false;
                this.bCExtendOK.Enabled = false;
            }
        }

        /// <summary>
        /// Reference-point mode enables only the point combo box. The pick button then follows that
        /// combo box's selection.
        /// </summary>
        private void radioButtonPoint_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.radioButtonPoint.Checked == true)
            {
                this.tbCExtendValue.Enabled = false;
                this.cbCExtendTo.Enabled = false;
                this.comboBoxPoint.Enabled = true;
            }
        }

        #endregion
    }
}
