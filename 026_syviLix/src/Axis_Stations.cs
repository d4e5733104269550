/*
 * A WinForms user control that lists the stations of one axis in a single DevExpress list box, one
 * entry per station, labelled with a one-based number and the station value. A caller fills it
 * with SetData, reads the selection back through GetCurrentStation, and can step through the list
 * forwards or backwards with wraparound or jump to an index. Every selection change in the inner
 * list box is passed on as the control's own SelectedItemChanged event, so callers never touch the
 * list box itself.
 */
using System;

using System.Windows.Forms;
using DevExpress.XtraEditors;
using renreTra.DataStructures;

namespace syviLix
{
    public class AxisStations : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private ListBoxControl listBoxControlStations;

        public event EventHandler SelectedItemChanged;

        public AxisStations()
        {
            InitializeComponent();
        }

        public void SetData(Cloud_Axis axis)
        {
            // The list is rebuilt from scratch on every call, and the running counter gives each
            // entry its zero-based position in the order GetStations returns them.
            listBoxControlStations.Items.Clear();
            int loop = 0;
            foreach (Cloud_Axis.Stations station in axis.GetStations())
            {
                listBoxControlStations.Items.Add(new LocalListBoxEntry_Stations(station, loop++));
            }
        }

        public LocalListBoxEntry_Stations GetCurrentStation()
        {
            // Casts the selected value back to the entry type that SetData put into the list.
            return (LocalListBoxEntry_Stations)listBoxControlStations.SelectedValue;
        }

        public void SelectNextStation()
        {
            // Wraps past the end: with three stations, index 2 goes to 0. With nothing selected
            // the index is -1, so the first station is chosen.
            if (listBoxControlStations.SelectedIndex + 1 < listBoxControlStations.Items.Count)
            {
                listBoxControlStations.SelectedIndex = listBoxControlStations.SelectedIndex + 1;
            }
            else
            {
                listBoxControlStations.SelectedIndex = 0;
            }
        }
        public void SelectPreviousStation()
        {
            // Wraps past the start: with three stations, index 0 goes to 2. With nothing selected,
            // -1 - 1 is negative, so the last station is chosen.
            if (listBoxControlStations.SelectedIndex - 1 < 0)
            {
                listBoxControlStations.SelectedIndex = listBoxControlStations.Items.Count-1;
            }
            else
            {
                listBoxControlStations.SelectedIndex = listBoxControlStations.SelectedIndex - 1;
            }
        }

        protected virtual void OnRaiseSelectedItemChangedEvent(EventArgs e)
        {
            SelectedItemChanged?.Invoke(this, e);
        }

        private void listBoxControlStations_SelectedIndexChanged(object sender, EventArgs e)
        {
            OnRaiseSelectedItemChangedEvent(e);
        }

        public void SetStationIndex(int index)
        {
            // The index is passed straight to the list box without a range check here.
            listBoxControlStations.SelectedIndex = index;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.listBoxControlStations = new DevExpress.XtraEditors.ListBoxControl();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControlStations)).BeginInit();
            this.SuspendLayout();
            // 
            // listBoxControlStations
            // 
            this.listBoxControlStations.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxControlStations.Location = new System.Drawing.Point(0, 0);
            this.listBoxControlStations.Name = "listBoxControlStations";
            this.listBoxControlStations.Size = new System.Drawing.Size(229, 229);
            this.listBoxControlStations.TabIndex = 0;
            this.listBoxControlStations.SelectedIndexChanged += new System.EventHandler(this.listBoxControlStations_SelectedIndexChanged);
            // 
            // AxisStations
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.listBoxControlStations);
            this.Name = "AxisStations";
            this.Size = new System.Drawing.Size(229, 229);
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControlStations)).EndInit();
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Pairs a station with its list position; the list box shows the text from ToString.
    /// </summary>
    public class LocalListBoxEntry_Stations
    {
        internal readonly Cloud_Axis.Stations _station;
        public int _index=0;
        public LocalListBoxEntry_Stations(Cloud_Axis.Stations station, int index)
        {
            _station = station;
            _index = index;
        }

        public override string ToString()
        {
            // For index 0 and a station value of 12.5 this gives "Station 1: 12.500"; the decimal
            // separator follows the current culture.
            string returnString = "Station " + (_index + 1).ToString() + ": " + _station.GetStationValue().ToString("0.000");

            return returnString;
        }
    }

}
