/*
 * A dialog that copies the selected horizons of one station, with their points, into a new station
 * on the main form's current axis, optionally shifting every copied point's total height. The
 * constructor fills a checked list and two reference combo boxes from the source station. The two
 * height check boxes switch each other's inputs on and off. The OK handler creates the target
 * station through the table manager. For each checked horizon it then either refills a same-named
 * horizon under that station or creates a new one, and finally writes the XML file and closes. All
 * changes go into the main form's shared DataSet.
 */
namespace BELVOLIO.Visualisierung {
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using BELVOLIO.Datenhaltung;

    public class CCopyStation : Form {
        /// <summary>
        /// Reference to the main form's DataSet; it is read again after the target station is
        /// inserted, and all point rows are removed from and added to its tabPunkt table.
        /// </summary>
        private DataSet ds;
        private easyQP mainForm;
        private XMLVerwaltung xmlV;
        private Tabellenverwaltung tabV;
        /// <summary>
        /// Stays false until the constructor has bound both combo boxes, so the combo handlers
        /// ignore the SelectedIndexChanged events raised during binding.
        /// </summary>
        private bool isLoaded;
        /// <summary>
        /// Set in Load, so Move events raised before the form is shown do not dim it.
        /// </summary>
        private bool canMove;
        private IContainer components;
        private Label labelCCopyStationActStation;
        private TextBox textBoxCCopyStationActStation;
        private Label labelCCopyStationZielStation;
        private CheckedListBox checkedListBoxCCopyStationHorizonte;
        private GroupBox groupBoxCCopyStationHorizonte;
        private Button buttonCCopyStationOK;
        private Button buttonCCopyStationBeenden;
        /// <summary>
        /// Plain TextBox holding the target station name; it is the only control whose error state
        /// gates the OK button.
        /// </summary>
        private TextBox maskedTextBoxCCopyStationZielStation;
        private MaskedTextBox maskedTextBoxDeltaH;
        private CheckBox checkBoxDeltaH;
        private CheckBox checkBoxAbsoluteHöhe;
        private Label labelHorizont;
        private Label labelPunkt;
        private ComboBox comboBoxHorizont;
        private ComboBox comboBoxPunkt;
        private MaskedTextBox maskedTextBoxAbsoluteHöhe;
        private Label labelAbsoluterWert;
        private Label labelÄndernIn;
        private HelpProvider helpProviderCCopyStation;
        private TableLayoutPanel tableLayoutPanel1;

        public CCopyStation(easyQP mainForm, string stationID) {
            this.InitializeComponent();
            this.mainForm = mainForm;
            // Registers the target field in controlList, the set of controls that checkValidInput
            // inspects.
            this.controlList.Add(this.maskedTextBoxCCopyStationZielStation);
            this.xmlV = this.mainForm.XMLV;
            this.tabV = this.mainForm.TabV;
            this.ds = this.mainForm.MainDataSet;
            this.textBoxCCopyStationActStation.Text = mainForm.ActSelectedStationName;

            // The station ID is placed in the filter unquoted, so it must be a literal the
            // DataTable filter syntax accepts as is; rows come sorted by Horizont_intSort, and
            // this order is shared by the checked list and the horizon combo.
            this.dataTableHorizonte = this.mainForm.createFilteredSortedDataTable("tabHorizont", "Horizont_strStationsID = " + stationID, "Horizont_intSort", "", null);

            for (int i = 0; i < this.dataTableHorizonte.Rows.Count; i++) {
                // Every horizon starts checked, so by default the whole station is copied.
                this.checkedListBoxCCopyStationHorizonte.Items.Add(this.dataTableHorizonte.Rows[i]["Horizont_strName"].ToString(), CheckState.Checked);
            }

            this.comboBoxHorizont.DataSource = this.dataTableHorizonte;
            this.comboBoxHorizont.DisplayMember = "Horizont_strName";
            this.comboBoxHorizont.ValueMember = "Horizont_strID";

            // SelectedValue is null when the station has no horizons; in that case dataTablePoints
            // stays the empty table from its initializer and the point combo stays unbound.
            if (this.comboBoxHorizont.SelectedValue != null) {
                this.dataTablePoints = this.mainForm.createFilteredSortedDataTable("tabPunkt", "Punkt_strHorizontID = \'" + this.comboBoxHorizont.SelectedValue?.ToString() + "\'", "Punkt_strName", "", null);
                this.comboBoxPunkt.DataSource = this.dataTablePoints;
                this.comboBoxPunkt.DisplayMember = "Punkt_strName";
                // Only the point combo's Text is read in this class, never its value.
                this.comboBoxPunkt.ValueMember = "Horizont_strID";
            }

            // isLoaded is set after binding, then the point handler is called once by hand so
            // labelAbsoluterWert shows the height of the initially selected point.
            this.isLoaded = true;
            this.comboBoxPunkt_SelectedIndexChanged(this.comboBoxPunkt, EventArgs.Empty);
        }

        /// <summary>
        /// Set only at the end of a completed copy and exposed through NewStationName for the
        /// caller.
        /// </summary>
        private string newStationName = "";
        public string NewStationName {
            get {
                return this.newStationName;
            }
        }

        private Controller controller = new Controller();
        /// <summary>
        /// Name list handed to insertStationRangeToDataSet; each OK adds one name and clears the
        /// list again at the end.
        /// </summary>
        private ArrayList stationNames = new ArrayList();
        private string axisName = "";
        /// <summary>
        /// Horizons of the source station; the checked-list texts are matched back to these rows by
        /// Horizont_strName.
        /// </summary>
        private DataTable dataTableHorizonte = new DataTable();
        /// <summary>
        /// Points of the horizon in the reference combo; the OK handler later reuses this field for
        /// each copied horizon's source points.
        /// </summary>
        private DataTable dataTablePoints = new DataTable();
        /// <summary>
        /// Holds per-control error text that checkValidInput reads to enable or disable OK.
        /// </summary>
        private ErrorProvider ep = new ErrorProvider();
        private ArrayList controlList = new ArrayList();

        private void buttonCCopyStationOK_Click(object sender, EventArgs e) {
            // Dots become commas before parsing with the current culture, and the value is written
            // back with three decimals, e.g. "12.5" becomes "12,500" where the comma is the
            // decimal separator; text that does not parse, including empty text, throws here.
            this.maskedTextBoxCCopyStationZielStation.Text = string.Format("{0:F3}", double.Parse(this.maskedTextBoxCCopyStationZielStation.Text.Trim().Replace(".", ",")));
            bool textIsValid = false;
            this.Cursor = Cursors.WaitCursor;
            // One row per value to check: the value, then the lower and upper bound as strings.
            string[,] rangeCheck = new string[1, 3];
            rangeCheck[0, 0] = this.maskedTextBoxCCopyStationZielStation.Text.Trim();
            rangeCheck[0, 1] = "-99999.999";
            rangeCheck[0, 2] = "99999.999";
            this.controller.checkForValidInput(rangeCheck, out textIsValid);

            // A true flag from the check stops the copy and returns focus to the field; only a
            // false flag lets the copy continue.
            if (textIsValid) {
                this.Cursor = Cursors.Default;
                bool focus = this.maskedTextBoxCCopyStationZielStation.Focus();
                return;
            }

            if (this.maskedTextBoxCCopyStationZielStation.Text != "") {
                this.axisName = this.mainForm.ActSelectedAxisName;
                this.stationNames.Add(this.maskedTextBoxCCopyStationZielStation.Text);
            } else {
                MessageBox.Show("Geben Sie bitte zuerst einen Ziel-Stationsnamen an!", "Hinweis!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // Creates the target station in the current axis; the DataSet reference is reread
            // afterwards.
            this.tabV.insertStationRangeToDataSet(this.mainForm.ActSelectedAxisName, this.stationNames);
            this.ds = this.mainForm.MainDataSet;

            // If the list is empty after the insert call, the dialog closes without copying
            // anything.
            if (this.stationNames.Count == 0) {
                this.Close();
                return;
            }

            // Finds the freshly created target station by axis ID and name; if no row matches,
            // Rows[0] below throws.
            DataTable dataTableNewStation = this.mainForm.createFilteredSortedDataTable("tabStation", "Station_strAchsenID = \'" + this.mainForm.ActSelectedAxisID + "\' AND Station_strName = \'" + this.stationNames[0].ToString() + "\'", "Station_strName", "", null);

            DataTable dataTableNewHorizon = new DataTable();
            DataTable dataTablePoints = new DataTable();
            // Despite its name this is the target station row; every horizon below is matched or
            // created under its Station_strID.
            DataRow rowStatOld = dataTableNewStation.Rows[0];
            DataRow rowNewHorizon, rowStation;
            string actItemText = "";
            string horizontID = "";
            double deltaH = 0;
            string newHorizontID = "";
            string newStationID = "";
            string newStationName = "";
            int recCnt = 0;
            // Main-form grid events stay off while the DataSet is changed and are switched back on
            // only after a completed copy.
            this.mainForm.useGridEvents = false;

            // über alle CheckBoxen der Liste
            for (int i = 0; i < this.checkedListBoxCCopyStationHorizonte.Items.Count; i++) {
                if (this.checkedListBoxCCopyStationHorizonte.GetItemChecked(i)) {
                    // Horizons are identified by display name; with duplicate names the first row
                    // in dataTableHorizonte wins.
                    actItemText = this.checkedListBoxCCopyStationHorizonte.GetItemText(this.checkedListBoxCCopyStationHorizonte.Items[i]);

                    // herausfinden, welche ID der zu kopierende Horizont hat
                    for (int j = 0; j < this.dataTableHorizonte.Rows.Count; j++) {
                        if (this.dataTableHorizonte.Rows[j]["Horizont_strName"].ToString() == actItemText) {
                            horizontID = this.dataTableHorizonte.Rows[j]["Horizont_strID"].ToString();
                            break;
                        }
                    }

                    // mit der ID die Punkte des zu kopierenden Horizontes holen
                    if (horizontID != "") {
                        // A Δh value takes priority; in absolute mode the shift is the target
                        // height minus the reference point's total height, e.g. 102,5 − 100,2 =
                        // 2,3, which is then added to every copied Punkt_strZGes.
                        deltaH = 0;

                        // Unlike the target name, this value gets no dot-to-comma replacement
                        // before parsing.
                        if (this.checkBoxDeltaH.Checked && this.maskedTextBoxDeltaH.Text.Trim() != "") {
                            deltaH = double.Parse(this.maskedTextBoxDeltaH.Text.Trim());
                        } else if (this.checkBoxAbsoluteHöhe.Checked) {
                            if (this.maskedTextBoxAbsoluteHöhe.Text.Trim() != "") {
                                if (this.comboBoxHorizont.Text != "") {
                                    if (this.comboBoxPunkt.Text != "") {
                                        // labelAbsoluterWert is filled only by
                                        // comboBoxPunkt_SelectedIndexChanged; if no point is
                                        // shown its text does not parse and this throws.
                                        deltaH = double.Parse(this.maskedTextBoxAbsoluteHöhe.Text.Trim()) - double.Parse(this.labelAbsoluterWert.Text.Trim());
                                    }
                                }
                            }
                        }

                        // The field now holds the source points and no longer the table the point
                        // combo was built from.
                        this.dataTablePoints = this.mainForm.createFilteredSortedDataTable("tabPunkt", "Punkt_strHorizontID = \'" + horizontID + "\'", "Punkt_strName", "", null);

                        // feststellen, ob der zu kopierende Horizont in der Achse, in der die Station liegt, schon vorhanden ist;
                        // das ist dann der Fall, wenn beim kopieren die Achse mit den Stationen verwendet wurde, in die auch die 
                        // Stationen kopiert werden (Horizont wurde schon beim kopieren der Achse angelegt)
                        dataTableNewHorizon = this.mainForm.createFilteredSortedDataTable("tabHorizont", "Horizont_strStationsID = \'" + rowStatOld["Station_strID"].ToString() + "\' AND Horizont_strName = \'" + actItemText + "\'", "Horizont_intSort", "", null);

                        // Existing horizon: its points are replaced by writing rows directly into
                        // tabPunkt, and the tree view is left unchanged.
                        if (dataTableNewHorizon.Rows.Count > 0) {
                            rowNewHorizon = dataTableNewHorizon.Rows[0];

                            // alle Punkte im neuen Horizont löschen
                            dataTablePoints = this.mainForm.createFilteredSortedDataTable("tabPunkt", "Punkt_strHorizontID = " + rowNewHorizon["Horizont_strID"].ToString(), "Punkt_strName", "", null);

                            // Runs backward so that RemoveAt(k) never shifts rows not yet visited;
                            // each point is first removed from the shared tabPunkt by its ID.
                            for (int k = dataTablePoints.Rows.Count - 1; k > -1; k--) {
                                foreach (DataRow rowOldPoint in this.ds.Tables["tabPunkt"].Select("Punkt_strID = \'" + dataTablePoints.Rows[k]["Punkt_strID"].ToString() + "\'")) {
                                    this.ds.Tables["tabPunkt"].Rows.Remove(rowOldPoint);
                                }
                                dataTablePoints.Rows.RemoveAt(k);
                            }

                            // jetzt die Punkte eintragen, aber nicht abspeichern
                            for (int j = 0; j < this.dataTablePoints.Rows.Count; j++) {
                                // Each new row is added before the next ID is requested; Z is only
                                // rounded to three decimals, while ZGes is shifted by deltaH, e.g.
                                // 100,2 + 2,3 gives "102,5".
                                rowStation = this.ds.Tables["tabPunkt"].NewRow();
                                rowStation["Punkt_strID"] = this.tabV.getTableIDValue(this.ds.Tables["tabPunkt"], "Punkt_strID").ToString();
                                rowStation["Punkt_strStationM"] = this.dataTablePoints.Rows[j]["Punkt_strStationM"].ToString();
                                rowStation["Punkt_strZ"] = ((float)Math.Round((double)float.Parse(this.dataTablePoints.Rows[j]["Punkt_strZ"].ToString()), 3)).ToString();
                                rowStation["Punkt_strZGes"] = ((float)Math.Round(float.Parse(this.dataTablePoints.Rows[j]["Punkt_strZGes"].ToString()) + deltaH, 3)).ToString();
                                rowStation["Punkt_strName"] = this.dataTablePoints.Rows[j]["Punkt_strName"].ToString();
                                rowStation["Horizont_strID"] = rowNewHorizon["Horizont_strID"].ToString();
                                this.ds.Tables["tabPunkt"].Rows.Add(rowStation);
                            }
                        } else {
                            // Neuen Horizon erzeugen
                            newHorizontID = this.tabV.insertHorizonToDataSet(actItemText, rowStatOld["Station_strID"].ToString());

                            // Stationsnamen aus Double erzeugen
                            newStationName = string.Format("{0:F5}", double.Parse(rowStatOld["Station_strName"].ToString()));

                            // neuen Horizont in den Baum eintragen
                            this.mainForm.addNodeToTreeView(this.mainForm.ActSelectedAxisName + @"\" + newStationName, new string[] { this.mainForm.ActSelectedAxisName, newStationName, actItemText, newHorizontID }, "tabHorizont");
                            // recCnt and newStationID only serve as out targets; each insert call
                            // overwrites them and they are not read afterwards.
                            recCnt = 0;
                            newStationID = "";

                            // Punkte in den neuen Horizont eintragen
                            for (int j = 0; j < this.dataTablePoints.Rows.Count; j++) {
                                // The table manager creates each point; only Z, the shifted ZGes
                                // and the name are passed, so Punkt_strStationM is not copied on
                                // this path.
                                this.tabV.insertPointToDataSet(newHorizontID, this.dataTablePoints.Rows[j]["Punkt_strZ"].ToString(), ((float)Math.Round(float.Parse(this.dataTablePoints.Rows[j]["Punkt_strZGes"].ToString()) + deltaH, 3)).ToString(), out recCnt, out newStationID, this.dataTablePoints.Rows[j]["Punkt_strName"].ToString(), this.mainForm);
                            }

                            // The new horizon's tree node is refreshed only when at least one
                            // point was copied into it.
                            if (this.dataTablePoints.Rows.Count > 0) {
                                this.mainForm.editNodeInTreeView(this.mainForm.ActSelectedAxisName + @"\" + newStationName + @"\" + actItemText, "", "", "tabPunkt");
                            }
                        }
                    }
                }
            }

            // The XML file is written once, after all checked horizons are processed.
            this.mainForm.storeXMLFile();

            // obersten horizont in tree setzen
            this.mainForm.setCheckedHorizonItems(new List<string>() { "" }, false);

            // Clearing the list keeps a later OK from sending this name again.
            this.stationNames.Clear();
            // Exposes the three-decimal target name formatted at the start of the handler.
            this.newStationName = this.maskedTextBoxCCopyStationZielStation.Text;
            this.mainForm.useGridEvents = true;
            this.Cursor = Cursors.Default;
            this.Close();
        }

        private void buttonCCopyStationBeenden_Click(object sender, EventArgs e) {
            this.Close();
        }

        private void textBoxCCopyStation_KeyPress(object sender, KeyPressEventArgs e) {
            // The key is substituted first, and the validator gets the text, caret position and
            // selection so it can judge the resulting input; a true result sets Handled and drops
            // the key.
            e.KeyChar = this.controller.substituteCharacter(e.KeyChar);
            e.Handled = this.controller.validateInput(((TextBox)sender).Text, ((TextBox)sender).SelectionStart, ((TextBox)sender).SelectionLength, e.KeyChar, false);
        }

        private void textBoxCCopyStation_TextChanged(object sender, EventArgs e) {
            // Empty text disables OK; otherwise OK is enabled here and may be disabled again by
            // the range check below.
            if (this.maskedTextBoxCCopyStationZielStation.Text.Trim() == "") {
                this.buttonCCopyStationOK.Enabled = false;
                return;
            } else {
                this.buttonCCopyStationOK.Enabled = true;
            }

            // ep is handed to the range check and then read by checkValidInput, so the order of
            // these two calls matters.
            this.controller.checkValueRange(sender, this.ep, "");
            this.checkValidInput(this.controlList, this.buttonCCopyStationOK);
        }

        /// <summary>
        /// OK is enabled only when none of the listed controls carries error text in ep.
        /// </summary>
        private void checkValidInput(ArrayList controlList, Button calculateButton) {
            bool isValid = true;

            for (int i = 0; i < controlList.Count; i++) {
                if (this.ep.GetError((Control)(controlList[i])) != "") {
                    isValid = false;
                    break;
                }
            }

            if (isValid) {
                calculateButton.Enabled = true;
            } else {
                calculateButton.Enabled = false;
            }
        }

        /// <summary>
        /// Δh and absolute height exclude each other: checking Δh enables and clears its field and
        /// locks every absolute-height control; unchecking it unlocks the absolute check box.
        /// Nothing changes while the check box itself is disabled.
        /// </summary>
        private void checkBoxDeltaH_CheckedChanged(object sender, EventArgs e) {
            if (this.checkBoxDeltaH.Checked) {
                if (this.checkBoxDeltaH.Enabled) {
                    this.maskedTextBoxDeltaH.Enabled = true;
                    this.maskedTextBoxDeltaH.ResetText();
                    this.checkBoxAbsoluteHöhe.Enabled = false;
                    this.maskedTextBoxAbsoluteHöhe.Enabled = false;
                    this.comboBoxHorizont.Enabled = false;
                    this.comboBoxPunkt.Enabled = false;
                }
            } else {
                if (this.checkBoxDeltaH.Enabled) {
                    this.maskedTextBoxDeltaH.Enabled = false;
                    this.maskedTextBoxDeltaH.ResetText();
                    this.checkBoxAbsoluteHöhe.Enabled = true;
                    this.maskedTextBoxAbsoluteHöhe.Enabled = false;
                    this.comboBoxHorizont.Enabled = false;
                    this.comboBoxPunkt.Enabled = false;
                }
            }
        }

        private void checkBoxAbsoluteHöhe_CheckedChanged(object sender, EventArgs e) {
            // Checking absolute height enables its field and both combos and locks Δh; unchecking
            // clears the field and combo texts and unlocks the Δh check box.
            if (this.checkBoxAbsoluteHöhe.Checked) {
                if (this.checkBoxAbsoluteHöhe.Enabled) {
                    this.maskedTextBoxDeltaH.Enabled = false;
                    this.checkBoxDeltaH.Enabled = false;
                    this.maskedTextBoxAbsoluteHöhe.Enabled = true;
                    this.maskedTextBoxAbsoluteHöhe.ResetText();
                    this.comboBoxHorizont.Enabled = true;
                    this.comboBoxPunkt.Enabled = true;
                }
            } else {
                if (this.checkBoxAbsoluteHöhe.Checked == false && this.checkBoxAbsoluteHöhe.Enabled) {
                    this.maskedTextBoxDeltaH.Enabled = false;
                    this.checkBoxDeltaH.Enabled = true;
                    this.maskedTextBoxAbsoluteHöhe.Enabled = false;
                    this.comboBoxHorizont.Enabled = false;
                    this.comboBoxPunkt.Enabled = false;
                    this.maskedTextBoxAbsoluteHöhe.ResetText();
                    this.comboBoxHorizont.ResetText();
                    this.comboBoxPunkt.ResetText();
                }
            }
        }

        /// <summary>
        /// Shows the Punkt_strZGes of the first point whose name equals the combo text; with no
        /// match the label keeps its previous text, and the OK handler uses that text as the
        /// reference height.
        /// </summary>
        private void comboBoxPunkt_SelectedIndexChanged(object sender, EventArgs e) {
            if (this.isLoaded) {
                for (int i = 0; i < this.dataTablePoints.Rows.Count; i++) {
                    if (this.dataTablePoints.Rows[i]["Punkt_strName"].ToString() == this.comboBoxPunkt.Text.Trim()) {
                        this.labelAbsoluterWert.Text = this.dataTablePoints.Rows[i]["Punkt_strZGes"].ToString();
                        break;
                    }
                }
            }
        }

        private void comboBoxHorizont_SelectedIndexChanged(object sender, EventArgs e) {
            if (this.isLoaded) {
                // Reloads the points of the chosen horizon and rebinds the point combo; any
                // failure is swallowed, so the combo keeps its previous data.
                try {
                    this.dataTablePoints = this.mainForm.createFilteredSortedDataTable("tabPunkt", "Punkt_strHorizontID = \'" + this.comboBoxHorizont.SelectedValue?.ToString() + "\'", "Punkt_strName", "", null);
                    this.comboBoxPunkt.DataSource = this.dataTablePoints;
                    this.comboBoxPunkt.DisplayMember = "Punkt_strName";
                    this.comboBoxPunkt.ValueMember = "Horizont_strID";
                } catch { }
            }
        }

        private void CCopyStation_Load(object sender, EventArgs e) {
            this.canMove = true;
        }

        private void CCopyStation_Move(object sender, EventArgs e) {
            if (this.canMove) {
                // The form is dimmed while it is dragged; ResizeEnd, which Windows Forms also
                // raises when a move ends, restores full opacity.
                this.Opacity = .5;
            }
        }

        private void CCopyStation_ResizeEnd(object sender, EventArgs e) {
            this.Opacity = 1.0;
        }

        private void CCopyStation_KeyDown(object sender, KeyEventArgs e) {
            // Return runs the same copy as the OK button by calling its handler directly, not
            // through the button.
            if (e.KeyCode == Keys.Return) {
                EventArgs eArgs = new EventArgs();
                this.buttonCCopyStationOK_Click(this.buttonCCopyStationOK, eArgs);
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // Only the designer container is disposed here, and only when called with disposing
            // set to true.
            if (disposing) {
                if (this.components != null) {
                    this.components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.labelCCopyStationActStation = new Label();
            this.textBoxCCopyStationActStation = new TextBox();
            this.labelCCopyStationZielStation = new Label();
            this.checkedListBoxCCopyStationHorizonte = new CheckedListBox();
            this.groupBoxCCopyStationHorizonte = new GroupBox();
            this.buttonCCopyStationOK = new Button();
            this.buttonCCopyStationBeenden = new Button();
            this.maskedTextBoxCCopyStationZielStation = new TextBox();
            this.maskedTextBoxDeltaH = new MaskedTextBox();
            this.checkBoxDeltaH = new CheckBox();
            this.checkBoxAbsoluteHöhe = new CheckBox();
            this.labelHorizont = new Label();
            this.labelPunkt = new Label();
            this.comboBoxHorizont = new ComboBox();
            this.comboBoxPunkt = new ComboBox();
            this.maskedTextBoxAbsoluteHöhe = new MaskedTextBox();
            this.labelAbsoluterWert = new Label();
            this.labelÄndernIn = new Label();
            this.helpProviderCCopyStation = new HelpProvider();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.groupBoxCCopyStationHorizonte.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelCCopyStationActStation
            // 
            this.labelCCopyStationActStation.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.labelCCopyStationActStation, 2);
            this.labelCCopyStationActStation.Dock = DockStyle.Fill;
            this.labelCCopyStationActStation.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelCCopyStationActStation.Location = new Point(8, 8);
            this.labelCCopyStationActStation.Margin = new Padding(0);
            this.labelCCopyStationActStation.Name = "labelCCopyStationActStation";
            this.labelCCopyStationActStation.Size = new Size(141, 27);
            this.labelCCopyStationActStation.TabIndex = 0;
            this.labelCCopyStationActStation.Text = "Stations-Name Ursprung:";
            this.labelCCopyStationActStation.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // textBoxCCopyStationActStation
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.textBoxCCopyStationActStation, 3);
            this.textBoxCCopyStationActStation.Dock = DockStyle.Fill;
            this.textBoxCCopyStationActStation.Enabled = false;
            this.textBoxCCopyStationActStation.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.helpProviderCCopyStation.SetHelpString(this.textBoxCCopyStationActStation, "Name der Station, die angezeigt wird!");
            this.textBoxCCopyStationActStation.Location = new Point(152, 11);
            this.textBoxCCopyStationActStation.Name = "textBoxCCopyStationActStation";
            this.helpProviderCCopyStation.SetShowHelp(this.textBoxCCopyStationActStation, true);
            this.textBoxCCopyStationActStation.Size = new Size(149, 22);
            this.textBoxCCopyStationActStation.TabIndex = 1;
            // 
            // labelCCopyStationZielStation
            // 
            this.labelCCopyStationZielStation.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.labelCCopyStationZielStation, 2);
            this.labelCCopyStationZielStation.Dock = DockStyle.Fill;
            this.labelCCopyStationZielStation.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelCCopyStationZielStation.Location = new Point(8, 35);
            this.labelCCopyStationZielStation.Margin = new Padding(0);
            this.labelCCopyStationZielStation.Name = "labelCCopyStationZielStation";
            this.labelCCopyStationZielStation.Size = new Size(141, 27);
            this.labelCCopyStationZielStation.TabIndex = 2;
            this.labelCCopyStationZielStation.Text = "Stations-Name Ziel:";
            this.labelCCopyStationZielStation.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // checkedListBoxCCopyStationHorizonte
            // 
            this.checkedListBoxCCopyStationHorizonte.CheckOnClick = true;
            this.checkedListBoxCCopyStationHorizonte.Dock = DockStyle.Fill;
            this.checkedListBoxCCopyStationHorizonte.FormattingEnabled = true;
            this.helpProviderCCopyStation.SetHelpString(this.checkedListBoxCCopyStationHorizonte, "Horizonte, die aktiv sind, werden kopiert!");
            this.checkedListBoxCCopyStationHorizonte.Location = new Point(3, 18);
            this.checkedListBoxCCopyStationHorizonte.Name = "checkedListBoxCCopyStationHorizonte";
            this.helpProviderCCopyStation.SetShowHelp(this.checkedListBoxCCopyStationHorizonte, true);
            this.checkedListBoxCCopyStationHorizonte.Size = new Size(284, 151);
            this.checkedListBoxCCopyStationHorizonte.TabIndex = 5;
            // 
            // groupBoxCCopyStationHorizonte
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.groupBoxCCopyStationHorizonte, 5);
            this.groupBoxCCopyStationHorizonte.Controls.Add(this.checkedListBoxCCopyStationHorizonte);
            this.groupBoxCCopyStationHorizonte.Dock = DockStyle.Fill;
            this.groupBoxCCopyStationHorizonte.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxCCopyStationHorizonte.Location = new Point(11, 65);
            this.groupBoxCCopyStationHorizonte.Name = "groupBoxCCopyStationHorizonte";
            this.groupBoxCCopyStationHorizonte.Size = new Size(290, 172);
            this.groupBoxCCopyStationHorizonte.TabIndex = 4;
            this.groupBoxCCopyStationHorizonte.TabStop = false;
            this.groupBoxCCopyStationHorizonte.Text = "Vorhandene Horizonte";
            // 
            // buttonCCopyStationOK
            // 
            this.buttonCCopyStationOK.Dock = DockStyle.Fill;
            this.buttonCCopyStationOK.Enabled = false;
            this.buttonCCopyStationOK.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.helpProviderCCopyStation.SetHelpString(this.buttonCCopyStationOK, "Abschluss");
            this.buttonCCopyStationOK.Location = new Point(79, 383);
            this.buttonCCopyStationOK.Margin = new Padding(0);
            this.buttonCCopyStationOK.Name = "buttonCCopyStationOK";
            this.helpProviderCCopyStation.SetShowHelp(this.buttonCCopyStationOK, true);
            this.buttonCCopyStationOK.Size = new Size(70, 27);
            this.buttonCCopyStationOK.TabIndex = 15;
            this.buttonCCopyStationOK.Text = "OK";
            this.buttonCCopyStationOK.UseVisualStyleBackColor = true;
            this.buttonCCopyStationOK.Click += this.buttonCCopyStationOK_Click;
            // 
            // buttonCCopyStationBeenden
            // 
            this.buttonCCopyStationBeenden.Dock = DockStyle.Fill;
            this.buttonCCopyStationBeenden.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.helpProviderCCopyStation.SetHelpString(this.buttonCCopyStationBeenden, "Abbruch");
            this.buttonCCopyStationBeenden.Location = new Point(163, 383);
            this.buttonCCopyStationBeenden.Margin = new Padding(0);
            this.buttonCCopyStationBeenden.Name = "buttonCCopyStationBeenden";
            this.helpProviderCCopyStation.SetShowHelp(this.buttonCCopyStationBeenden, true);
            this.buttonCCopyStationBeenden.Size = new Size(70, 27);
            this.buttonCCopyStationBeenden.TabIndex = 16;
            this.buttonCCopyStationBeenden.Text = "Abbrechen";
            this.buttonCCopyStationBeenden.UseVisualStyleBackColor = true;
            this.buttonCCopyStationBeenden.Click += this.buttonCCopyStationBeenden_Click;
            // 
            // maskedTextBoxCCopyStationZielStation
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.maskedTextBoxCCopyStationZielStation, 3);
            this.maskedTextBoxCCopyStationZielStation.Dock = DockStyle.Fill;
            this.maskedTextBoxCCopyStationZielStation.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.helpProviderCCopyStation.SetHelpString(this.maskedTextBoxCCopyStationZielStation, "Neuer Stations-Name der duplizierten Station!");
            this.maskedTextBoxCCopyStationZielStation.Location = new Point(152, 38);
            this.maskedTextBoxCCopyStationZielStation.Name = "maskedTextBoxCCopyStationZielStation";
            this.helpProviderCCopyStation.SetShowHelp(this.maskedTextBoxCCopyStationZielStation, true);
            this.maskedTextBoxCCopyStationZielStation.Size = new Size(149, 22);
            this.maskedTextBoxCCopyStationZielStation.TabIndex = 3;
            this.maskedTextBoxCCopyStationZielStation.TextChanged += this.textBoxCCopyStation_TextChanged;
            this.maskedTextBoxCCopyStationZielStation.KeyPress += this.textBoxCCopyStation_KeyPress;
            // 
            // maskedTextBoxDeltaH
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.maskedTextBoxDeltaH, 3);
            this.maskedTextBoxDeltaH.Dock = DockStyle.Fill;
            this.maskedTextBoxDeltaH.Enabled = false;
            this.maskedTextBoxDeltaH.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.helpProviderCCopyStation.SetHelpString(this.maskedTextBoxDeltaH, "Wert (z.B. -0,35 oder 0) für die Höhenverschiebung!");
            this.maskedTextBoxDeltaH.Location = new Point(152, 243);
            this.maskedTextBoxDeltaH.Name = "maskedTextBoxDeltaH";
            this.helpProviderCCopyStation.SetShowHelp(this.maskedTextBoxDeltaH, true);
            this.maskedTextBoxDeltaH.Size = new Size(149, 22);
            this.maskedTextBoxDeltaH.TabIndex = 7;
            // 
            // checkBoxDeltaH
            // 
            this.checkBoxDeltaH.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.checkBoxDeltaH, 2);
            this.checkBoxDeltaH.Dock = DockStyle.Fill;
            this.checkBoxDeltaH.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxDeltaH.Location = new Point(11, 243);
            this.checkBoxDeltaH.Name = "checkBoxDeltaH";
            this.checkBoxDeltaH.Size = new Size(135, 21);
            this.checkBoxDeltaH.TabIndex = 6;
            this.checkBoxDeltaH.Text = "Höhenverschiebung";
            this.checkBoxDeltaH.UseVisualStyleBackColor = true;
            this.checkBoxDeltaH.CheckedChanged += this.checkBoxDeltaH_CheckedChanged;
            // 
            // checkBoxAbsoluteHöhe
            // 
            this.checkBoxAbsoluteHöhe.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.checkBoxAbsoluteHöhe, 2);
            this.checkBoxAbsoluteHöhe.Dock = DockStyle.Fill;
            this.checkBoxAbsoluteHöhe.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxAbsoluteHöhe.Location = new Point(11, 270);
            this.checkBoxAbsoluteHöhe.Name = "checkBoxAbsoluteHöhe";
            this.checkBoxAbsoluteHöhe.Size = new Size(135, 21);
            this.checkBoxAbsoluteHöhe.TabIndex = 8;
            this.checkBoxAbsoluteHöhe.Text = "Absolute Höhe";
            this.checkBoxAbsoluteHöhe.UseVisualStyleBackColor = true;
            this.checkBoxAbsoluteHöhe.CheckedChanged += this.checkBoxAbsoluteHöhe_CheckedChanged;
            // 
            // labelHorizont
            // 
            this.labelHorizont.AutoSize = true;
            this.labelHorizont.Dock = DockStyle.Fill;
            this.labelHorizont.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelHorizont.Location = new Point(79, 294);
            this.labelHorizont.Margin = new Padding(0);
            this.labelHorizont.Name = "labelHorizont";
            this.labelHorizont.Size = new Size(70, 27);
            this.labelHorizont.TabIndex = 9;
            this.labelHorizont.Text = "Horizont:";
            this.labelHorizont.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // labelPunkt
            // 
            this.labelPunkt.AutoSize = true;
            this.labelPunkt.Dock = DockStyle.Fill;
            this.labelPunkt.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelPunkt.Location = new Point(79, 321);
            this.labelPunkt.Margin = new Padding(0);
            this.labelPunkt.Name = "labelPunkt";
            this.labelPunkt.Size = new Size(70, 27);
            this.labelPunkt.TabIndex = 11;
            this.labelPunkt.Text = "Punkt:";
            this.labelPunkt.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // comboBoxHorizont
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.comboBoxHorizont, 3);
            this.comboBoxHorizont.Dock = DockStyle.Fill;
            this.comboBoxHorizont.Enabled = false;
            this.comboBoxHorizont.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxHorizont.FormattingEnabled = true;
            this.helpProviderCCopyStation.SetHelpString(this.comboBoxHorizont, "Horizont, in dem der Bezugspunkt liegt!");
            this.comboBoxHorizont.Location = new Point(152, 297);
            this.comboBoxHorizont.Name = "comboBoxHorizont";
            this.helpProviderCCopyStation.SetShowHelp(this.comboBoxHorizont, true);
            this.comboBoxHorizont.Size = new Size(149, 21);
            this.comboBoxHorizont.TabIndex = 10;
            this.comboBoxHorizont.SelectedIndexChanged += this.comboBoxHorizont_SelectedIndexChanged;
            // 
            // comboBoxPunkt
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.comboBoxPunkt, 3);
            this.comboBoxPunkt.Dock = DockStyle.Fill;
            this.comboBoxPunkt.Enabled = false;
            this.comboBoxPunkt.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxPunkt.FormattingEnabled = true;
            this.helpProviderCCopyStation.SetHelpString(this.comboBoxPunkt, "Bezugspunkt wählen!");
            this.comboBoxPunkt.Location = new Point(152, 324);
            this.comboBoxPunkt.Name = "comboBoxPunkt";
            this.helpProviderCCopyStation.SetShowHelp(this.comboBoxPunkt, true);
            this.comboBoxPunkt.Size = new Size(149, 21);
            this.comboBoxPunkt.TabIndex = 12;
            this.comboBoxPunkt.SelectedIndexChanged += this.comboBoxPunkt_SelectedIndexChanged;
            // 
            // maskedTextBoxAbsoluteHöhe
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.maskedTextBoxAbsoluteHöhe, 3);
            this.maskedTextBoxAbsoluteHöhe.Dock = DockStyle.Fill;
            this.maskedTextBoxAbsoluteHöhe.Enabled = false;
            this.maskedTextBoxAbsoluteHöhe.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.helpProviderCCopyStation.SetHelpString(this.maskedTextBoxAbsoluteHöhe, "Absolute Höhe in der XYZ-Mitte!");
            this.maskedTextBoxAbsoluteHöhe.Location = new Point(152, 351);
            this.maskedTextBoxAbsoluteHöhe.Name = "maskedTextBoxAbsoluteHöhe";
            this.helpProviderCCopyStation.SetShowHelp(this.maskedTextBoxAbsoluteHöhe, true);
            this.maskedTextBoxAbsoluteHöhe.Size = new Size(149, 22);
            this.maskedTextBoxAbsoluteHöhe.TabIndex = 14;
            // 
            // labelAbsoluterWert
            // 
            this.labelAbsoluterWert.AutoSize = true;
            this.labelAbsoluterWert.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelAbsoluterWert.ForeColor = Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.labelAbsoluterWert.Location = new Point(137, 258);
            this.labelAbsoluterWert.Name = "labelAbsoluterWert";
            this.labelAbsoluterWert.Size = new Size(0, 15);
            this.labelAbsoluterWert.TabIndex = 20;
            // 
            // labelÄndernIn
            // 
            this.labelÄndernIn.AutoSize = true;
            this.labelÄndernIn.Dock = DockStyle.Fill;
            this.labelÄndernIn.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelÄndernIn.Location = new Point(79, 348);
            this.labelÄndernIn.Margin = new Padding(0);
            this.labelÄndernIn.Name = "labelÄndernIn";
            this.labelÄndernIn.Size = new Size(70, 27);
            this.labelÄndernIn.TabIndex = 13;
            this.labelÄndernIn.Text = "ändern in:";
            this.labelÄndernIn.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 7;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 8F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 14F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            this.tableLayoutPanel1.Controls.Add(this.groupBoxCCopyStationHorizonte, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelÄndernIn, 2, 8);
            this.tableLayoutPanel1.Controls.Add(this.buttonCCopyStationBeenden, 4, 10);
            this.tableLayoutPanel1.Controls.Add(this.maskedTextBoxAbsoluteHöhe, 3, 8);
            this.tableLayoutPanel1.Controls.Add(this.buttonCCopyStationOK, 2, 10);
            this.tableLayoutPanel1.Controls.Add(this.labelCCopyStationZielStation, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxPunkt, 3, 7);
            this.tableLayoutPanel1.Controls.Add(this.maskedTextBoxCCopyStationZielStation, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxHorizont, 3, 6);
            this.tableLayoutPanel1.Controls.Add(this.textBoxCCopyStationActStation, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelCCopyStationActStation, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxDeltaH, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.labelPunkt, 2, 7);
            this.tableLayoutPanel1.Controls.Add(this.maskedTextBoxDeltaH, 3, 4);
            this.tableLayoutPanel1.Controls.Add(this.labelHorizont, 2, 6);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxAbsoluteHöhe, 1, 5);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 12;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 8F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 8F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 8F));
            this.tableLayoutPanel1.Size = new Size(314, 418);
            this.tableLayoutPanel1.TabIndex = 21;
            // 
            // CCopyStation
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(314, 418);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.labelAbsoluterWert);
            this.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MaximumSize = new Size(330, 457);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(330, 457);
            this.Name = "CCopyStation";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Station kopieren...";
            this.Load += this.CCopyStation_Load;
            this.ResizeEnd += this.CCopyStation_ResizeEnd;
            this.KeyDown += this.CCopyStation_KeyDown;
            this.Move += this.CCopyStation_Move;
            this.groupBoxCCopyStationHorizonte.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
