/*
 * Holds a colored, named group of GaussEllingPoint objects plus a station name, each exposed
 * through a get/set property. The constructor sets only the name and color. The station name
 * starts as an empty string, and the point list starts empty for callers to fill or replace.
 * GEStation keeps these objects in its ListOfSurfaces.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using GeometrieManager;

namespace BELVOLIO.Visualisierung
{
    public class GEFlaeche
    {

        Color flaecheColor = new Color();
        String stationName = "";
        String flaecheName = "";
        /// <summary>
        /// The setter swaps the list instance itself, so code still holding the old list no longer
        /// sees this object's points.
        /// </summary>
        List<GaussEllingPoint> listOfPoints = new List<GaussEllingPoint>();


        public GEFlaeche(String flaecheName, Color flaecheColor)
        {
            this.flaecheName = flaecheName;
            this.flaecheColor = flaecheColor;
        }

        public Color FlaecheColor
        {
            get { return flaecheColor; }
            set { flaecheColor = value; }
        }

        public string StationName
        {
            get { return stationName; }
            set { stationName = value; }
        }

        public string FlaecheName
        {
            get { return flaecheName; }
            set { flaecheName = value; }
        }

        public List<GaussEllingPoint> ListOfPoints
        {
            get { return listOfPoints; }
            set { listOfPoints = value; }
        }
    }
}
