/*
 * Holds height-difference data grouped by station: a station has a name and a list of point items,
 * and each item carries a point name, a line name, an x value, a point y value, a line y value and
 * a height difference. Both types only store values and do no calculation, so whoever fills them
 * is responsible for keeping them consistent.
 */
using System;
using System.Collections.Generic;

namespace BELVOLIO.Visualisierung
{
    public class HeightDifferenceStation
    {
        private String stationName = "";
        /// <summary>
        /// The list starts empty and is handed out directly, so callers add items in place, and the
        /// setter can swap in another list or null.
        /// </summary>
        private List<HeightDifferencePointItem> pointItemList = new List<HeightDifferencePointItem>();

        public HeightDifferenceStation(String stationName)
        {
            // A null name is stored as given and replaces the empty default.
            this.stationName = stationName;
        }

        public String StationName
        {
            get { return stationName; }
            set { stationName = value; }
        }

        public List<HeightDifferencePointItem> PointItemList
        {
            get { return pointItemList; }
            set { pointItemList = value; }
        }
    }

    public class HeightDifferencePointItem
    {
        private double pointXValue;
        private double pointYValue;
        private double lineYValue;
        private double heightDifference;
        private String pointName = "";
        private String lineName = "";

        /// <summary>
        /// The height difference is kept exactly as passed in and is not computed from the point
        /// and line y values.
        /// </summary>
        public HeightDifferencePointItem(String pointName, String lineName, double pointXValue, double pointYValue, double lineYValue, double heightDifference)
        {
            this.pointName = pointName;
            this.lineName = lineName;
            this.pointXValue = pointXValue;
            this.pointYValue = pointYValue;
            this.lineYValue = lineYValue;
            this.heightDifference = heightDifference;
        }

        public String PointName
        {
            get { return pointName; }
            set { pointName = value; }
        }
        public String LineName
        {
            get { return lineName; }
            set { lineName = value; }
        }
        public double HeightDifference
        {
            get { return heightDifference; }
            set { heightDifference = value; }
        }
        public double LineYValue
        {
            get { return lineYValue; }
            set { lineYValue = value; }
        }
        public double PointYValue
        {
            get { return pointYValue; }
            set { pointYValue = value; }
        }
        public double PointXValue
        {
            get { return pointXValue; }
            set { pointXValue = value; }
        }
    }
}
