/*
 * Collects the settings for a new work step: name, start type, start date, duration in hours and
 * an offset in days. `setDataSource` fills the start-type combo at construction.
 * `setControlStates` runs on `Load` and on every combo change, enabling or hiding inputs to match
 * the chosen type. "Erstellen" checks the duration, copies the inputs into the public fields,
 * clears `_IsCancel` and closes the parent form; the caller then reads those fields.
 */
using evlero;
using fennoNor;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace calsaLix
{
    public partial class xctrlDefineArbeitsschritte : DevExpress.XtraEditors.XtraUserControl
    {

        public startTypeWorkStep _StartTypeWorkStep;
        /// <summary>
        /// Starts true, so a form closed without pressing either button still reads as cancelled.
        /// </summary>
        public bool _IsCancel = true;
        public string _Name = "";
        public DateTime _Anfangsdatum = DateTime.Today;
        public TimeSpan _Bearbeitungsdauer;
        public TimeSpan _Zeitversatz;

        public xctrlDefineArbeitsschritte()
        {
            InitializeComponent();
            setIcons();
            setDataSource();
        }

        private void setIcons()
        {

            but_Anlegen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("IconSaveVariant", true, 24, 24);
            but_Abbruch.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("IconCancel", true, 24, 24);

        }

        private void setDataSource()
        {

            dateEditAnfangsdatum.DateTime = DateTime.Today;


            // Each enum value is wrapped in an `OwnEnumValue`, so the two readers of the combo can
            // cast `EnumerationValue` back to `startTypeWorkStep`.
            foreach (Enum startType in Enum.GetValues(typeof(startTypeWorkStep)))
            {
                OwnEnumValue ownEnumValue = new OwnEnumValue(startType);
                int id = this.cb_Starttyp.Properties.Items.Add(ownEnumValue);
            }


        }

        /// <summary>
        /// With no selection, the state is treated as `newStart`. The date is editable only for
        /// `free`, and the offset row is shown only for `timeOffset`.
        /// </summary>
        private void setControlStates()
        {
            dateEditAnfangsdatum.Enabled = true;
            lc_textEditZeitversatz.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            startTypeWorkStep startTypWorkStep = startTypeWorkStep.newStart;
            if (cb_Starttyp.SelectedItem != null)
            {
                if (cb_Starttyp.SelectedItem is OwnEnumValue)
                {

                    startTypWorkStep = (startTypeWorkStep)(cb_Starttyp.SelectedItem as OwnEnumValue).EnumerationValue;

                }
            }

            if (startTypWorkStep != startTypeWorkStep.free)
            {
                dateEditAnfangsdatum.Enabled = false;
            }

            if (startTypWorkStep == startTypeWorkStep.timeOffset)
            {
                lc_textEditZeitversatz.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }

        }

        private void setValuesFromControls()
        {

            _Name = tb_Name.Text;
            _Anfangsdatum = dateEditAnfangsdatum.DateTime;

            // Adds the hours to the date and subtracts the date again, so "1,5" gives 1 h 30 min.
            // `but_Anlegen_Click` has already checked this text with `double.TryParse`, under the
            // same current culture.
            _Bearbeitungsdauer = _Anfangsdatum.AddHours(Convert.ToDouble(textEditBearbeitungsdauer.Text)).Subtract(_Anfangsdatum);

            // If nothing is selected, `_StartTypeWorkStep` keeps its earlier value.
            if (cb_Starttyp.SelectedItem != null)
            {
                if (cb_Starttyp.SelectedItem is OwnEnumValue)
                {

                    _StartTypeWorkStep = (startTypeWorkStep)(cb_Starttyp.SelectedItem as OwnEnumValue).EnumerationValue;

                }
            }

            int firstVariable = 0;
            int secondVariable = 0;

            Decimal zeitversatzDezimalDay;

            // If the offset text does not parse or the conversion returns false, `_Zeitversatz`
            // keeps its earlier value. The two out values become the days and hours of the
            // `TimeSpan`.
            if (Decimal.TryParse(textEditZeitversatz.Text, out zeitversatzDezimalDay))
            {
                if (talneRa.IF.ConvertFromDecimalDayToDDHH(zeitversatzDezimalDay, out firstVariable, out secondVariable))
                {
                    _Zeitversatz = new TimeSpan(firstVariable, secondVariable, 0, 0);
                }


            }
           


        }


        private void but_Anlegen_Click(object sender, EventArgs e)
        {
            double bearbeitungsdauer;
            // An unparsable duration leaves the control open with focus on that field.
            if (!double.TryParse(textEditBearbeitungsdauer.Text, out bearbeitungsdauer))
            {
                textEditBearbeitungsdauer.Focus();
                return;
            }
            setValuesFromControls();
            _IsCancel = false;
            Functions.CloseParentForm(this, _IsCancel);
        }

        /// <summary>
        /// Shared by both text edits. A "." is turned into "," before parsing, so under a
        /// comma-decimal culture "2.5" is displayed as "2,50". Text that does not parse is shown
        /// unchanged.
        /// </summary>
        private void textEdit1_FormatEditValue(object sender, DevExpress.XtraEditors.Controls.ConvertEditValueEventArgs e)
        {
            double a = 0;
            if (e.Value != null)
            {
                if (double.TryParse(e.Value.ToString().Replace(".", ","), out a))
                {
                    e.Value = string.Format("{0:N2}", a);
                }

            }

        }

        private void xctrlDefineArbeitsschritte_Load(object sender, EventArgs e)
        {
            setControlStates();

        }

        private void cb_Starttyp_SelectedValueChanged(object sender, EventArgs e)
        {
            setControlStates();
        }

        private void but_Abbruch_Click(object sender, EventArgs e)
        {
            _IsCancel = true;
            Functions.CloseParentForm(this, _IsCancel);
        }
    }
}
