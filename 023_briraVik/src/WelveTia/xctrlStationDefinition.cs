/*
 * Offers spin boxes for first station, last station and interval. Preview and apply both go
 * through CreateStations, which has the active surface draw temporary stations and then redraws
 * the temporary graphics. Apply passes a non-empty result on to Fachkonzept.defineStations.
 * setValues presets the range from the active surface. A shared instance is created on demand
 * through _Instance, while the public constructor still allows further instances.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using LanbeTec;
using TorlaVia;

namespace WelveTia
{
    /// <summary>
    /// Defines stations of the active ramp between a first and a last station at an interval:
    /// the stations are previewed on the axis and added on "Übernehmen".
    /// </summary>
    public class xctrlStationDefinition : DevExpress.XtraEditors.XtraUserControl
    {
        private static xctrlStationDefinition instance;
        private readonly NumericUpDown spinFirst = CreateSpin();
        private readonly NumericUpDown spinLast = CreateSpin();
        private readonly NumericUpDown spinInterval = CreateSpin();
        private readonly Button buttonPreview = new Button { Text = "Vorschau" };
        private readonly Button buttonApply = new Button { Text = "Übernehmen" };

        public static xctrlStationDefinition _Instance
        {
            // Created on first access; every later access returns that same control.
            get { return instance ?? (instance = new xctrlStationDefinition()); }
        }

        public xctrlStationDefinition()
        {
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };
            panel.Controls.AddRange(new Control[] { new Label { Text = "Anfangsstation" }, spinFirst, new Label { Text = "Endstation" }, spinLast, new Label { Text = "Intervall" }, spinInterval, buttonPreview, buttonApply });
            Controls.Add(panel);
            buttonPreview.Click += (s, e) => CreateStations();
            // Apply recomputes the stations from the current spin values rather than reusing a
            // preview. An empty list, from no active surface or a zero interval, defines nothing.
            buttonApply.Click += (s, e) =>
            {
                List<GARVOTOR_RampStation> stations = CreateStations();
                if (stations.Count > 0)
                {
                    Fachkonzept._Instance.defineStations(stations);
                }
            };
        }

        private static NumericUpDown CreateSpin()
        {
            // Three decimal places give steps of 0.001, which is a millimetre when stations are in
            // metres. Values outside 0 to 1,000,000 can't be entered.
            return new NumericUpDown { DecimalPlaces = 3, Minimum = 0, Maximum = 1000000 };
        }

        /// <summary>
        /// Start and end of the axis of the active ramp, interval 10 m.
        /// </summary>
        public void setValues()
        {
            GARVOTOR_Surface sur = TorlaViaCLS._Instance._ActSurface;
            spinFirst.Value = 0;
            // Clamped at 0 because assigning a value below the spin's Minimum throws; for example,
            // an end station of -5 is shown as 0.
            spinLast.Value = sur != null ? (decimal)System.Math.Max(0.0, sur.getEndStation()) : 0;
            spinInterval.Value = 10;
        }

        private List<GARVOTOR_RampStation> CreateStations()
        {
            GARVOTOR_Surface sur = TorlaViaCLS._Instance._ActSurface;
            // The spin's Minimum already rules out a negative interval, so this check catches
            // zero. It returns an empty list instead of calling drawTempStations.
            if (sur == null || spinInterval.Value <= 0)
            {
                return new List<GARVOTOR_RampStation>();
            }
            List<GARVOTOR_RampStation> stations = sur.drawTempStations((double)spinFirst.Value, (double)spinLast.Value, (double)spinInterval.Value);
            // Refreshes the temporary drawing right after the stations are drawn, so the preview
            // appears on the axis.
            SurfaceModuleInterface.GI.RedrawTemp();
            return stations;
        }
    }
}
