/*
 * Holds a station position with its topsoil thickness, ordered by station for sorting, plus a
 * separate record pairing a station with a description.
 */
using System;
using System.ComponentModel;

namespace TallaZo
{
    public class profileStation : IComparable<profileStation>
    {
        double station;
        double topSoilThickness;
        public profileStation() { }
        public profileStation(double station, double topSoilThickness)
        {
            this.station = station;
            this.topSoilThickness = topSoilThickness;
        }
        /// <summary>
        /// DisplayName sets the label that attribute-aware bindings, such as property grids, show
        /// instead of the property name.
        /// </summary>
        [DisplayName("Station")]
        public double _Station
        {
            get { return this.station; }
            set { this.station = value; }
        }
        [DisplayName("Mutterbodenabtrag")]
        public double _TopSoilThickness
        {
            get { return this.topSoilThickness; }
            set { this.topSoilThickness = value; }
        }
        /// <summary>
        /// Orders by station alone and ignores thickness, so 10.5 against 12 gives -1, and equal
        /// stations give 0.
        /// </summary>
        public int CompareTo(profileStation otherStation)
        {
            int compareValue = 0;
            if (this.station < otherStation.station)
            {
                compareValue = -1;
            }
            else if (this.station > otherStation.station)
            {
                compareValue = 1;
            }

            return compareValue;
        }
        public override string ToString()
        {
            // Shows only the station, formatted with the current culture.
            return String.Format("{0}", this.station);
        }
    }
    public class stationValues
    {
        public double Station;
        /// <summary>
        /// Starts empty rather than null.
        /// </summary>
        public string description = "";
        public stationValues() { }
    }
}
