/*
 * A modeless form where the user picks a source station, source horizon and source point, a
 * destination horizon and, optionally, a destination point, and then passes these choices to the
 * main form's retrievePositionMarking. CallFunction creates the shared interactive context and one
 * dialog instance, and keeps both in static fields. The four pick buttons set selectionIndicator
 * and call runFunctionPerform, which lets the user click an object in the graphics view and writes
 * its horizon and point into the matching combo boxes. The combo boxes cascade: a station change
 * reloads both horizon lists, and a horizon change reloads its point list. The isDataLoaded flag
 * keeps every change handler idle until the constructor has filled all lists.
 */
namespace BELVOLIO.Visualisierung
{
    public class RetrievePositionDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// Set by each pick button just before runFunctionPerform runs. That method reads it to
        /// choose the extra selection layer and to decide which pair of combo boxes receives the
        /// clicked values. After a matching pick it is reset to empty.
        /// </summary>
        private string selectionIndicator = "";

        /// <summary>
        /// Set to true only by Cancel and to false only by OK. A form closed any other way keeps
        /// its initial false.
        /// </summary>
        private bool isCancelled;
        /// <summary>
        /// Stays false until the last line of the constructor. Assigning DataSource during
        /// construction raises the change handlers, and this flag makes them return at once instead
        /// of rebuilding lists that are still being filled.
        /// </summary>
        private bool isDataLoaded;
        /// <summary>
        /// Taken from easyQP.Get() in the constructor. It supplies every data table and receives
        /// the final choices when OK is clicked.
        /// </summary>
        private easyQP mainForm;
        /// <summary>
        /// The instance created by CallFunction. runFunctionPerform and the pick-button handlers
        /// work on this instance, not on the form whose button was clicked, so they refer to the
        /// same form only when that form was made through CallFunction.
        /// </summary>
        private static RetrievePositionDialog retrieveDialog;
        /// <summary>
        /// Created in CallFunction and shared by every pick and by OK. OK cancels its current
        /// function before closing.
        /// </summary>
        private static lorlaZa.graphicInteractiveContext gif;

        private System.Windows.Forms.CheckBox checkBoxDestinationPoint;
        private System.Windows.Forms.ComboBox comboBoxDestinationPoint;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button buttonOKHorizon;
        private System.Windows.Forms.ComboBox comboBoxDestinationHorizon;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.RadioButton radioButtonBelow;
        private System.Windows.Forms.RadioButton radioButtonAbove;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox comboBoxSourcePoint;
        private System.Windows.Forms.ComboBox comboBoxSourceHorizon;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.CheckBox checkBoxKeepCheckState;
        private System.Windows.Forms.ComboBox comboBoxSourceStation;
        private System.Windows.Forms.Label label6;


        /// <summary>
        /// Each table is replaced with a new one from createFilteredSortedDataTable whenever its
        /// filter value changes. The source and destination horizon tables are built from the same
        /// filter but kept as separate tables. Two combo boxes bound to one table on the same form
        /// would share a single current row, so selecting in one would move the other.
        /// </summary>
        private System.Data.DataTable dataTableSourceStation = new System.Data.DataTable();
        private System.Data.DataTable dataTableSourceHorizon = new System.Data.DataTable();
        private System.Data.DataTable dataTableSourcePoint = new System.Data.DataTable();

        private System.Data.DataTable dataTableDestHorizon = new System.Data.DataTable();
        private System.Data.DataTable dataTableDestPoint = new System.Data.DataTable();
        private System.Windows.Forms.Button buttonFirstHorizont;
        private System.Windows.Forms.Button buttonFirstPoint;
        private System.Windows.Forms.Button buttonSecondHorizont;
        private System.Windows.Forms.Button buttonSecondPoint;
        private System.Windows.Forms.HelpProvider helpProviderRetrievePositionDialog;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.ComponentModel.IContainer components;


        public RetrievePositionDialog()
        {

            InitializeComponent();

            // Must run before any table is built, because every list below comes from mainForm.
            this.mainForm = easyQP.Get();

            // The station list is filtered by the main form's ActSelectedAxisID, which is placed
            // between two fixed filter pieces.
            this.dataTableSourceStation = this.mainForm.createFilteredSortedDataTable(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1510), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(3676) + this.mainForm.ActSelectedAxisID + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1554), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1557), "", null);
            // Suggest-and-append auto-completion draws on the bound list items. The DropDown and
            // DropDownClosed handlers switch it off while the list is open and restore it
            // afterwards.
            this.comboBoxSourceStation.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboBoxSourceStation.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            // Binding a non-empty table selects its first row. SelectedValue on the next horizon
            // load is therefore the first station's value member, so this line expects at least
            // one station row.
            this.comboBoxSourceStation.DataSource = this.dataTableSourceStation;
            this.comboBoxSourceStation.DisplayMember = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1590);
            this.comboBoxSourceStation.ValueMember = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(3550);


            // The filter is built by concatenation. For example, a selected station value of 12
            // gives the first piece + "12" + the closing piece.
            this.dataTableSourceHorizon = this.mainForm.createFilteredSortedDataTable(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1615), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1525) + this.comboBoxSourceStation.SelectedValue.ToString() + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1554), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1682), "", null);
            this.comboBoxSourceHorizon.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboBoxSourceHorizon.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxSourceHorizon.DataSource = this.dataTableSourceHorizon;
            this.comboBoxSourceHorizon.DisplayMember = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2377);
            this.comboBoxSourceHorizon.ValueMember = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1757);

            // The ?. operator turns a missing horizon selection into null, and concatenating null
            // adds nothing. With no horizon selected, the filter therefore holds the two fixed
            // pieces with nothing between them.
            this.dataTableSourcePoint = this.mainForm.createFilteredSortedDataTable(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1715), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1726) + this.comboBoxSourceHorizon.SelectedValue?.ToString() + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1554), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1780), "", null);
            // The point combo is filled by hand instead of being bound. It gets two fixed leading
            // entries, then the text of one column from each row. For example, three point rows
            // give five items: indices 0 and 1 are the fixed entries and 2 to 4 are the points.
            this.comboBoxSourcePoint.Items.Clear();
            this.comboBoxSourcePoint.Items.Add(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(75599));
            this.comboBoxSourcePoint.Items.Add(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(75640));
            for (int i = 0; i < this.dataTableSourcePoint.Rows.Count; i++)
            {
                int id1 = this.comboBoxSourcePoint.Items.Add(this.dataTableSourcePoint.Rows[i][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1816)].ToString());
            }

            // The destination horizons are filtered by the source station as well, because the
            // form has no separate destination station. The same holds on every reload in the
            // station handler.
            this.dataTableDestHorizon = this.mainForm.createFilteredSortedDataTable(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1615), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1525) + this.comboBoxSourceStation.SelectedValue.ToString() + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1554), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1682), "", null);
            this.comboBoxDestinationHorizon.DataSource = this.dataTableDestHorizon;
            this.comboBoxDestinationHorizon.DisplayMember = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2377);
            this.comboBoxDestinationHorizon.ValueMember = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1757);

            // The destination points depend on the destination horizon just bound, in the same way
            // the source points depend on the source horizon.
            this.dataTableDestPoint = this.mainForm.createFilteredSortedDataTable(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1715), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1726) + this.comboBoxDestinationHorizon.SelectedValue?.ToString() + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1554), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1780), "", null);
            this.comboBoxDestinationPoint.Items.Clear();
            this.comboBoxDestinationPoint.Items.Add(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(75599));
            this.comboBoxDestinationPoint.Items.Add(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(75640));
            for (int i = 0; i < this.dataTableDestPoint.Rows.Count; i++)
            {
                this.comboBoxDestinationPoint.Items.Add(this.dataTableDestPoint.Rows[i][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1816)].ToString());
            }

            // Set only after every list is filled, which opens the handlers that rebuild lists on
            // later user changes.
            this.isDataLoaded = true;

        }

        /// <summary>
        /// Returns the instance stored by the most recent CallFunction, or null if CallFunction has
        /// not run yet.
        /// </summary>
        public static RetrievePositionDialog Get()
        {
            return retrieveDialog;
        }

        /// <summary>
        /// The four text properties return the trimmed visible text, not the selected value. Text
        /// that was typed, or written by runFunctionPerform, is returned even when it matches no
        /// list entry.
        /// </summary>
        public string SourceHorizon
        {
            get { return this.comboBoxSourceHorizon.Text.Trim(); }
        }
        public string SourcePoint
        {
            get { return this.comboBoxSourcePoint.Text.Trim(); }
        }
        public string DestinationHorizon
        {
            get { return this.comboBoxDestinationHorizon.Text.Trim(); }
        }
        public string DestinationPoint
        {
            get { return this.comboBoxDestinationPoint.Text.Trim(); }
        }

        /// <summary>
        /// Both radio buttons are placed directly in the same layout panel, so they exclude each
        /// other. False therefore means the below option is chosen.
        /// </summary>
        public bool IsAboveHorizon
        {
            get { return this.radioButtonAbove.Checked; }
        }
        public bool IsCancelled
        {
            get { return this.isCancelled; }
        }

        /// <summary>
        /// This is the same checkbox whose handler enables the destination point combo and its pick
        /// button.
        /// </summary>
        public bool IsPointCheck
        {
            get { return this.checkBoxDestinationPoint.Checked; }
        }
        /// <summary>
        /// Returned as checked. It is one of the values passed on to the main form when OK is
        /// clicked.
        /// </summary>
        public bool KeepCheckState
        {
            get { return this.checkBoxKeepCheckState.Checked; }
        }

        /// <summary>
        /// This handler is wired to the button named buttonOKHorizon. Only the source point is
        /// required. The emptiness test looks at the untrimmed text, while SourcePoint hands on the
        /// trimmed text.
        /// </summary>
        private void buttonOK_Click(object sender, System.EventArgs e)
        {
            if (this.comboBoxSourcePoint.Text == "")
            {
                // After the message box the method returns, leaving the form open and isCancelled
                // unchanged.
                System.Windows.Forms.DialogResult dr = System.Windows.Forms.MessageBox.Show(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(75437), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(75556),
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);

                return;
            }
            // Set before the main form is called, so anything the main form reads during the call
            // already sees a confirmed dialog.
            isCancelled = false;
            // The seven values go in this order: source horizon, source point, destination
            // horizon, destination point, point-check flag, above flag, keep-check flag.
            this.mainForm.retrievePositionMarking(this.SourceHorizon, this.SourcePoint, this.DestinationHorizon,
                                                      this.DestinationPoint, this.IsPointCheck, this.IsAboveHorizon,
                                                      this.KeepCheckState);

            // Ends any interactive function still running on the shared context before the form
            // closes.
            gif.CancelCurrentFunction();
            this.Close();
        }

        /// <summary>
        /// The destination point combo and its pick button start disabled. This handler keeps both
        /// enabled exactly while the checkbox is checked.
        /// </summary>
        private void checkBoxDestinationPoint_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.checkBoxDestinationPoint.Checked == true)
            {
                this.comboBoxDestinationPoint.Enabled = true;
                this.buttonSecondPoint.Enabled = true;

            }
            else
            {
                this.comboBoxDestinationPoint.Enabled = false;
                this.buttonSecondPoint.Enabled = false;
            }
        }

        /// <summary>
        /// Closes without calling the main form, so no marking is retrieved.
        /// </summary>
        private void buttonCancel_Click(object sender, System.EventArgs e)
        {
            isCancelled = true;
            this.Close();
        }

        /// <summary>
        /// A station change rebuilds both horizon lists from the newly selected station value.
        /// </summary>
        private void comboBoxSourceStation_SelectedIndexChanged(object sender, System.EventArgs e)
        {


            if (!this.isDataLoaded) return;
            // An empty station text skips the rebuild and leaves both horizon lists as they were.
            if (this.comboBoxSourceStation.Text != "")
            {
                this.dataTableSourceHorizon = this.mainForm.createFilteredSortedDataTable(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1615), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1525) + this.comboBoxSourceStation.SelectedValue.ToString() + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1554), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1682), "", null);
                // Here the member names are set before DataSource is assigned, the reverse of the
                // constructor order. Rebinding moves the horizon selection, and the horizon
                // handlers then rebuild the point lists, so a station change cascades down to the
                // points.
                this.comboBoxSourceHorizon.DisplayMember = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2377);
                this.comboBoxSourceHorizon.ValueMember = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1757);
                this.comboBoxSourceHorizon.DataSource = this.dataTableSourceHorizon;


                // Filtered by the source station again, so source and destination horizons always
                // offer the same choices.
                this.dataTableDestHorizon = this.mainForm.createFilteredSortedDataTable(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1615), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1525) + this.comboBoxSourceStation.SelectedValue.ToString() + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1554), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1682), "", null);
                this.comboBoxDestinationHorizon.DisplayMember = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2377);
                this.comboBoxDestinationHorizon.ValueMember = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1757);
                this.comboBoxDestinationHorizon.DataSource = this.dataTableDestHorizon;

            }
        }

        /// <summary>
        /// Rebuilds the source point list the same way as the constructor: Items.Clear first, so
        /// repeated triggers never add duplicate entries, then the two fixed entries, then one
        /// entry per row.
        /// </summary>
        private void comboBoxSourceHorizon_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!this.isDataLoaded) return;
            if (this.comboBoxSourceHorizon.Text != "")
            {
                this.dataTableSourcePoint = this.mainForm.createFilteredSortedDataTable(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1715),
                    A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1726) + this.comboBoxSourceHorizon.SelectedValue?.ToString() + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1554), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1780), "", null);
                this.comboBoxSourcePoint.Items.Clear();
                this.comboBoxSourcePoint.Items.Add(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(75599));
                int localId1 = this.comboBoxSourcePoint.Items.Add(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(75640));
                for (int i = 0; i < this.dataTableSourcePoint.Rows.Count; i++)
                {
                    int localId2 = this.comboBoxSourcePoint.Items.Add(this.dataTableSourcePoint.Rows[i][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1816)].ToString());
                }
            }
        }

        /// <summary>
        /// This is the destination counterpart of the source horizon handler. It refills the
        /// destination point list from the newly selected destination horizon.
        /// </summary>
        private void comboBoxDestinationHorizon_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!this.isDataLoaded) return;
            if (this.comboBoxDestinationHorizon.Text != "")
            {
                this.dataTableDestPoint = this.mainForm.createFilteredSortedDataTable(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1715),
                    A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1726) + this.comboBoxDestinationHorizon.SelectedValue?.ToString() + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1554), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1780), "", null);
                this.comboBoxDestinationPoint.Items.Clear();
                this.comboBoxDestinationPoint.Items.Add(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(75599));
                int localId1 = this.comboBoxDestinationPoint.Items.Add(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(75640));
                for (int i = 0; i < this.dataTableDestPoint.Rows.Count; i++)
                {
                    localId1 = this.comboBoxDestinationPoint.Items.Add(this.dataTableDestPoint.Rows[i][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1816)].ToString());
                }
            }
        }


        /// <summary>
        /// A new context is created first, then a new dialog, and each replaces the previous static
        /// value. Show is modeless, so the graphics view stays usable for the picks that
        /// runFunctionPerform starts while the dialog is open.
        /// </summary>
        public static void CallFunction()
        {
            gif = easyQP.Get().gcMain.CreateInteractiveContext();
            retrieveDialog = new RetrievePositionDialog();
            retrieveDialog.Show();
        }

        /// <summary>
        /// Works only through the static fields, so CallFunction must have run first. It configures
        /// layer selection from selectionIndicator, then waits in a loop for the user's click.
        /// </summary>
        public static void runFunctionPerform()
        {

            // The radius comes from the first row of a configuration table. double.Parse uses the
            // current culture and throws if the text is not a number.
            gif.SetSelectionRadius(
                double.Parse(easyQP.Get().CfgDataSet.Tables[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(33564)].Rows[0][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(11015)].ToString()));
            // Selection is reset to layer mode and one layer is always enabled. The branches below
            // add one more layer, depending on which button started the pick.
            gif.InitSelectionByLayer();
            gif.UseSelectionByLayer(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(33540));
            // The indicators set by the two horizon buttons lead here. The point buttons'
            // indicators lead to the next branch. Any other indicator enables the same layer again
            // as above.
            if (retrieveDialog.selectionIndicator == A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(75683) || retrieveDialog.selectionIndicator == A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(75710))
            {
                gif.UseSelectionByLayer(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(71972));
            }
            else if (retrieveDialog.selectionIndicator == A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(75739) || retrieveDialog.selectionIndicator == A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(75760))
            {
                gif.UseSelectionByLayer(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(33551));
            }
            else
            {
                gif.UseSelectionByLayer(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(33540));
            }


            // The value passed here is the same value later compared with the first field of the
            // picked string to recognise a point record.
            global::easyQP.Visualisierung.SelectionHelper.StartPointSelection(gif, A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1715));

            // The loop repeats for input kinds other than a selection or a special event. It also
            // repeats when a selection yields no usable object. It ends on a recognised record, on
            // an unrecognised record, or on a special event.
            while (true)
            {
                lorlaZa.InputKind kind = gif.SelectMultipleObjects();
                if (kind == lorlaZa.InputKind.InputSelect)
                {
                    // At least one point was clicked
                    System.Collections.Generic.List<object> SelectedObjects = gif.SelectedObjects;

                    string SelectedString = "";

                    // With several objects under the click, the user chooses one in a
                    // PointSelectDialog placed at the last clicked mouse position. If that dialog
                    // cannot be filled from the list, the loop waits for another click.
                    if (SelectedObjects.Count > 1)
                    {
                        PointSelectDialog psd = new PointSelectDialog();

                        if (!psd.initializeListValues(SelectedObjects, A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1715)))
                            continue;

                        psd.Location = easyQP.Get().actualClickedMousePositionPoint;
                        System.Windows.Forms.DialogResult dresult = psd.ShowDialog();

                        // The chosen string is read whatever button closed the list dialog.
                        SelectedString = psd.ActSelectedObjectString;
                    }
                    else
                    {
                        // A selection with no objects waits for another click.
                        if (SelectedObjects.Count != 1)
                            continue;

                        // A single hit is used directly and cast to string, so each selected
                        // object must be a string.
                        SelectedString = (string) SelectedObjects[0];
                    }

                    // Records are separated by '|'. Field 0 is the object kind and field 2 the
                    // horizon, and point records carry the point in field 5. For example, a point
                    // record splitting into six fields with H1 in field 2 and P7 in field 5 fills
                    // the horizon with H1 and the point with P7. Point records need at least six
                    // fields.
                    string[] fields = SelectedString.Split('|');
  
                    if (fields[0].ToString() == A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1715))
                    {
                        // The horizon is written first, so its TextChanged handler rebuilds the
                        // point list before the point text is set. A point record picked through a
                        // horizon button writes nothing but still ends the selection.
                        if (retrieveDialog.selectionIndicator == A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(75739))
                        {
                            retrieveDialog.comboBoxSourceHorizon.Text = fields[2].ToString();
                            retrieveDialog.comboBoxSourcePoint.Text = fields[5].ToString();

                            // Clearing the indicator means a later run without a new button click
                            // enables only the base layer.
                            retrieveDialog.selectionIndicator = "";
                        }
                        else if (retrieveDialog.selectionIndicator == A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(75760))
                        {
                            retrieveDialog.comboBoxDestinationHorizon.Text = fields[2].ToString();
                            retrieveDialog.comboBoxDestinationPoint.Text = fields[5].ToString();

                            retrieveDialog.selectionIndicator = "";
                        }

                        // A recognised point record ends the interactive function and the loop,
                        // whichever indicator was set.
                        gif.CancelCurrentFunction();
                        break;
                    }
                    else if (fields[0].ToString() == A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1615))
                    {
                        // Horizon records fill only the horizon combo, and only when a horizon
                        // button started the pick.
                        if (retrieveDialog.selectionIndicator == A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(75683))
                        {
                            retrieveDialog.comboBoxSourceHorizon.Text = fields[2].ToString();
                            retrieveDialog.selectionIndicator = "";
                        }
                        else if (retrieveDialog.selectionIndicator == A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(75710))
                        {
                            retrieveDialog.comboBoxDestinationHorizon.Text = fields[2].ToString();
                            retrieveDialog.selectionIndicator = "";
                        }

                        gif.CancelCurrentFunction();
                        break;
                    }
                    else
                    {
                        // An unrecognised record ends the loop without cancelling the context's
                        // current function.
                        break;
                    }
                }
                else if (kind == lorlaZa.InputKind.InputSpecialEvent)
                {
                    break;
                }
            }

            // Runs on every exit from the loop, because every break leads here.
            global::easyQP.Visualisierung.SelectionHelper.EndSelection();
        }

        /// <summary>
        /// Each of the four pick buttons sets its own indicator on the shared instance and then
        /// starts the same selection routine. Which button was clicked decides the layer and the
        /// target combo boxes.
        /// </summary>
        private void buttonFirstHorizont_Click(object sender, System.EventArgs e)
        {

            retrieveDialog.selectionIndicator = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(75683);

            runFunctionPerform();

        }

        private void buttonFirstPoint_Click(object sender, System.EventArgs e)
        {

            retrieveDialog.selectionIndicator = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(75739);

            runFunctionPerform();

        }

        private void buttonSecondHorizont_Click(object sender, System.EventArgs e)
        {

            retrieveDialog.selectionIndicator = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(75710);

            runFunctionPerform();

        }

        private void buttonSecondPoint_Click(object sender, System.EventArgs e)
        {

            retrieveDialog.selectionIndicator = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(75760);

            runFunctionPerform();

        }

        /// <summary>
        /// This handler covers typed or programmatically set text. It rebuilds only while a list
        /// entry is selected, so text that matches no entry leaves the old point list. Both this
        /// handler and the index handler may run for one change; Items.Clear keeps the list free of
        /// duplicates.
        /// </summary>
        private void comboBoxSourceHorizon_TextChanged(object sender, System.EventArgs e)
        {
            if (!this.isDataLoaded) return;
            if (this.comboBoxSourceHorizon.Text != "" && this.comboBoxSourceHorizon.SelectedValue != null)
            {
                this.dataTableSourcePoint = this.mainForm.createFilteredSortedDataTable(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1715),
                    A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1726) + this.comboBoxSourceHorizon.SelectedValue?.ToString() + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1554), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1780), "", null);
                this.comboBoxSourcePoint.Items.Clear();
                int localId1 = this.comboBoxSourcePoint.Items.Add(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(75599));
                int localId2 = this.comboBoxSourcePoint.Items.Add(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(75640));
                for (int i = 0; i < this.dataTableSourcePoint.Rows.Count; i++)
                {
                    int id1 = this.comboBoxSourcePoint.Items.Add(this.dataTableSourcePoint.Rows[i][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1816)].ToString());
                }
            }
        }

        /// <summary>
        /// This is the destination counterpart, with the same two conditions written as nested
        /// tests.
        /// </summary>
        private void comboBoxDestinationHorizon_TextChanged(object sender, System.EventArgs e)
        {
            if (!this.isDataLoaded) return;
            if (this.comboBoxDestinationHorizon.Text != "")
            {
                if (this.comboBoxDestinationHorizon.SelectedValue != null)
                {
                    this.dataTableDestPoint = this.mainForm.createFilteredSortedDataTable(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1715),
                        A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1726) + this.comboBoxDestinationHorizon.SelectedValue?.ToString() + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1554), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1780), "", null);
                    this.comboBoxDestinationPoint.Items.Clear();
                    int localId1 = this.comboBoxDestinationPoint.Items.Add(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(75599));
                    int localId2 = this.comboBoxDestinationPoint.Items.Add(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(75640));
                    for (int i = 0; i < this.dataTableDestPoint.Rows.Count; i++)
                    {
                        localId2 = this.comboBoxDestinationPoint.Items.Add(this.dataTableDestPoint.Rows[i][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1816)].ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Auto-completion is turned off while the station list is open, and the DropDownClosed
        /// handler restores SuggestAppend afterwards. The two horizon combo boxes use the same pair
        /// of handlers. The point combo boxes have none.
        /// </summary>
        private void comboBoxSourceStation_DropDown(object sender, System.EventArgs e)
        {
            this.comboBoxSourceStation.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.comboBoxSourceStation.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        }

        private void comboBoxSourceStation_DropDownClosed(object sender, System.EventArgs e)
        {
            this.comboBoxSourceStation.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboBoxSourceStation.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        }

        private void comboBoxSourceHorizon_DropDown(object sender, System.EventArgs e)
        {
            this.comboBoxSourceHorizon.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.comboBoxSourceHorizon.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        }

        private void comboBoxSourceHorizon_DropDownClosed(object sender, System.EventArgs e)
        {
            this.comboBoxSourceHorizon.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboBoxSourceHorizon.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        }

        private void comboBoxDestinationHorizon_DropDown(object sender, System.EventArgs e)
        {
            this.comboBoxDestinationHorizon.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.comboBoxDestinationHorizon.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        }

        private void comboBoxDestinationHorizon_DropDownClosed(object sender, System.EventArgs e)
        {
            this.comboBoxDestinationHorizon.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboBoxDestinationHorizon.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        }


        /// <summary>
        /// The designer's components container is disposed only when disposing is true. The data
        /// tables and the static context are not disposed here.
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

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RetrievePositionDialog));
            this.checkBoxDestinationPoint = new System.Windows.Forms.CheckBox();
            this.comboBoxDestinationPoint = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.buttonOKHorizon = new System.Windows.Forms.Button();
            this.comboBoxDestinationHorizon = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.radioButtonBelow = new System.Windows.Forms.RadioButton();
            this.radioButtonAbove = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBoxSourcePoint = new System.Windows.Forms.ComboBox();
            this.comboBoxSourceHorizon = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.checkBoxKeepCheckState = new System.Windows.Forms.CheckBox();
            this.comboBoxSourceStation = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.buttonFirstHorizont = new System.Windows.Forms.Button();
            this.buttonFirstPoint = new System.Windows.Forms.Button();
            this.buttonSecondHorizont = new System.Windows.Forms.Button();
            this.buttonSecondPoint = new System.Windows.Forms.Button();
            this.helpProviderRetrievePositionDialog = new System.Windows.Forms.HelpProvider();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            this.checkBoxDestinationPoint.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.checkBoxDestinationPoint, 5);
            this.checkBoxDestinationPoint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxDestinationPoint.ForeColor = System.Drawing.Color.Black;
            this.helpProviderRetrievePositionDialog.SetHelpString(this.checkBoxDestinationPoint, A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(75783));
            this.checkBoxDestinationPoint.Location = new System.Drawing.Point(37, 227);
            this.checkBoxDestinationPoint.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(76019);
            this.helpProviderRetrievePositionDialog.SetShowHelp(this.checkBoxDestinationPoint, true);
            this.checkBoxDestinationPoint.Size = new System.Drawing.Size(290, 21);
            this.checkBoxDestinationPoint.TabIndex = 41;
            this.checkBoxDestinationPoint.Text = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(76068);
            this.checkBoxDestinationPoint.UseVisualStyleBackColor = true;
            this.checkBoxDestinationPoint.CheckedChanged += new System.EventHandler(this.checkBoxDestinationPoint_CheckedChanged);
            this.tableLayoutPanel1.SetColumnSpan(this.comboBoxDestinationPoint, 4);
            this.comboBoxDestinationPoint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxDestinationPoint.Enabled = false;
            this.comboBoxDestinationPoint.ForeColor = System.Drawing.Color.Black;
            this.comboBoxDestinationPoint.FormattingEnabled = true;
            this.helpProviderRetrievePositionDialog.SetHelpString(this.comboBoxDestinationPoint, A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(76099));
            this.comboBoxDestinationPoint.Location = new System.Drawing.Point(108, 200);
            this.comboBoxDestinationPoint.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(76180);
            this.helpProviderRetrievePositionDialog.SetShowHelp(this.comboBoxDestinationPoint, true);
            this.comboBoxDestinationPoint.Size = new System.Drawing.Size(219, 21);
            this.comboBoxDestinationPoint.TabIndex = 40;
            this.label11.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.label11, 2);
            this.label11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label11.ForeColor = System.Drawing.Color.Black;
            this.label11.Location = new System.Drawing.Point(10, 197);
            this.label11.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(76229);
            this.label11.Size = new System.Drawing.Size(92, 27);
            this.label11.TabIndex = 39;
            this.label11.Text = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(76244);
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonOKHorizon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonOKHorizon.ForeColor = System.Drawing.Color.Black;
            this.helpProviderRetrievePositionDialog.SetHelpString(this.buttonOKHorizon, A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(76257));
            this.buttonOKHorizon.Location = new System.Drawing.Point(105, 251);
            this.buttonOKHorizon.Margin = new System.Windows.Forms.Padding(0);
            this.buttonOKHorizon.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(76413);
            this.helpProviderRetrievePositionDialog.SetShowHelp(this.buttonOKHorizon, true);
            this.buttonOKHorizon.Size = new System.Drawing.Size(70, 27);
            this.buttonOKHorizon.TabIndex = 38;
            this.buttonOKHorizon.Text = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(666);
            this.buttonOKHorizon.UseVisualStyleBackColor = true;
            this.buttonOKHorizon.Click += new System.EventHandler(this.buttonOK_Click);
            this.tableLayoutPanel1.SetColumnSpan(this.comboBoxDestinationHorizon, 4);
            this.comboBoxDestinationHorizon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxDestinationHorizon.ForeColor = System.Drawing.Color.Black;
            this.comboBoxDestinationHorizon.FormattingEnabled = true;
            this.helpProviderRetrievePositionDialog.SetHelpString(this.comboBoxDestinationHorizon, A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(76444));
            this.comboBoxDestinationHorizon.Location = new System.Drawing.Point(108, 173);
            this.comboBoxDestinationHorizon.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(56596);
            this.helpProviderRetrievePositionDialog.SetShowHelp(this.comboBoxDestinationHorizon, true);
            this.comboBoxDestinationHorizon.Size = new System.Drawing.Size(219, 21);
            this.comboBoxDestinationHorizon.TabIndex = 37;
            this.comboBoxDestinationHorizon.SelectedIndexChanged += new System.EventHandler(this.comboBoxDestinationHorizon_SelectedIndexChanged);
            this.comboBoxDestinationHorizon.DropDownClosed += new System.EventHandler(this.comboBoxDestinationHorizon_DropDownClosed);
            this.comboBoxDestinationHorizon.DropDown += new System.EventHandler(this.comboBoxDestinationHorizon_DropDown);
            this.comboBoxDestinationHorizon.TextChanged += new System.EventHandler(this.comboBoxDestinationHorizon_TextChanged);
            this.label5.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.label5, 2);
            this.label5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(10, 170);
            this.label5.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(66842);
            this.label5.Size = new System.Drawing.Size(92, 27);
            this.label5.TabIndex = 36;
            this.label5.Text = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(35703);
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.radioButtonBelow.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.radioButtonBelow, 2);
            this.radioButtonBelow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radioButtonBelow.ForeColor = System.Drawing.Color.Black;
            this.radioButtonBelow.Location = new System.Drawing.Point(192, 146);
            this.radioButtonBelow.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(76531);
            this.radioButtonBelow.Size = new System.Drawing.Size(135, 21);
            this.radioButtonBelow.TabIndex = 35;
            this.radioButtonBelow.TabStop = true;
            this.radioButtonBelow.Text = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(76564);
            this.radioButtonBelow.UseVisualStyleBackColor = true;
            this.radioButtonAbove.AutoSize = true;
            this.radioButtonAbove.Checked = true;
            this.tableLayoutPanel1.SetColumnSpan(this.radioButtonAbove, 2);
            this.radioButtonAbove.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radioButtonAbove.ForeColor = System.Drawing.Color.Black;
            this.radioButtonAbove.Location = new System.Drawing.Point(37, 146);
            this.radioButtonAbove.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(76583);
            this.radioButtonAbove.Size = new System.Drawing.Size(135, 21);
            this.radioButtonAbove.TabIndex = 34;
            this.radioButtonAbove.TabStop = true;
            this.radioButtonAbove.Text = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(76616);
            this.radioButtonAbove.UseVisualStyleBackColor = true;
            this.label4.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.label4, 5);
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(10, 116);
            this.label4.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(43161);
            this.label4.Size = new System.Drawing.Size(246, 27);
            this.label4.TabIndex = 33;
            this.label4.Text = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(76633);
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tableLayoutPanel1.SetColumnSpan(this.comboBoxSourcePoint, 4);
            this.comboBoxSourcePoint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxSourcePoint.ForeColor = System.Drawing.Color.Black;
            this.comboBoxSourcePoint.FormattingEnabled = true;
            this.helpProviderRetrievePositionDialog.SetHelpString(this.comboBoxSourcePoint, A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(76644));
            this.comboBoxSourcePoint.Location = new System.Drawing.Point(108, 92);
            this.comboBoxSourcePoint.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(76798);
            this.helpProviderRetrievePositionDialog.SetShowHelp(this.comboBoxSourcePoint, true);
            this.comboBoxSourcePoint.Size = new System.Drawing.Size(219, 21);
            this.comboBoxSourcePoint.TabIndex = 32;
            this.tableLayoutPanel1.SetColumnSpan(this.comboBoxSourceHorizon, 4);
            this.comboBoxSourceHorizon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxSourceHorizon.ForeColor = System.Drawing.Color.Black;
            this.comboBoxSourceHorizon.FormattingEnabled = true;
            this.helpProviderRetrievePositionDialog.SetHelpString(this.comboBoxSourceHorizon, A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(76837));
            this.comboBoxSourceHorizon.Location = new System.Drawing.Point(108, 65);
            this.comboBoxSourceHorizon.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(63901);
            this.helpProviderRetrievePositionDialog.SetShowHelp(this.comboBoxSourceHorizon, true);
            this.comboBoxSourceHorizon.Size = new System.Drawing.Size(219, 21);
            this.comboBoxSourceHorizon.TabIndex = 31;
            this.comboBoxSourceHorizon.SelectedIndexChanged += new System.EventHandler(this.comboBoxSourceHorizon_SelectedIndexChanged);
            this.comboBoxSourceHorizon.DropDownClosed += new System.EventHandler(this.comboBoxSourceHorizon_DropDownClosed);
            this.comboBoxSourceHorizon.DropDown += new System.EventHandler(this.comboBoxSourceHorizon_DropDown);
            this.comboBoxSourceHorizon.TextChanged += new System.EventHandler(this.comboBoxSourceHorizon_TextChanged);
            this.label3.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.label3, 2);
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(10, 89);
            this.label3.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(38100);
            this.label3.Size = new System.Drawing.Size(92, 27);
            this.label3.TabIndex = 30;
            this.label3.Text = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(76244);
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label2.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.label2, 2);
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(10, 62);
            this.label2.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(32390);
            this.label2.Size = new System.Drawing.Size(92, 27);
            this.label2.TabIndex = 29;
            this.label2.Text = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(35703);
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label1.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.label1, 5);
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(10, 8);
            this.label1.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(572);
            this.label1.Size = new System.Drawing.Size(246, 27);
            this.label1.TabIndex = 28;
            this.label1.Text = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(76942);
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonCancel.ForeColor = System.Drawing.Color.Black;
            this.helpProviderRetrievePositionDialog.SetHelpString(this.buttonCancel, A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(41101));
            this.buttonCancel.Location = new System.Drawing.Point(189, 251);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(0);
            this.buttonCancel.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(21116);
            this.helpProviderRetrievePositionDialog.SetShowHelp(this.buttonCancel, true);
            this.buttonCancel.Size = new System.Drawing.Size(70, 27);
            this.buttonCancel.TabIndex = 42;
            this.buttonCancel.Text = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(32477);
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            this.checkBoxKeepCheckState.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.checkBoxKeepCheckState, 5);
            this.checkBoxKeepCheckState.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxKeepCheckState.ForeColor = System.Drawing.Color.Black;
            this.helpProviderRetrievePositionDialog.SetHelpString(this.checkBoxKeepCheckState, A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(76951));
            this.checkBoxKeepCheckState.Location = new System.Drawing.Point(37, 281);
            this.checkBoxKeepCheckState.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(77101);
            this.helpProviderRetrievePositionDialog.SetShowHelp(this.checkBoxKeepCheckState, true);
            this.checkBoxKeepCheckState.Size = new System.Drawing.Size(290, 21);
            this.checkBoxKeepCheckState.TabIndex = 43;
            this.checkBoxKeepCheckState.Text = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(77146);
            this.checkBoxKeepCheckState.UseVisualStyleBackColor = true;
            this.tableLayoutPanel1.SetColumnSpan(this.comboBoxSourceStation, 4);
            this.comboBoxSourceStation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxSourceStation.ForeColor = System.Drawing.Color.Black;
            this.comboBoxSourceStation.FormatString = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(43464);
            this.comboBoxSourceStation.FormattingEnabled = true;
            this.helpProviderRetrievePositionDialog.SetHelpString(this.comboBoxSourceStation, A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(77207));
            this.comboBoxSourceStation.Location = new System.Drawing.Point(108, 38);
            this.comboBoxSourceStation.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(77302);
            this.helpProviderRetrievePositionDialog.SetShowHelp(this.comboBoxSourceStation, true);
            this.comboBoxSourceStation.Size = new System.Drawing.Size(219, 21);
            this.comboBoxSourceStation.TabIndex = 44;
            this.comboBoxSourceStation.SelectedIndexChanged += new System.EventHandler(this.comboBoxSourceStation_SelectedIndexChanged);
            this.comboBoxSourceStation.DropDownClosed += new System.EventHandler(this.comboBoxSourceStation_DropDownClosed);
            this.comboBoxSourceStation.DropDown += new System.EventHandler(this.comboBoxSourceStation_DropDown);
            this.label6.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.label6, 2);
            this.label6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(10, 35);
            this.label6.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(43148);
            this.label6.Size = new System.Drawing.Size(92, 27);
            this.label6.TabIndex = 45;
            this.label6.Text = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(49281);
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonFirstHorizont.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonFirstHorizont.Image = ((System.Drawing.Image) (resources.GetObject(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(77345))));
            this.buttonFirstHorizont.Location = new System.Drawing.Point(330, 62);
            this.buttonFirstHorizont.Margin = new System.Windows.Forms.Padding(0);
            this.buttonFirstHorizont.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(77396);
            this.buttonFirstHorizont.Size = new System.Drawing.Size(27, 27);
            this.buttonFirstHorizont.TabIndex = 46;
            this.buttonFirstHorizont.UseVisualStyleBackColor = true;
            this.buttonFirstHorizont.Click += new System.EventHandler(this.buttonFirstHorizont_Click);
            this.buttonFirstPoint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonFirstPoint.Image = ((System.Drawing.Image) (resources.GetObject(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(77435))));
            this.buttonFirstPoint.Location = new System.Drawing.Point(330, 89);
            this.buttonFirstPoint.Margin = new System.Windows.Forms.Padding(0);
            this.buttonFirstPoint.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(77480);
            this.buttonFirstPoint.Size = new System.Drawing.Size(27, 27);
            this.buttonFirstPoint.TabIndex = 47;
            this.buttonFirstPoint.UseVisualStyleBackColor = true;
            this.buttonFirstPoint.Click += new System.EventHandler(this.buttonFirstPoint_Click);
            this.buttonSecondHorizont.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonSecondHorizont.Image = ((System.Drawing.Image) (resources.GetObject(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(77513))));
            this.buttonSecondHorizont.Location = new System.Drawing.Point(330, 170);
            this.buttonSecondHorizont.Margin = new System.Windows.Forms.Padding(0);
            this.buttonSecondHorizont.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(77566);
            this.buttonSecondHorizont.Size = new System.Drawing.Size(27, 27);
            this.buttonSecondHorizont.TabIndex = 48;
            this.buttonSecondHorizont.UseVisualStyleBackColor = true;
            this.buttonSecondHorizont.Click += new System.EventHandler(this.buttonSecondHorizont_Click);
            this.buttonSecondPoint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonSecondPoint.Enabled = false;
            this.buttonSecondPoint.Image = ((System.Drawing.Image) (resources.GetObject(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(77607))));
            this.buttonSecondPoint.Location = new System.Drawing.Point(330, 197);
            this.buttonSecondPoint.Margin = new System.Windows.Forms.Padding(0);
            this.buttonSecondPoint.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(77654);
            this.buttonSecondPoint.Size = new System.Drawing.Size(27, 27);
            this.buttonSecondPoint.TabIndex = 49;
            this.buttonSecondPoint.UseVisualStyleBackColor = true;
            this.buttonSecondPoint.Click += new System.EventHandler(this.buttonSecondPoint_Click);
            this.tableLayoutPanel1.ColumnCount = 9;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 7f));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 27f));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50f));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70f));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 14f));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70f));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50f));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 27f));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 7f));
            this.tableLayoutPanel1.Controls.Add(this.label1, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxKeepCheckState, 2, 11);
            this.tableLayoutPanel1.Controls.Add(this.buttonCancel, 5, 10);
            this.tableLayoutPanel1.Controls.Add(this.label6, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.buttonOKHorizon, 3, 10);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxDestinationPoint, 2, 9);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxSourceStation, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxDestinationPoint, 3, 8);
            this.tableLayoutPanel1.Controls.Add(this.label2, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.label11, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxSourceHorizon, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.label3, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxSourcePoint, 3, 4);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxDestinationHorizon, 3, 7);
            this.tableLayoutPanel1.Controls.Add(this.label4, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.label5, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.radioButtonAbove, 2, 6);
            this.tableLayoutPanel1.Controls.Add(this.radioButtonBelow, 5, 6);
            this.tableLayoutPanel1.Controls.Add(this.buttonFirstHorizont, 7, 3);
            this.tableLayoutPanel1.Controls.Add(this.buttonFirstPoint, 7, 4);
            this.tableLayoutPanel1.Controls.Add(this.buttonSecondHorizont, 7, 7);
            this.tableLayoutPanel1.Controls.Add(this.buttonSecondPoint, 7, 8);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(927);
            this.tableLayoutPanel1.RowCount = 13;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8f));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27f));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27f));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27f));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27f));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27f));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27f));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27f));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27f));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27f));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27f));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27f));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8f));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(364, 317);
            this.tableLayoutPanel1.TabIndex = 50;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(364, 317);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.ForeColor = System.Drawing.Color.Black;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(380, 355);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(380, 355);
            this.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(77689);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(77734);
            this.TopMost = true;
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
