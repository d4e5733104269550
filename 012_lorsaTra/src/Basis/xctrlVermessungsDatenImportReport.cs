using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace lorsaTra.Basis
{
    /// <summary>
    /// "Fehler und Warnungen" of the survey data import: the report of each import target, one
    /// below the other.
    /// </summary>
    public class xctrlVermessungsDatenImportReport : DevExpress.XtraEditors.XtraUserControl
    {
        private readonly TableLayoutPanel tableLayoutPanelReports = new TableLayoutPanel { Name = "tableLayoutPanelReports", Dock = DockStyle.Fill, ColumnCount = 1 };

        public xctrlVermessungsDatenImportReport(List<DevExpress.XtraEditors.XtraUserControl> reports)
        {
            Name = "xctrlVermessungsDatenImportReport";
            Size = new System.Drawing.Size(500, 400);
            tableLayoutPanelReports.RowCount = reports.Count;
            foreach (DevExpress.XtraEditors.XtraUserControl report in reports)
            {
                // The targets share the height equally.
                tableLayoutPanelReports.RowStyles.Add(new RowStyle(SizeType.Percent, 100f / reports.Count));
                report.Dock = DockStyle.Fill;
                tableLayoutPanelReports.Controls.Add(report);
            }
            Controls.Add(tableLayoutPanelReports);
        }
    }
}
