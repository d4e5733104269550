using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using TallaZo;

namespace quaveNia
{
    /// <summary>
    /// Station list of the navigation pane: shows the stations of the cross section, and choosing
    /// one makes it the active station and draws it.
    /// </summary>
    public class XctrlStationen : XtraUserControl
    {
        private readonly ListBoxControl listBoxStationen = new ListBoxControl();
        private readonly bool isDialog;
        private bool isFilling;

        public XctrlStationen(bool isDialog)
        {
            this.isDialog = isDialog;
            listBoxStationen.Dock = DockStyle.Fill;
            listBoxStationen.SelectedIndexChanged += listBoxStationen_SelectedIndexChanged;
            Controls.Add(listBoxStationen);
        }

        /// <summary>
        /// Fills the list with the stations of the cross section.
        /// </summary>
        public void setDataSources()
        {
            isFilling = true;
            listBoxStationen.Items.Clear();
            foreach (profileStation station in RQ._Instance._ActiveStationenList)
            {
                listBoxStationen.Items.Add(station);
            }
            isFilling = false;
            focusRow();
        }

        /// <summary>
        /// Selects the row of the active station and draws that station.
        /// </summary>
        public void focusRow()
        {
            profileStation active = listBoxStationen.Items.OfType<profileStation>().FirstOrDefault(s => Math.Abs(s._Station - RQ._Instance._AktiveStation) < 0.0005);
            if (active == null)
            {
                return;
            }
            isFilling = true;
            listBoxStationen.SelectedItem = active;
            isFilling = false;
            Graphic.Functions._Instance.aktualisiereStation(active._Station, false);
        }

        private void listBoxStationen_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isFilling || isDialog || !(listBoxStationen.SelectedItem is profileStation station))
            {
                return;
            }
            RQ._Instance._AktiveStation = station._Station;
            Graphic.Functions._Instance.aktualisiereStation(station._Station, false);
        }
    }
}
