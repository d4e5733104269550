/*
 * Plain data classes for variable entries keyed by a start station; garvotor_TrackVariable also
 * looks up its side-axis distance through the main axis of dynamicCrossProfile._Instance.
 */
using System;

namespace TallaZo
{
    public class garvotor_newVar
    {
        public trackType type;
        public double wert;
        public double startStat;
        public double endStat;
        public string name = "";
        public string pointName = "";
        public Guid axisGUID = Guid.Empty;
    }
    
    //base class for all variable start values
    public class garvotor_variableEntry
    {
        public double startStation;
    }

    //to put stations, base wert

    public class garvotor_ValuePair:garvotor_variableEntry
    {
        public double wert;
        public displacementType type;
    }

    public class garvotor_ValuePairString : garvotor_variableEntry
    {
        public string pointName="";
    }

    /// <summary>
    /// Covers a station range up to endStation and is tied to one side axis through _AxisID.
    /// </summary>
    public class garvotor_TrackVariable : garvotor_variableEntry
    {
        public double endStation;
        public displacementType type;

        private Guid axisID = Guid.Empty;
        public Guid _AxisID
        {
            get { return axisID; }
            set { axisID = value; }
        }

        /// <summary>
        /// Returns the side axis distance at the station, or -999 after logging an error on the
        /// active object when the axis gives no value there, so callers must treat -999 as no data.
        /// </summary>
        public double getDistAtStat(double station)
        {
            double dist=0;
            if (dynamicCrossProfile._Instance._MainAxis.getSideAxisDistanceAtStation(station, axisID, out dist) == false)
            {
                dynamicCrossProfile._Instance._ActiveObject.addError("Achse " + AchsManager.Data._Instance.getAxisObjectByGuid(axisID).AxisName +
                    " teilt bei " + station.ToString() + " keine Werte mit.");
                return -999;
            }
            else
                return dist;
        }
    }
}
