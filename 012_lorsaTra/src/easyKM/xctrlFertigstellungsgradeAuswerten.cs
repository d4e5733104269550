using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using WeldeLin;

namespace lorsaTra.easyKM
{
    /// <summary>
    /// Evaluates the completion grades of the sewer net at a deadline: the revenue of what was
    /// finalized by then, priced by the bill of quantities (clsFinalizationTool). Without any
    /// finalized object there is nothing to evaluate, and the deadline stays disabled.
    /// </summary>
    public class xctrlFertigstellungsgradeAuswerten : DevExpress.XtraEditors.XtraUserControl
    {
        private readonly DateEdit dateEditStichtag = new DateEdit { Name = "dateEditStichtag", Dock = DockStyle.Top };
        private readonly TextEdit textEditErloes = new TextEdit { Name = "textEditErloes", Dock = DockStyle.Top };

        public xctrlFertigstellungsgradeAuswerten()
        {
            Name = "xctrlFertigstellungsgradeAuswerten";
            Size = new System.Drawing.Size(300, 60);
            textEditErloes.Properties.ReadOnly = true;
            // Docked from the last added: the deadline stands above the revenue.
            Controls.Add(textEditErloes);
            Controls.Add(dateEditStichtag);
            dateEditStichtag.Enabled = clsFinalizationTool.workWithFinalisation();
            dateEditStichtag.EditValueChanged += dateEditStichtag_EditValueChanged;
        }

        private void dateEditStichtag_EditValueChanged(object sender, EventArgs e)
        {
            WeldeLin.WeldeLin.Get()._deadLine = dateEditStichtag.DateTime;
            textEditErloes.Text = fennoNor.garvotorFormat.format(clsFinalizationTool.getTotalRevenueDeadline(), 2);
        }
    }
}
