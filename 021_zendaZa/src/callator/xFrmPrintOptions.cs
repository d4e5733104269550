/*
 * Collects the options of the PDF quantity list: which list is printed, its detail and page-break
 * switches, the print date, a comment and a cost unit or location filter. The filter comes from an
 * embedded xCtrlFilterCrit, whose choices are only loaded when fillComboCostUnit and
 * fillComboLocations are called. The caller reads the properties after checking isCancelled.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace callator
{
    /// <summary>
    /// Options of the PDF quantity list: which list is printed, its page breaks, date and comment,
    /// and the cost unit or location it is filtered by.
    /// </summary>
    public class xFrmPrintOptions : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// No property exposes radioGM. The quantity list counts as chosen when
        /// IsMeasurementResult, IsDelivery and IsMissingOZList are all false.
        /// </summary>
        private readonly RadioButton radioGM = new RadioButton { Text = "Mengenliste", Checked = true };
        private readonly RadioButton radioResult = new RadioButton { Text = "Aufmaßergebnisse" };
        private readonly RadioButton radioDelivery = new RadioButton { Text = "Lieferschein" };
        private readonly RadioButton radioMissingOZ = new RadioButton { Text = "Objekte ohne OZ" };
        private readonly CheckBox checkDetail = new CheckBox { Text = "Details", Checked = true };
        private readonly CheckBox checkGrafic = new CheckBox { Text = "Grafik" };
        private readonly CheckBox checkMeasurement = new CheckBox { Text = "Maße" };
        private readonly CheckBox checkSumList = new CheckBox { Text = "Summenliste", Checked = true };
        private readonly CheckBox checkPageBreakPos = new CheckBox { Text = "Seitenumbruch je Position" };
        private readonly CheckBox checkPageBreakObj = new CheckBox { Text = "Seitenumbruch je Objekt" };
        private readonly CheckBox checkVOB = new CheckBox { Text = "VOB" };
        private readonly DateTimePicker datePrint = new DateTimePicker();
        private readonly TextBox textComment = new TextBox();
        private readonly zendaZa.garvotor_d11Export.xCtrlFilterCrit filterCrit = new zendaZa.garvotor_d11Export.xCtrlFilterCrit();

        /// <summary>
        /// This is spelled isCancelled, unlike isCanceled in the other dialogs. It stays true
        /// unless OK is clicked.
        /// </summary>
        public bool isCancelled { get; private set; } = true;

        public bool IsMeasurementResult => radioResult.Checked;
        public bool IsDelivery => radioDelivery.Checked;
        public bool IsMissingOZList => radioMissingOZ.Checked;
        public bool IsDetail => checkDetail.Checked;
        public bool IsGrafic => checkGrafic.Checked;
        public bool IsMeasurement => checkMeasurement.Checked;
        public bool isSumList => checkSumList.Checked;
        public bool isPageBreakPos => checkPageBreakPos.Checked;
        public bool isPageBreakObj => checkPageBreakObj.Checked;
        public bool isVOB => checkVOB.Checked;
        /// <summary>
        /// The date is returned as text in the short date format of the current culture, with the
        /// time dropped.
        /// </summary>
        public string printDate => datePrint.Value.ToShortDateString();
        public string commentText => textComment.Text;

        /// <summary>
        /// Both ids are passed straight through from the filter control, so they have whatever
        /// value that control reports when nothing is chosen.
        /// </summary>
        public Guid CostUnitId => filterCrit.CostUnitId;
        public Guid LocationId => filterCrit.LocationId;

        public xFrmPrintOptions()
        {
            Text = "Druckoptionen";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(480, 470);
            Control[] rows = { radioGM, radioResult, radioDelivery, radioMissingOZ, checkDetail, checkGrafic, checkMeasurement,
                checkSumList, checkPageBreakPos, checkPageBreakObj, checkVOB, datePrint, textComment };
            // The 13 rows are placed 28 pixels apart at y = 12 + 28·i, so the last row is at 348.
            // The filter starts at 12 + 13·28 = 376 and ends at 432, just above the buttons at
            // 436, so adding a row requires moving the filter and the buttons.
            for (int i = 0; i < rows.Length; i++)
                rows[i].SetBounds(12, 12 + i * 28, 276, 22);
            filterCrit.SetBounds(9, 12 + rows.Length * 28, 462, 56);
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            ok.SetBounds(312, 436, 75, 23);
            ok.Click += (s, e) => isCancelled = false;
            Button cancel = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel };
            cancel.SetBounds(393, 436, 75, 23);
            AcceptButton = ok;
            CancelButton = cancel;
            Controls.AddRange(rows);
            Controls.AddRange(new Control[] { filterCrit, ok, cancel });
        }

        /// <summary>
        /// The constructor does not fill the filter lists, so their combo boxes stay empty until
        /// these are called.
        /// </summary>
        public void fillComboCostUnit() => filterCrit.fillComboCostUnit();

        public void fillComboLocations() => filterCrit.fillComboLocations();
    }
}
