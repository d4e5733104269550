/*
 * Applies a stored macro, read from an XML file in the main form's macro folder, to a range of
 * stations on the current axis group. The user picks a start and end station, a horizon and the
 * meaning of a reference point. getComboboxValues gathers the stations in that range into
 * stationCheckList as NrID/Stationswert pairs. Play either writes every station at once, or
 * previews one station at a time through createMacroPreviewCurrentStation and waits for
 * Übernehmen, Überspringen or Abbruch. The static recRangeForm and gif are shared with
 * CallFunction and runFunctionPerform, which pick the reference point on the graphic, so the
 * constructor must run before CallFunction. Stations that cannot be processed go into errorList,
 * which is handed to the main form's error dialog on close.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using BELVOLIO.Util;
using lorlaZa;
using System.Collections.Generic;
using System.Security;
using System.Data;
using System.Globalization;

#pragma warning disable CS8618

namespace BELVOLIO.Visualisierung
{
	/// <summary>
	/// Zusammenfassung für RecorderRange.
	/// </summary>
	public class RecorderRange : System.Windows.Forms.Form
    {
		/// <summary>
		/// Flat list that grows by six entries per station that could not be processed. For a
		/// missing horizon or point these are station value, station NrID, horizon name, an empty
		/// entry, point meaning and a message. For an "MP" result they are the six values that
		/// follow the marker. FormClosed passes the list on only when it is non-empty.
		/// </summary>
		private System.Collections.ArrayList errorList = new System.Collections.ArrayList();
        /// <summary>
        /// Set to true when createMacroPreviewCurrentStation or buttonÜbernehmen_Click closes the
        /// form after the last station, and returned from createMacroPreviewCurrentStation so
        /// callers stop their loop.
        /// </summary>
        private bool isClosedActiveDialog = false;
        
        /// <summary>
        /// Holds the most recently constructed instance, so Get, CallFunction and
        /// runFunctionPerform work on it; it is null until the first constructor call.
        /// </summary>
        private static RecorderRange recRangeForm;
        /// <summary>
        /// Nr of the horizon row found for the current station by createMacroPreviewCurrentStation;
        /// the point inserts and deletes for that station use it.
        /// </summary>
        private string horizonID = "";
        
        /// <summary>
        /// Preview points from calculatePreviewMacroValues, passed to drawGraphics when a preview
        /// is drawn.
        /// </summary>
        private System.Collections.ArrayList macroPointPreviewList = new System.Collections.ArrayList();
        /// <summary>
        /// Macro points computed for the current station; the last element is the end of the range
        /// whose points are deleted, and a first element "MP" marks a failed calculation.
        /// </summary>
        private System.Collections.ArrayList macroPointList = new System.Collections.ArrayList();
        
        /// <summary>
        /// Pairs with the NrID at even indexes and the Stationswert at odd indexes, in the source
        /// table's ascending Stationswert order; for example two stations give
        /// ["12","0","15","20"].
        /// </summary>
        private System.Collections.ArrayList stationCheckList = new System.Collections.ArrayList();
        /// <summary>
        /// Even index of the current station's NrID in stationCheckList; every step to the next
        /// station adds 2.
        /// </summary>
        private int actStationsCounter = 0;
		/// <summary>
		/// Created in CallFunction; FormClosing and FormClosed both call into it, so they rely on
		/// CallFunction having run for this form.
		/// </summary>
		private static lorlaZa.graphicInteractiveContext gif;
        /// <summary>
        /// Stays false until Load, so the Location assignments in the constructor do not dim the
        /// form through RecorderRange_Move.
        /// </summary>
        private bool canMove = false;
		/// <summary>
		/// When true, closing the form leaves the main form's IsPlayingMacro flag set.
		/// </summary>
		private bool isTempClose = false;
        
        private System.Drawing.PointF selStartPoint;
        private string actPlayPointName = "";
        private easyQP mainForm;
        /// <summary>
        /// Joined with macroName in the constructor to give the path of the macro XML file.
        /// </summary>
        private string macroPath = easyQP.Get().MacroDir;
		private string macroName = "";
		private Controller controller = new Controller();
        private CConstruction cconst;
        private CExtend cext;
        private DataSet ds;
        /// <summary>
        /// Macro definition read from XML; passed to cconst.calculateMacroValues once per station.
        /// </summary>
        private DataSet constDataSet = new DataSet(); //Macro
        /// <summary>
        /// Separate tables back the two station combos, so rebinding the "bis" combo with a
        /// filtered table leaves the "von" list unchanged.
        /// </summary>
        private DataTable dataTableFirstStation = new DataTable();
        private DataTable dataTableSecStation = new DataTable();
        
        /// <summary>
        /// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox gbRecorder;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lRecH;
        private System.Windows.Forms.Label lRecAA;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button buttonRecRangeCancel;
        private System.Windows.Forms.Button buttonRecRangePlay;
        private System.Windows.Forms.CheckBox checkBoxStationRange;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox comboBoxRecRangeVonStation;
        private System.Windows.Forms.TextBox textBoxRecRangePointNumber;
        private System.Windows.Forms.ComboBox comboBoxRecRangeHorizont;
        private System.Windows.Forms.ComboBox comboBoxRecRangeBisStation;
        private System.Windows.Forms.Button buttonÄndern;
        private System.Windows.Forms.Button buttonÜbernehmen;
        private System.Windows.Forms.Button buttonÜberspringen;
        private System.Windows.Forms.Button buttonAbbruch;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.HelpProvider helpProviderRecorderRange;
        private System.Windows.Forms.Label label7;
        private CheckBox checkBoxMarkierteStationen;

		/// <summary>
        /// Constructor der Klasse RECORDERRANGE
        /// </summary>
        /// <param name="macroName"></param>
        public RecorderRange(string macroName)
		{
			//
			// Erforderlich für die Windows Form-Designerunterstützung
			//
            this.InitializeComponent();
			// Stored before anything else so the static Get and selection methods can reach this
			// form.
			recRangeForm = this;
            this.mainForm = easyQP.Get();
            this.Location = mainForm.constructionDialogLocationPoint;
            
            // Checked by default, so Play starts the station-by-station preview unless the user
            // clears it.
            this.checkBoxStationRange.Enabled = true;
            this.checkBoxStationRange.Checked = true;

            this.macroName = macroName;
            this.Location = mainForm.constructionDialogLocationPoint;
            this.ds = this.mainForm.MainDataSet;
            
            // Only a SecurityException is caught; after the message, construction continues with
            // an empty constDataSet.
            try
            {
                this.constDataSet.ReadXml(this.macroPath + "/" + macroName);
            }
            catch (SecurityException e)
            {
                System.Console.WriteLine("\r\n"+e.StackTrace);
                System.Windows.Forms.DialogResult dr = System.Windows.Forms.MessageBox.Show("Security error.\n\n"
                                                                             + "Please log on using an account that has Write permission"
                                                                              +" to the destination folder.", "Security Notice",
                                                                                MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            // The construction helper holds ReferenceHash, which createMacroPreviewCurrentStation
            // sets before each macro calculation.
            this.cconst = new CConstruction();
            cconst.setConstructionInstance(easyQP.Get());
            this.cext = new CExtend(easyQP.Get());
            easyQP.FormatForWinXP(this);
            // Marks macro playback as active for the main form; FormClosing clears it unless
            // isTempClose is set.
            this.mainForm.IsPlayingMacro = true;
            
            // Both lists hold Typ 20 rows of the selected axis group with non-negative stations,
            // sorted by Stationswert; the displayed text is the station value and the selected
            // value is its NrID.
            this.dataTableFirstStation = this.mainForm.createFilteredSortedDataTable("Koordinaten", 
                "Stationswert >= 0 and Achsengruppe = "+mainForm.ActSelectedAxisID+" and Typ = 20", "Stationswert", "", null);
            this.dataTableSecStation = this.mainForm.createFilteredSortedDataTable("Koordinaten", 
                "Stationswert >= 0 and Achsengruppe = "+mainForm.ActSelectedAxisID+" and Typ = 20", "Stationswert", "", null);
            
            this.comboBoxRecRangeVonStation.DataSource = dataTableFirstStation;
            this.comboBoxRecRangeVonStation.DisplayMember = "Stationswert";
            this.comboBoxRecRangeVonStation.ValueMember = "NrID";
            
            this.comboBoxRecRangeBisStation.DataSource = dataTableSecStation;
            this.comboBoxRecRangeBisStation.DisplayMember = "Stationswert";
            this.comboBoxRecRangeBisStation.ValueMember = "NrID";
            
            // Attached only after both data sources are bound, so the binding itself does not run
            // getComboboxValues.
            this.setEventHandlers(true);
            
            
            mainForm.RecorderValues[0] = "";
            if (mainForm.RecorderValues[0].ToString() != "")
            {
                // Handlers are detached while both combo texts are restored, so the range is
                // computed once, explicitly, after both texts are in place.
                setEventHandlers(false);
                this.comboBoxRecRangeVonStation.Text = mainForm.RecorderValues[0].ToString();
                this.comboBoxRecRangeBisStation.Text = mainForm.RecorderValues[1].ToString();
                this.getComboboxValues(true, this.comboBoxRecRangeVonStation, this.comboBoxRecRangeBisStation);
                
                this.comboBoxRecRangeHorizont.Enabled = true;
                this.comboBoxRecRangeHorizont.Text = mainForm.RecorderValues[2].ToString();
                this.textBoxRecRangePointNumber.Text = mainForm.RecorderValues[3].ToString();
                setEventHandlers(true);
            }
            else
            {
                // Preselects the first station in both combos, which needs at least one matching
                // row; with the handlers attached, these assignments can raise
                // SelectedIndexChanged and so run getComboboxValues.
                this.comboBoxRecRangeVonStation.Text = this.dataTableFirstStation.Rows[0]["Stationswert"].ToString();
                this.comboBoxRecRangeBisStation.Text = this.dataTableSecStation.Rows[0]["Stationswert"].ToString();
            }
		}
        /// <summary>
        /// Returns the most recently constructed dialog, or null if none has been built yet.
        /// </summary>
        public static RecorderRange Get() 
        {
            return recRangeForm;
        }
        public string ActPlayPointName
        {
            get{ return this.actPlayPointName; }
        }

        public string FirstStationValue
        {
            get { return this.comboBoxRecRangeVonStation.Text; }
        }
            
        /// <summary>
        /// Because ValueMember is "NrID", this is the station's NrID rather than its displayed
        /// value.
        /// </summary>
        public string FirstStationIDValue
        {
            get { return this.comboBoxRecRangeVonStation.SelectedValue.ToString(); }
        }
        public string SecondStationValue
        {
            get { return this.comboBoxRecRangeBisStation.Text; }
        }
        public string HorizonName
        {
            get { return this.comboBoxRecRangeHorizont.Text; }
        }
        public string MacroName
        {
            get { return this.macroName; }
        }
        public string PointNumber
        {
            get { return this.textBoxRecRangePointNumber.Text; }
        }
        /// <summary>
        /// Removing with a new delegate works because delegates compare equal by target and method;
        /// calling with true twice subscribes each handler twice.
        /// </summary>
        public void setEventHandlers(bool enable)
        {
            if (enable)
            {
                this.comboBoxRecRangeVonStation.SelectedIndexChanged += new EventHandler(comboBoxRecRangeVonStation_SelectedIndexChanged);
                this.comboBoxRecRangeBisStation.SelectedIndexChanged += new EventHandler(comboBoxRecRangeBisStation_SelectedIndexChanged);
            }
            else
            {
                this.comboBoxRecRangeVonStation.SelectedIndexChanged -= new EventHandler(comboBoxRecRangeVonStation_SelectedIndexChanged);
                this.comboBoxRecRangeBisStation.SelectedIndexChanged -= new EventHandler(comboBoxRecRangeBisStation_SelectedIndexChanged);
            }
        }
        /// <summary>
        /// A change of the start station rebuilds the end list (isFirst true) and recomputes the
        /// range.
        /// </summary>
        private void comboBoxRecRangeVonStation_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.getComboboxValues(true, this.comboBoxRecRangeVonStation, this.comboBoxRecRangeBisStation);
            this.comboBoxRecRangeHorizont.Enabled = true;
        }
        private void comboBoxRecRangeBisStation_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.getComboboxValues(false, this.comboBoxRecRangeVonStation, this.comboBoxRecRangeBisStation);
            this.comboBoxRecRangeHorizont.Enabled = true;
        }
        /// <summary>
        /// Rebuilds stationCheckList from the start and end texts and loads the horizons found
        /// between the first and last station. When isFirst is true it also rebinds the end combo
        /// with the start station left out. Stations whose parsed Stationswert lies between the two
        /// texts, inclusive, are added once each, keyed by NrID. For example, with stations 0, 20,
        /// 40 and 60 and a range of 20 to 40, the list becomes [id20,"20",id40,"40"].
        /// </summary>
        public void getComboboxValues(bool isFirst, System.Windows.Forms.ComboBox firstStationCombobox, 
                                        System.Windows.Forms.ComboBox secondStationCombobox)
        {
            this.stationCheckList = new System.Collections.ArrayList();
            DataTable tempTable = mainForm.createFilteredSortedDataTable("koordinaten", 
                "Stationswert>=0 and Typ = 20 and AchsGruppe = " + mainForm.ActSelectedAxisID +" ", "Stationswert", "", null);

            if (isFirst)
            {
                // The start value is written with the invariant culture so the filter expression
                // always uses a decimal point.
                if (firstStationCombobox.Text != "")
                {
                    // The "von" station value is placed into the filter. The same station can
                    // therefore not be picked as both start and end.
                    this.dataTableSecStation = this.mainForm.createFilteredSortedDataTable("Koordinaten", 
                        "Stationswert >= 0 and Achsengruppe = "+mainForm.ActSelectedAxisID+" and Typ = 20 and Stationswert != "+
                        Convert.ToString(((DataRowView)firstStationCombobox.SelectedItem)["Stationswert"], CultureInfo.InvariantCulture) + "", "Stationswert", "", null);
                    secondStationCombobox.DataSource = dataTableSecStation;
                }
            }
            if (firstStationCombobox.Text != "")
            {
                if (secondStationCombobox.Text != "")
                {
                    for (int i = 0; i < tempTable.Rows.Count; i++)
                    {
                        bool isRemoved = true;

                        if (double.Parse(tempTable.Rows[i]["Stationswert"].ToString()) >= double.Parse(firstStationCombobox.Text))
                        {
                            if (double.Parse(tempTable.Rows[i]["Stationswert"].ToString()) <= double.Parse(secondStationCombobox.Text))
                            {
                                // The step of 2 compares only the NrID entries when checking for
                                // duplicates.
                                for (int j = 0; j < (int)this.stationCheckList.Count; j+=2)
                                {
                                    if (this.stationCheckList[j].ToString().Trim() == tempTable.Rows[i]["NrID"].ToString().Trim())
                                    {
                                        isRemoved = false;
                                        break;
                                    }
                                }
                                if (isRemoved)
                                {
                                    this.stationCheckList.Add(tempTable.Rows[i]["NrID"].ToString());
                                    this.stationCheckList.Add(tempTable.Rows[i]["Stationswert"].ToString());
                                }
                            }
                        }
                    }
                    // An empty list results, for example, when the end is below the start (from 40
                    // to 20), because no value is both at least 40 and at most 20; the horizon
                    // list is then left as it was.
                    if (stationCheckList.Count < 1)
                    {
                        System.Windows.Forms.DialogResult dr = System.Windows.Forms.MessageBox.Show("Die Stationsangaben sind nicht korrekt. \n" +
                            "Achten Sie darauf, keine identischen Stationswerte zu verwenden.", "Fehler beim Angabe der Stationswerte",
                            MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    // The range bounds passed here are the first and last station values in the
                    // list, at index 1 and at Count-1.
                    System.Collections.ArrayList aList = this.mainForm.getHorizonsOfStationRange(
                        true, true, true, 
                        double.Parse(stationCheckList[1].ToString()), 
                        double.Parse(stationCheckList[stationCheckList.Count-1].ToString()), false);
                    
                    // Rebinding the horizon list clears the point meaning, since a point chosen
                    // for the previous horizon list may not fit.
                    if (aList.Count > 0)
                    {
                        this.comboBoxRecRangeHorizont.DataSource = aList;
                        this.comboBoxRecRangeHorizont.Enabled = true;
                        this.textBoxRecRangePointNumber.ResetText();
                    }
                    else
                    {
                        System.Windows.Forms.DialogResult dr = System.Windows.Forms.MessageBox.Show("Die Stationsangaben konnten keiner Stations-" +
                        "\ngruppe zugeordnet werden. Bitte überprüfen Sie die Angaben.", "Achtung",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
        }
        /// <summary>
        /// Called from runFunctionPerform after a point is picked; setting the point text enables
        /// Play through TextChanged, and on a DropDownList setting Text selects a matching horizon
        /// only if one is listed.
        /// </summary>
        public void setReferencePoint(System.Drawing.PointF stPoint, string horizonName, string pointMeaning)
        {
            this.selStartPoint = stPoint;
            this.actPlayPointName = pointMeaning;
            this.textBoxRecRangePointNumber.Text = this.actPlayPointName;
            this.comboBoxRecRangeHorizont.Text = horizonName;
        }
        private void comboBoxRecRangeHorizont_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.textBoxRecRangePointNumber.ResetText();
            DataTable dt = mainForm.createFilteredSortedDataTable("Horizonte", 
                "Stationswert = " + this.comboBoxRecRangeVonStation.SelectedValue.ToString() +" ", 
                "AG, Horizontlage", "", null);
            string tmpHorizonID = "";
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (dt.Rows[i]["Horizontname"].ToString() == this.comboBoxRecRangeHorizont.Text)
                {
                    tmpHorizonID = dt.Rows[i]["NrID"].ToString();
                    break;
                }
            }
            if (tmpHorizonID != "")
            {
                this.mainForm.horizonSelected(tmpHorizonID, 
                        this.comboBoxRecRangeHorizont.Text,
                        this.comboBoxRecRangeVonStation.SelectedValue.ToString(),
                        this.mainForm.actualSelectedMacroIndex);
                this.mainForm.selectHorizonNode();
                textBoxRecRangePointNumber.Enabled = true;
            }
        }

        /// <summary>
        /// Stores a screen position derived from a point slightly above and left of the client
        /// origin, clamped so it is not left of or above the main form's client origin; for
        /// example, a main origin of (100,80) and a computed (90,70) become (100,80). The
        /// constructor uses this position for the next dialog.
        /// </summary>
        private void RecorderRange_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (! isTempClose)
            {
                this.mainForm.IsPlayingMacro = false;
            }
            System.Drawing.Point newPoint = this.PointToScreen(new System.Drawing.Point(-5, -31));
            System.Drawing.Point pointScreen = this.mainForm.PointToScreen(new System.Drawing.Point(0, 0));
            if (newPoint.X < pointScreen.X) { newPoint.X = pointScreen.X; }
            if (newPoint.Y < pointScreen.Y) { newPoint.Y = pointScreen.Y; }
            mainForm.constructionDialogLocationPoint = newPoint;
            gif.CloseContext();
        }

        /// <summary>
        /// Locks the input group and unlocks the result buttons before anything is computed; the
        /// work runs only when start, end, horizon and point meaning are all filled in.
        /// </summary>
        private void buttonRecRangePlay_Click(object sender, EventArgs e)
		{
            this.groupBox1.Enabled = false;
            this.groupBox2.Enabled = true;
            this.buttonRecRangePlay.Enabled = false;
            this.buttonRecRangeCancel.Enabled = false;
            
            if ((this.comboBoxRecRangeVonStation.Text != "")&&(this.comboBoxRecRangeBisStation.Text != "")&&
                (this.comboBoxRecRangeHorizont.Text != "")&&(this.textBoxRecRangePointNumber.Text.Trim() != "")
               )
            {
                // Keeps only the stations marked in the tree view by comparing each station value,
                // formatted from a double, with the checked entries. After a pair is removed, i
                // drops by 2 so the loop's i += 2 looks again at the same index. For example, in
                // [a,"0",b,"20",c,"40"] with "20" unmarked, the pair at index 2 is removed and the
                // next pass reads c.
                if (this.checkBoxMarkierteStationen.Checked)
                {
                    System.Collections.ArrayList checkedStations = easyQP.GlobalInstance.getCheckedStationsTreeView();
                    for (int i = 0; i < this.stationCheckList.Count; i+=2)
                    {
                        if (!checkedStations.Contains(string.Format("{0}", double.Parse(this.stationCheckList[i+1].ToString()))))
                        {
                            this.stationCheckList.RemoveAt(i+1);
                            this.stationCheckList.RemoveAt(i);
                            i -= 2;
                        }
                    }
                }
                // Without preview every station is written directly.
                // createMacroPreviewCurrentStation may skip stations itself by advancing
                // actStationsCounter, so i is read back from it. A true result means the form has
                // already closed.
                if (! this.checkBoxStationRange.Checked)
                {
                    for (int i = 0; i < (int)this.stationCheckList.Count; i+=2)
                    {
                        this.actStationsCounter = i;
                        bool isClosedActiveDialog = this.createMacroPreviewCurrentStation(false);
                        if (isClosedActiveDialog) { return; }
                        i = this.actStationsCounter;
                        string actPointName = "";
                        int newIndex = 0;
                        // All points of the current horizon, plus the reference point found by its
                        // meaning; Rows[0] needs that point to exist, which
                        // createMacroPreviewCurrentStation has checked for this station.
                        DataTable firstStationTable = this.mainForm.createFilteredSortedDataTable("Koordinaten", 
                            "Achsengruppe = "+this.horizonID+" ", "Nr", "", null);
                        DataTable actSearchedPoint = this.mainForm.createFilteredSortedDataTable("Koordinaten", 
                            "Achsengruppe = "+this.horizonID +" and Punktbedeutung = '"+this.textBoxRecRangePointNumber.Text.Trim()+"' ",
                            "Nr", "",  null);
                        System.Drawing.PointF actSearchedPointVal = new System.Drawing.PointF(
                            float.Parse(actSearchedPoint.Rows[0]["Hochwert"].ToString()),
                            float.Parse(actSearchedPoint.Rows[0]["Rechtswert"].ToString()));
                        System.Drawing.PointF searchedPoint = actSearchedPointVal;
                        System.Drawing.PointF lastStationPoint = (System.Drawing.PointF) this.macroPointList[this.macroPointList.Count -1];
                        // Deletes the points whose Hochwert lies strictly between the reference
                        // point and the last macro point. Direction "0" expects the last point to
                        // have the larger value and "1" the smaller; for example, with direction
                        // 0, a reference of 100 and a last value of 150, a point at 120 is deleted
                        // while 100 and 150 stay.
                        for (int j = 0; j < firstStationTable.Rows.Count; j++)
                        {
                            if (((this.mainForm.XMLV.MacroDirection == "0")&&((float.Parse(firstStationTable.Rows[j]["hochwert"].ToString()) > searchedPoint.X)
                                &&(float.Parse(firstStationTable.Rows[j]["hochwert"].ToString()) < lastStationPoint.X)))||
                                ((this.mainForm.XMLV.MacroDirection == "1")&&((float.Parse(firstStationTable.Rows[j]["hochwert"].ToString()) < searchedPoint.X)
                                &&(float.Parse(firstStationTable.Rows[j]["hochwert"].ToString()) > lastStationPoint.X))))
                            {
                                this.mainForm.TabV.deletePointFromDataSet(this.horizonID, 
                                    firstStationTable.Rows[j]["Nr"].ToString(),
                                    firstStationTable.Rows[j]["hochwert"].ToString(), 
                                    firstStationTable.Rows[j]["rechtswert"].ToString());
                            }
                        }
                        // Grid events are off during the bulk insert and the XML store, and are
                        // switched on again afterwards.
                        this.mainForm.useGridEvents = false;
                        for (int j = 0; j < (int)this.macroPointList.Count; j++)
                        {
                            this.mainForm.TabV.insertPointToDataSet(this.horizonID, 
                                ((System.Drawing.PointF)this.macroPointList[j]).X.ToString(),
                                ((System.Drawing.PointF)this.macroPointList[j]).Y.ToString(),
                                out newIndex, 
                                out actPointName,
                                "",
                                this.mainForm);
                        }
                        this.mainForm.storeXMLFile();
                        this.mainForm.useGridEvents = true;
                    }
                // After the last station the recorder flag is cleared and the dialog closes.
                this.mainForm.isRecorderActive = false;
                this.Close();
                }
                else
                {
                    // In preview mode only the first station is prepared here; the next stations
                    // are reached through Übernehmen and Überspringen.
                    this.actStationsCounter = 0;
                    bool isClosedActiveDialog = this.createMacroPreviewCurrentStation(true);
                }
            }
        }

        /// <summary>
        /// Leaves without writing anything; closing runs FormClosing and FormClosed.
        /// </summary>
        private void buttonRecRangeCancel_Click(object sender, System.EventArgs e)
		{
            this.mainForm.isRecorderActive = false;
            this.Close();
        }
       
        /// <summary>
        /// Play can only be pressed while a point meaning is entered.
        /// </summary>
        private void textBoxRecRangePointNumber_TextChanged(object sender, EventArgs e)
		{
           if (this.textBoxRecRangePointNumber.Text == "")
            {
                this.buttonRecRangePlay.Enabled = false;
            }
            else
            {
                this.buttonRecRangePlay.Enabled = true;
            }
        }
        /// <summary>
        /// Shows any collected errors, re-enables the point events that Load disabled, cancels the
        /// graphic selection and redraws the selected horizon without preview points.
        /// </summary>
        private void RecorderRange_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this.errorList.Count > 0) {this.mainForm.initializeConstructionErrorDialog(this.errorList);}
            mainForm.isRecorderActive = false;
            mainForm.enablePointEvents();
            gif.CancelCurrentFunction();
            mainForm.drawGraphics(this.mainForm.ActSelectedHorizonID, false);
        }

        /// <summary>
        /// Point events on the main form stay disabled until FormClosed enables them again.
        /// </summary>
        private void RecorderRange_Load(object sender, EventArgs e)
        {
            this.canMove = true;
            mainForm.disablePointEvents();
        }
        /// <summary>
        /// Moving dims the form to half opacity; ResizeEnd, which WinForms also raises when a move
        /// ends, restores it.
        /// </summary>
        private void RecorderRange_Move(object sender, EventArgs e)
        {
            if (canMove)
            {
                this.Opacity = 0.5;
            }
            
        }
        private void RecorderRange_ResizeEnd(object sender, EventArgs e)
        {
            this.Opacity = 1;
        }
        /// <summary>
        /// Creates the interactive context on the main graphic control, shows the dialog without
        /// blocking and starts the point selection loop, which needs recRangeForm to be set.
        /// </summary>
        public static void CallFunction(object referencePoint)
        {
            gif =  easyQP.Get().gcMain.CreateInteractiveContext();
            recRangeForm.Show();
            runFunctionPerform();
        }
        /// <summary>
        /// Sets the selection color, takes the radius from row 0 of the "Selektieren" config table
        /// and limits picking to two layers. It then loops until one point is chosen or a special
        /// input event arrives. Several hits are filtered first; if one is left it is used,
        /// otherwise PointSelectDialog asks the user. An empty selection waits for the next input.
        /// </summary>
        public static void runFunctionPerform()
        {
            gif.SetSelectionColor(Color.Red);
            gif.SetSelectionRadius(
                double.Parse(
               easyQP.Get().CfgDataSet.Tables["Selektieren"].Rows[0]["Selektierradius"]
                .ToString()));
            gif.InitSelectionByLayer();
            gif.UseSelectionByLayer( "BELVOLIO_PUNKTE" );
            gif.UseSelectionByLayer("BELVOLIO_PUNKT_BESCH");
            global::easyQP.Visualisierung.SelectionHelper.StartPointSelection(gif, "Koordinaten");
            while (true)
            {
                lorlaZa.InputKind anInputKind = gif.SelectMultipleObjects();
                if (anInputKind == lorlaZa.InputKind.InputSelectMultiple)
                {
                    System.Collections.ArrayList selectedPointsList = new System.Collections.ArrayList();
                    List<object> selectedPointsObj = gif.SelectedObjects;
                    string pointString = "";
                    if (selectedPointsObj.Count > 1)
                    {
                        selectedPointsObj = easyQP.GlobalInstance.filterPointSelection(selectedPointsObj);

                        if (selectedPointsObj.Count == 1)
                        {
                            pointString = (string)selectedPointsObj[0];
                        }
                        else
                        {
                            PointSelectDialog pointSelect = new PointSelectDialog();
                            bool isPointInSelection = pointSelect.initializeListValues(selectedPointsObj, "Koordinaten");
                            // When the dialog finds none of the objects in its list, the loop
                            // waits for a new selection.
                            if (! isPointInSelection) { continue; }
                            pointSelect.Location = easyQP.Get().actualClickedMousePositionPoint;
                            System.Windows.Forms.DialogResult dr = pointSelect.ShowDialog();
                            pointString = pointSelect.ActSelectedObjectString;
                        }
                    }
                    else if (selectedPointsObj.Count == 1)
                    {
                        pointString =  (string)selectedPointsObj[0];
                    }
                    else { continue; }
                    // For example, "7|3|H1|100.5|200.25|P1" gives the point (100.5, 200.25), with
                    // Hochwert as X and Rechtswert as Y, horizon "H1" and point meaning "P1".
                    string[] realPoints = pointString.Split('|');    // ID-Nummer[0]|AG[1]|Horizont[2]|HW[3]|RW[4]|Punktbedeutung[5]
                    recRangeForm.setReferencePoint(new System.Drawing.PointF(float.Parse(realPoints[3].ToString()), float.Parse(realPoints[4].ToString())), 
                        realPoints[2].ToString(), realPoints[5].ToString());
                    break;
                }
                else if (anInputKind == lorlaZa.InputKind.InputSpecialEvent)
                {
                    break;
                }
            }
            global::easyQP.Visualisierung.SelectionHelper.EndSelection(); 
        }
        /// <summary>
        /// erstellt Preview des Trassenmakros
        /// </summary>
        /// <param name="drawPreview">zeichnet die Trasse der Vorschau</param>
        /// <returns>bool-Type für die Anzeige der closeActiveDialog-Methode</returns>
        private bool createMacroPreviewCurrentStation(bool drawPreview)
        {
            System.Drawing.PointF actRefPoint = new System.Drawing.PointF();
            
            // The group title names the station value and horizon being previewed.
            this.groupBox2.Text = "Ergnisse Station "+ this.stationCheckList[this.actStationsCounter+1] +" - "
                +this.comboBoxRecRangeHorizont.Text.Trim();
            // The horizon is found by the station NrID and the trimmed horizon name; if several
            // rows match, the first by Horizontlage is used.
            DataTable tempTable1 = this.mainForm.createFilteredSortedDataTable("Horizonte", 
                "Stationswert = " + this.stationCheckList[this.actStationsCounter] +" and " +
                "Horizontname = '" + this.comboBoxRecRangeHorizont.Text.Trim() +"' ", "Horizontlage", "", null);
            // If the horizon name does not exist at this station, the station is skipped.
            // The recursive call handles the next station and its result is returned.
            if (tempTable1.Rows.Count == 0)
            {
                int index = this.errorList.Add(this.stationCheckList[this.actStationsCounter+1].ToString());
                this.errorList.Add(this.stationCheckList[this.actStationsCounter].ToString());
                index= this.errorList.Add(this.comboBoxRecRangeHorizont.Text.Trim());
                index = this.errorList.Add("");
                index = this.errorList.Add(this.textBoxRecRangePointNumber.Text.ToString());
                index = this.errorList.Add("Kein Horizont '"+ this.comboBoxRecRangeHorizont.Text.ToString() +
                    "' gefunden!");
                // Moves to the next pair and returns whatever that station's run returns.
                this.actStationsCounter += 2;
                if (this.actStationsCounter < (int)this.stationCheckList.Count)
                {
                    isClosedActiveDialog = this.createMacroPreviewCurrentStation(true);
                    return isClosedActiveDialog;
                }
                else
                {
                    this.mainForm.isRecorderActive = false;
                    this.Close();
                    isClosedActiveDialog = true;
                    return true;
                }
            }
            if (tempTable1.Rows.Count > 0)
            {
                this.horizonID = tempTable1.Rows[0]["Nr"].ToString();
            }
            if (! isClosedActiveDialog)
            {
                DataTable tempTablePoint = this.mainForm.createFilteredSortedDataTable("Koordinaten", 
                    "Achsengruppe = "+ tempTable1.Rows[0]["Nr"].ToString() +" and Punktbedeutung = '"+
                    this.textBoxRecRangePointNumber.Text.Trim() + "' ", "Nr", "", null);
                if (tempTablePoint.Rows.Count == 0)
                {
                    int index = this.errorList.Add(this.stationCheckList[this.actStationsCounter+1].ToString());
                    this.errorList.Add(this.stationCheckList[this.actStationsCounter].ToString());
                    index = this.errorList.Add(this.comboBoxRecRangeHorizont.Text.Trim());
                    index = this.errorList.Add("");
                    index = this.errorList.Add(this.textBoxRecRangePointNumber.Text.ToString());
                    this.errorList.Add("Punkt '"+this.textBoxRecRangePointNumber.Text.ToString()+"' nicht gefunden!");
                    this.actStationsCounter += 2;
                    if (this.actStationsCounter < (int)this.stationCheckList.Count)
                    {
                        isClosedActiveDialog = this.createMacroPreviewCurrentStation(true);
                        return isClosedActiveDialog;
                    }
                    else
                    {
                        this.mainForm.isRecorderActive = false;
                        this.Close();
                        isClosedActiveDialog = true;
                        return true;
                    }
                }
                else
                {
                    // The reference point goes into ReferenceHash["Rp"] before
                    // calculateMacroValues reads constDataSet.
                    this.cconst.ReferenceHash["Rp"] = new System.Drawing.PointF(
                        float.Parse(tempTablePoint.Rows[0]["Hochwert"].ToString()),
                        float.Parse(tempTablePoint.Rows[0]["Rechtswert"].ToString()));
                    actRefPoint = new System.Drawing.PointF(float.Parse(tempTablePoint.Rows[0]["hochwert"].ToString()), 
                        float.Parse(tempTablePoint.Rows[0]["rechtswert"].ToString()));
                }
                if (! isClosedActiveDialog)
                {
                    // The horizon is selected in the main form before the macro is calculated.
                    this.mainForm.horizonSelected(this.horizonID,
                        this.comboBoxRecRangeHorizont.Text.Trim(),
                        this.stationCheckList[actStationsCounter].ToString(),
                        mainForm.actualSelectedMacroIndex);
                    this.mainForm.selectHorizonNode();
                    this.macroPointList = this.cconst.calculateMacroValues(this.constDataSet);
                    // A first element of "MP" marks a failed calculation; after the marker is
                    // removed, the next six elements are copied into errorList as one record.
                    if (macroPointList[0].ToString() == "MP")
                    {
                        this.macroPointList.RemoveAt(0);
                        int index = this.errorList.Add(this.macroPointList[0].ToString());
                        index = this.errorList.Add(this.macroPointList[1].ToString());
                        index = this.errorList.Add(this.macroPointList[2].ToString());
                        index = this.errorList.Add(this.macroPointList[3].ToString());
                        index = this.errorList.Add(this.macroPointList[4].ToString());
                        index = this.errorList.Add(this.macroPointList[5].ToString());
                        this.actStationsCounter += 2;
                        if (this.actStationsCounter < (int)this.stationCheckList.Count)
                        {
                            isClosedActiveDialog = this.createMacroPreviewCurrentStation(true);
                            return isClosedActiveDialog;
                        }
                        else
                        {
                            this.mainForm.isRecorderActive = false;
                            this.Close();
                            isClosedActiveDialog = true;
                            return true;
                        }
                    }
                }
            }
            // Preview points are computed even without drawing, so direct mode also runs
            // calculatePreviewMacroValues.
            if (this.actStationsCounter < (int)this.stationCheckList.Count)
            {
                this.macroPointPreviewList = this.cconst.calculatePreviewMacroValues(this.macroPointList, actRefPoint, this.horizonID);

                if (drawPreview)
                {
                    this.mainForm.drawGraphics(this.horizonID, false, this.macroPointPreviewList.ToArray());
                }
                
            }
            else
            {
                this.mainForm.drawGraphics(this.mainForm.ActSelectedHorizonID, false);
            }
            return isClosedActiveDialog;
        }

        /// <summary>
        /// Returns to editing the inputs; the current station's preview is not written.
        /// </summary>
        private void buttonÄndern_Click(object sender, EventArgs e)
        {
            this.groupBox1.Enabled = true;
            this.groupBox2.Enabled = false;
            this.buttonRecRangePlay.Enabled = true;
            this.buttonRecRangeCancel.Enabled = true;
        }

        /// <summary>
        /// Writes the previewed station with the same delete-and-insert steps as direct mode,
        /// stores the XML file, redraws, then previews the next station or closes after the last
        /// one.
        /// </summary>
        private void buttonÜbernehmen_Click(object sender, EventArgs e)
        {
            string actPointName = "";
            int newIndex = 0;
            DataTable horizonPointTable = this.mainForm.createFilteredSortedDataTable("Koordinaten", 
                "Achsengruppe = "+this.horizonID+" ", "Nr", "", null);
            DataTable actSearchedPoint = this.mainForm.createFilteredSortedDataTable("Koordinaten", 
                "Achsengruppe = "+this.horizonID +" and Punktbedeutung = '"+this.textBoxRecRangePointNumber.Text.Trim()+"' ",
                "Nr", "",  null);
            System.Drawing.PointF searchedPoint = new System.Drawing.PointF(
                float.Parse(actSearchedPoint.Rows[0]["Hochwert"].ToString()),
                float.Parse(actSearchedPoint.Rows[0]["Rechtswert"].ToString()));
            System.Drawing.PointF lastStationPoint = (System.Drawing.PointF) this.macroPointList[this.macroPointList.Count -1];
            for (int j = 0; j < horizonPointTable.Rows.Count; j++)
            {
                float pointHochwert = float.Parse(horizonPointTable.Rows[j]["hochwert"].ToString());
                bool isBetween = ((this.mainForm.XMLV.MacroDirection == "0")&&(pointHochwert > searchedPoint.X)&&(pointHochwert < lastStationPoint.X))||
                    ((this.mainForm.XMLV.MacroDirection == "1")&&(pointHochwert < searchedPoint.X)&&(pointHochwert > lastStationPoint.X));
                if (isBetween)
                {
                    this.mainForm.TabV.deletePointFromDataSet(this.horizonID, 
                        horizonPointTable.Rows[j]["Nr"].ToString(),
                        horizonPointTable.Rows[j]["hochwert"].ToString(), 
                        horizonPointTable.Rows[j]["rechtswert"].ToString());
                }
            }
            this.mainForm.useGridEvents = false;
            foreach (System.Drawing.PointF macroPoint in this.macroPointList)
            {
                this.mainForm.TabV.insertPointToDataSet(this.horizonID, 
                    macroPoint.X.ToString(),
                    macroPoint.Y.ToString(),
                    out newIndex, 
                    out actPointName,
                    "",
                    this.mainForm);
            }
            this.mainForm.storeXMLFile();
            this.mainForm.useGridEvents = true;
            this.mainForm.drawGraphics(this.horizonID, false);
            this.actStationsCounter += 2;
            if (this.actStationsCounter < (int)this.stationCheckList.Count)
            {
                isClosedActiveDialog = this.createMacroPreviewCurrentStation(true);
            }
            else
            {
                this.mainForm.isRecorderActive = false;
                this.Close();
                isClosedActiveDialog = true;
            }
            // Überspringen is disabled when the current pair is the last one; with three stations,
            // Count is 6 and the counter reaches 4.
            if (this.actStationsCounter == this.stationCheckList.Count - 2)
            {
                this.buttonÜberspringen.Enabled = false;
            }
        }

        /// <summary>
        /// Moves to the next station without writing the current one; past the last station the
        /// form closes and is disposed.
        /// </summary>
        private void buttonÜberspringen_Click(object sender, EventArgs e)
        {
            this.actStationsCounter += 2;
            if (this.actStationsCounter < (int)this.stationCheckList.Count)
            {
                this.createMacroPreviewCurrentStation(true);
            }
            else
            {
                this.mainForm.isRecorderActive = false;
                this.Close();
                this.Dispose();
            }
            if (this.actStationsCounter == this.stationCheckList.Count - 2)
            {
                this.buttonÜberspringen.Enabled = false;
            }
        }

        /// <summary>
        /// Stops the walk; stations already accepted stay written.
        /// </summary>
        private void buttonAbbruch_Click(object sender, EventArgs e)
        {
            this.mainForm.isRecorderActive = false;
            this.Close();
        }

        /// <summary>
        /// Liste der belegten Ressourcen bereinigen.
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

        #region Vom Windows Form Designer generierter Code
        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecorderRange));
            this.gbRecorder = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lRecH = new System.Windows.Forms.Label();
            this.lRecAA = new System.Windows.Forms.Label();
            this.checkBoxStationRange = new System.Windows.Forms.CheckBox();
            this.buttonRecRangeCancel = new System.Windows.Forms.Button();
            this.buttonRecRangePlay = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.textBoxRecRangePointNumber = new System.Windows.Forms.TextBox();
            this.comboBoxRecRangeHorizont = new System.Windows.Forms.ComboBox();
            this.comboBoxRecRangeBisStation = new System.Windows.Forms.ComboBox();
            this.comboBoxRecRangeVonStation = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.buttonÄndern = new System.Windows.Forms.Button();
            this.buttonÜbernehmen = new System.Windows.Forms.Button();
            this.buttonÜberspringen = new System.Windows.Forms.Button();
            this.buttonAbbruch = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.helpProviderRecorderRange = new System.Windows.Forms.HelpProvider();
            this.checkBoxMarkierteStationen = new System.Windows.Forms.CheckBox();
            this.gbRecorder.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbRecorder
            // 
            this.gbRecorder.Controls.Add(this.label2);
            this.gbRecorder.Controls.Add(this.label1);
            this.gbRecorder.Controls.Add(this.lRecH);
            this.gbRecorder.Controls.Add(this.lRecAA);
            this.gbRecorder.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbRecorder.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.gbRecorder.Location = new System.Drawing.Point(12, 12);
            this.gbRecorder.Name = "gbRecorder";
            this.gbRecorder.Size = new System.Drawing.Size(242, 190);
            this.gbRecorder.TabIndex = 6;
            this.gbRecorder.TabStop = false;
            this.gbRecorder.Text = "Trassenlänge";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Location = new System.Drawing.Point(17, 134);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(111, 16);
            this.label2.TabIndex = 10;
            this.label2.Text = "Nachfolgestation:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(17, 102);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 16);
            this.label1.TabIndex = 9;
            this.label1.Text = "Horizont:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lRecH
            // 
            this.lRecH.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lRecH.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lRecH.Location = new System.Drawing.Point(17, 65);
            this.lRecH.Name = "lRecH";
            this.lRecH.Size = new System.Drawing.Size(80, 16);
            this.lRecH.TabIndex = 3;
            this.lRecH.Text = "bis Station:";
            this.lRecH.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lRecAA
            // 
            this.lRecAA.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lRecAA.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lRecAA.Location = new System.Drawing.Point(17, 32);
            this.lRecAA.Name = "lRecAA";
            this.lRecAA.Size = new System.Drawing.Size(80, 16);
            this.lRecAA.TabIndex = 2;
            this.lRecAA.Text = "von Station:";
            this.lRecAA.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBoxStationRange
            // 
            this.checkBoxStationRange.AutoSize = true;
            this.helpProviderRecorderRange.SetHelpString(this.checkBoxStationRange, "Aktivieren Sie diese Checkbox, um bei der Makroberechnung jeden Stationsbereich (p" +
                    "ro Horizont) einzeln zu berechnen.");
            this.checkBoxStationRange.Location = new System.Drawing.Point(20, 207);
            this.checkBoxStationRange.Name = "checkBoxStationRange";
            this.helpProviderRecorderRange.SetShowHelp(this.checkBoxStationRange, true);
            this.checkBoxStationRange.Size = new System.Drawing.Size(144, 17);
            this.checkBoxStationRange.TabIndex = 12;
            this.checkBoxStationRange.Text = "Horizontlagen berücks.";
            this.checkBoxStationRange.UseVisualStyleBackColor = true;
            // 
            // buttonRecRangeCancel
            // 
            this.buttonRecRangeCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonRecRangeCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonRecRangeCancel.ForeColor = System.Drawing.Color.Black;
            this.helpProviderRecorderRange.SetHelpString(this.buttonRecRangeCancel, "Betätigen Sie diesen Button, wenn Sie den Rekorder ohne Ausführung der Routine\r\nb" +
                    "eenden möchten.");
            this.buttonRecRangeCancel.Location = new System.Drawing.Point(144, 248);
            this.buttonRecRangeCancel.Name = "buttonRecRangeCancel";
            this.helpProviderRecorderRange.SetShowHelp(this.buttonRecRangeCancel, true);
            this.buttonRecRangeCancel.Size = new System.Drawing.Size(80, 23);
            this.buttonRecRangeCancel.TabIndex = 11;
            this.buttonRecRangeCancel.Text = "Abbruch";
            this.buttonRecRangeCancel.Click += new System.EventHandler(this.buttonRecRangeCancel_Click);
            // 
            // buttonRecRangePlay
            // 
            this.buttonRecRangePlay.Enabled = false;
            this.buttonRecRangePlay.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonRecRangePlay.ForeColor = System.Drawing.Color.Black;
            this.helpProviderRecorderRange.SetHelpString(this.buttonRecRangePlay, "Klicken Sie diesen Button, um die Makroberechnung zu starten.");
            this.buttonRecRangePlay.Location = new System.Drawing.Point(54, 248);
            this.buttonRecRangePlay.Name = "buttonRecRangePlay";
            this.helpProviderRecorderRange.SetShowHelp(this.buttonRecRangePlay, true);
            this.buttonRecRangePlay.Size = new System.Drawing.Size(80, 23);
            this.buttonRecRangePlay.TabIndex = 10;
            this.buttonRecRangePlay.Text = "Starten";
            this.buttonRecRangePlay.Click += new System.EventHandler(this.buttonRecRangePlay_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkBoxMarkierteStationen);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.checkBoxStationRange);
            this.groupBox1.Controls.Add(this.textBoxRecRangePointNumber);
            this.groupBox1.Controls.Add(this.comboBoxRecRangeHorizont);
            this.groupBox1.Controls.Add(this.comboBoxRecRangeBisStation);
            this.groupBox1.Controls.Add(this.comboBoxRecRangeVonStation);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(249, 230);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Trassenlänge";
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(18, 158);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(207, 16);
            this.label7.TabIndex = 17;
            this.label7.Text = "Die ausgewählten Stationsbereiche müssen gleich ausgerichtet sein.";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBoxRecRangePointNumber
            // 
            this.textBoxRecRangePointNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpProviderRecorderRange.SetHelpString(this.textBoxRecRangePointNumber, "Geben Sie in dieses Textfeld die Punktbedeutung für den Referenzpunkt an, der ve" +
                    "rschoben werden soll");
            this.textBoxRecRangePointNumber.Location = new System.Drawing.Point(134, 133);
            this.textBoxRecRangePointNumber.Name = "textBoxRecRangePointNumber";
            this.helpProviderRecorderRange.SetShowHelp(this.textBoxRecRangePointNumber, true);
            this.textBoxRecRangePointNumber.Size = new System.Drawing.Size(90, 22);
            this.textBoxRecRangePointNumber.TabIndex = 16;
            this.textBoxRecRangePointNumber.TextChanged += new System.EventHandler(this.textBoxRecRangePointNumber_TextChanged);
            // 
            // comboBoxRecRangeHorizont
            // 
            this.comboBoxRecRangeHorizont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRecRangeHorizont.Enabled = false;
            this.comboBoxRecRangeHorizont.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxRecRangeHorizont.FormattingEnabled = true;
            this.helpProviderRecorderRange.SetHelpString(this.comboBoxRecRangeHorizont, "Wählen Sie mit diesem Combobox den Horizont. Als Entscheidungskriterium gilt der " +
                    "vorher eingegebene Stationsbereich.");
            this.comboBoxRecRangeHorizont.Location = new System.Drawing.Point(103, 97);
            this.comboBoxRecRangeHorizont.Name = "comboBoxRecRangeHorizont";
            this.helpProviderRecorderRange.SetShowHelp(this.comboBoxRecRangeHorizont, true);
            this.comboBoxRecRangeHorizont.Size = new System.Drawing.Size(121, 21);
            this.comboBoxRecRangeHorizont.TabIndex = 15;
            // 
            // comboBoxRecRangeBisStation
            // 
            this.comboBoxRecRangeBisStation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRecRangeBisStation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxRecRangeBisStation.FormatString = "N2";
            this.comboBoxRecRangeBisStation.FormattingEnabled = true;
            this.helpProviderRecorderRange.SetHelpString(this.comboBoxRecRangeBisStation, resources.GetString("comboBoxRecRangeBisStation.HelpString"));
            this.comboBoxRecRangeBisStation.Location = new System.Drawing.Point(103, 64);
            this.comboBoxRecRangeBisStation.Name = "comboBoxRecRangeBisStation";
            this.helpProviderRecorderRange.SetShowHelp(this.comboBoxRecRangeBisStation, true);
            this.comboBoxRecRangeBisStation.Size = new System.Drawing.Size(121, 21);
            this.comboBoxRecRangeBisStation.TabIndex = 14;
            // 
            // comboBoxRecRangeVonStation
            // 
            this.comboBoxRecRangeVonStation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRecRangeVonStation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxRecRangeVonStation.FormatString = "N2";
            this.comboBoxRecRangeVonStation.FormattingEnabled = true;
            this.helpProviderRecorderRange.SetHelpString(this.comboBoxRecRangeVonStation, resources.GetString("comboBoxRecRangeVonStation.HelpString"));
            this.comboBoxRecRangeVonStation.Location = new System.Drawing.Point(103, 32);
            this.comboBoxRecRangeVonStation.Name = "comboBoxRecRangeVonStation";
            this.helpProviderRecorderRange.SetShowHelp(this.comboBoxRecRangeVonStation, true);
            this.comboBoxRecRangeVonStation.Size = new System.Drawing.Size(121, 21);
            this.comboBoxRecRangeVonStation.TabIndex = 13;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Location = new System.Drawing.Point(17, 134);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(111, 16);
            this.label3.TabIndex = 10;
            this.label3.Text = "Nachfolgestation:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label4.Location = new System.Drawing.Point(17, 102);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 16);
            this.label4.TabIndex = 9;
            this.label4.Text = "Horizont:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label5.Location = new System.Drawing.Point(17, 65);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(80, 16);
            this.label5.TabIndex = 3;
            this.label5.Text = "bis Station:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label6.Location = new System.Drawing.Point(17, 32);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(80, 16);
            this.label6.TabIndex = 2;
            this.label6.Text = "von Station:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonÄndern
            // 
            this.buttonÄndern.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonÄndern.ForeColor = System.Drawing.Color.Black;
            this.helpProviderRecorderRange.SetHelpString(this.buttonÄndern, "Betätigen Sie diesen Button, um wieder die Punktdaten zu verändern.\r\nVor Makroust" +
                    "ervorschau.");
            this.buttonÄndern.Location = new System.Drawing.Point(12, 18);
            this.buttonÄndern.Name = "buttonÄndern";
            this.helpProviderRecorderRange.SetShowHelp(this.buttonÄndern, true);
            this.buttonÄndern.Size = new System.Drawing.Size(110, 23);
            this.buttonÄndern.TabIndex = 12;
            this.buttonÄndern.Text = "Ändern";
            this.buttonÄndern.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonÄndern.UseVisualStyleBackColor = true;
            this.buttonÄndern.Click += new System.EventHandler(this.buttonÄndern_Click);
            // 
            // buttonÜbernehmen
            // 
            this.buttonÜbernehmen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonÜbernehmen.ForeColor = System.Drawing.Color.Black;
            this.helpProviderRecorderRange.SetHelpString(this.buttonÜbernehmen, "Klicken Sie diese Button, um die aktuelle Makroberechnung zu übernehmen.");
            this.buttonÜbernehmen.Location = new System.Drawing.Point(132, 18);
            this.buttonÜbernehmen.Name = "buttonÜbernehmen";
            this.helpProviderRecorderRange.SetShowHelp(this.buttonÜbernehmen, true);
            this.buttonÜbernehmen.Size = new System.Drawing.Size(110, 23);
            this.buttonÜbernehmen.TabIndex = 13;
            this.buttonÜbernehmen.Text = "Übernehmen";
            this.buttonÜbernehmen.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonÜbernehmen.UseVisualStyleBackColor = true;
            this.buttonÜbernehmen.Click += new System.EventHandler(this.buttonÜbernehmen_Click);
            // 
            // buttonÜberspringen
            // 
            this.buttonÜberspringen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonÜberspringen.ForeColor = System.Drawing.Color.Black;
            this.helpProviderRecorderRange.SetHelpString(this.buttonÜberspringen, "Klicken Sie auf diesen Button, wenn Sie bei der Berechnung auf den nächsten Stati" +
                    "onsbereich vorgehen möchten, ohne die aktuelle zu übernehmen.");
            this.buttonÜberspringen.Location = new System.Drawing.Point(12, 47);
            this.buttonÜberspringen.Name = "buttonÜberspringen";
            this.helpProviderRecorderRange.SetShowHelp(this.buttonÜberspringen, true);
            this.buttonÜberspringen.Size = new System.Drawing.Size(110, 23);
            this.buttonÜberspringen.TabIndex = 14;
            this.buttonÜberspringen.Text = "Überspringen";
            this.buttonÜberspringen.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonÜberspringen.UseVisualStyleBackColor = true;
            this.buttonÜberspringen.Click += new System.EventHandler(this.buttonÜberspringen_Click);
            // 
            // buttonAbbruch
            // 
            this.buttonAbbruch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonAbbruch.ForeColor = System.Drawing.Color.Black;
            this.helpProviderRecorderRange.SetHelpString(this.buttonAbbruch, "Betätigen Sie diesen Button, wenn Sie die aktuelle Berechnung abbrechen möchten.");
            this.buttonAbbruch.Location = new System.Drawing.Point(132, 47);
            this.buttonAbbruch.Name = "buttonAbbruch";
            this.helpProviderRecorderRange.SetShowHelp(this.buttonAbbruch, true);
            this.buttonAbbruch.Size = new System.Drawing.Size(110, 23);
            this.buttonAbbruch.TabIndex = 15;
            this.buttonAbbruch.Text = "Abbruch";
            this.buttonAbbruch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonAbbruch.UseVisualStyleBackColor = true;
            this.buttonAbbruch.Click += new System.EventHandler(this.buttonAbbruch_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.buttonÄndern);
            this.groupBox2.Controls.Add(this.buttonAbbruch);
            this.groupBox2.Controls.Add(this.buttonÜberspringen);
            this.groupBox2.Controls.Add(this.buttonÜbernehmen);
            this.groupBox2.Enabled = false;
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.groupBox2.Location = new System.Drawing.Point(12, 277);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(249, 81);
            this.groupBox2.TabIndex = 16;
            this.groupBox2.TabStop = false;
            // 
            // checkBoxMarkierteStationen
            // 
            this.checkBoxMarkierteStationen.AutoSize = true;
            this.checkBoxMarkierteStationen.Location = new System.Drawing.Point(20, 184);
            this.checkBoxMarkierteStationen.Name = "checkBoxMarkierteStationen";
            this.checkBoxMarkierteStationen.Size = new System.Drawing.Size(225, 17);
            this.checkBoxMarkierteStationen.TabIndex = 18;
            this.checkBoxMarkierteStationen.Text = "Berechnung nur für markierte Stationen";
            this.checkBoxMarkierteStationen.UseVisualStyleBackColor = true;
            // 
            // RecorderRange
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(273, 359);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.buttonRecRangeCancel);
            this.Controls.Add(this.buttonRecRangePlay);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.gbRecorder);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RecorderRange";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Trassenlänge";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RecorderRange_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.RecorderRange_FormClosed);
            this.Load += new System.EventHandler(this.RecorderRange_Load);
            this.ResizeEnd += new System.EventHandler(this.RecorderRange_ResizeEnd);
            this.Move += new System.EventHandler(this.RecorderRange_Move);
            this.gbRecorder.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
    }
}
