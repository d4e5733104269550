using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using fennoNor;
using TallaZo;

namespace quaveNia
{
    /// <summary>
    /// Exports the chosen horizons of all stations as a DA66 file for the cross section program.
    /// </summary>
    public class xctrlExportToQP : XtraUserControl
    {
        private readonly CheckedListBoxControl checkedListHorizons = new CheckedListBoxControl();

        public xctrlExportToQP()
        {
            checkedListHorizons.Dock = DockStyle.Fill;
            SimpleButton buttonExport = new SimpleButton() { Text = "Exportieren", Dock = DockStyle.Bottom };
            buttonExport.Click += buttonExport_Click;
            Controls.Add(checkedListHorizons);
            Controls.Add(buttonExport);
            Controls.Add(new LabelControl() { Text = "Horizonte", Dock = DockStyle.Top });
            foreach (GARVOTOR_Horizon horizon in dynamicCrossProfile._Instance._ListOfSortedActiveHorizons)
            {
                checkedListHorizons.Items.Add(horizon, true);
            }
        }

        private void buttonExport_Click(object sender, EventArgs e)
        {
            List<int> kzs = checkedListHorizons.CheckedItems.OfType<GARVOTOR_Horizon>().Select(h => h._HorizonKZ).ToList();
            SaveFileDialog sfd = new SaveFileDialog() { Filter = "DA66(*.da66)|*.da66" };
            if (kzs.Count == 0 || sfd.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            string mssg;
            if (!exportTools._Instance.exportDA66(sfd.FileName, kzs, out mssg))
            {
                garvotorMessageBox.ShowMessage(mssg, "Export");
            }
        }
    }
}
