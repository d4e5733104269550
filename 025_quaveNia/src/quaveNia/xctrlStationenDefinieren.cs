/*
 * Builds a list of profile stations on the main form's local axis. The list combines evenly spaced
 * stations between a from and a to value, stations picked in the embedded special-station selector
 * and, unless deletion is chosen, the stations passed in. Each edit to the from, to or spacing
 * fields, the delete box or the selector runs setControlStates. That method re-validates input
 * through the error provider, rebuilds the station list and sets the generate button's enabled
 * state and count caption. Results are not stored: NewStations and SpecialStations are recomputed
 * from the current field values whenever they are read. Generate applies a range check against the
 * axis and closes the parent form only when no error remains; Cancel closes it directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using TallaZo;
using solsaBex;
using talneRa;

namespace quaveNia
{
    #region Class xctrlStationenDefinieren

    public partial class xctrlStationenDefinieren : XtraUserControl
    {
        #region Variables

        /// <summary>
        /// With the list constructor this holds the caller's list itself, not a copy. It fills both
        /// combo boxes, is merged into the result unless the delete box is checked, and its count
        /// decides whether that box is shown.
        /// </summary>
        private List<profileStation> _existingStations = new List<profileStation>();

        #endregion

        #region Construction

        /// <summary>
        /// Only this constructor loads the button images, and it sets no data sources, so the
        /// combos and the selector stay empty.
        /// </summary>
        public xctrlStationenDefinieren()
        {
            InitializeComponent();
            setImages();
        }

        public xctrlStationenDefinieren(List<profileStation> stations)
        {
            InitializeComponent();
            _existingStations = stations;
            setDataSources();

            // Assigning combo Text raises TextChanged, so each assignment below runs
            // setControlStates. The from field takes the axis's first entry as it stands before
            // SortStations; the to field takes the last entry after sorting.
            if (MainForm._Instance.LocalAxis.AxisStations.Count != 0)
            {
                this.comboBoxEditVonStation.Text = MainForm._Instance.LocalAxis.AxisStations[0].StationValue.ToString();
                MainForm._Instance.LocalAxis.SortStations();
                this.comboBoxEditBisStation.Text = MainForm._Instance.LocalAxis.AxisStations[MainForm._Instance.LocalAxis.AxisStations.Count - 1].StationValue.ToString();
            }
        }

        #endregion

        #region images

        /// <summary>
        /// Loads both button icons at 24 by 24 from the shared image manager by file name.
        /// </summary>
        public void setImages()
        {
            this.but_StationenGenerieren.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("garvotor_gui_100.png", true, 24, 24);
            this.but_Cancel.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("garvotor_gui_097.png", true, 24, 24);
        }

        #endregion

        #region Properties

        public bool DeleteExistingStations { get; set; }

        /// <summary>
        /// Rebuilt on every read from the current field values, so each access re-runs the whole
        /// generation and queries the selector again.
        /// </summary>
        public List<profileStation> NewStations => getNewProfileStations();

        /// <summary>
        /// Queried afresh on each access; getNewProfileStations reads it up to twice per build,
        /// once for the emptiness check and once to merge.
        /// </summary>
        public IEnumerable<IAxisStation> SpecialStations => this.xctrlStationSelectionSpecial1.GetSelectedStations(false);

        /// <summary>
        /// liest den Wert #Von-Station# aus der Masken und gibt ihn als double wert zurück
        /// </summary>
        private double VonStation
        {
            // Empty or non-numeric text yields 0, so an empty field compares as station 0 in the
            // from/to checks below.
            get{double d = 0; if (double.TryParse(this.comboBoxEditVonStation.Text, out d)) return d; return 0;}
        }

        /// <summary>
        /// liest den Wert #Bis-Station# aus der Masken und gibt ihn als double wert zurück
        /// </summary>
       private double BisStation
        {
            get { double d = 0; if (double.TryParse(this.comboBoxEditBisStation.Text, out d)) return d; return 0; }
        }

        #endregion

        #region Methods
        

        /// <summary>
        /// Both combo boxes offer the existing station objects as dropdown items. The selector
        /// receives the local axis and a callback, so selection changes refresh the button state.
        /// </summary>
        private void setDataSources()
        {
            //vonStation und bisStation mit der Achsen verfügbaren und noch nicht definierten Stationen falls vorhanden

            this.comboBoxEditVonStation.Properties.Items.AddRange(this._existingStations.ToArray());
            this.comboBoxEditBisStation.Properties.Items.AddRange(this._existingStations.ToArray());


            StationSelectionSettings ssettings = new StationSelectionSettings()
            {
                SelectionChanged = CallbackSelectionChanged,
                ShowGraphicSpecialStations = true,
                OuterPadding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 10, 0)

            };

            bool success = xctrlStationSelectionSpecial1.SetData(MainForm._Instance.LocalAxis, ssettings);
        }

        /// <summary>
        /// Runs on each selector change, so the button caption and enabled state follow the
        /// special-station choice.
        /// </summary>
        private void CallbackSelectionChanged()
        {
            List<profileStation> newStations = this.getNewProfileStations();
            setControlStates();
        }

        /// <summary>
        /// List der zu generierende Stationen aufgrund der Eingaben 
        /// </summary>
        /// <returns></returns>
        private List<profileStation> getNewProfileStations()
        {
            List<profileStation> stations = new List<profileStation>();

            // With no spacing and no special stations the result is empty even when existing
            // stations would be kept, which lets setControlStates disable the button.
            if (this.textEditAbstand.Text.Trim() == "")
            {
                if (this.SpecialStations.Count() == 0)
                {
                    return stations;
                }
            }

            // Kept stations go in first, so a spaced or special station with an equal value is
            // skipped by listContainsStation.
            if (!this.checkEditVorhandeneStationenLoeschen.Checked)
            {
                stations.AddRange(this._existingStations);
            }

            double vonStation = this.VonStation;
            double topSoilThickness = 0;
            // The top-soil thickness defaults to 0 when unparseable and is applied to every spaced
            // and special station.
            double.TryParse(this.textEdit1.Text.Trim(), out topSoilThickness);


            if (this.textEditAbstand.Text.Trim() != "")
            {
                //ggf. Stationen im einstellbaren Abstand
                double abstand;
                // Non-numeric or non-positive spacing adds no spaced stations; the positive check
                // also keeps the loop below from never ending.
                if (double.TryParse(this.textEditAbstand.Text.Trim(), out abstand) && abstand > 0)
                {

                    // Example: from 0, to 25, spacing 10 gives 0, 10 and 20; 30 exceeds 25 and
                    // ends the loop, and the step after it adds 25. With to 20 the loop already
                    // adds 20, and the duplicate check drops the second one.
                    while (vonStation <= BisStation)
                    {
                        profileStation station = new profileStation();
                        station._Station = vonStation;
                        station._TopSoilThickness = topSoilThickness;
                        if (!this.listContainsStation(stations, station._Station)) stations.Add(station);
                        vonStation += Convert.ToDouble(this.textEditAbstand.Text);
                    }


                    // Adds the to value as an endpoint even when the spacing does not land on it
                    // exactly.
                    profileStation newStation = new profileStation();
                    //die letzte Station
                    newStation._Station = this.BisStation;
                    newStation._TopSoilThickness = topSoilThickness;
                    if (!this.listContainsStation(stations, newStation._Station)) stations.Add(newStation);
                    vonStation += Convert.ToDouble(this.textEditAbstand.Text);
                }
            }

            //Stationen aus der AxisStationList / falls schon in der Liste vorhanden nicht erneut übernehmen
            foreach (IAxisStation axisStation in this.SpecialStations)
            {
                // Special stations use their axis station value; one already present from spacing
                // or the kept stations is not added twice.
                profileStation newStation = new profileStation();
                newStation._Station = axisStation.StationValue;
                newStation._TopSoilThickness = topSoilThickness;
                if (!this.listContainsStation(stations, newStation._Station)) stations.Add(newStation);
            }

            return stations;
        }

        /// <summary>
        /// prüft ob die stationsliste (stations) die station (station) enthält
        /// </summary>
        /// <param name="stations">Stationsliste</param>
        /// <param name="station">zu prüfende Station</param>
        /// <returns>true wenn die Liste schon eine station mit diesem Wert enthält</returns>
        private bool listContainsStation(List<profileStation> stations, double station)
        {
            // A linear scan with exact double equality, so values that differ only by rounding
            // count as distinct.
            foreach (profileStation s in stations)
            {
                if (s._Station == station) return true;
            }
            return false;
        }

        #endregion

        #region Eventhandling


        private void checkEditVorhandeneStationenLoeschen_CheckedChanged(object sender, EventArgs e)
        {
            // Mirrors the box into DeleteExistingStations so the host can read the choice without
            // reaching the control.
            if (this.checkEditVorhandeneStationenLoeschen.Checked) this.DeleteExistingStations = true; else this.DeleteExistingStations = false;
            this.setControlStates();
        }


        private void comboBoxEditBisStation_SelectedValueChanged(object sender, EventArgs e)
        {
            // ClearErrors removes every error on the control, including the non-numeric markers
            // that setControlStates sets.
            this.dxErrorProvider.ClearErrors();

            // Empty fields read as 0, and the length check suppresses the message for an empty
            // from field: from "" and to "-5" gives 0 >= -5 but no error.
            if (this.VonStation >= this.BisStation)
            {
                if (this.comboBoxEditVonStation.Text.Length > 0) this.dxErrorProvider.SetError(this.comboBoxEditBisStation, "Von-Station muß kleiner als Bis-Station sein");
            }
        }

        private void comboBoxEditVonStation_SelectedValueChanged(object sender, EventArgs e)
        {
            this.dxErrorProvider.ClearErrors();
            if (this.VonStation >= this.BisStation)
            {
                if (this.comboBoxEditBisStation.Text.Length > 0) this.dxErrorProvider.SetError(this.comboBoxEditVonStation, "Von-Station muß kleiner als Bis-Station sein");
            }
        }

        private void setControlStates()
        {
            // Errors are rebuilt from scratch on each call so they match the current text.
            this.dxErrorProvider.ClearErrors();

            // Without existing stations there is nothing to keep, so deletion is forced on and the
            // option hidden. Setting Checked from false to true raises CheckedChanged, whose
            // handler calls this method once more, and that pass finds the box already checked.
            if (this._existingStations.Count == 0)
            {
                this.checkEditVorhandeneStationenLoeschen.Checked = true;
                this.lci_checkEditVorhandeneStationenLoeschen.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
            else
            {
                this.lci_checkEditVorhandeneStationenLoeschen.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }

            double d = 0;
            // Only non-empty unparseable text is flagged; empty fields are handled by the
            // enablement check below.
            if (!double.TryParse(this.comboBoxEditVonStation.Text, out d))
            {
                if (this.comboBoxEditVonStation.Text.Length > 0) this.dxErrorProvider.SetError(this.comboBoxEditVonStation, "Bitte Wert eingeben");
            }

            if (!double.TryParse(this.comboBoxEditBisStation.Text, out d))
            {
                if (this.comboBoxEditBisStation.Text.Length > 0) this.dxErrorProvider.SetError(this.comboBoxEditBisStation, "Bitte Wert eingeben");
            }

            if (!double.TryParse(this.textEditAbstand.Text, out d))
            {
                if (this.textEditAbstand.Text.Length > 0) this.dxErrorProvider.SetError(this.textEditAbstand, "Bitte Wert eingeben");
            }

            if (this.comboBoxEditVonStation.Text.Length != 0 && this.comboBoxEditBisStation.Text.Length != 0 && this.VonStation >= this.BisStation)
            {
                this.dxErrorProvider.SetError(this.comboBoxEditBisStation, "Von-Station muß kleiner als Bis-Station sein");
            }


            // Errors or an empty field disable the button only when no stations would result. If
            // special stations still yield a list, control falls through and the button can end up
            // enabled.
            if (this.dxErrorProvider.HasErrors
                || this.textEditAbstand.Text.Length == 0
                || this.comboBoxEditVonStation.Text.Length == 0
                || this.comboBoxEditBisStation.Text.Length == 0)
            {
                if (this.NewStations.Count == 0)
                {
                    this.but_StationenGenerieren.Enabled = false;
                    return;
                }
            }

            // ResetText also clears a count caption left over from an earlier call.
            if (this.NewStations.Count == 0)
            {
                this.but_StationenGenerieren.Enabled = false;
                this.but_StationenGenerieren.ResetText();
                return;
            }

            // Kept stations are part of NewStations, so they are subtracted: 3 existing and 8 in
            // the list show "5 Stationen generieren".
            if (!this.checkEditVorhandeneStationenLoeschen.Checked)
            {
                this.but_StationenGenerieren.Text = (this.NewStations.Count - this._existingStations.Count).ToString() + " Stationen generieren";
            }
            else
            {
                this.but_StationenGenerieren.Text = (this.NewStations.Count).ToString() + " Stationen generieren";
            }
            this.but_StationenGenerieren.Enabled = true;
            return;
        }

        /// <summary>
        /// Each change to the spacing re-validates the fields and rebuilds the station list.
        /// </summary>
        private void textEditAbstand_TextChanged(object sender, EventArgs e)
        {
            this.setControlStates();
        }

        private void comboBoxEditVonStation_TextChanged(object sender, EventArgs e)
        {
            this.setControlStates();
        }

        private void but_StationenGenerieren_Click(object sender, EventArgs e)
        {
            this.dxErrorProvider.ClearErrors();

            // Range check against the first and last axis stations. It relies on the axis list
            // having been sorted in the constructor, and applies only to fields holding parseable numbers.
            double von, bis;
            // The else-if shows at most one range error per click; the to value is checked only
            // when the from value passes.
            int axisCount = MainForm._Instance.LocalAxis.AxisStations.Count;
            if (axisCount != 0 && double.TryParse(this.comboBoxEditVonStation.Text, out von) && von < MainForm._Instance.LocalAxis.AxisStations[0].StationValue)
            {
                this.dxErrorProvider.SetError(this.comboBoxEditVonStation, "Wert ist kleiner als die kleinste Stationen der Achse");
            }
            else if (axisCount != 0 && double.TryParse(this.comboBoxEditBisStation.Text, out bis) && bis > MainForm._Instance.LocalAxis.AxisStations[axisCount - 1].StationValue)
            {
                this.dxErrorProvider.SetError(this.comboBoxEditBisStation, "Wert ist größer als die größte Stationen der Achse");
            }

            // Any remaining error keeps the form open; otherwise the parent closes through
            // Functions.CloseParentForm.
            if (this.dxErrorProvider.HasErrors) return;
            Functions.CloseParentForm(this, false);
        }

        private void comboBoxEditBisStation_TextChanged(object sender, EventArgs e)
        {
            this.setControlStates();
        }

        private void but_Cancel_Click(object sender, EventArgs e)
        {
            // Closes the immediate parent without validation, and the as-cast expects the control
            // to sit directly on an XtraForm.
            XtraForm parent = this.Parent as XtraForm;
            parent.Close();
        }
        #endregion
    }

    #endregion
}
