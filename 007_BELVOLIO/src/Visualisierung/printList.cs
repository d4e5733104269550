/*
 * Builds the print list and the DA11 export for the axis selected in the main form, from a dialog
 * where the user checks positions, a station range, list sections and control checks and then
 * presses Generate. form_load fills the position list with items of the form
 * Punktnummer[.Koppelname] (Positionsart, and every later step recovers the position label by
 * cutting the item text at " (". bPrintLGenerate_Click clears the shared instance lists and
 * computes surfaces per position range into mainForm.AllStations. It then computes volumes per
 * range into mainForm.AllVolumes, while checkControlOverrunIntersect collects limit violations
 * into the kw lists. The section keys in DAList, these lists and the main form's results then go
 * to Drucken for the PDF and optionally to DA11.exportDA11, so the lists must be cleared and
 * refilled in that order on every run.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using DataExport;
using BELVOLIO.Fachkonzept;
using BELVOLIO.Datenhaltung;
using BELVOLIO.Visualisierung;
using RalleVia;
using Root.Reports;

namespace BELVOLIO.Visualisierung
{
	/// <summary>
	/// Results are not kept here but in the main form's AllStations and AllVolumes; the lists below
	/// only gather what the printout and the export need during one Generate run.
	/// </summary>
	public class PrintList : System.Windows.Forms.Form
	{
		int tmpStatCounter = 0; //Zähler für temporäre Stationen, die am Ende der Ergebnisberechnung wieder gelöscht werden
		/// <summary>
		/// Supplies the data set, the createFilteredSortedDataTable helper, the calculation object
		/// MB, the current axis and the result lists that Generate clears and refills.
		/// </summary>
		easyQP mainForm;
		/// <summary>
		/// After the constructor this is the main form's data set, so rows added to varStation or
		/// removed from tStation here change the main form's data directly.
		/// </summary>
		DataSet ds	= new DataSet();
		/// <summary>
		/// Stationsname of every station on the axis in station order; filled for the whole axis
		/// even when only a station range is chosen.
		/// </summary>
		ArrayList	alStationsDA		= new ArrayList();
		/// <summary>
		/// Labels of the checked positions that were found on the axis, either Punktnummer or
		/// Punktnummer.Koppelname.
		/// </summary>
		ArrayList alPositions			= new ArrayList();
		/// <summary>
		/// Holds string arrays in fixed order: X gaps, Y gaps, Z gaps, areas, coefficients, and a
		/// sixth with selected intersection records only when that check is on; each array is
		/// identified by its index.
		/// </summary>
		ArrayList controlValList	            = new ArrayList();
		/// <summary>
		/// Section keys appended in the order Generate decides, such as "DruckstationDA50" or
		/// "DruckErgebnisPos".
		/// </summary>
		ArrayList DAList						= new ArrayList();
		/// <summary>
		/// Triples of start value, end value and absolute difference for neighbouring station
		/// values that lie further apart than MTmax.
		/// </summary>
		ArrayList kwxList						= new ArrayList();
		/// <summary>
		/// Records of five strings: station value, horizon id, point number, next point number and
		/// the Punktkennnummer gap that exceeds MLmax.
		/// </summary>
		ArrayList kwyList						= new ArrayList();
		/// <summary>
		/// Same five-string layout as kwyList, but the last field is the Ordinate gap that exceeds
		/// MOmax.
		/// </summary>
		ArrayList kwzList						= new ArrayList();
		/// <summary>
		/// Triples of station value, position label and surface area for surfaces larger than
		/// MFmax.
		/// </summary>
		ArrayList kwfList						= new ArrayList();
		/// <summary>
		/// Raw records of five strings copied from MB.ActKOELList; field 0 is matched against the
		/// station name and field 4 against the position label.
		/// </summary>
		ArrayList koelList						= new ArrayList();
		/// <summary>
		/// Four strings per matching koelList record, taken in the field order 1, 4, 2, 3.
		/// </summary>
		ArrayList koelListSelected				= new ArrayList();
		/// <summary>
		/// Four-field records from MB.MissingHorizons whose position and station value belong to a
		/// range being printed.
		/// </summary>
		ArrayList missingList					= new ArrayList();
		/// <summary>
		/// Three-field records from MB.MissingSurfaces, selected the same way as missingList.
		/// </summary>
		ArrayList missingSurfaceList			= new ArrayList();
		/// <summary>
		/// Alternates a position label and a string[] of station name/value pairs, one pair per
		/// printed range; with DA68 and no surfaces it holds each checked label twice instead.
		/// </summary>
		ArrayList posValuesList					= new ArrayList();
		/// <summary>
		/// Same layout as posValuesList but holds only the current range, so index 1 is always that
		/// range's array when it is passed on.
		/// </summary>
		ArrayList tmpPosValuesList				= new ArrayList();
		/// <summary>
		/// Records of five strings copied from MB.TotalIntersectList; field 0 is the station name,
		/// field 2 the position label.
		/// </summary>
		ArrayList totalIntersectList			= new ArrayList();
		/// <summary>
		/// Fields 1 to 4 of each totalIntersectList record that matches the current station and
		/// position.
		/// </summary>
		ArrayList totalIntersectListSelected	= new ArrayList();

		/// <summary>
		/// Position label of the previous checkControlOverrunIntersect call; a following call for
		/// the same position also checks the gap across the range boundary.
		/// </summary>
		string lastPosName						= "";

		private System.Windows.Forms.CheckBox cbPrintLGauss;
		private System.Windows.Forms.CheckBox cbPrintLResult;
		/// <summary>
		/// Item text is built in form_load; CheckedItems is reread in several places of Generate,
		/// and each reads the label up to " (".
		/// </summary>
		private System.Windows.Forms.CheckedListBox clbPrintLErgebnissePos;
		private System.Windows.Forms.Button bPrintLGenerate;
		private System.Windows.Forms.Button bPrintLCancel;
		private System.Windows.Forms.GroupBox gbPListMain;
		private System.Windows.Forms.GroupBox gbPListData;
		private System.Windows.Forms.Label lPListStat;
		private System.Windows.Forms.CheckBox cbPrintLControl;
		private System.Windows.Forms.CheckBox cbPrintLIntersect;
		private System.Windows.Forms.GroupBox gbPListDA;
		private System.Windows.Forms.CheckBox cbPListDA68;
		private System.Windows.Forms.CheckBox cbPListDA67;
		private System.Windows.Forms.CheckBox cbPListDA66;
		private System.Windows.Forms.CheckBox cbPListDA50;
		private System.Windows.Forms.ProgressBar progBPList;
		private System.Windows.Forms.CheckBox cbListPosAll;
		private System.Windows.Forms.RadioButton rbStatAll;
		private System.Windows.Forms.RadioButton rbStatPart;
		private System.Windows.Forms.ComboBox cbfirstStat;
		private System.Windows.Forms.ComboBox cblastStat;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lBisStation;
		private HelpProvider PrintListHelpProvider;
		private CheckBox chbPosPage;
		private CheckBox checkBoxPrintListPurpose;
		private CheckBox checkBoxExportDA11;
		private Label labelExportDA11;
		private RadioButton radioButtonREB2009;
		private RadioButton radioButtonREB1979;
		private Label label2;
		/// <summary>
		/// Its value is handed to Drucken together with the correction-factor flag.
		/// </summary>
		private DateTimePicker dateTimePickerCorrection;
		private CheckBox checkBoxCorrectionFactor;
		private CheckBox checkBoxPrintCover;
		private GroupBox groupBox1;
		/// <summary>
		/// Project number for the DA11 export; it is required only when LBOProjectName is empty and
		/// is converted with int.Parse when the save dialog path is taken.
		/// </summary>
		private MaskedTextBox maskedTextBox1;
		private GroupBox groupBox3;
		/// <summary>
		/// Enabled only while DA66 is checked; Drucken receives radioButtonD66All.Checked as the
		/// choice between the two.
		/// </summary>
		private RadioButton radioButtonD66Pos;
		private RadioButton radioButtonD66All;
		private System.ComponentModel.Container components = null;
	

		/// <summary>
		/// Needs the main form for data and results; ds is taken before InitializeComponent so it
		/// is set before any control handler can run.
		/// </summary>
		public PrintList(easyQP mainForm)
		{
			ds = mainForm.MainDataSet;
			this.mainForm = mainForm;
			InitializeComponent();
			// Formatierung für Windows XP
			easyQP.FormatForWinXP(this);

			// Generate adds 6 at its start, a sixth of this maximum; ProgressBar.Increment stops
			// at Maximum, so extra increments leave the bar full.
			progBPList.Maximum = 36;
			progBPList.Step = 10;

			// Typing in either station box completes from its list items; the DropDown handlers
			// switch this off while a list is open and restore these settings on close.
			cbfirstStat.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
			cbfirstStat.AutoCompleteSource = AutoCompleteSource.ListItems;
			cblastStat.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
			cblastStat.AutoCompleteSource = AutoCompleteSource.ListItems;

		}


		/// <summary>
		/// Releases the designer component container when disposing is true, then lets the base
		/// form dispose its controls.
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

		/// <summary>
		/// Designer layout. Defaults: all stations chosen with both range boxes disabled, position
		/// surfaces, detailed page, correction factor and print list checked, DA11 and DA66 radio
		/// buttons disabled until their check boxes are checked. The button labelled OK has
		/// DialogResult.Cancel and is the CancelButton, so Esc closes the dialog; Load runs
		/// form_load.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintList));
			this.gbPListMain = new System.Windows.Forms.GroupBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.clbPrintLErgebnissePos = new System.Windows.Forms.CheckedListBox();
			this.rbStatPart = new System.Windows.Forms.RadioButton();
			this.rbStatAll = new System.Windows.Forms.RadioButton();
			this.label1 = new System.Windows.Forms.Label();
			this.lBisStation = new System.Windows.Forms.Label();
			this.cbListPosAll = new System.Windows.Forms.CheckBox();
			this.lPListStat = new System.Windows.Forms.Label();
			this.cblastStat = new System.Windows.Forms.ComboBox();
			this.cbfirstStat = new System.Windows.Forms.ComboBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.maskedTextBox1 = new System.Windows.Forms.MaskedTextBox();
			this.checkBoxExportDA11 = new System.Windows.Forms.CheckBox();
			this.checkBoxPrintCover = new System.Windows.Forms.CheckBox();
			this.checkBoxPrintListPurpose = new System.Windows.Forms.CheckBox();
			this.labelExportDA11 = new System.Windows.Forms.Label();
			this.radioButtonREB2009 = new System.Windows.Forms.RadioButton();
			this.radioButtonREB1979 = new System.Windows.Forms.RadioButton();
			this.label2 = new System.Windows.Forms.Label();
			this.gbPListData = new System.Windows.Forms.GroupBox();
			this.checkBoxCorrectionFactor = new System.Windows.Forms.CheckBox();
			this.chbPosPage = new System.Windows.Forms.CheckBox();
			this.cbPrintLResult = new System.Windows.Forms.CheckBox();
			this.cbPrintLGauss = new System.Windows.Forms.CheckBox();
			this.cbPrintLControl = new System.Windows.Forms.CheckBox();
			this.cbPrintLIntersect = new System.Windows.Forms.CheckBox();
			this.gbPListDA = new System.Windows.Forms.GroupBox();
			this.radioButtonD66Pos = new System.Windows.Forms.RadioButton();
			this.radioButtonD66All = new System.Windows.Forms.RadioButton();
			this.cbPListDA68 = new System.Windows.Forms.CheckBox();
			this.cbPListDA67 = new System.Windows.Forms.CheckBox();
			this.cbPListDA66 = new System.Windows.Forms.CheckBox();
			this.cbPListDA50 = new System.Windows.Forms.CheckBox();
			this.dateTimePickerCorrection = new System.Windows.Forms.DateTimePicker();
			this.bPrintLGenerate = new System.Windows.Forms.Button();
			this.bPrintLCancel = new System.Windows.Forms.Button();
			this.progBPList = new System.Windows.Forms.ProgressBar();
			this.PrintListHelpProvider = new System.Windows.Forms.HelpProvider();
			this.gbPListMain.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.gbPListData.SuspendLayout();
			this.gbPListDA.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbPListMain
			// 
			this.gbPListMain.Controls.Add(this.groupBox3);
			this.gbPListMain.Controls.Add(this.groupBox1);
			this.gbPListMain.Controls.Add(this.label2);
			this.gbPListMain.Controls.Add(this.gbPListData);
			this.gbPListMain.Controls.Add(this.gbPListDA);
			this.gbPListMain.Controls.Add(this.dateTimePickerCorrection);
			this.gbPListMain.Controls.Add(this.bPrintLGenerate);
			this.gbPListMain.Controls.Add(this.bPrintLCancel);
			this.gbPListMain.Controls.Add(this.progBPList);
			this.gbPListMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.gbPListMain.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.gbPListMain.Location = new System.Drawing.Point(11, 9);
			this.gbPListMain.Name = "gbPListMain";
			this.gbPListMain.Size = new System.Drawing.Size(1134, 843);
			this.gbPListMain.TabIndex = 0;
			this.gbPListMain.TabStop = false;
			this.gbPListMain.Text = "Druckliste";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.clbPrintLErgebnissePos);
			this.groupBox3.Controls.Add(this.rbStatPart);
			this.groupBox3.Controls.Add(this.rbStatAll);
			this.groupBox3.Controls.Add(this.label1);
			this.groupBox3.Controls.Add(this.lBisStation);
			this.groupBox3.Controls.Add(this.cbListPosAll);
			this.groupBox3.Controls.Add(this.lPListStat);
			this.groupBox3.Controls.Add(this.cblastStat);
			this.groupBox3.Controls.Add(this.cbfirstStat);
			this.groupBox3.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.groupBox3.Location = new System.Drawing.Point(10, 30);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(551, 727);
			this.groupBox3.TabIndex = 7;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Ergebnisse in Auswertung";
			// 
			// clbPrintLErgebnissePos
			// 
			this.clbPrintLErgebnissePos.CheckOnClick = true;
			this.clbPrintLErgebnissePos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.clbPrintLErgebnissePos.ForeColor = System.Drawing.SystemColors.ControlText;
			this.PrintListHelpProvider.SetHelpString(this.clbPrintLErgebnissePos, resources.GetString("clbPrintLErgebnissePos.HelpString"));
			this.clbPrintLErgebnissePos.HorizontalScrollbar = true;
			this.clbPrintLErgebnissePos.Location = new System.Drawing.Point(8, 178);
			this.clbPrintLErgebnissePos.Name = "clbPrintLErgebnissePos";
			this.clbPrintLErgebnissePos.ScrollAlwaysVisible = true;
			this.PrintListHelpProvider.SetShowHelp(this.clbPrintLErgebnissePos, true);
			this.clbPrintLErgebnissePos.Size = new System.Drawing.Size(535, 487);
			this.clbPrintLErgebnissePos.TabIndex = 19;
			// 
			// rbStatPart
			// 
			this.rbStatPart.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rbStatPart.ForeColor = System.Drawing.SystemColors.ControlText;
			this.PrintListHelpProvider.SetHelpString(this.rbStatPart, resources.GetString("rbStatPart.HelpString"));
			this.rbStatPart.Location = new System.Drawing.Point(21, 68);
			this.rbStatPart.Name = "rbStatPart";
			this.PrintListHelpProvider.SetShowHelp(this.rbStatPart, true);
			this.rbStatPart.Size = new System.Drawing.Size(344, 27);
			this.rbStatPart.TabIndex = 13;
			this.rbStatPart.Text = "Nur für Stationsbereich ausgeben";
			this.rbStatPart.CheckedChanged += new System.EventHandler(this.stationPart_checkchanged);
			// 
			// rbStatAll
			// 
			this.rbStatAll.Checked = true;
			this.rbStatAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rbStatAll.ForeColor = System.Drawing.SystemColors.ControlText;
			this.PrintListHelpProvider.SetHelpString(this.rbStatAll, resources.GetString("rbStatAll.HelpString"));
			this.rbStatAll.Location = new System.Drawing.Point(21, 43);
			this.rbStatAll.Name = "rbStatAll";
			this.PrintListHelpProvider.SetShowHelp(this.rbStatAll, true);
			this.rbStatAll.Size = new System.Drawing.Size(344, 30);
			this.rbStatAll.TabIndex = 12;
			this.rbStatAll.TabStop = true;
			this.rbStatAll.Text = "Alle Stationen auswerten:";
			this.rbStatAll.CheckedChanged += new System.EventHandler(this.statAll_checkchanged);
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.label1.Location = new System.Drawing.Point(21, 98);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(101, 18);
			this.label1.TabIndex = 14;
			this.label1.Text = "Von Station:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lBisStation
			// 
			this.lBisStation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lBisStation.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.lBisStation.Location = new System.Drawing.Point(21, 132);
			this.lBisStation.Name = "lBisStation";
			this.lBisStation.Size = new System.Drawing.Size(101, 17);
			this.lBisStation.TabIndex = 16;
			this.lBisStation.Text = "Bis Station:";
			this.lBisStation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbListPosAll
			// 
			this.cbListPosAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cbListPosAll.ForeColor = System.Drawing.SystemColors.ControlText;
			this.PrintListHelpProvider.SetHelpString(this.cbListPosAll, resources.GetString("cbListPosAll.HelpString"));
			this.cbListPosAll.Location = new System.Drawing.Point(398, 702);
			this.cbListPosAll.Name = "cbListPosAll";
			this.PrintListHelpProvider.SetShowHelp(this.cbListPosAll, true);
			this.cbListPosAll.Size = new System.Drawing.Size(145, 18);
			this.cbListPosAll.TabIndex = 20;
			this.cbListPosAll.Text = "Alle selektieren";
			this.cbListPosAll.CheckedChanged += new System.EventHandler(this.cbListPosAllcheck_changed);
			// 
			// lPListStat
			// 
			this.lPListStat.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lPListStat.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.lPListStat.Location = new System.Drawing.Point(21, 26);
			this.lPListStat.Name = "lPListStat";
			this.lPListStat.Size = new System.Drawing.Size(140, 17);
			this.lPListStat.TabIndex = 11;
			this.lPListStat.Text = "Stationen:";
			// 
			// cblastStat
			// 
			this.cblastStat.Enabled = false;
			this.cblastStat.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cblastStat.FormatString = "N";
			this.PrintListHelpProvider.SetHelpString(this.cblastStat, resources.GetString("cblastStat.HelpString"));
			this.cblastStat.Location = new System.Drawing.Point(144, 129);
			this.cblastStat.Name = "cblastStat";
			this.PrintListHelpProvider.SetShowHelp(this.cblastStat, true);
			this.cblastStat.Size = new System.Drawing.Size(399, 27);
			this.cblastStat.TabIndex = 17;
			this.cblastStat.DropDown += new System.EventHandler(this.cblastStat_DropDown);
			this.cblastStat.DropDownClosed += new System.EventHandler(this.cblastStat_DropDownClosed);
			// 
			// cbfirstStat
			// 
			this.cbfirstStat.Enabled = false;
			this.cbfirstStat.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cbfirstStat.FormatString = "N";
			this.PrintListHelpProvider.SetHelpString(this.cbfirstStat, resources.GetString("cbfirstStat.HelpString"));
			this.cbfirstStat.Location = new System.Drawing.Point(144, 96);
			this.cbfirstStat.Name = "cbfirstStat";
			this.PrintListHelpProvider.SetShowHelp(this.cbfirstStat, true);
			this.cbfirstStat.Size = new System.Drawing.Size(399, 27);
			this.cbfirstStat.TabIndex = 15;
			this.cbfirstStat.DropDown += new System.EventHandler(this.cbfirstStat_DropDown);
			this.cbfirstStat.SelectedIndexChanged += new System.EventHandler(this.firstStat_selectedindexchange);
			this.cbfirstStat.DropDownClosed += new System.EventHandler(this.cbfirstStat_DropDownClosed);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.maskedTextBox1);
			this.groupBox1.Controls.Add(this.checkBoxExportDA11);
			this.groupBox1.Controls.Add(this.checkBoxPrintCover);
			this.groupBox1.Controls.Add(this.checkBoxPrintListPurpose);
			this.groupBox1.Controls.Add(this.labelExportDA11);
			this.groupBox1.Controls.Add(this.radioButtonREB2009);
			this.groupBox1.Controls.Add(this.radioButtonREB1979);
			this.groupBox1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.groupBox1.Location = new System.Drawing.Point(570, 494);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(551, 221);
			this.groupBox1.TabIndex = 32;
			this.groupBox1.TabStop = false;
			// 
			// maskedTextBox1
			// 
			this.maskedTextBox1.Location = new System.Drawing.Point(246, 153);
			this.maskedTextBox1.Mask = "##00000";
			this.maskedTextBox1.Name = "maskedTextBox1";
			this.maskedTextBox1.Size = new System.Drawing.Size(213, 29);
			this.maskedTextBox1.TabIndex = 32;
			this.maskedTextBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// checkBoxExportDA11
			// 
			this.checkBoxExportDA11.AutoSize = true;
			this.checkBoxExportDA11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.PrintListHelpProvider.SetHelpString(this.checkBoxExportDA11, resources.GetString("checkBoxExportDA11.HelpString"));
			this.checkBoxExportDA11.Location = new System.Drawing.Point(20, 117);
			this.checkBoxExportDA11.Name = "checkBoxExportDA11";
			this.PrintListHelpProvider.SetShowHelp(this.checkBoxExportDA11, true);
			this.checkBoxExportDA11.Size = new System.Drawing.Size(139, 23);
			this.checkBoxExportDA11.TabIndex = 26;
			this.checkBoxExportDA11.Text = "Export DA11 ...";
			this.checkBoxExportDA11.UseVisualStyleBackColor = true;
			this.checkBoxExportDA11.CheckedChanged += new System.EventHandler(this.checkBoxExportDA11_CheckedChanged);
			// 
			// checkBoxPrintCover
			// 
			this.checkBoxPrintCover.AutoSize = true;
			this.checkBoxPrintCover.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.checkBoxPrintCover.Location = new System.Drawing.Point(20, 48);
			this.checkBoxPrintCover.Name = "checkBoxPrintCover";
			this.checkBoxPrintCover.Size = new System.Drawing.Size(199, 23);
			this.checkBoxPrintCover.TabIndex = 31;
			this.checkBoxPrintCover.Text = "Deckblatt einfügen";
			this.checkBoxPrintCover.UseVisualStyleBackColor = true;
			// 
			// checkBoxPrintListPurpose
			// 
			this.checkBoxPrintListPurpose.AutoSize = true;
			this.checkBoxPrintListPurpose.Checked = true;
			this.checkBoxPrintListPurpose.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxPrintListPurpose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.PrintListHelpProvider.SetHelpString(this.checkBoxPrintListPurpose, resources.GetString("checkBoxPrintListPurpose.HelpString"));
			this.checkBoxPrintListPurpose.Location = new System.Drawing.Point(20, 81);
			this.checkBoxPrintListPurpose.Name = "checkBoxPrintListPurpose";
			this.PrintListHelpProvider.SetShowHelp(this.checkBoxPrintListPurpose, true);
			this.checkBoxPrintListPurpose.Size = new System.Drawing.Size(165, 23);
			this.checkBoxPrintListPurpose.TabIndex = 24;
			this.checkBoxPrintListPurpose.Text = "Druckliste drucken";
			this.checkBoxPrintListPurpose.UseVisualStyleBackColor = true;
			// 
			// labelExportDA11
			// 
			this.labelExportDA11.AutoSize = true;
			this.labelExportDA11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelExportDA11.Location = new System.Drawing.Point(97, 160);
			this.labelExportDA11.Name = "labelExportDA11";
			this.labelExportDA11.Size = new System.Drawing.Size(89, 19);
			this.labelExportDA11.TabIndex = 25;
			this.labelExportDA11.Text = "Projektnummer";
			// 
			// radioButtonREB2009
			// 
			this.radioButtonREB2009.AutoSize = true;
			this.radioButtonREB2009.Enabled = false;
			this.radioButtonREB2009.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.radioButtonREB2009.Location = new System.Drawing.Point(284, 193);
			this.radioButtonREB2009.Name = "radioButtonREB2009";
			this.radioButtonREB2009.Size = new System.Drawing.Size(136, 23);
			this.radioButtonREB2009.TabIndex = 30;
			this.radioButtonREB2009.Text = "blocksweise (2009)";
			this.radioButtonREB2009.UseVisualStyleBackColor = true;
			// 
			// radioButtonREB1979
			// 
			this.radioButtonREB1979.AutoSize = true;
			this.radioButtonREB1979.Checked = true;
			this.radioButtonREB1979.Enabled = false;
			this.radioButtonREB1979.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.radioButtonREB1979.Location = new System.Drawing.Point(105, 194);
			this.radioButtonREB1979.Name = "radioButtonREB1979";
			this.radioButtonREB1979.Size = new System.Drawing.Size(136, 23);
			this.radioButtonREB1979.TabIndex = 29;
			this.radioButtonREB1979.TabStop = true;
			this.radioButtonREB1979.Text = "unverdünnt (1979)";
			this.radioButtonREB1979.UseVisualStyleBackColor = true;
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label2.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.label2.Location = new System.Drawing.Point(666, 729);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(84, 17);
			this.label2.TabIndex = 23;
			this.label2.Text = "Bezugsdatum";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// gbPListData
			// 
			this.gbPListData.Controls.Add(this.checkBoxCorrectionFactor);
			this.gbPListData.Controls.Add(this.chbPosPage);
			this.gbPListData.Controls.Add(this.cbPrintLResult);
			this.gbPListData.Controls.Add(this.cbPrintLGauss);
			this.gbPListData.Controls.Add(this.cbPrintLControl);
			this.gbPListData.Controls.Add(this.cbPrintLIntersect);
			this.gbPListData.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.gbPListData.Location = new System.Drawing.Point(570, 30);
			this.gbPListData.Name = "gbPListData";
			this.gbPListData.Size = new System.Drawing.Size(551, 246);
			this.gbPListData.TabIndex = 6;
			this.gbPListData.TabStop = false;
			this.gbPListData.Text = "Ergebnisse in Auswertung";
			// 
			// checkBoxCorrectionFactor
			// 
			this.checkBoxCorrectionFactor.AutoSize = true;
			this.checkBoxCorrectionFactor.Checked = true;
			this.checkBoxCorrectionFactor.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxCorrectionFactor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.checkBoxCorrectionFactor.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.checkBoxCorrectionFactor.Location = new System.Drawing.Point(34, 207);
			this.checkBoxCorrectionFactor.Name = "checkBoxCorrectionFactor";
			this.checkBoxCorrectionFactor.Size = new System.Drawing.Size(206, 23);
			this.checkBoxCorrectionFactor.TabIndex = 24;
			this.checkBoxCorrectionFactor.Text = "Korrekturfaktor berücksichtigen";
			this.checkBoxCorrectionFactor.UseVisualStyleBackColor = true;
			// 
			// chbPosPage
			// 
			this.chbPosPage.Checked = true;
			this.chbPosPage.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chbPosPage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.chbPosPage.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.PrintListHelpProvider.SetHelpString(this.chbPosPage, resources.GetString("chbPosPage.HelpString"));
			this.chbPosPage.Location = new System.Drawing.Point(34, 172);
			this.chbPosPage.Name = "chbPosPage";
			this.PrintListHelpProvider.SetShowHelp(this.chbPosPage, true);
			this.chbPosPage.Size = new System.Drawing.Size(355, 27);
			this.chbPosPage.TabIndex = 21;
			this.chbPosPage.Text = "Ausführliche Positionsauswertung";
			// 
			// cbPrintLResult
			// 
			this.cbPrintLResult.Checked = true;
			this.cbPrintLResult.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbPrintLResult.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cbPrintLResult.ForeColor = System.Drawing.SystemColors.ControlText;
			this.PrintListHelpProvider.SetHelpString(this.cbPrintLResult, resources.GetString("cbPrintLResult.HelpString"));
			this.cbPrintLResult.Location = new System.Drawing.Point(34, 43);
			this.cbPrintLResult.Name = "cbPrintLResult";
			this.PrintListHelpProvider.SetShowHelp(this.cbPrintLResult, true);
			this.cbPrintLResult.Size = new System.Drawing.Size(344, 20);
			this.cbPrintLResult.TabIndex = 7;
			this.cbPrintLResult.Text = "Positionsflächen";
			this.cbPrintLResult.CheckedChanged += new System.EventHandler(this.result_checkchanged);
			// 
			// cbPrintLGauss
			// 
			this.cbPrintLGauss.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cbPrintLGauss.ForeColor = System.Drawing.SystemColors.ControlText;
			this.PrintListHelpProvider.SetHelpString(this.cbPrintLGauss, resources.GetString("cbPrintLGauss.HelpString"));
			this.cbPrintLGauss.Location = new System.Drawing.Point(34, 71);
			this.cbPrintLGauss.Name = "cbPrintLGauss";
			this.PrintListHelpProvider.SetShowHelp(this.cbPrintLGauss, true);
			this.cbPrintLGauss.Size = new System.Drawing.Size(324, 20);
			this.cbPrintLGauss.TabIndex = 8;
			this.cbPrintLGauss.Text = "Gauss-Konvergenzkriterium";
			this.cbPrintLGauss.CheckedChanged += new System.EventHandler(this.result_checkchanged);
			// 
			// cbPrintLControl
			// 
			this.cbPrintLControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cbPrintLControl.ForeColor = System.Drawing.SystemColors.ControlText;
			this.PrintListHelpProvider.SetHelpString(this.cbPrintLControl, resources.GetString("cbPrintLControl.HelpString"));
			this.cbPrintLControl.Location = new System.Drawing.Point(34, 98);
			this.cbPrintLControl.Name = "cbPrintLControl";
			this.PrintListHelpProvider.SetShowHelp(this.cbPrintLControl, true);
			this.cbPrintLControl.Size = new System.Drawing.Size(344, 29);
			this.cbPrintLControl.TabIndex = 9;
			this.cbPrintLControl.Text = "Prüfung DURCHstoss";
			// 
			// cbPrintLIntersect
			// 
			this.cbPrintLIntersect.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cbPrintLIntersect.ForeColor = System.Drawing.SystemColors.ControlText;
			this.PrintListHelpProvider.SetHelpString(this.cbPrintLIntersect, resources.GetString("cbPrintLIntersect.HelpString"));
			this.cbPrintLIntersect.Location = new System.Drawing.Point(34, 134);
			this.cbPrintLIntersect.Name = "cbPrintLIntersect";
			this.PrintListHelpProvider.SetShowHelp(this.cbPrintLIntersect, true);
			this.cbPrintLIntersect.Size = new System.Drawing.Size(344, 31);
			this.cbPrintLIntersect.TabIndex = 10;
			this.cbPrintLIntersect.Text = "Prüfung SCHNITTstoss ACht. Erg.";
			// 
			// gbPListDA
			// 
			this.gbPListDA.Controls.Add(this.radioButtonD66Pos);
			this.gbPListDA.Controls.Add(this.radioButtonD66All);
			this.gbPListDA.Controls.Add(this.cbPListDA68);
			this.gbPListDA.Controls.Add(this.cbPListDA67);
			this.gbPListDA.Controls.Add(this.cbPListDA66);
			this.gbPListDA.Controls.Add(this.cbPListDA50);
			this.gbPListDA.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.gbPListDA.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.gbPListDA.Location = new System.Drawing.Point(570, 283);
			this.gbPListDA.Name = "gbPListDA";
			this.gbPListDA.Size = new System.Drawing.Size(551, 213);
			this.gbPListDA.TabIndex = 1;
			this.gbPListDA.TabStop = false;
			this.gbPListDA.Text = "Listen-Typ";
			// 
			// radioButtonD66Pos
			// 
			this.radioButtonD66Pos.AutoSize = true;
			this.radioButtonD66Pos.Enabled = false;
			this.radioButtonD66Pos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.radioButtonD66Pos.Location = new System.Drawing.Point(284, 111);
			this.radioButtonD66Pos.Name = "radioButtonD66Pos";
			this.radioButtonD66Pos.Size = new System.Drawing.Size(198, 23);
			this.radioButtonD66Pos.TabIndex = 7;
			this.radioButtonD66Pos.Text = "nur mit Stosspositionen";
			this.radioButtonD66Pos.UseVisualStyleBackColor = true;
			// 
			// radioButtonD66All
			// 
			this.radioButtonD66All.AutoSize = true;
			this.radioButtonD66All.Checked = true;
			this.radioButtonD66All.Enabled = false;
			this.radioButtonD66All.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.radioButtonD66All.Location = new System.Drawing.Point(105, 111);
			this.radioButtonD66All.Name = "radioButtonD66All";
			this.radioButtonD66All.Size = new System.Drawing.Size(50, 23);
			this.radioButtonD66All.TabIndex = 6;
			this.radioButtonD66All.TabStop = true;
			this.radioButtonD66All.Text = "alle";
			this.radioButtonD66All.UseVisualStyleBackColor = true;
			// 
			// cbPListDA68
			// 
			this.cbPListDA68.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cbPListDA68.ForeColor = System.Drawing.Color.Black;
			this.PrintListHelpProvider.SetHelpString(this.cbPListDA68, resources.GetString("cbPListDA68.HelpString"));
			this.cbPListDA68.Location = new System.Drawing.Point(34, 177);
			this.cbPListDA68.Name = "cbPListDA68";
			this.PrintListHelpProvider.SetShowHelp(this.cbPListDA68, true);
			this.cbPListDA68.Size = new System.Drawing.Size(324, 26);
			this.cbPListDA68.TabIndex = 5;
			this.cbPListDA68.Text = "alphanumerisch-numerisch  DA68";
			this.cbPListDA68.CheckedChanged += new System.EventHandler(this.cbPList_checkchanged);
			// 
			// cbPListDA67
			// 
			this.cbPListDA67.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cbPListDA67.ForeColor = System.Drawing.Color.Black;
			this.PrintListHelpProvider.SetHelpString(this.cbPListDA67, resources.GetString("cbPListDA67.HelpString"));
			this.cbPListDA67.Location = new System.Drawing.Point(34, 144);
			this.cbPListDA67.Name = "cbPListDA67";
			this.PrintListHelpProvider.SetShowHelp(this.cbPListDA67, true);
			this.cbPListDA67.Size = new System.Drawing.Size(344, 26);
			this.cbPListDA67.TabIndex = 4;
			this.cbPListDA67.Text = "alphanumerisch-numerisch  DA67";
			this.cbPListDA67.CheckedChanged += new System.EventHandler(this.cbPList_checkchanged);
			// 
			// cbPListDA66
			// 
			this.cbPListDA66.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cbPListDA66.ForeColor = System.Drawing.Color.Black;
			this.PrintListHelpProvider.SetHelpString(this.cbPListDA66, resources.GetString("cbPListDA66.HelpString"));
			this.cbPListDA66.Location = new System.Drawing.Point(34, 78);
			this.cbPListDA66.Name = "cbPListDA66";
			this.PrintListHelpProvider.SetShowHelp(this.cbPListDA66, true);
			this.cbPListDA66.Size = new System.Drawing.Size(344, 28);
			this.cbPListDA66.TabIndex = 3;
			this.cbPListDA66.Text = "alphanumerisch-numerisch  DA66";
			this.cbPListDA66.CheckedChanged += new System.EventHandler(this.cbPList_checkchanged);
			// 
			// cbPListDA50
			// 
			this.cbPListDA50.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cbPListDA50.ForeColor = System.Drawing.Color.Black;
			this.PrintListHelpProvider.SetHelpString(this.cbPListDA50, resources.GetString("cbPListDA50.HelpString"));
			this.cbPListDA50.Location = new System.Drawing.Point(34, 43);
			this.cbPListDA50.Name = "cbPListDA50";
			this.PrintListHelpProvider.SetShowHelp(this.cbPListDA50, true);
			this.cbPListDA50.Size = new System.Drawing.Size(344, 27);
			this.cbPListDA50.TabIndex = 2;
			this.cbPListDA50.Text = "numerisch-numerisch  DA50";
			this.cbPListDA50.CheckedChanged += new System.EventHandler(this.cbPList_checkchanged);
			// 
			// dateTimePickerCorrection
			// 
			this.dateTimePickerCorrection.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dateTimePickerCorrection.Location = new System.Drawing.Point(816, 719);
			this.dateTimePickerCorrection.Name = "dateTimePickerCorrection";
			this.dateTimePickerCorrection.Size = new System.Drawing.Size(213, 29);
			this.dateTimePickerCorrection.TabIndex = 22;
			// 
			// bPrintLGenerate
			// 
			this.bPrintLGenerate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.PrintListHelpProvider.SetHelpString(this.bPrintLGenerate, resources.GetString("bPrintLGenerate.HelpString"));
			this.bPrintLGenerate.Location = new System.Drawing.Point(407, 801);
			this.bPrintLGenerate.Name = "bPrintLGenerate";
			this.PrintListHelpProvider.SetShowHelp(this.bPrintLGenerate, true);
			this.bPrintLGenerate.Size = new System.Drawing.Size(146, 35);
			this.bPrintLGenerate.TabIndex = 22;
			this.bPrintLGenerate.Text = "Generieren";
			this.bPrintLGenerate.Click += new System.EventHandler(this.bPrintLGenerate_Click);
			// 
			// bPrintLCancel
			// 
			this.bPrintLCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bPrintLCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.PrintListHelpProvider.SetHelpString(this.bPrintLCancel, resources.GetString("bPrintLCancel.HelpString"));
			this.bPrintLCancel.Location = new System.Drawing.Point(589, 801);
			this.bPrintLCancel.Name = "bPrintLCancel";
			this.PrintListHelpProvider.SetShowHelp(this.bPrintLCancel, true);
			this.bPrintLCancel.Size = new System.Drawing.Size(146, 35);
			this.bPrintLCancel.TabIndex = 23;
			this.bPrintLCancel.Text = "OK";
			// 
			// progBPList
			// 
			this.progBPList.Location = new System.Drawing.Point(8, 764);
			this.progBPList.Name = "progBPList";
			this.progBPList.Size = new System.Drawing.Size(1113, 22);
			this.progBPList.TabIndex = 28;
			// 
			// PrintList
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(7, 16);
			this.CancelButton = this.bPrintLCancel;
			this.ClientSize = new System.Drawing.Size(1153, 857);
			this.Controls.Add(this.gbPListMain);
			this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.HelpButton = true;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PrintList";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Auswertung Druck";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.form_load);
			this.gbPListMain.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.gbPListData.ResumeLayout(false);
			this.gbPListData.PerformLayout();
			this.gbPListDA.ResumeLayout(false);
			this.gbPListDA.PerformLayout();
			this.ResumeLayout(false);

		}



		/// <summary>
		/// Advances the dialog's progress bar by incVal; the bar stops at its Maximum of 36.
		/// </summary>
		public void incrementProgressBar(int incVal)
		{
			progBPList.Increment(incVal);
		}


		/// <summary>
		/// Checks one range of a position against the profile limits and appends violations to the
		/// kw lists, or, with isIntersect, copies matching intersection records. posValuesList
		/// index 1 must be the range's string[] of name/value pairs; horizons are the four horizon
		/// ids of the range; allSurfaces is mainForm.AllStations. The X, area, ordinate and
		/// coefficient checks run only when isIntersect is false. lastPosName links consecutive
		/// calls for the same position.
		/// </summary>
		private void checkControlOverrunIntersect(ArrayList posValuesList, string posName, string[] horizons, ArrayList allSurfaces, Boolean isIntersect)
		{
			// Pairs of station name and station value, e.g. {"S1","10","S2","20"}; names sit at
			// even indices, values at odd ones.
			string[] kraVals = (string[])posValuesList[1];
			// Steps from pair to pair; Length-1 keeps i+1 inside the array.
			for(int i=0 ; i<kraVals.Length-1 ; i=i+2)
			{
				string vertex = kraVals[i].ToString();
				string vertexValue = kraVals[i+1].ToString();

				if(!isIntersect)
				{
					//Hochwerte
					if(i < kraVals.Length-3)
					{
						// At the first pair of a range that follows another range of the same
						// position, the gap from the previous range's end to this range's start is
						// also checked.
						if(i == 0)
						{
							if(lastPosName == posName)
							{
								// kwxList[Count-2] is the end value of the last recorded triple,
								// so this needs at least one triple and compares against the last
								// recorded gap, not the last station checked.
								if(kwxList.Count > 1)
								{
									double HochwertStart = double.Parse(kwxList[kwxList.Count-2].ToString());
									double HochwertEnde = double.Parse(kraVals[i+1].ToString());
									double HochwertDifferenz = Math.Abs(HochwertEnde-HochwertStart);
									// The stored limit has its dot replaced by a comma before
									// parsing, which matches a current culture with a comma
									// decimal separator.
									if(HochwertDifferenz > double.Parse(ds.Tables["tProfil"].Rows[0]["MTmax"].ToString().Replace(@".", @",")))
									{
										kwxList.Add(HochwertStart.ToString());
										kwxList.Add(HochwertEnde.ToString());
										kwxList.Add(HochwertDifferenz.ToString());
									}
								}	
							}
						}

						// Compares this station value with the next one; with values 100 and 112
						// and MTmax 10 the gap 12 is recorded as "100","112","12". The guard i <
						// Length-3 keeps i+3 inside the array.
						double Hochwert1 = double.Parse(kraVals[i+3].ToString());
						double Hochwert2 = double.Parse(kraVals[i+1].ToString());
						double Hochwertunterschied = Math.Abs(Hochwert1-Hochwert2);

						if (Hochwertunterschied > double.Parse(ds.Tables["tProfil"].Rows[0]["MTmax"].ToString().Replace(@".", @",")))
						{
							kwxList.Add(Hochwert2.ToString());
							kwxList.Add(Hochwert1.ToString());
							kwxList.Add(Hochwertunterschied.ToString());
						}	
					}

					//Fläche
					for(int sur = 0 ; sur < allSurfaces.Count ; sur++)
					{
						// Each AllStations entry starts with the Surface, then the position label,
						// then the station name, and ends with the station id.
						ArrayList al = (ArrayList)allSurfaces[sur];
						if(al[1].ToString() == posName)
						{
							if(al[2].ToString() == vertex)
							{
								// Only the first surface of this position and station that is
								// larger than MFmax is recorded, because of the break below.
								if(((Surface)al[0]).SurfaceArea > double.Parse(ds.Tables["tProfil"].Rows[0]["MFmax"].ToString().Replace(@".", @",")))
								{
									kwfList.Add(vertexValue);
									kwfList.Add(posName);
									kwfList.Add(((Surface)al[0]).SurfaceArea.ToString());
									break;
								}
							}
						}
					}
			
					//Ordinaten
					DataTable dtOrdinaten = new DataTable();
					string horizontName = "";
					string horizonts = "";
					double ordinate1 = 0;
					double ordinate2 = 0;
					double ordinaten1 = 0;
					double ordinaten2 = 0;
					double ordinatenunterschied = 0;
					// horizons holds NN, TN, NS and TS of the range; empty ids and the SchnittWert
					// marker are skipped.
					for(int hor = 0 ; hor < horizons.Length ; hor++)
					{
						if(horizons[hor].ToString() != "")
						{
							if(horizons[hor].ToString() != "SchnittWert")
							{
								//Name holen
								for(int h = 0 ; h < ds.Tables["tHorizont"].Rows.Count ; h++)
								{
									// Only rows of tHorizont for this station name and this
									// horizon id lead to a point check.
									if(ds.Tables["tHorizont"].Rows[h]["Stationsname"].ToString() == vertex)
									{
										if(ds.Tables["tHorizont"].Rows[h]["Horizont_ID"].ToString() == horizons[hor].ToString()) 
										{
											//HorizontWechsel
											horizontName = ds.Tables["tHorizont"].Rows[h]["Name"].ToString();
											horizonts = ds.Tables["tHorizont"].Rows[h]["Horizont_ID"].ToString();
											// Points of the horizon sorted by Ordinate; each pass
											// of the inner loop compares a point with the next
											// one, so n points give n-1 comparisons.
											dtOrdinaten = mainForm.createFilteredSortedDataTable("tPunkt","Horizont_ID = " + horizonts,"Ordinate","",null);
											for(int tps = 0 ; tps < dtOrdinaten.Rows.Count-1 ; tps++)
											{
												ordinate1 = double.Parse(dtOrdinaten.Rows[tps+1]["Punktkennnummer"].ToString());
												double ordinaten3 = double.Parse(dtOrdinaten.Rows[tps+1]["Ordinate"].ToString());
												ordinate2 = double.Parse(dtOrdinaten.Rows[tps]["Punktkennnummer"].ToString());
												ordinaten1 = double.Parse(dtOrdinaten.Rows[tps]["Ordinate"].ToString());
												// ordinaten2 is the Punktkennnummer gap (checked
												// against MLmax) and ordinatenunterschied the
												// Ordinate gap (checked against MOmax); e.g.
												// Ordinates 2.0 and 3.5 with MOmax 1.0 give 1.5 and
												// a kwzList record.
												ordinaten2 = Math.Abs(ordinate1-ordinate2);
												ordinatenunterschied = Math.Abs(ordinaten3-ordinaten1);

												if (ordinaten2 > double.Parse(ds.Tables["tProfil"].Rows[0]["MLmax"].ToString().Replace(@".", @",")))
												{
													kwyList.Add(vertexValue);
													kwyList.Add(horizonts);
													kwyList.Add(dtOrdinaten.Rows[tps]["Punktnummer"].ToString());
													kwyList.Add(dtOrdinaten.Rows[tps+1]["Punktnummer"].ToString());
													kwyList.Add(ordinaten2.ToString());
												}
												if (ordinatenunterschied > double.Parse(ds.Tables["tProfil"].Rows[0]["MOmax"].ToString().Replace(@".", @",")))
												{
													kwzList.Add(vertexValue);
													kwzList.Add(horizonts);
													kwzList.Add(dtOrdinaten.Rows[tps]["Punktnummer"].ToString());
													kwzList.Add(dtOrdinaten.Rows[tps+1]["Punktnummer"].ToString());
													kwzList.Add(ordinatenunterschied.ToString());
												}
											}
										}
									}
								}
							}
						}
					}

					//Koeffizienten
					for(int koel = 0 ; koel < koelList.Count ; koel++)
					{
						// Records are five strings wide: the step of 4 below plus the loop's own
						// increment moves koel to the next record start.
						if(koelList[koel].ToString() == vertex)
						{
							// Field 4 must equal the position label; koel+4 is read only for the
							// record start that matched the station.
							if(koelList[koel+4].ToString() == posName)
							{
								koelListSelected.Add(koelList[koel+1].ToString());
								koelListSelected.Add(koelList[koel+4].ToString());
								koelListSelected.Add(koelList[koel+2].ToString());
								koelListSelected.Add(koelList[koel+3].ToString());
							}
						}
						koel = koel+4;
					}
				}
				else
				{
					// Intersection records are five strings wide, so to always lands on a record
					// start.
					for(int to = 0 ; to < totalIntersectList.Count ; to = to + 5)
					{
						if(totalIntersectList[to].ToString() == vertex)
						{
							if(totalIntersectList[to+2].ToString() == posName)
							{
								totalIntersectListSelected.Add(totalIntersectList[to+1].ToString());
								totalIntersectListSelected.Add(totalIntersectList[to+2].ToString());
								totalIntersectListSelected.Add(totalIntersectList[to+3].ToString());
								totalIntersectListSelected.Add(totalIntersectList[to+4].ToString());
							}
						}
					}
				}
			}
			// Remembered so that the next range of the same position triggers the cross-range X
			// check at i == 0.
			lastPosName = posName;
		}


		/// <summary>
		/// Sets the DA11 check box text by whether LBOProjectName is set and fills the position
		/// list for the selected axis, sorted by Punktnummer, all items unchecked.
		/// </summary>
		private void form_load(object sender, System.EventArgs e)
		{
			//Checkbox Beschriftung für DA11 Export Vergaberichtlinie

			if(mainForm.LBOProjectName != "")
			{
				// Generate accepts either of these two texts when it tests the check box.
				checkBoxExportDA11.Text = "Export DA11 + LBO-Formel ...";
			}
			else
			{
				checkBoxExportDA11.Text = "Export DA11 ...";
			}

			clbPrintLErgebnissePos.Enabled = true;
			DataTable dtPositionen;
			dtPositionen = mainForm.createFilteredSortedDataTable("tPosition","Achse_ID = '" + mainForm.ActSelectedAxisID + "'","Punktnummer","", null);
			for(int i = 0 ; i < dtPositionen.Rows.Count ; i++)
			{
			
				// Coupled positions show as Punktnummer.Koppelname, e.g. "12.A (" followed by
				// Positionsart; Generate treats a dot in the label as the sign of a coupled
				// position.
				if(dtPositionen.Rows[i]["Koppelname"].ToString() != "")
				{
					clbPrintLErgebnissePos.Items.Add(dtPositionen.Rows[i]["Punktnummer"].ToString() + "." + dtPositionen.Rows[i]["Koppelname"].ToString() 
						+ " (" + dtPositionen.Rows[i]["Positionsart"].ToString() ,CheckState.Unchecked);
				}
				else
				{
					clbPrintLErgebnissePos.Items.Add(dtPositionen.Rows[i]["Punktnummer"].ToString() 
						+ " (" + dtPositionen.Rows[i]["Positionsart"].ToString() ,CheckState.Unchecked);
				}
			}	
		}



		/// <summary>
		/// Enables the range boxes and binds them to the axis stations in station order when the
		/// partial range is chosen.
		/// </summary>
		private void stationPart_checkchanged(object sender, System.EventArgs e)
		{
			if(rbStatPart.Checked)
			{
				cbfirstStat.Enabled = true;
				cblastStat.Enabled = true;
				// Two separate tables are needed because two combo boxes bound to the same
				// DataTable share one CurrencyManager, so choosing a first station would also move
				// the last one.
				DataTable dtStations = mainForm.createFilteredSortedDataTable("tStation","Achse_ID=" + mainForm.ActSelectedAxisID, "tStation.Station", "", null);
				DataTable dtStations2 = mainForm.createFilteredSortedDataTable("tStation","Achse_ID=" + mainForm.ActSelectedAxisID, "tStation.Station", "", null);
				cbfirstStat.DataSource = dtStations;
				cbfirstStat.DisplayMember = "Station";
				cblastStat.DataSource = dtStations2;
				cblastStat.DisplayMember = "Station";
			}
		}


		/// <summary>
		/// Only disables the range boxes; their contents stay for a later switch back.
		/// </summary>
		private void statAll_checkchanged(object sender, System.EventArgs e)
		{
			if(rbStatAll.Checked)
			{
				cbfirstStat.Enabled = false;
				cblastStat.Enabled = false;
			}
		}

		
		/// <summary>
		/// Checks or unchecks every position item to follow the "select all" box.
		/// </summary>
		private void cbListPosAllcheck_changed(object sender, System.EventArgs e)
		{
			if(cbListPosAll.Checked)
			{
				for (int i=0;i<clbPrintLErgebnissePos.Items.Count;i++)
				{
					clbPrintLErgebnissePos.SetItemChecked(i,true);
				}
			}
			else
			{
				for (int i=0;i<clbPrintLErgebnissePos.Items.Count;i++)
				{
					clbPrintLErgebnissePos.SetItemChecked(i,false);
				}
			}
		}

		/// <summary>
		/// Narrows the last-station list to stations at or above the chosen first station; e.g.
		/// choosing 12.5 leaves only stations ≥ 12.5. Text that does not parse as a number leaves
		/// the list unchanged.
		/// </summary>
		private void firstStat_selectedindexchange(object sender, System.EventArgs e)
		{
			ArrayList stationList = new ArrayList();

			double tamheight = 0;
			//neue Datasource für das Nachbar-Combobox-Feld
			//nur Stationen anzeigen, die größer bzw. gleich sind wie die ausgewählte
			if(double.TryParse(cbfirstStat.Text, out tamheight))
			{
				DataTable dtstat;
				// The station number is put into the filter as a quoted string.
				dtstat = mainForm.createFilteredSortedDataTable("tStation","Achse_ID = '" + mainForm.ActSelectedAxisID 
					+ "' AND Station >= '" + tamheight.ToString()
					+ "'", "tStation.Station", "", null);

				for(int i=0;i<dtstat.Rows.Count;i++)
				{
					stationList.Add(dtstat.Rows[i]["Station"].ToString());
				}
			
				string[] stations = new String[stationList.Count];
			
				for(int i=0;i<stationList.Count;i++)
				{
					stations[i] = (string)stationList[i];
				}
		
				// From here on the last-station box is bound to a plain string array of station
				// values rather than the DataTable.
				cblastStat.DataSource = stations;
			}
		}

		/// <summary>
		/// Control and intersection checks make sense only with position surfaces or the Gauss
		/// criterion, so they are enabled only while one of these is checked. Generate stays
		/// enabled while any list type or result box is checked.
		/// </summary>
		private void result_checkchanged(object sender, System.EventArgs e)
		{
			if(cbPrintLResult.Checked || cbPrintLGauss.Checked)
			{
				cbPrintLIntersect.Enabled = true;
				cbPrintLControl.Enabled = true;
			}

			if(!cbPrintLResult.Checked && !cbPrintLGauss.Checked)
			{
				cbPrintLIntersect.Enabled = false;
				cbPrintLControl.Enabled = false;
			}
						
			if(cbPListDA50.Checked || cbPListDA66.Checked || cbPListDA67.Checked || cbPListDA68.Checked ||
				cbPrintLResult.Checked || cbPrintLGauss.Checked || cbPrintLResult.Checked || cbPrintLGauss.Checked)
			{
				bPrintLGenerate.Enabled = true;
			}
			else
			{
				bPrintLGenerate.Enabled = false;
			}
		}


		/// <summary>
		/// Applies the same enabling rule to the two check boxes, but only ever enables Generate
		/// and never disables it.
		/// </summary>
		private void gauss_checkchanged(object sender, System.EventArgs e)
		{
			if(cbPrintLGauss.Checked || cbPrintLResult.Checked)
			{
				cbPrintLControl.Enabled = true;
				cbPrintLIntersect.Enabled = true;
				bPrintLGenerate.Enabled = true;
			}
			else if(!cbPrintLResult.Checked && !cbPrintLGauss.Checked)
			{
				cbPrintLControl.Enabled = false;
				cbPrintLIntersect.Enabled = false;
			}
		}


		/// <summary>
		/// Generate is enabled when any list type or result box is checked; the DA66 choice between
		/// all and positions only is enabled only while DA66 is checked.
		/// </summary>
		private void cbPList_checkchanged(object sender, System.EventArgs e)
		{
			if(cbPListDA50.Checked || cbPListDA66.Checked || cbPListDA67.Checked || cbPListDA68.Checked 
				|| cbPrintLResult.Checked || cbPrintLGauss.Checked)
			{
				bPrintLGenerate.Enabled = true;
			}
			else
			{
				bPrintLGenerate.Enabled = false;
			}

			if (cbPListDA66.Checked)
			{
				radioButtonD66All.Enabled = true;
				radioButtonD66Pos.Enabled = true;
			}
			else
			{
				radioButtonD66All.Enabled = false;
				radioButtonD66Pos.Enabled = false;
			}
		}


		/// <summary>
		/// Runs the whole print and export. With position surfaces or the Gauss criterion it first
		/// computes surfaces for every range of the checked positions, then volumes and control
		/// checks per range in the chosen station span. It then converts the check lists, adds the
		/// fixed sections, adjusts zero-area surfaces and exports or prints. Without those boxes
		/// only the station-list sections are printed. Early returns leave the dialog open with the
		/// wait cursor reset.
		/// </summary>
		private void bPrintLGenerate_Click(object sender, System.EventArgs e)
		{
			// Moves the bar a sixth of the way; it is not reset between runs.
			progBPList.Increment(6);

			//Daten Initialisieren
			mainForm.AllStations.Clear();
			mainForm.AllVolumes.Clear();
		
			//ArrayListen initialisieren (für Export bzw. Diagramm)
			kwfList.Clear();
			// These lists are fields that live as long as the dialog, so each run starts them
			// empty; otherwise a second Generate would print the first run's records again.
			kwxList.Clear();
			kwyList.Clear();
			kwzList.Clear();
			koelList.Clear();
			koelListSelected.Clear();
			totalIntersectList.Clear();
			totalIntersectListSelected.Clear();
			missingSurfaceList.Clear();
			missingList.Clear();
			DAList.Clear();
			posValuesList.Clear();
			alStationsDA.Clear();
			alPositions.Clear();
			controlValList.Clear();

			// Becomes false when Generate has to create a varStation row itself; passed on to the
			// DA11 export.
			bool DAbeginner = true;

			//DA-Liste auswählen
			this.Cursor = Cursors.WaitCursor;
			if(cbPListDA50.Checked)
			{
				DAList.Add("DruckstationDA50");
			}
			if(cbPListDA67.Checked)
			{
				DAList.Add("DruckstationDA67");
			}
			if(cbPListDA68.Checked)
			{
				DAList.Add("DruckstationDA68");
				// Without position surfaces, DA68 gets each checked label twice in posValuesList,
				// since no range arrays are built then.
				if(!cbPrintLResult.Checked)
				{
					for(int pos = 0 ; pos < clbPrintLErgebnissePos.CheckedItems.Count ; pos++)
					{
						int indexOfPointNumber = clbPrintLErgebnissePos.CheckedItems[pos].ToString().IndexOf(" (");
						if( indexOfPointNumber != -1)
						{
							posValuesList.Add(clbPrintLErgebnissePos.CheckedItems[pos].ToString().Substring(0,indexOfPointNumber));
							posValuesList.Add(clbPrintLErgebnissePos.CheckedItems[pos].ToString().Substring(0,indexOfPointNumber));
						}
						else
						{
							posValuesList.Add(clbPrintLErgebnissePos.CheckedItems[pos].ToString());
							posValuesList.Add(clbPrintLErgebnissePos.CheckedItems[pos].ToString());
						}
					}
				}
			}
			if(cbPListDA66.Checked)
			{
				DAList.Add("DruckstationDA66");
			}
			// Position surfaces before the Gauss criterion when both are chosen.
			if(cbPrintLResult.Checked && !cbPrintLGauss.Checked)
			{
				DAList.Add("DruckPosFlaeche");
			}
			else if(cbPrintLGauss.Checked && !cbPrintLResult.Checked)
			{
				DAList.Add("DruckGaussKrit");
			}
			else if(cbPrintLGauss.Checked && cbPrintLResult.Checked)
			{
				DAList.Add("DruckPosFlaeche");
				DAList.Add("DruckGaussKrit");
			}
			if(cbPrintLControl.Checked)
			{
				DAList.Add("DruckKontrolleDurch");
			}
			
			if(cbPrintLIntersect.Checked)
			{
				DAList.Add("DruckKontrolleSchnitt");
			}


			// Counter for placeholder station names: a range end without a matching station gets
			// the next negative number, starting at -2 because the value is decremented before
			// use.
			int selectedindex;
			selectedindex = -1;
			if(cbPrintLGauss.Checked || cbPrintLResult.Checked)
			{
				//Sicherheitsabfrage ob kein Ergebnis ausgewählt wurde
				if(clbPrintLErgebnissePos.CheckedItems.Count == 0)
				{
					// Surfaces need at least one checked position; the method returns here without
					// computing anything.
					DialogResult res = MessageBox.Show("Sie haben kein Ergebnis ausgewählt!","easyQP-Ergebnisanzeige",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
					if(res == DialogResult.OK)
					{
						this.Cursor = Cursors.Default;
						return;
					}
				}
				
				DataTable dtstats;
				DataTable dtstatsvar;
				DataTable dtallPositions;
				// dtstats holds the axis stations in station order; its first and last rows give
				// the axis span used below.
				dtstats = mainForm.createFilteredSortedDataTable("tStation","Achse_ID = '" + mainForm.ActSelectedAxisID + "'","tStation.Station","", null);
				dtstatsvar = mainForm.createFilteredSortedDataTable("varStation","Achse_ID = '" + mainForm.ActSelectedAxisID + "'","varStation.Station","", null);
				// With no varStation row for the axis, a row covering the first to the last
				// station is created, e.g. stations 0, 25 and 50 give VON "0" and BIS "50", and
				// the table is reread so the check below has a row.
				if( dtstatsvar.Rows.Count == 0)
				{
					MessageBox.Show("VOR der ERGEBNISBERECHNUNG muss eine BESTANDSFEST-Berechnung ohne Varianz\n" +
						"je Position aufwärts gerechnet werden!",
						"Fehler – Es ist keine Variantenvariable vertreten!",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
					DAbeginner = false;
					DataRow NewRow = ds.Tables["varStation"].NewRow();
					NewRow["VON"] = dtstats.Rows[0]["Station"].ToString();
					NewRow["BIS"] = dtstats.Rows[dtstats.Rows.Count-1]["Station"].ToString();
					NewRow[2] = "varStation";
					NewRow[3] = "varStation";
					NewRow["Achse_ID"] = mainForm.ActSelectedAxisID;
					ds.Tables["varStation"].Rows.Add(NewRow);

					dtstatsvar = mainForm.createFilteredSortedDataTable("varStation","Achse_ID = '" + mainForm.ActSelectedAxisID + "'","varStation.Station","", null);
				}
				// Only warns when the axis stations reach beyond the varStation span; the
				// calculation continues afterwards.
				if(double.Parse(dtstats.Rows[0]["Station"].ToString()) < double.Parse(dtstatsvar.Rows[0]["VON"].ToString()) 
					|| double.Parse(dtstats.Rows[dtstats.Rows.Count-1]["Station"].ToString()) > double.Parse(dtstatsvar.Rows[dtstatsvar.Rows.Count-1]["BIS"].ToString()))
				{
					MessageBox.Show("Für die Neuberechnung sind im Achsen-Zeichnungsbereich keine oder unvarianzfähige Punkte vorhanden!",
						"Fehler – Funktion Druckliste",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
				}
				// The missing-horizon and missing-surface lists of MB are emptied so they hold
				// only what this run's calculations record.
				mainForm.MB.clearMissingHorList();
				mainForm.MB.clearMissingSurfaceList();
				dtallPositions = mainForm.createFilteredSortedDataTable("tPosition","Achse_ID = " + mainForm.ActSelectedAxisID,"Punktnummer","", null);

				//Spalten der Bereichstabelle
				string[] trimmedRangeKeys = new string[]{"NN", "NNB", "TN", "TNB", "NS", "TS"};
				// Range columns fall into three groups: trimmed horizon ids, plain values and
				// numbers; horizonColumns gives the four horizon ids in the order the control
				// check expects.
				string[] plainRangeKeys = new string[]{"NNO", "NNH", "TNO", "TNH"};
				string[] numericRangeKeys = new string[]{"NSW", "TSW"};
				string[] horizonColumns = new string[]{"NN", "TN", "NS", "TS"};

				//Flächen aller selektierten Positionen je Bereich berechnen
				for(int sta = 0 ; sta < dtallPositions.Rows.Count ; sta++)
				{
					// A position of the axis is calculated only if one of the checked labels names
					// it.
					bool calculate = false;
					string PosValue = "";
					// Each position starts with MB.LastStoredYS at 0.
					mainForm.MB.LastStoredYS = 0;
					for(int j = 0; j < clbPrintLErgebnissePos.CheckedItems.Count; j++)
					{
						int index = clbPrintLErgebnissePos.CheckedItems[j].ToString().IndexOf(" (");
						if( index != -1)
						{
							PosValue = clbPrintLErgebnissePos.CheckedItems[j].ToString().Substring(0,index);
						}
						else
						{
							PosValue = clbPrintLErgebnissePos.CheckedItems[j].ToString();
						}
						
						// && binds tighter than ||: a label without a dot must equal Punktnummer,
						// a label with a dot must equal Punktnummer.Koppelname.
						if(!PosValue.Contains(".") && dtallPositions.Rows[sta]["Punktnummer"].ToString() == PosValue 
							|| PosValue.Contains(".") && dtallPositions.Rows[sta]["Punktnummer"].ToString() + "." + dtallPositions.Rows[sta]["Koppelname"].ToString() == PosValue)
						{
							calculate=true;
							break;
						}
					}
					if(calculate)
					{
						// One surface calculation per range of the position, in Bereich_ID order.
						DataTable dtRanges = mainForm.createFilteredSortedDataTable("tBereich","Position_ID = " + dtallPositions.Rows[sta]["Position_ID"].ToString(),"Bereich_ID","", null);
						for(int rng = 0 ; rng < dtRanges.Rows.Count ; rng++)
						{
							DataRow rangeRow = dtRanges.Rows[rng];
							// Keyed input for MB.calculatePosSurfaces, built from the range row
							// plus the position label under "Punktnummer".
							Hashtable rangeValues = new Hashtable();
							ArrayList surfaceValuesList	= new ArrayList();

							//Horizontwerte ohne führende Nullen übernehmen
							foreach(string key in trimmedRangeKeys)
							{
								// Values longer than three characters lose leading zeros, e.g.
								// "0012" becomes "12", while "001" stays "001".
								if(rangeRow[key].ToString().Length > 3)
								{
									rangeValues.Add(key, rangeRow[key].ToString().TrimStart('0'));
								}
								else
								{
									rangeValues.Add(key, rangeRow[key].ToString().Trim());
								}
							}
							foreach(string key in plainRangeKeys)
							{
								rangeValues.Add(key, rangeRow[key].ToString());
							}
							// Empty numeric columns are passed as "" instead of a number.
							foreach(string key in numericRangeKeys)
							{
								if(rangeRow[key].ToString().Trim() != "")
								{
									rangeValues.Add(key, double.Parse(rangeRow[key].ToString().Trim()));
								}
								else
								{
									rangeValues.Add(key, "");
								}
							}
							if(dtallPositions.Rows[sta]["Koppelname"].ToString() != "")
							{
								rangeValues.Add("Punktnummer", dtallPositions.Rows[sta]["Punktnummer"].ToString() + "." + dtallPositions.Rows[sta]["Koppelname"].ToString());
							}
							else
							{
								rangeValues.Add("Punktnummer", dtallPositions.Rows[sta]["Punktnummer"].ToString());
							}

							// A SchnittWert range uses only its two end stations; stations
							// strictly between VonStation and BisStation are left out.
							if(rangeValues["NN"].ToString() == "SchnittWert")
							{
								DataTable dtRangeStations = mainForm.createFilteredSortedDataTable("tStation","Achse_ID=" + mainForm.ActSelectedAxisID,"tStation.Station","", null);
								bool foundLow = false;
								bool foundHigh = false;
								double intersectInstallLow = double.Parse(rangeRow["VonStation"].ToString().Trim());
								double intersectInstallHigh = double.Parse(rangeRow["BisStation"].ToString().Trim());
								for(int i2 = 0 ; i2 < dtRangeStations.Rows.Count ; i2++)
								{
									double vgleStation = double.Parse(dtRangeStations.Rows[i2]["Station"].ToString().Trim());
									if(vgleStation >= intersectInstallLow && vgleStation <= intersectInstallHigh)
									{
										// With range 10 to 20 and stations 10, 15 and 20 only 10
										// and 20 are added; when both ends are equal the station
										// is added once.
										if(vgleStation == intersectInstallLow)
										{
											surfaceValuesList.Add(dtRangeStations.Rows[i2]["Stationsname"].ToString());
											surfaceValuesList.Add(dtRangeStations.Rows[i2]["Station"].ToString());
											foundLow = true;
										}
										if(vgleStation == intersectInstallHigh && intersectInstallLow != intersectInstallHigh)
										{
											surfaceValuesList.Add(dtRangeStations.Rows[i2]["Stationsname"].ToString());
											surfaceValuesList.Add(dtRangeStations.Rows[i2]["Station"].ToString());
											foundHigh = true;
										}
									}
								}
								// No station sits exactly at the low end: a negative placeholder
								// name and the range value go in front, e.g. (-2, "10").
								if(!foundLow)
								{
									selectedindex --;
									surfaceValuesList.Insert(0,selectedindex);
									surfaceValuesList.Insert(1,intersectInstallLow.ToString());
								}
								if(!foundHigh && intersectInstallLow != intersectInstallHigh)
								{
									selectedindex --;
									surfaceValuesList.Add(selectedindex);
									surfaceValuesList.Add(intersectInstallHigh.ToString());
								}
							}
							else
							{
								// Ordinary ranges use every station from VonStation to BisStation
								// inclusive.
								DataTable dtRangeStations = mainForm.createFilteredSortedDataTable("tStation","Achse_ID=" + mainForm.ActSelectedAxisID,"tStation.Station","", null);
								for(int i2 = 0 ; i2 < dtRangeStations.Rows.Count ; i2++)
								{
									if(double.Parse(dtRangeStations.Rows[i2]["Station"].ToString()) >= double.Parse(rangeRow["VonStation"].ToString()))
									{
										if(double.Parse(dtRangeStations.Rows[i2]["Station"].ToString()) <= double.Parse(rangeRow["BisStation"].ToString()))
										{
											surfaceValuesList.Add(dtRangeStations.Rows[i2]["Stationsname"].ToString());
											surfaceValuesList.Add(dtRangeStations.Rows[i2]["Station"].ToString());
										}
									}
								}
							}

							// calculatePosSurfaces expects name/value pairs as a string array.
							string[] surfaceValuesArray = new string[surfaceValuesList.Count];
							for(int k = 0; k < surfaceValuesList.Count; k++)
							{
								surfaceValuesArray[k] = surfaceValuesList[k].ToString();
							}
							ArrayList calculatedSurfaces = mainForm.MB.calculatePosSurfaces(surfaceValuesArray, rangeValues);

							// The coefficient records are appended as MB.ActKOELList stands after
							// this range's calculation.
							if(cbPrintLControl.Checked)
							{
								for(int ko = 0 ; ko < mainForm.MB.ActKOELList.Count ; ko++)
								{
									koelList.Add((string)mainForm.MB.ActKOELList[ko]);
								}
							}
							if(cbPrintLIntersect.Checked)
							{
								for(int ti = 0 ; ti < mainForm.MB.TotalIntersectList.Count ; ti++)
								{
									totalIntersectList.Add((string)mainForm.MB.TotalIntersectList[ti]);
								}
							}
							// Each element is an ArrayList whose first entry is the Surface, in
							// the layout checkControlOverrunIntersect and
							// synchronizeNullStationValues read.
							for(int cs = 0 ; cs < calculatedSurfaces.Count ; cs++)
							{
								mainForm.AllStations.Add((ArrayList)calculatedSurfaces[cs]);
							}
						}
					}
				}
				// Runs once after all surfaces exist and before any volume is computed from them.
				mainForm.MB.correctCenterDistanceValues();
				// Placeholder numbering starts again for the volume pass, so its placeholders use
				// the same names as the surface pass.
				selectedindex = -1;

				// Whole-axis volumes: every range of every checked position is used in full.
				if(rbStatAll.Checked)
				{
					DataTable dtStationsAll = mainForm.createFilteredSortedDataTable("tStation","Achse_ID=" + mainForm.ActSelectedAxisID,"tStation.Station","", null);
					for(int st = 0 ; st < dtStationsAll.Rows.Count ; st++)
					{
						alStationsDA.Add(dtStationsAll.Rows[st]["Stationsname"].ToString());
					}
					if(clbPrintLErgebnissePos.CheckedItems.Count > 0)
					{
						string posNumber = "";
						string posLabel = "";
						string coupleName = "";
						int coupleIndex = -1;
						for(int it = 0 ; it < clbPrintLErgebnissePos.CheckedItems.Count ; it++)
						{
							// Splits the item text into Punktnummer and Koppelname, e.g. "12.A ("
							// gives posNumber "12" and coupleName "A".
							int bracketIndex = clbPrintLErgebnissePos.CheckedItems[it].ToString().IndexOf(" (");
							if(bracketIndex != -1)
							{
								posNumber = clbPrintLErgebnissePos.CheckedItems[it].ToString().Substring(0,bracketIndex);
								coupleIndex = posNumber.IndexOf(".");
								if(coupleIndex != -1)
								{
									coupleName = posNumber.Substring(coupleIndex+1);
									posNumber = posNumber.Substring(0,coupleIndex);
								}
								else
								{
									coupleName = "";
								}
							}
							else
							{
								posNumber = clbPrintLErgebnissePos.CheckedItems[it].ToString();
							}
							// Scans all positions of the data set, so the axis test below keeps
							// positions with the same number on other axes out.
							DataView dvPositions = new DataView(ds.Tables["tPosition"]);
							dvPositions.Sort = "Punktnummer";
							for(int pv = 0 ; pv < dvPositions.Count ; pv++)
							{
								if(dvPositions[pv]["Punktnummer"].ToString() == posNumber)
								{
									if(dvPositions[pv]["Koppelname"].ToString() == coupleName)
									{
										if(dvPositions[pv]["Achse_ID"].ToString() == mainForm.ActSelectedAxisID)
										{
											if(coupleName != "")
											{
												posLabel = dvPositions[pv]["Punktnummer"].ToString() + "." + dvPositions[pv]["Koppelname"].ToString();
												alPositions.Add(posLabel);
											}
											else
											{
												posLabel = dvPositions[pv]["Punktnummer"].ToString();
												alPositions.Add(posLabel);
											}
											// Each range of the matched position is handled on its
											// own: stations, missing lists, volume and checks.
											DataTable dtPosRanges = mainForm.createFilteredSortedDataTable("tBereich","Position_ID = " + dvPositions[pv]["Position_ID"].ToString(),"Bereich_ID","", null);
											for(int rng = 0 ; rng < dtPosRanges.Rows.Count ; rng++)
											{
												DataRow rangeRow = dtPosRanges.Rows[rng];
												ArrayList rangeStations = new ArrayList();
												// Only this range's pair may be in tmpPosValuesList
												// when it is passed on.
												tmpPosValuesList.Clear();
												// The same end-station rule and placeholder scheme
												// as the surface pass.
												if(rangeRow["NN"].ToString().Trim() == "SchnittWert")
												{
													bool foundLow = false;
													bool foundHigh = false;
													double rangeLow = double.Parse(rangeRow["VonStation"].ToString());
													double rangeHigh = double.Parse(rangeRow["BisStation"].ToString());
													for(int st = 0 ; st < dtStationsAll.Rows.Count ; st++)
													{
														double station = double.Parse(dtStationsAll.Rows[st]["Station"].ToString().Trim());
														if(station >= rangeLow && station <= rangeHigh)
														{
															if(station == rangeLow)
															{
																rangeStations.Add(dtStationsAll.Rows[st]["Stationsname"].ToString());
																rangeStations.Add(dtStationsAll.Rows[st]["Station"].ToString());
																foundLow = true;
															}
															if(station == rangeHigh && rangeLow != rangeHigh)
															{
																rangeStations.Add(dtStationsAll.Rows[st]["Stationsname"].ToString());
																rangeStations.Add(dtStationsAll.Rows[st]["Station"].ToString());
																foundHigh = true;
															}
														}
													}
													if(!foundLow)
													{
														selectedindex --;
														rangeStations.Insert(0,selectedindex);
														rangeStations.Insert(1,rangeLow.ToString());
													}
													if(!foundHigh && rangeLow != rangeHigh)
													{
														selectedindex --;
														rangeStations.Add(selectedindex);
														rangeStations.Add(rangeHigh.ToString());
													}
												}
												else
												{
													for(int st = 0 ; st < dtStationsAll.Rows.Count ; st++)
													{
														if(double.Parse(dtStationsAll.Rows[st]["Station"].ToString()) >= double.Parse(rangeRow["VonStation"].ToString()))
														{
															if(double.Parse(dtStationsAll.Rows[st]["Station"].ToString()) <= double.Parse(rangeRow["BisStation"].ToString()))
															{
																rangeStations.Add(dtStationsAll.Rows[st]["Stationsname"].ToString());
																rangeStations.Add(dtStationsAll.Rows[st]["Station"].ToString());
															}
														}
													}
												}
												// checkHor is the full label with Koppelname, used
												// to match missing records and control records.
												string checkHor = dvPositions[pv]["Punktnummer"].ToString();
												if(dvPositions[pv]["Koppelname"].ToString() != "")
												{
													checkHor = checkHor + "." + dvPositions[pv]["Koppelname"].ToString();
												}
												// Missing horizon records are four wide; a record is
												// copied for each range station whose value equals
												// field 1, so a record can be copied more than once.
												for(int mHor = 0 ; mHor < mainForm.MB.MissingHorizons.Count ; mHor = mHor + 4)
												{
													for(int rs = 0 ; rs < rangeStations.Count ; rs = rs + 2)
													{
														if(mainForm.MB.MissingHorizons[mHor].ToString() == checkHor)
														{
															if(rangeStations[rs+1].ToString() == mainForm.MB.MissingHorizons[mHor+1].ToString())
															{
																missingList.Add(mainForm.MB.MissingHorizons[mHor]);
																missingList.Add(mainForm.MB.MissingHorizons[mHor+1]);
																missingList.Add(mainForm.MB.MissingHorizons[mHor+2]);
																missingList.Add(mainForm.MB.MissingHorizons[mHor+3]);
															}
														}
													}
												}
												// Missing surface records are three wide and are
												// selected the same way.
												for(int msur = 0 ; msur < mainForm.MB.MissingSurfaces.Count ; msur = msur + 3)
												{
													for(int rs = 0 ; rs < rangeStations.Count ; rs = rs + 2)
													{
														if(mainForm.MB.MissingSurfaces[msur].ToString() == checkHor)
														{
															if(rangeStations[rs+1].ToString() == mainForm.MB.MissingSurfaces[msur+1].ToString())
															{
																missingSurfaceList.Add(mainForm.MB.MissingSurfaces[msur]);
																missingSurfaceList.Add(mainForm.MB.MissingSurfaces[msur+1]);
																missingSurfaceList.Add(mainForm.MB.MissingSurfaces[msur+2]);
															}
														}
													}
												}
												//Bei nur einer Station wird diese doppelt übergeben
												string[] surfaceValuesArray = new string[rangeStations.Count];
												// A range with a single station gets a four-slot
												// array so the station appears as start and end.
												if(rangeStations.Count == 2)
												{
													surfaceValuesArray = new string[4];
												}
												for(int k = 0 ; k < rangeStations.Count ; k++)
												{
													surfaceValuesArray[k] = rangeStations[k].ToString();
												}
												if(rangeStations.Count == 2)
												{
													surfaceValuesArray[2] = surfaceValuesArray[0];
													surfaceValuesArray[3] = surfaceValuesArray[1];
												}
												// posValuesList keeps every range for the printout,
												// tmpPosValuesList only this one.
												posValuesList.Add(posLabel);
												tmpPosValuesList.Add(posLabel);
												posValuesList.Add(surfaceValuesArray);
												tmpPosValuesList.Add(surfaceValuesArray);
												// The volume for this range is computed from the
												// surfaces already in AllStations, with or without
												// the correction factor.
												ArrayList calculatedRowVolume = mainForm.MB.calculatePosVolume(tmpPosValuesList, posLabel, mainForm.AllStations, checkBoxCorrectionFactor.Checked);

												//Kontrollstring mit DurchstossValues zusammenbauen
												string[] checkHorizontArray = new string[4];
												// Horizon ids with the same leading-zero rule as the
												// surface input, so they compare equal to
												// tHorizont's Horizont_ID.
												for(int hc = 0 ; hc < horizonColumns.Length ; hc++)
												{
													if(rangeRow[horizonColumns[hc]].ToString().Length > 3)
													{
														checkHorizontArray[hc] = rangeRow[horizonColumns[hc]].ToString().TrimStart('0');
													}
													else
													{
														checkHorizontArray[hc] = rangeRow[horizonColumns[hc]].ToString();
													}
												}
												// The plain control check and the intersection check
												// are separate calls over the same range.
												if(cbPrintLControl.Checked)
												{
													checkControlOverrunIntersect(tmpPosValuesList, checkHor, checkHorizontArray, mainForm.AllStations,false);
												}
												if(cbPrintLIntersect.Checked)
												{
													checkControlOverrunIntersect(tmpPosValuesList, checkHor, checkHorizontArray, mainForm.AllStations,true);
												}

												//Die berechneten Massenwerte zusammenfügen
												for(int v = 0 ; v < calculatedRowVolume.Count ; v++)
												{
													// Volumes are appended in position and range order.
													mainForm.AllVolumes.Add((Volume)calculatedRowVolume[v]);
												}
											}
										}
									}
								}
							}
						}
					}
				}
				else if(rbStatPart.Checked)
				{
					// The range bounds come from the box text and are parsed as numbers for each
					// comparison.
					string firstStation = cbfirstStat.Text;
					string lastStation = cblastStat.Text;
					// Stations of the whole axis; the chosen span is applied inside the range
					// loops.
					DataTable dtStationsPart = mainForm.createFilteredSortedDataTable("tStation","Achse_ID=" + mainForm.ActSelectedAxisID,"tStation.Station","", null);
					if(clbPrintLErgebnissePos.CheckedItems.Count == 0)
					{
						DialogResult res = MessageBox.Show("Sie haben kein Ergebnis ausgewählt!","easyQP-Ergebnisanzeige",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
						if(res == DialogResult.OK)
						{
							this.Cursor = Cursors.Default;
							return;
						}
					}
					// The station name list still covers the whole axis.
					for(int st = 0 ; st < dtStationsPart.Rows.Count ; st++)
					{
						alStationsDA.Add(dtStationsPart.Rows[st]["Stationsname"].ToString());
					}
					DataView dvRanges = new DataView();
					if(clbPrintLErgebnissePos.CheckedItems.Count > 0)
					{
						string posNumber = "";
						string posLabel = "";
						string coupleName = "";
						int coupleIndex = -1;
						for(int it = 0 ; it < clbPrintLErgebnissePos.CheckedItems.Count ; it++)
						{
							int bracketIndex = clbPrintLErgebnissePos.CheckedItems[it].ToString().IndexOf(" (");
							if(bracketIndex != -1)
							{
								posNumber = clbPrintLErgebnissePos.CheckedItems[it].ToString().Substring(0,bracketIndex);
								coupleIndex = posNumber.IndexOf(".");
								if(coupleIndex != -1)
								{
									coupleName = posNumber.Substring(coupleIndex+1);
									posNumber = posNumber.Substring(0,coupleIndex);
								}
								else
								{
									coupleName = "";
								}
							}
							else
							{
								posNumber = clbPrintLErgebnissePos.CheckedItems[it].ToString();
							}
							DataView dvPositions = new DataView(ds.Tables["tPosition"]);
							dvPositions.Sort = "Punktnummer";
							for(int pv = 0 ; pv < dvPositions.Count ; pv++)
							{
								if(dvPositions[pv]["Punktnummer"].ToString() == posNumber)
								{
									if(dvPositions[pv]["Koppelname"].ToString() == coupleName)
									{
										if(dvPositions[pv]["Achse_ID"].ToString() == mainForm.ActSelectedAxisID)
										{
											if(coupleName != "")
											{
												posLabel = dvPositions[pv]["Punktnummer"].ToString() + "." + dvPositions[pv]["Koppelname"].ToString();
												alPositions.Add(posLabel);
											}
											else
											{
												posLabel = dvPositions[pv]["Punktnummer"].ToString();
												alPositions.Add(posLabel);
											}
											dvRanges = new DataView(ds.Tables["tBereich"]);
											// Ranges of the position, in the table's own row order
											// here rather than Bereich_ID order.
											dvRanges.RowFilter = "Position_ID = '" + dvPositions[pv]["Position_ID"].ToString() + "'";
											for(int rng = 0 ; rng < dvRanges.Count ; rng++)
											{
												ArrayList rangeStations = new ArrayList();
												tmpPosValuesList.Clear();
												if(dvRanges[rng]["NN"].ToString().Trim() == "SchnittWert")
												{
													bool foundLow = false;
													bool foundHigh = false;
													double rangeLow = double.Parse(dvRanges[rng]["VonStation"].ToString());
													double rangeHigh = double.Parse(dvRanges[rng]["BisStation"].ToString());
													//Bereich liegt außerhalb der gewählten Stationen
													if(rangeLow > double.Parse(lastStation) || rangeHigh < double.Parse(firstStation))
													{
														continue;
													}
													// A station counts only inside both the range and
													// the chosen span. E.g. range 10 to 30 with span 15
													// to 25 finds neither end, so both get placeholders:
													// (-2, "10") at the front and (-3, "30") at the
													// back.
													for(int st = 0 ; st < dtStationsPart.Rows.Count ; st++)
													{
														double station = double.Parse(dtStationsPart.Rows[st]["Station"].ToString().Trim());
														if(station >= rangeLow)
														{
															if(station >= double.Parse(firstStation) && station <= rangeHigh)
															{
																if(station <= double.Parse(lastStation))
																{
																	if(station == rangeLow)
																	{
																		rangeStations.Add(dtStationsPart.Rows[st]["Stationsname"].ToString());
																		rangeStations.Add(dtStationsPart.Rows[st]["Station"].ToString());
																		foundLow = true;
																	}
																	if(station == rangeHigh && rangeLow != rangeHigh)
																	{
																		rangeStations.Add(dtStationsPart.Rows[st]["Stationsname"].ToString());
																		rangeStations.Add(dtStationsPart.Rows[st]["Station"].ToString());
																		foundHigh = true;
																	}
																}
															}
														}
													}
													// A missing low end is inserted at the front, so it
													// always stays before the high end.
													if(!foundLow)
													{
														selectedindex --;
														rangeStations.Insert(0,selectedindex);
														rangeStations.Insert(1,rangeLow.ToString());
													}
													if(!foundHigh && rangeLow != rangeHigh)
													{
														selectedindex --;
														rangeStations.Add(selectedindex);
														rangeStations.Add(rangeHigh.ToString());
													}
												}
												else
												{
													// Ordinary ranges use the stations that lie both in
													// the range and in the chosen span.
													for(int st = 0 ; st < dtStationsPart.Rows.Count ; st++)
													{
														if(double.Parse(dtStationsPart.Rows[st]["Station"].ToString()) >= double.Parse(dvRanges[rng]["VonStation"].ToString()))
														{
															if(double.Parse(dtStationsPart.Rows[st]["Station"].ToString()) >= double.Parse(firstStation))
															{
																if(double.Parse(dtStationsPart.Rows[st]["Station"].ToString()) <= double.Parse(dvRanges[rng]["BisStation"].ToString()))
																{
																	if(double.Parse(dtStationsPart.Rows[st]["Station"].ToString()) <= double.Parse(lastStation))
																	{
																		rangeStations.Add(dtStationsPart.Rows[st]["Stationsname"].ToString());
																		rangeStations.Add(dtStationsPart.Rows[st]["Station"].ToString());
																	}
																}
															}
														}
													}
												}
												// In this branch missing records are matched against
												// the plain Punktnummer, without Koppelname.
												for(int mHor = 0 ; mHor < mainForm.MB.MissingHorizons.Count ; mHor = mHor + 4)
												{
													for(int rs = 0 ; rs < rangeStations.Count ; rs = rs + 2)
													{
														if(mainForm.MB.MissingHorizons[mHor].ToString() == dvPositions[pv]["Punktnummer"].ToString())
														{
															if(rangeStations[rs+1].ToString() == mainForm.MB.MissingHorizons[mHor+1].ToString())
															{
																missingList.Add(mainForm.MB.MissingHorizons[mHor]);
																missingList.Add(mainForm.MB.MissingHorizons[mHor+1]);
																missingList.Add(mainForm.MB.MissingHorizons[mHor+2]);
																missingList.Add(mainForm.MB.MissingHorizons[mHor+3]);
															}
														}
													}
												}
												for(int msur = 0 ; msur < mainForm.MB.MissingSurfaces.Count ; msur = msur + 3)
												{
													for(int rs = 0 ; rs < rangeStations.Count ; rs = rs + 2)
													{
														if(mainForm.MB.MissingSurfaces[msur].ToString() == dvPositions[pv]["Punktnummer"].ToString())
														{
															if(rangeStations[rs+1].ToString() == mainForm.MB.MissingSurfaces[msur+1].ToString())
															{
																missingSurfaceList.Add(mainForm.MB.MissingSurfaces[msur]);
																missingSurfaceList.Add(mainForm.MB.MissingSurfaces[msur+1]);
																missingSurfaceList.Add(mainForm.MB.MissingSurfaces[msur+2]);
															}
														}
													}
												}
												// A range with no station in the span is skipped for
												// volume and checks, whereas the whole-axis branch
												// always continues.
												if(rangeStations.Count > 0)
												{
													string[] surfaceValuesArray = new string[rangeStations.Count];
													for(int k = 0 ; k < rangeStations.Count ; k++)
													{
														surfaceValuesArray[k] = rangeStations[k].ToString();
													}
													posValuesList.Add(posLabel);
													tmpPosValuesList.Add(posLabel);
													posValuesList.Add(surfaceValuesArray);
													tmpPosValuesList.Add(surfaceValuesArray);
													ArrayList calculatedRowVolume = mainForm.MB.calculatePosVolume(tmpPosValuesList, posLabel, mainForm.AllStations, checkBoxCorrectionFactor.Checked);

													//Kontrollstring mit DurchstossValues zusammenbauen
													string[] checkHorizontArray = new string[4];
													for(int hc = 0 ; hc < horizonColumns.Length ; hc++)
													{
														if(dvRanges[rng][horizonColumns[hc]].ToString().Length > 3)
														{
															checkHorizontArray[hc] = dvRanges[rng][horizonColumns[hc]].ToString().TrimStart('0');
														}
														else
														{
															checkHorizontArray[hc] = dvRanges[rng][horizonColumns[hc]].ToString();
														}
													}
													string checkHor = dvPositions[pv]["Punktnummer"].ToString();
													if(dvPositions[pv]["Koppelname"].ToString() != "")
													{
														checkHor = checkHor + "." + dvPositions[pv]["Koppelname"].ToString();
													}
													if(cbPrintLControl.Checked)
													{
														checkControlOverrunIntersect(tmpPosValuesList, checkHor, checkHorizontArray, mainForm.AllStations,false);
													}
													if(cbPrintLIntersect.Checked)
													{
														checkControlOverrunIntersect(tmpPosValuesList, checkHor, checkHorizontArray, mainForm.AllStations,true);
													}

													//Die berechneten Massenwerte zusammenfügen
													for(int v = 0 ; v < calculatedRowVolume.Count ; v++)
													{
														mainForm.AllVolumes.Add((Volume)calculatedRowVolume[v]);
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}

				//Ausgabelisten-Werte von ArrayList nach String[] kopieren

				string[] controlValXArray = (string[])kwxList.ToArray(typeof(string));
				// The five check arrays are always added in this order, even when empty, so each
				// keeps its index.
				controlValList.Add(controlValXArray);
				string[] controlValYArray = (string[])kwyList.ToArray(typeof(string));
				controlValList.Add(controlValYArray);
				string[] controlValZArray = (string[])kwzList.ToArray(typeof(string));
				controlValList.Add(controlValZArray);
				string[] controlValFArray = (string[])kwfList.ToArray(typeof(string));
				controlValList.Add(controlValFArray);
				string[] controlValKoefArray = (string[])koelListSelected.ToArray(typeof(string));
				controlValList.Add(controlValKoefArray);
				// The intersection array is present only when that check is on.
				if(cbPrintLIntersect.Checked)
				{
					string[] totalIntersectioned = (string[])totalIntersectListSelected.ToArray(typeof(string));
					controlValList.Add(totalIntersectioned);
				}
				// After the message, a MissingList section is added to the printout.
				if(missingList.Count > 0)
				{
					DialogResult dr = MessageBox.Show("Es wurden Wertebereiche in der Auswertung selektiert in denen Horizonte fehlen!","Druckliste");
					DAList.Add("MissingList");
				}
				// These sections follow the user-chosen sections; the detailed or short position
				// page comes last.
				DAList.Add("DruckErfassungsInfo");
				DAList.Add("DruckInformationen");
				if(chbPosPage.Checked)
				{
					DAList.Add("DruckErgebnisPos");
				}
				else
				{
					DAList.Add("DruckErgebnisPosKlein");
				}
				// Must run after the volume pass has finished so that zero-area surfaces take
				// values from later surfaces of the same position.
				synchronizeNullStationValues();
				//Statistische Werte aus den ErgebnisListen bilden
				ArrayList ret		= new ArrayList();
				ArrayList ordret	= new ArrayList();
				string statID		= "";
				string statname		= "";
				ArrayList selectList = new ArrayList();
				// Picks the station values of the first range in posValuesList, the odd indices;
				// e.g. {"S1","10","S2","20"} gives "10" and "20". Only this list limits the export
				// when a partial range is chosen.
				if(rbStatPart.Checked && posValuesList.Count > 1)
				{
					string[] lv = (string[])posValuesList[1];
					for(int li=1;li<lv.Length;li++)
					{
						selectList.Add(lv[li]);
						li++;
						if(li >= lv.Length)
						{
							break;
						}
					}
				}

				// Under a restricted licence neither the DA11 export nor the PDF is created, but
				// the closing steps below still run.
				if(!mainForm.IsTemporaryLicenceRestricted)
				{
					// Both accepted texts come from form_load; the export runs when the box is
					// checked.
					if((checkBoxExportDA11.Checked) && checkBoxExportDA11.Text == "Export DA11 + LBO-Formel ..." 
						|| checkBoxExportDA11.Checked && checkBoxExportDA11.Text == "Export DA11 ...")
					{
						//Vergaberichtlinie Export DA11
						//ReferenzFlaeche - Wert
						if ( mainForm.LBOProjectName == "" && maskedTextBox1.Text == "")
						{
							// Without an LBO project a project number is required; the method
							// returns with the focus in the number box and the dialog still open.
							DialogResult res = MessageBox.Show("Sie müssen eine gültige\n Projekt-Schlüsselnummer eingeben!", "easyQP", MessageBoxButtons.OK, MessageBoxIcon.Stop);
							bool ok = maskedTextBox1.Focus();
							this.Cursor = Cursors.Default;
							return;
						}
						// Builds five entries per surface: station value, station id, position
						// label, control value and the list of Y/Z coordinates.
						for(int i=0;i<mainForm.AllStations.Count;i++)
						{
							ordret	= new ArrayList();
							ArrayList ar = (ArrayList)mainForm.AllStations[i];
							// The station id is the last element of each AllStations entry and is
							// looked up by the table's primary key.
							statID = ar[ar.Count-1].ToString();
							DataRow dr = ds.Tables["tStation"].Rows.Find(statID);
							if(dr != null)
							{
								statname = dr["Station"].ToString();
								// With a partial range, only surfaces whose station value is in
								// selectList are exported.
								if(rbStatPart.Checked)
								{
									bool focus = false;
									foreach(string stn in selectList)
									{
										if(stn == statname)
										{
											focus = true;
											break;
										}
									}
									if(!focus)
									{
										continue;
									}
								}
								Surface s = (Surface)ar[0];
								string position = ar[1].ToString();
								// A surface with fewer than two points is exported as two zero
								// points.
								if(s.ListPointSurface.Count > 1)
								{
									for(int li=0;li<s.ListPointSurface.Count;li++)
									{
										ordret.Add(s.ListPointSurface[li].Y);
										ordret.Add(s.ListPointSurface[li].Z);
									}
								}
								else
								{
									ordret.Add(0.0);
									ordret.Add(0.0);
									ordret.Add(0.0);
									ordret.Add(0.0);
								}

								if(ordret.Count > 0)
								{
									// ArrayList.Add returns the index; the value in tmp is not
									// read.
									int tmp = ret.Add(statname);
									tmp = ret.Add(statID);
									tmp = ret.Add(position);
									tmp = ret.Add(s.ControlValue.ToString());
									tmp = ret.Add(ordret);
								}
							}
						}

						// With an LBO project the file goes straight to ProjectName.11 in the
						// project folder with reference value 0; otherwise a save dialog is shown
						// and the typed project number is used.
						if(mainForm.LBOProjectName != "")
						{
							int referenzFlaeche = 0;
							Konvertierung konvertierung = new BELVOLIO.Datenhaltung.Konvertierung(mainForm);

							bool bolDA11 = DA11.exportDA11(ret, 
								mainForm.ActProjectDirName + "\\"+ mainForm.ActProjectName + ".11",
								"11b", 
								ds.Tables["Projekt"].Rows[0]["ReferenzFlaecheAsString"].ToString(),
								referenzFlaeche, 
								1, 
								false, 
								radioButtonREB1979.Checked, DAbeginner, mainForm.ActProjectName);
						}
						else if(mainForm.isOrdinalMaskDefined)
						{
							Konvertierung konvertierung = new BELVOLIO.Datenhaltung.Konvertierung(mainForm);
							SaveFileDialog dlg = new SaveFileDialog();

							dlg.InitialDirectory = mainForm.ActProjectDirName;
							// The suggested file name joins project and axis names, passed through
							// AdjustPath.
							dlg.FileName = mainForm.AdjustPath(mainForm.ActProjectName + "." + mainForm.ActSelectedAxisName)
								+ ".11";
							dlg.Filter = "Restriktionenbezogen (*.11)|*.11";
							DialogResult dlgResult = dlg.ShowDialog();
							if( dlgResult == DialogResult.OK && dlg.FileName != "")
							{
								// maskedTextBox1 must hold digits here, since its text is parsed
								// with int.Parse.
								bool bolDA11 = DA11.exportDA11(ret, dlg.FileName, "11b", ds.Tables["Projekt"].Rows[0]["ReferenzFlaecheAsString"].ToString(),
									int.Parse(maskedTextBox1.Text.Trim()), 1, false, radioButtonREB1979.Checked, DAbeginner, mainForm.ActProjectName);
							}
						}
						else
						{
							// Without LBO project and without a defined mask nothing is exported;
							// the message explains how to define the mask.
							DialogResult res = MessageBox.Show("Die Wertebereichs-Maske wurde noch nicht definiert.\nBitte definieren Sie diese unter Stammdaten.\nIst bereits eine Maske definiert,\nso starten Sie die Projektverwaltung mittels eines Doppelklicks auf das gewünschte Projekt.", 
								"Druck", MessageBoxButtons.OK, MessageBoxIcon.Stop);
						}
					}

					if(checkBoxPrintListPurpose.Checked)
					{
						// The file name is year, month and day joined by dots without zero
						// padding, followed by "-Druckliste.pdf"; all collected lists and the main
						// form's results go to Drucken.
						string urlPdf = pdfTools.createPDF(
							new BELVOLIO.Fachkonzept.Drucken(
							ds.Tables["Projekt"].Rows[0]["Projekt_ID"].ToString(),
							controlValList,
							missingList,
							missingSurfaceList,
							posValuesList,
							alStationsDA,
							alPositions,
							ds,
							mainForm.AllStations,
							mainForm.AllVolumes,
							DAList,
							this,
							mainForm.ActSelectedAxisID,
							mainForm,
							checkBoxCorrectionFactor.Checked,
							checkBoxPrintCover.Checked,
							dateTimePickerCorrection.Value,
							radioButtonD66All.Checked),
							DateTime.Now.Year + "." + DateTime.Now.Month + "." + DateTime.Now.Day + "-Druckliste.pdf",
							false, true);				
					}
				}
				else
				{
					DialogResult res = MessageBox.Show("Diese Funktion ist in der aktuellen Integra-Version nicht enthalten.", "easyQP-Exportlizenzen",MessageBoxButtons.OK,MessageBoxIcon.Stop);
				}
				// Tells the main form surfaces exist and shows the buttons for drawing them.
				mainForm.IsSurfaceCalculated = true;
				this.Cursor = Cursors.Default;
				mainForm.tsBDrawSurfaces.Visible = true;
				mainForm.tsBResetDrawSurfaces.Visible = true;
				// Reselecting the current station node refreshes its view with the new surfaces.
				if(mainForm.getNodeType(mainForm.getCurrentNodeFromTreeView()) == "tStation")
				{
					mainForm.stationSelected(mainForm.getNodeVal(mainForm.getCurrentNodeFromTreeView()));
				}
				// Close does not leave the method, so the station cleanup after the branches still
				// runs.
				Close();
			}
			else
			{
				// Without surfaces or Gauss only station-list sections are printed;
				// controlValList, the missing lists and AllStations stay empty from the clearing
				// above.
				DataTable Stations = mainForm.createFilteredSortedDataTable("tStation","Achse_ID=" + mainForm.ActSelectedAxisID,"tStation.Station","", null);

				for(int sta = 0 ; sta < Stations.Rows.Count ; sta++ )
				{
					alStationsDA.Add(Stations.Rows[sta]["Stationsname"].ToString());
				}
				// Unlike the surface branch, the cover page here is also added as a section key.
				this.DAList.Add("DruckInformationen");
				
				if(chbPosPage.Checked)
				{
					this.DAList.Add("DruckErgebnisPos");
				}
				else
				{
					this.DAList.Add("DruckErgebnisPosKlein");
				}

				if(checkBoxPrintCover.Checked)
				{
					this.DAList.Add("DruckDeckblatt");
				}

				// AllStations is empty in this branch, so the loop inside does nothing.
				synchronizeNullStationValues();

				if (!mainForm.IsTemporaryLicenceRestricted)
				{
					if(checkBoxPrintListPurpose.Checked)
					{
						string urlPdf = pdfTools.createPDF(
							new BELVOLIO.Fachkonzept.Drucken(
							ds.Tables["Projekt"].Rows[0]["Projekt_ID"].ToString(),
							controlValList,
							missingList,
							missingSurfaceList,
							posValuesList,
							alStationsDA,
							alPositions,
							ds,
							mainForm.AllStations,
							mainForm.AllVolumes,
							DAList,
							this,
							mainForm.ActSelectedAxisID,
							mainForm,
							checkBoxCorrectionFactor.Checked,
							checkBoxPrintCover.Checked,
							dateTimePickerCorrection.Value,
							radioButtonD66All.Checked),
							DateTime.Now.Year + "." + DateTime.Now.Month + "." + DateTime.Now.Day + "-Druckliste.pdf",
							false, true);
					}
				}
				else
				{
					DialogResult res0 = MessageBox.Show("Diese Funktion ist in der aktuellen Integra-Version nicht enthalten.", "easyQP-Exportlizenzen",MessageBoxButtons.OK,MessageBoxIcon.Stop);
				}
				mainForm.IsSurfaceCalculated = true;
				this.Cursor = Cursors.Default;
				mainForm.tsBDrawSurfaces.Visible = true;
				mainForm.tsBResetDrawSurfaces.Visible = true;
				// Reselects the station stored in the main form, if any, to refresh its view.
				if(mainForm.ActSelectedStationID != "")
				{
					mainForm.stationSelected(mainForm.ActSelectedStationID);
				}
				Close();
			}
			//Variantenstationen aus dem Baum entfernen
			for(int i = 0 ; i < tmpStatCounter ; i++)
			{
				// Removes as many rows from the end of tStation as the counter says, so those
				// stations must be the last rows in the table.
				ds.Tables["tStation"].Rows.RemoveAt(ds.Tables["tStation"].Rows.Count-1);
			}
			tmpStatCounter = 0;
		}


		/// <summary>
		/// Gives zero-area surfaces a centre distance and control value taken from the next later
		/// surface with the same label in element 1. Only the first zero-area entry per label is
		/// adjusted until a zero-area entry with another label comes between, because lastStat
		/// changes only on zero-area entries.
		/// </summary>
		private void synchronizeNullStationValues()
		{
			string lastStat = "";
			for(int i = 0 ; i < mainForm.AllStations.Count ; i++)
			{
				ArrayList listS = (ArrayList)mainForm.AllStations[i];
				Surface s = (Surface)listS[0];
				// Only surfaces with exactly zero area are adjusted; others keep the values from
				// the calculation.
				if(s.SurfaceArea == 0)
				{
					string stationName = listS[1].ToString();
					if(stationName != lastStat)
					{
						if(mainForm.AllStations.Count >= i+1)
						{
							// Searches forward only, so a zero-area surface after the last
							// non-zero surface of its label is left unchanged.
							for(int j = i+1 ; j < mainForm.AllStations.Count ; j++)
							{
								ArrayList listS2 = (ArrayList)mainForm.AllStations[j];
								Surface s2 = (Surface)listS2[0];
								if(s2.SurfaceArea != 0)
								{
									if(listS2[1].ToString() == stationName)
									{
										// The centre distance is copied in every case, also when
										// the radius is zero.
										s.CenterDist = s2.CenterDist;
										//Radius 0 => 1D-Wert setzen
										if(s.Radius == 0)
										{
											// With a zero radius s receives the control
											// value 1.
											s.ControlValue = 1;
											break;
										}

										double temporaryNormal = s.Radius;
										// Relative offset of the borrowed centre distance from the
										// radius, rounded to 8 places; e.g. radius 10 and centre
										// distance 7.5 give 0.25.
										s.ControlValue = Math.Round((temporaryNormal - s2.CenterDist)/temporaryNormal,8);

										break;
									}
								}
							}
						}
						// Set whether or not a partner was found, so a later zero-area entry with
						// this label is skipped.
						lastStat = stationName;
					}
				}
			}
		}

		/// <summary>
		/// The number box is enabled only when no LBO project exists, since then the export needs a
		/// typed number; unchecking disables only the two radio buttons and leaves the number box
		/// as it is.
		/// </summary>
		private void checkBoxExportDA11_CheckedChanged(object sender, EventArgs e)
		{
			if(checkBoxExportDA11.Checked)
			{
                if (mainForm.LBOProjectName != "")
                {
                    maskedTextBox1.Enabled = false;
                }
                else
                {
                    maskedTextBox1.Enabled = true;
                }
				//Checkbox für den Export in die DA11 Liste
				radioButtonREB1979.Enabled = true;
				radioButtonREB2009.Enabled = true;
			}
			else
			{
				radioButtonREB2009.Enabled = false;
				radioButtonREB1979.Enabled = false;
			}
		}

		/// <summary>
		/// Autocomplete is switched off while the list is open and switched back on by the matching
		/// DropDownClosed handler.
		/// </summary>
		private void cbfirstStat_DropDown(object sender, EventArgs e)
		{
			cbfirstStat.AutoCompleteMode = AutoCompleteMode.None;
			cbfirstStat.AutoCompleteSource = AutoCompleteSource.ListItems;
		}

		/// <summary>
		/// Restores the settings made in the constructor.
		/// </summary>
		private void cbfirstStat_DropDownClosed(object sender, EventArgs e)
		{
			cbfirstStat.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
			cbfirstStat.AutoCompleteSource = AutoCompleteSource.ListItems;
		}

		/// <summary>
		/// Same handling for the last-station box as for the first.
		/// </summary>
		private void cblastStat_DropDown(object sender, EventArgs e)
		{
			cblastStat.AutoCompleteMode = AutoCompleteMode.None;
			cblastStat.AutoCompleteSource = AutoCompleteSource.ListItems;
		}

		/// <summary>
		/// Restores the constructor settings for the last-station box.
		/// </summary>
		private void cblastStat_DropDownClosed(object sender, EventArgs e)
		{
			cblastStat.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
			cblastStat.AutoCompleteSource = AutoCompleteSource.ListItems;
		}
	}
}
