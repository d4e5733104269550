/*
 * Plain data holders for an EQPPLT plot. An EQPPLTData axis keeps its surfaces in insertion order
 * and finds them by index or by station name. Each surface carries its own point list, which sorts
 * by X coordinate. HorizonGroupData sorts by its first horizon name and builds a German label for
 * the group.
 */
using System;
using System.Collections.Generic;

namespace EQPPLT
{
    public class HorizonGroupData : IComparable<HorizonGroupData>
    {
        /// <summary>
        /// Orders groups by the first entry of Horizonte using culture-sensitive string comparison,
        /// so both lists must be non-empty or the list indexer throws.
        /// </summary>
        public int CompareTo(HorizonGroupData other) { return Horizonte[0].CompareTo(other.Horizonte[0]); }
        /// <summary>
        /// Selects the label suffix that GetDescription appends.
        /// </summary>
        public bool FlagDrawValues = true;
        public List<string> Horizonte = new List<string>();

        /// <summary>
        /// Uses the singular "Horizont" only when there is exactly one entry; otherwise, including
        /// an empty list, it uses the plural. For example, ["A","B"] with the flag set gives
        /// "Horizonte A, B, mit Beschriftung".
        /// </summary>
        public string GetDescription()
        {
            string description;
            if (Horizonte.Count == 1)
                description = "Horizont";
            else
                description = "Horizonte";
            // The first item gets a leading space and every later one gets ", ", so no separator
            // trails the names.
            bool first = true;
            foreach (string item in Horizonte)
            {
                if (first)
                {
                    description += " " + item;
                    first = false;
                }
                else
                {
                    description += ", " + item;
                }
            }
            if (FlagDrawValues)
            {
                description += ", mit Beschriftung";
            }
            else
            {
                description += ", OHNE Beschriftung";
            }
            return description;
        }

    }

    public class EQPPLTSurfacePoint : IComparable<EQPPLTSurfacePoint>
    {
        /// <summary>
        /// Compares X coordinates only, so sorting a point list orders points by ascending X;
        /// points with equal X compare as 0 and keep no guaranteed order under List.Sort.
        /// </summary>
        public int CompareTo(EQPPLTSurfacePoint other)
        {
            if (this.XCoord > other.XCoord)
                return 1;
            else if (this.XCoord < other.XCoord)
                return -1;
            else
                return 0;
        }

        private string _pointName = "";
        public string PointName
        {
            get { return _pointName; }
            set { _pointName = value; }
        }
        private double _xCoord;
        public double XCoord
        {
            get { return _xCoord; }
            set { _xCoord = value; }
        }
        private double _yCoord;
        public double YCoord
        {
            get { return _yCoord; }
            set { _yCoord = value; }
        }
    }

    public class EQPPLTSurface
    {
        #region Member
        private string _stationName = "";
        private double _surfArea;
        private string _posOrdinal = "";
        private double _centerDistance;
        #endregion

        public string StationName
        {
            get { return _stationName; }
            set { _stationName = value; }
        }
        public double SurfaceArea
        {
            get { return _surfArea; }
            set { _surfArea = value; }
        }
        public string PositionOrdinal
        {
            get { return _posOrdinal; }
            set { _posOrdinal = value; }
        }
        public double CenterDistance
        {
            get { return _centerDistance; }
            set { _centerDistance = value; }
        }

        private List<EQPPLTSurfacePoint> _pointList = new List<EQPPLTSurfacePoint>();
        public List<EQPPLTSurfacePoint> PointList
        {
            get { return _pointList; }
            // Replaces the whole list, unlike SurfaceList on EQPPLTData, which has no setter.
            set { _pointList = value; }
        }
    }

    public class EQPPLTData
    {
        #region Member
        private string _axisName = "";
        private List<EQPPLTSurface> _surfaceList = new List<EQPPLTSurface>();
        #endregion

        public string AxisName
        {
            get { return _axisName; }
            set { _axisName = value; }
        }
        /// <summary>
        /// Returns the live list, so changes made through it affect this object.
        /// </summary>
        public List<EQPPLTSurface> SurfaceList
        {
            get { return _surfaceList; }
        }
        public void Add(EQPPLTSurface surface)
        {
            _surfaceList.Add(surface);
        }
        public EQPPLTSurface GetByIndex(int index)
        {
            // Throws ArgumentOutOfRangeException for an index outside 0 to Count-1.
            return _surfaceList[index];
        }
        /// <summary>
        /// Scans in insertion order and returns the first surface whose name compares equal under
        /// the current culture, or null when none matches.
        /// </summary>
        public EQPPLTSurface GetSurfaceByStationName(string stationName)
        {
            EQPPLTSurface surf = null;
            foreach (EQPPLTSurface item in _surfaceList)
            {
                if (item.StationName.CompareTo(stationName) == 0)
                {
                    surf = item;
                    break;
                }
            }
            return surf;
        }

    }
}
