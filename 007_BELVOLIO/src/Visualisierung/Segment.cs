/*
 * Holds the values describing one segment: a sort index, station name, segment index, horizon
 * name, percent slope and length, plus the X and Y of its start and end points, all kept as plain
 * strings, set either one by one through the properties or all together through setValues.
 */
using System;

namespace BELVOLIO.Visualisierung
{
    public class Segment
    {
        /// <summary>
        /// The coordinate fields have no initializer, so they read as null until set, unlike the
        /// descriptive fields below.
        /// </summary>
        private String startPointX;
        private String endPointX;
        private String startPointY;
        private String endPointY;

        /// <summary>
        /// These start as empty strings, so reading a property before any setter or setValues call
        /// yields "" rather than null.
        /// </summary>
        private String sortIndexString = "";
        private String stationNameString = "";
        private String segmentIndexString = "";
        private String horizontNameString = "";
        private String percentSlopeString = "";
        private String lengthString = "";

        /// <summary>
        /// Leaves every field at its default; values arrive later through the setters or setValues.
        /// </summary>
        public Segment()
        {

        }

        public String SortIndexString
        {
            get { return sortIndexString; }
            set { sortIndexString = value; }
        }

        public String StationNameString
        {
            get { return stationNameString; }
            set { stationNameString = value; }
        }

        public String SegmentIndexString
        {
            get { return segmentIndexString; }
            set { segmentIndexString = value; }
        }

        public String HorizontNameString
        {
            get { return horizontNameString; }
            set { horizontNameString = value; }
        }

        public String PercentSlopeString
        {
            get { return percentSlopeString; }
            set { percentSlopeString = value; }
        }

        public String LengthString
        {
            get { return lengthString; }
            set { lengthString = value; }
        }

        /// <summary>
        /// No parsing or checking happens here or in the other setters; whatever string is given is
        /// stored and returned unchanged.
        /// </summary>
        public String StartPointX
        {
            get { return startPointX; }
            set { startPointX = value; }
        }

        public String EndPointX
        {
            get { return endPointX; }
            set { endPointX = value; }
        }

        public String StartPointY
        {
            get { return startPointY; }
            set { startPointY = value; }
        }

        public String EndPointY
        {
            get { return endPointY; }
            set { endPointY = value; }
        }

        /// <summary>
        /// Overwrites all ten fields in one call. The coordinate parameters run start X, start Y,
        /// end X, end Y, which differs from the field order, so callers must pass them by point. A
        /// null argument replaces the empty default with null.
        /// </summary>
        public void setValues(String sortIndexString, String stationNameString, String segmentIndexString,
                              String horizontNameString, String dPercentSlope, String dLength,
                              String startPointX, String startPointY, String endPointX, String endPointY)
        {
            this.sortIndexString = sortIndexString;
            this.stationNameString = stationNameString;
            this.segmentIndexString = segmentIndexString;
            this.horizontNameString = horizontNameString;
            this.percentSlopeString = dPercentSlope;
            this.lengthString = dLength;
            this.startPointX = startPointX;
            this.startPointY = startPointY;
            this.endPointX = endPointX;
            this.endPointY = endPointY;
        }
    }
}
