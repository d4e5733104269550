/*
 * Holds a named point with two planar coordinates, an optional distance and an optional meaning
 * text. The two static methods compare two points and fit a Comparison delegate, so a list of
 * points can be sorted by its first coordinate or by distance.
 */
using System;
using solvino;

namespace SurfaceTool
{
    public class namedGeopoint
    {
        private string pName = "";  //Punktname
        private double xc;        // rechtwert
        private double yc;        // hochwert
        private double dist = 0;
        private string pMeaning = "";    //Punktbedeutung

        #region shortNameds

        public double Dist
        {
            get { return dist; }
            set { dist = value; }
        }
        public string Punktname
        {
            get { return pName; }
            set { pName = value; }
        }
        /// <summary>
        /// Y reads and writes xc, the rechtwert, and Z reads and writes yc, the hochwert.
        /// </summary>
        public double Y
        {
            get { return xc; }
            set { xc = value; }
        }
        public double Z
        {
            get { return yc; }
            set { yc = value; }
        }

        public string Punktbezeichnung
        {
            get { return pMeaning; }
            set { pMeaning = value; }
        }

        #endregion


        /// <summary>
        /// This constructor leaves the meaning as an empty string, while the other one leaves the
        /// distance at 0.
        /// </summary>
        public namedGeopoint(string pName, double xc, double yc, double distance)
        {
            this.pName = pName;
            this.xc = xc;
            this.yc = yc;
            dist = distance;
        }

        public namedGeopoint(string pName, double xc, double yc, string pMeaning)
        {
            this.pName = pName;
            this.xc = xc;
            this.yc = yc;
            this.pMeaning = pMeaning;
        }

        /// <summary>
        /// Orders points ascending by Y; a null point throws NullReferenceException.
        /// </summary>
        public static int CompareGeoPointXValues(namedGeopoint firstPoint, namedGeopoint secondPoint)
        {

            return firstPoint.Y.CompareTo(secondPoint.Y);
        }

        /// <summary>
        /// Points built with the meaning constructor all have distance 0, so any two of them
        /// compare as equal here.
        /// </summary>
        public static int CompareGeoPointDist(namedGeopoint firstPoint, namedGeopoint secondPoint)
        {

            return firstPoint.dist.CompareTo(secondPoint.dist);
        }


    }
}
