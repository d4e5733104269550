/*
 * Fills two choice boxes with the same main groups from BauabschnittData._Instance and preselects
 * the first Planung group in one and the first Controlling group in the other, with today as the
 * cut-off date. The button clears the result list and refills it from
 * TC_targetActualComparison.calcDeadLine with the date and both chosen groups.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using zendaZa.garvotor_bauabschnitte;

namespace lorsaTra.Basis
{
    /// <summary>
    /// Controlling of the construction stages: the planned and the actual quantities of each
    /// plain up to a cut-off date, a planning variant against a controlling variant
    /// (TC_targetActualComparison.calcDeadLine, one line per plain).
    /// </summary>
    public class xctrlBasisBauabschnitteControlling : DevExpress.XtraEditors.XtraUserControl
    {
        private readonly ComboBoxEdit comboPlanning = new ComboBoxEdit { Name = "comboPlanning", Dock = DockStyle.Top };
        private readonly ComboBoxEdit comboReal = new ComboBoxEdit { Name = "comboReal", Dock = DockStyle.Top };
        private readonly DateEdit dateEditDeadLine = new DateEdit { Name = "dateEditDeadLine", Dock = DockStyle.Top };
        private readonly SimpleButton buttonCalculate = new SimpleButton { Name = "buttonCalculate", Text = "Berechnen", Dock = DockStyle.Top };
        private readonly ListBoxControl listResult = new ListBoxControl { Name = "listResult", Dock = DockStyle.Fill };

        public xctrlBasisBauabschnitteControlling()
        {
            Name = "xctrlBasisBauabschnitteControlling";
            Size = new System.Drawing.Size(400, 300);
            // The fill-docked list is added first and the top-docked editors after it. WinForms
            // docks the last added control outermost, so comboPlanning ends up on top and the list
            // takes the remaining space.
            Controls.Add(listResult);
            Controls.Add(buttonCalculate);
            Controls.Add(dateEditDeadLine);
            Controls.Add(comboReal);
            Controls.Add(comboPlanning);
            foreach (Bauabschnitt_MainGroup mainGroup in BauabschnittData._Instance.MainGroupList)
            {
                comboPlanning.Properties.Items.Add(mainGroup);
                comboReal.Properties.Items.Add(mainGroup);
            }
            // FirstOrDefault leaves the box empty (null) when no group of that type exists, and
            // the user must then pick one before anything is calculated.
            comboPlanning.EditValue = BauabschnittData._Instance.MainGroupList.FirstOrDefault(g => g.Type == Bauabschnitt_VarianteType.Planung);
            comboReal.EditValue = BauabschnittData._Instance.MainGroupList.FirstOrDefault(g => g.Type == Bauabschnitt_VarianteType.Controlling);
            dateEditDeadLine.DateTime = DateTime.Today;
            buttonCalculate.Click += buttonCalculate_Click;
        }

        private void buttonCalculate_Click(object sender, EventArgs e)
        {
            listResult.Items.Clear();
            // Both boxes must hold a main group. If either is empty, the list stays cleared and
            // nothing is calculated.
            if (comboPlanning.EditValue is Bauabschnitt_MainGroup planning && comboReal.EditValue is Bauabschnitt_MainGroup real)
            {
                // The full DateTime of the date edit is passed on, initially today at midnight.
                listResult.Items.AddRange(TC_targetActualComparison.calcDeadLine(dateEditDeadLine.DateTime, planning, real));
            }
        }
    }
}
