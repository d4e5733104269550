/*
 * Bundles one station's four numeric values, its name and id, its GaussEllingPoint list and its
 * GEFlaeche list. Only the name is set at construction. Every property is a plain pass-through to
 * its field, so values are neither validated nor derived from one another. For example, setting
 * StationRadius does not change StationSurfaceArea.
 */
using System;
using System.Collections.Generic;

namespace BELVOLIO.Visualisierung
{
    public class GEStation
    {

        /// <summary>
        /// All four doubles start at 0, so a value of 0 read back cannot be told apart from one
        /// that was never assigned.
        /// </summary>
        private double stationCenterDistance = 0;
        private double stationCorrectionFactor = 0;
        private double stationSurfaceArea = 0;
        private double stationRadius = 0;

        private String stationName = "";
        /// <summary>
        /// Unlike the name, the id is not a constructor argument and stays an empty string until
        /// StationID is set.
        /// </summary>
        private String stationID = "";
        /// <summary>
        /// Both lists start empty and are shared by reference through their getters, so callers
        /// fill them in place or replace them through the setters.
        /// </summary>
        private List<GaussEllingPoint> listOfEllingPoints = new List<GaussEllingPoint>();
        private List<GEFlaeche> listOfSurfaces = new List<GEFlaeche>();


        public GEStation(String stationName)
        {
            this.stationName = stationName;
        }

        public double StationCenterDistance
        {
            get { return stationCenterDistance; }
            set { stationCenterDistance = value; }
        }

        public double StationCorrectionFactor
        {
            get { return stationCorrectionFactor; }
            set { stationCorrectionFactor = value; }
        }

        public double StationSurfaceArea
        {
            get { return stationSurfaceArea; }
            set { stationSurfaceArea = value; }
        }

        public double StationRadius
        {
            get { return stationRadius; }
            set { stationRadius = value; }
        }

        public string StationName
        {
            get { return stationName; }
            set { stationName = value; }
        }

        public string StationID
        {
            get { return stationID; }
            set { stationID = value; }
        }

        public List<GaussEllingPoint> ListOfEllingPoints
        {
            get { return listOfEllingPoints; }
            set { listOfEllingPoints = value; }
        }

        public List<GEFlaeche> ListOfSurfaces
        {
            get { return listOfSurfaces; }
            set { listOfSurfaces = value; }
        }
    }
}
