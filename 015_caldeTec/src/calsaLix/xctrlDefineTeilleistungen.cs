/*
 * Collects the data for one new cost item (name, cost type, unit, cost value and processing
 * duration) and exposes it through public fields. The constructor sets the button icons and fills
 * the combo boxes. The create button checks the input, copies the control values into the fields,
 * clears _IsCancel and closes the parent form. The cancel button closes the form and leaves
 * _IsCancel true, so callers should read the fields only when _IsCancel is false.
 */
using StringEncoding;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using evlero;
using fennoNor;
using System;
using System.Collections.Generic;

namespace calsaLix

{
    public partial class xctrlDefineTeilleistungen : XtraUserControl

		{
        /// <summary>
        /// Only the create button sets this to false, so a form closed any other way still reads as
        /// cancelled.
        /// </summary>
        public bool _IsCancel = true;


        public string _Name = "";
        public DateTime _Anfangsdatum = DateTime.Today;
        public costType _Kostentyp;
        /// <summary>
        /// Stays h when no unit is selected, because the assignment below only happens when the
        /// unit combo holds a workUnits value.
        /// </summary>
        public workUnits _Einheit = workUnits.h;
        public costMachine _KostenMaschine = new();
        public costMan _KostenMensch = new();
        public costMaterial _KostenMaterial = new();
        /// <summary>
        /// Ends up pointing at one of the three typed cost objects, chosen by _Kostentyp.
        /// </summary>
        public cost _Kosten = new();
        public TimeSpan _Bearbeitungsdauer;



        public xctrlDefineTeilleistungen()
        {
            InitializeComponent();
            setIcons();
            setDataSource();
        }

        private void setIcons()
        {
            // Verwende garvotor_Imagemanagement.Management an Stelle von Management
            but_Anlegen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(EncodedStrings.Get(8672),
                                                                            true,
                                                                            24,
                                                                            24);
            but_Abbruch.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(EncodedStrings.Get(19561),
                                                                            true,
                                                                            24,
                                                                            24);
        }

        private void setDataSource()
        {
            dateEditAnfangsdatum.DateTime = DateTime.Today;
            // Each cost type is wrapped in OwnEnumValue, so SelectedItem is a wrapper that
            // setValuesFromControls unwraps through EnumerationValue. The unit combo holds the raw
            // enum values instead.
            foreach (Enum e in Enum.GetValues(typeof(costType)))
            {
                OwnEnumValue l_value = new(e);
                comboBoxEditKostentyp.Properties.Items.Add(l_value);
            }
            comboBoxEditEinheit.Properties.Items.AddRange(Enum.GetValues(typeof(workUnits)));
        }

        private void setValuesFromControls()
        {
            _Name = tb_Name.Text;
            _Anfangsdatum = dateEditAnfangsdatum.DateTime;
            // Adding the entered number as minutes to a date and subtracting that date again turns
            // minutes into a TimeSpan; for example, "90" gives 1:30:00.
            _Bearbeitungsdauer = dateEditAnfangsdatum.DateTime.AddMinutes(Convert.ToDouble(textEditBearbeitungsdauer.Text)).Subtract(dateEditAnfangsdatum.DateTime);
            // but_Anlegen_Click calls this only with a cost type selected and both numbers
            // readable, so the cast and the conversions below do not throw.
            _Kostentyp = (costType)((comboBoxEditKostentyp.SelectedItem as OwnEnumValue).EnumerationValue);
            if (comboBoxEditEinheit.SelectedItem is workUnits l_Einheit)
                _Einheit = l_Einheit;
            // A cost type other than these three leaves _Kosten as it was.
            if (_Kostentyp == costType.machine)
            {
                _KostenMaschine._CostperHour = Convert.ToDouble(textEditKosten.Text);
                _Kosten = _KostenMaschine;
            }
            else if (_Kostentyp == costType.man)
            {
                _KostenMensch._CostperHour = Convert.ToDouble(textEditKosten.Text);
                _Kosten = _KostenMensch;
            }
            else if (_Kostentyp == costType.material)
            {
                _KostenMaterial._CostPerUnit = Convert.ToDouble(textEditKosten.Text);
                _Kosten = _KostenMaterial;
            }
        }

        private void but_Anlegen_Click(object sender, EventArgs e)
        {
            if (!Double.TryParse(textEditBearbeitungsdauer.Text, out _) || !Double.TryParse(textEditKosten.Text, out _) || !(comboBoxEditKostentyp.SelectedItem is OwnEnumValue))
                return;
            setValuesFromControls();

            _IsCancel = false;
            Functions.CloseParentForm(this, _IsCancel);
        }

        private void but_Abbruch_Click(object sender, EventArgs e)
        {
            _IsCancel = true;
            Functions.CloseParentForm(this, _IsCancel);
        }

        /// <summary>
        /// Replaces one fixed string with another before parsing, then formats the parsed number
        /// for display. A null or unparsable value is shown as entered.
        /// </summary>
        private void textEditBearbeitungsdauer_FormatEditValue(object sender,
                                                               ConvertEditValueEventArgs e)
        {
            double l_Value = 0;

            if (e.Value != null)
                if (Double.TryParse(e.Value.ToString().Replace(EncodedStrings.Get(8647),
                                                               EncodedStrings.Get(8650)),
                                                               out l_Value))
                    e.Value = String.Format(EncodedStrings.Get(19602), l_Value);

        }





    }


}
