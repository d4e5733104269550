/*
 * Wraps the billing-area management panel with its report choices switched on, and adds a report
 * button below it. The click reads the panel's three checkboxes and asks the matching areas of the
 * current horizon for their reports.
 */
using System;
using System.Windows.Forms;
using bridaVik;
using DevExpress.XtraEditors;
using garvotor_Imagemanagement;

namespace lorsaTra.easyDGM
{
    /// <summary>
    /// Billing-area reports of the current horizon: the billing-area panel with its report choices
    /// enabled, and a button that writes the report of each checked area
    /// (Abrechnungsflaeche.CreateReport).
    /// </summary>
    public class xctrlAbrechnungsflaechenReports : DevExpress.XtraEditors.XtraUserControl
    {
        private xctrlAbrechnungsflaechenVerwaltung ctrlAbrechnungsflaechen;
        private SimpleButton but_Report;

        public xctrlAbrechnungsflaechenReports()
        {
            Name = "xctrlAbrechnungsflaechenReports";
            ctrlAbrechnungsflaechen = new xctrlAbrechnungsflaechenVerwaltung();
            ctrlAbrechnungsflaechen.setReportEnabled(true);
            but_Report = new SimpleButton();
            but_Report.Name = "but_Report";
            but_Report.Dock = DockStyle.Bottom;
            but_Report.ImageOptions.Image = Management._Instance.GetImage("accept.png", true, 24, 24);
            but_Report.Click += new EventHandler(but_Report_Click);
            // The size is taken from the panel before it is docked to Fill, plus 40 pixels for the
            // button.
            Size = new System.Drawing.Size(ctrlAbrechnungsflaechen.Width, ctrlAbrechnungsflaechen.Height + 40);
            ctrlAbrechnungsflaechen.Dock = DockStyle.Fill;
            // The Fill panel is added before the Bottom button, so the button docks first and the
            // panel fills the rest.
            Controls.Add(ctrlAbrechnungsflaechen);
            Controls.Add(but_Report);
        }

        private void but_Report_Click(object sender, EventArgs e)
        {
            var verwaltung = dgmModuleUI._Instance.CurrentHorizon.AbrechnungsflaechenVerwaltung;
            // Each checked area writes its own report; with nothing checked the click does
            // nothing.
            if (ctrlAbrechnungsflaechen.IsPlanumChecked) verwaltung._Planum.CreateReport();
            if (ctrlAbrechnungsflaechen.IsBoeschungChecked) verwaltung._Boeschung.CreateReport();
            if (ctrlAbrechnungsflaechen.IsVerbauChecked) verwaltung._Verbau.CreateReport();
        }
    }
}
