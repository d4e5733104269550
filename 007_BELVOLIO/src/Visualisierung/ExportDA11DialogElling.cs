/*
 * Collects the options for a DA11 and/or A54 export and hands them to the caller through read-only
 * properties once the dialog closes. The constructor fills the station combo boxes and the surface
 * list from the first position, and pre-fills the A54 coordinate fields from a query on the
 * selected axis. Event handlers keep the backing fields (DA11/A54 flags, station range,
 * all-stations flag) and the enabled state of dependent controls in step with the check boxes and
 * radio buttons. The caller should read IsCancelled first: it becomes false only when Generate
 * finishes, so closing any other way reports cancellation.
 */
using DataExport;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BELVOLIO.Visualisierung
{
    public partial class ExportDA11DialogElling : Form
    {
        /// <summary>
        /// Starts true so that the Abbrechen button, the title-bar close or any other close path
        /// all read as cancelled; only bPrintEllingGenerate_Click clears it.
        /// </summary>
        private bool isCancelled = true;
        private bool isAllStations = true;
        /// <summary>
        /// These defaults remain in effect while the whole route is selected; a selection in either
        /// station combo box, or Generate in range mode, overwrites them.
        /// </summary>
        private double startStation = -100000.0;
        private double endStation = 100000.0;
        private int pageNumber;
        private bool hasDA11Checked;
        private bool hasDA54Checked;
        /// <summary>
        /// showD11Warning is fixed in the constructor, and isWarningShown limits the warning to the
        /// first time DA11 is checked in this dialog instance.
        /// </summary>
        private bool showD11Warning, isWarningShown;

        public ExportDA11DialogElling(List<GEPosition> listOfPositions, bool isD11ExportAllowed)
        {
            this.InitializeComponent();
            if (!isD11ExportAllowed)
            {
                showD11Warning = true;
            }
            else
            {
                showD11Warning = false;
            }


            //DA54 values
            var table = easyQP.Get().createFilteredSortedDataTable(
                            SQLQueries.qGetActMeasEllipsesId,
                            "measliness_id=" + easyQP.Get().ActSelectedAxisID + "AND meastypes_id=",
                            "", "", null);
            // Only the first row is used; with no rows the coordinate boxes keep their empty
            // designer text and the three zero fields are not set.
            if (table.Rows.Count > 0)
            {
                maskedTextBoxKWX.Text = table.Rows[0]["meassurements_x0"].ToString();
                maskedTextBoxKWY.Text = table.Rows[0]["meassurements_y0"].ToString();
                maskedTextBoxKWZ.Text = table.Rows[0]["meassurements_z0"].ToString();
                // Fills the remaining three A54 fields with zero text matching the 000.0000
                // pattern used by the KWRW mask.
                maskedTextBoxKOAY.Text = "000.0000";
                maskedTextBoxKWRW.Text = "000.0000";
                maskedTextBoxKWF.Text = "000.0000";
            }

            // Typing in either station box is completed from the station names already added as
            // list items below.
            this.cbfirstStat.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cbfirstStat.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cblastStat.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cblastStat.AutoCompleteSource = AutoCompleteSource.ListItems;

            // Only listOfPositions[0] is read, so the list must hold at least one position. Each
            // station name goes into both combo boxes in the same order. Surfaces are
            // de-duplicated by name across all stations, so a surface present at three stations
            // appears once, and each is added checked to match the initially checked "alle" box.
            for (int i = 0; i < listOfPositions[0].ListOfStations.Count; i++)
            {
                this.cbfirstStat.Items.Add(listOfPositions[0].ListOfStations[i].StationName);
                cblastStat.Items.Add(listOfPositions[0].ListOfStations[i].StationName);
                for (int index = 0; index < listOfPositions[0].ListOfStations[i].ListOfSurfaces.Count; ++index)
                {
                    if (!this.clbPrintEllingFlaechen.Items.Contains(listOfPositions[0].ListOfStations[i].ListOfSurfaces[index].FlaecheName))
                    {
                        this.clbPrintEllingFlaechen.Items.Add(listOfPositions[0].ListOfStations[i].ListOfSurfaces[index].FlaecheName, true);
                    }
                }
            }
        }

        public bool IsAllStations
        {
            get
            {
                return this.isAllStations;
            }
            set
            {
                this.isAllStations = value;
            }
        }

        public bool IsCancelled
        {
            get
            {
                return this.isCancelled;
            }
            set
            {
                this.isCancelled = value;
            }
        }

        public double StartStation
        {
            get
            {
                return this.startStation;
            }
            set
            {
                this.startStation = value;
            }
        }

        public double EndStation
        {
            get
            {
                return this.endStation;
            }
            set
            {
                this.endStation = value;
            }
        }

        /// <summary>
        /// Set only in bPrintEllingGenerate_Click; before that it is 0.
        /// </summary>
        public int PageNumber
        {
            get
            {
                return this.pageNumber;
            }
        }

        public string KWX
        {
            get
            {
                return this.maskedTextBoxKWX.Text.Trim();
            }
        }

        public string KWY
        {
            get
            {
                return this.maskedTextBoxKWY.Text.Trim();
            }
        }

        public string KWZ
        {
            get
            {
                return this.maskedTextBoxKWZ.Text.Trim();
            }
        }

        public string KWRW
        {
            get
            {
                return this.maskedTextBoxKWRW.Text.Trim();
            }
        }

        public string KOAY
        {
            get
            {
                return this.maskedTextBoxKOAY.Text.Trim();
            }
        }

        public string KWF
        {
            get
            {
                return this.maskedTextBoxKWF.Text.Trim();
            }
        }

        /// <summary>
        /// Mirrors checkBoxDA11 through its CheckedChanged handler; the box starts unchecked, so
        /// this starts false.
        /// </summary>
        public bool HasDA11Checked
        {
            get
            {
                return this.hasDA11Checked;
            }
        }

        /// <summary>
        /// Read straight from the radio button; REB 22.012 is the designer default, and its pair
        /// partner REB 22.015 is checked when this is false.
        /// </summary>
        public bool isREB1979Checked
        {
            get { return radioButtonREB1979.Checked; }
        }

        public bool HasDA54Checked
        {
            get
            {
                return this.hasDA54Checked;
            }
        }

        public DateTime SelectedDateTime
        {
            get
            {
                return this.dateTimePickerElling.Value;
            }
        }

        /// <summary>
        /// Builds a new list on each read from the currently checked items, in list order; it is
        /// empty when nothing is checked.
        /// </summary>
        public List<string> SelectedSurfaces
        {
            get
            {
                List<string> stringList = new List<string>();
                for (int index = 0; index < this.clbPrintEllingFlaechen.CheckedItems.Count; ++index)
                {
                    stringList.Add(this.clbPrintEllingFlaechen.CheckedItems[index].ToString());
                }
                return stringList;
            }
        }

        public bool UseCorrectionFactor
        {
            get
            {
                return this.checkBoxCorrectionFactor.Checked;
            }
        }

        /// <summary>
        /// In range mode both combo boxes need a list selection; otherwise a warning appears and
        /// the dialog stays open with isCancelled still true. Station names are parsed as doubles,
        /// so the range comes from the selected names, e.g. "12.5000" gives 12.5.
        /// </summary>
        private void bPrintEllingGenerate_Click(object sender, EventArgs e)
        {
            //gesamte strecke?
            if (this.rbStatPart.Checked)
            {
                if (this.cbfirstStat.SelectedItem == null || this.cblastStat.SelectedItem == null)
                {
                    MessageBox.Show("Bitte Start- und Endstation aus der Liste auswählen.", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                this.startStation = double.Parse(this.cbfirstStat.SelectedItem.ToString());
                this.endStation = double.Parse(this.cblastStat.SelectedItem.ToString());
            }

            // The page number is parsed whether or not DA11 is checked; the designer default "01"
            // under mask "#0" yields 1.
            this.pageNumber = int.Parse(this.maskedTextBoxPageNumber.Text);
            this.isCancelled = false;
            this.Close();
        }

        /// <summary>
        /// Checking DA11 enables the page number and both format radio buttons; unchecking disables
        /// them again but leaves their values untouched for the next time.
        /// </summary>
        private void checkBoxDA11_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBoxDA11.Checked)
            {
                if (showD11Warning && !isWarningShown)
                {
                    var result = MessageBox.Show("Das Aktualisierungsfeld der aktuell selektierten Messung stimmt nicht mit exportierten Elementen (Achse/Ellipse) überein. Um eine Homogenität der Elemente in dem DA11-Export sicherzustellen, sollten Sie den aktuellen Datensatz in dem Feld \"Aktualisert am\" einsehen und ggf. diesen durch einen Doppelklick einschränken", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    isWarningShown = true;
                }
                this.maskedTextBoxPageNumber.Enabled = true;
                this.radioButtonREB1979.Enabled = true;
                this.radioButtonREB2009.Enabled = true;
                this.hasDA11Checked = true;
            }
            else
            {
                this.maskedTextBoxPageNumber.Enabled = false;
                this.hasDA11Checked = false;
                this.radioButtonREB1979.Enabled = false;
                this.radioButtonREB2009.Enabled = false;
            }
        }

        private void checkBoxDA54_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBoxExportDA54.Checked)
            {
                this.hasDA54Checked = true;
                this.groupBoxDA54.Enabled = true;
            }
            else
            {
                this.hasDA54Checked = false;
                this.groupBoxDA54.Enabled = false;
            }
        }

        /// <summary>
        /// rbStatPart has no handler of its own: because the two buttons share a container,
        /// checking rbStatPart unchecks rbStatAll and fires this handler, which then takes the else
        /// branch and enables the station boxes.
        /// </summary>
        private void rbStatAll_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbStatAll.Checked)
            {
                this.isAllStations = true;
                this.cbfirstStat.Enabled = false;
                this.cblastStat.Enabled = false;
            }
            else
            {
                this.isAllStations = false;
                this.cbfirstStat.Enabled = true;
                this.cblastStat.Enabled = true;
            }
        }

        /// <summary>
        /// Sets every item to the state of "alle". Checking or unchecking a single surface does not
        /// update "alle", so the two can disagree.
        /// </summary>
        private void cbListFlaechenAll_CheckedChanged(object sender, EventArgs e)
        {
            int index;
            if (this.cbListFlaechenAll.Checked)
            {
                index = 0;
                while (index < this.clbPrintEllingFlaechen.Items.Count)
                {
                    this.clbPrintEllingFlaechen.SetItemChecked(index, true);
                    ++index;
                }
            }
            else
            {
                index = 0;
                while (index < this.clbPrintEllingFlaechen.Items.Count)
                {
                    this.clbPrintEllingFlaechen.SetItemChecked(index, false);
                    ++index;
                }
            }
        }

        private void bPrintEllingCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Updates the start immediately on selection; Generate parses the same selection again in
        /// range mode.
        /// </summary>
        private void cbfirstStat_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.startStation = double.Parse(this.cbfirstStat.SelectedItem.ToString());
        }

        private void cblastStat_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.endStation = double.Parse(this.cblastStat.SelectedItem.ToString());
        }

        /// <summary>
        /// The handler wired to the A54 check box in the designer; enabling groupBoxDA54 makes all
        /// six coordinate fields editable together.
        /// </summary>
        private void checkBoxExportDA54_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBoxExportDA54.Checked)
            {
                this.groupBoxDA54.Enabled = true;
                this.hasDA54Checked = true;
            }
            else
            {
                this.groupBoxDA54.Enabled = false;
                this.hasDA54Checked = false;
            }
        }

        /// <summary>
        /// Turns suggestions off while the list is open; the matching DropDownClosed handler
        /// restores SuggestAppend as set in the constructor.
        /// </summary>
        private void cbfirstStat_DropDown(object sender, EventArgs e)
        {
            this.cbfirstStat.AutoCompleteMode = AutoCompleteMode.None;
            this.cbfirstStat.AutoCompleteSource = AutoCompleteSource.ListItems;
        }

        private void cbfirstStat_DropDownClosed(object sender, EventArgs e)
        {
            this.cbfirstStat.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cbfirstStat.AutoCompleteSource = AutoCompleteSource.ListItems;
        }

        /// <summary>
        /// Same switch as for the start station, applied to the end-station box.
        /// </summary>
        private void cblastStat_DropDown(object sender, EventArgs e)
        {
            this.cblastStat.AutoCompleteMode = AutoCompleteMode.None;
            this.cblastStat.AutoCompleteSource = AutoCompleteSource.ListItems;
        }

        private void cblastStat_DropDownClosed(object sender, EventArgs e)
        {
            this.cblastStat.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cblastStat.AutoCompleteSource = AutoCompleteSource.ListItems;
        }
    }
}
